using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Acrobat
{
    /// <summary>
    /// Declares the members that AcroHiliteListClass implements. No file gives this interface a Guid,
    /// so it is declared without ComImport.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComVisible(false)]
    public interface CAcroHiliteList
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        bool Add([In] short nOffset, [In] short nLength);
    }

    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComVisible(false)]
    public interface AcroHiliteList : CAcroHiliteList
    {
    }
}

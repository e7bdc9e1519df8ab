using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Acrobat
{
    /// <summary>
    /// Declares the members that AcroPDTextSelectClass implements. No file gives this interface a Guid,
    /// so it is declared without ComImport.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComVisible(false)]
    public interface CAcroPDTextSelect
    {
        /// <summary>
        /// DispIds run 1 to 5 in declaration order.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Destroy();
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetNumText();
        
        /// <summary>
        /// Returned as IDispatch and typed object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetBoundingRect();
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetPage();
        
        /// <summary>
        /// The text comes back as a BSTR and arrives as a .NET string; the index is an int.
        /// </summary>
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string GetText([In] int lTextIndex);
    }

    /// <summary>
    /// AcroPDTextSelect adds no members.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComVisible(false)]
    public interface AcroPDTextSelect : CAcroPDTextSelect
    {
    }
}

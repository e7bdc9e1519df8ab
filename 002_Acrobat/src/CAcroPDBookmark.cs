/*
 * Lists six dispatch members, with DispIds 1 to 6 in declaration order. Titles travel as BSTR and
 * object arguments as IDispatch pointers. Every member except GetTitle returns a bool.
 * AcroPDBookmark adds no members.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Acrobat
{
    /// <summary>
    /// Declares the members that AcroPDBookmarkClass implements. No file gives this interface a Guid,
    /// so it is declared without ComImport.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComVisible(false)]
    public interface CAcroPDBookmark
    {
        /// <summary>
        /// The document goes first as an IDispatch pointer and the title second as a BSTR; the
        /// result is only a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        bool GetByTitle([In, MarshalAs(UnmanagedType.IDispatch)] object pAcroPDDoc, [In, MarshalAs(UnmanagedType.BStr)] string sBookmarkTitle);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        bool Destroy();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        bool IsValid();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetTitle();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        bool SetTitle([In, MarshalAs(UnmanagedType.BStr)] string sNewTitle);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        bool Perform([In, MarshalAs(UnmanagedType.IDispatch)] object pAcroAVDoc);
    }

    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComVisible(false)]
    public interface AcroPDBookmark : CAcroPDBookmark
    {
    }
}

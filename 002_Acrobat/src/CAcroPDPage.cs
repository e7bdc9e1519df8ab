using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Acrobat
{
    /// <summary>
    /// Declares the members that AcroPDPageClass implements. No file gives this interface a Guid,
    /// so it is declared without ComImport.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComVisible(false)]
    public interface CAcroPDPage
    {
        /// <summary>
        /// Attribute order differs from member to member here but has no effect; DispId alone fixes
        /// the dispatch identifier.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetSize();
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetAnnot([In] int lIndex);
        
        /// <summary>
        /// [MarshalAs, In] and [In, MarshalAs] mean the same thing.
        /// </summary>
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object AddNewAnnot([In] int nIndexAddAfter, [MarshalAs(UnmanagedType.BStr), In] string szSubType, [MarshalAs(UnmanagedType.IDispatch), In] object pRectDispatch);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        bool AddAnnot([In] int lIndexAddAfter, [MarshalAs(UnmanagedType.IDispatch), In] object pDispatch);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool RemoveAnnot([In] int lIndex);
        
        /// <summary>
        /// The annotation goes in as IDispatch; the index comes back as an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        int GetAnnotIndex([MarshalAs(UnmanagedType.IDispatch), In] object pDispatch);
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetNumAnnots();
        
        /// <summary>
        /// Both take the hilite list as IDispatch and return an IDispatch object typed object.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object CreatePageHilite([MarshalAs(UnmanagedType.IDispatch), In] object pAcroHiliteList);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object CreateWordHilite([MarshalAs(UnmanagedType.IDispatch), In] object pAcroHiliteList);
        
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDoc();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        int GetNumber();
        
        /// <summary>
        /// Draw declares the window and device-context handles, the origin and the zoom as short;
        /// DrawEx declares the handles as int.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Draw([In] short nHWND, [In] short nHDC, [In] short nXOrigin, [In] short nYOrigin, [In] short nZoom);
        
        /// <summary>
        /// Rotation crosses as a short in both directions.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        short GetRotate();
        
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool SetRotate([In] short nRotate);
        
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool DrawEx([In] int nHWND, [In] int nHDC, [MarshalAs(UnmanagedType.IDispatch), In] object updateRect, [In] short nXOrigin, [In] short nYOrigin, [In] short nZoom);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        bool CopyToClipboard([MarshalAs(UnmanagedType.IDispatch), In] object boundRect, [In] short nXOrigin, [In] short nYOrigin, [In] short nZoom);
        
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool CropPage([MarshalAs(UnmanagedType.IDispatch), In] object rect);
    }

    /// <summary>
    /// AcroPDPage adds no members.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComVisible(false)]
    public interface AcroPDPage : CAcroPDPage
    {
    }
}

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Acrobat
{
    /// <summary>
    /// Declares the members that AcroPDDocClass implements. No file gives this interface a Guid,
    /// so it is declared without ComImport.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComVisible(false)]
    public interface CAcroPDDoc
    {
        /// <summary>
        /// The example treats a false result as a failure to open, and it passes an absolute path.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        bool Open([In, MarshalAs(UnmanagedType.BStr)] string szFullPath);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        bool Close();
        
        /// <summary>
        /// Page numbers, counts and flags all go as int; the source document goes as IDispatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        bool InsertPages([In] int nInsertPageAfter, [In, MarshalAs(UnmanagedType.IDispatch)] object iPDDocSource, [In] int lStartPage, [In] int lNumPages, [In] int lInsertFlags);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        bool ReplacePages([In] int nStartPage, [In, MarshalAs(UnmanagedType.IDispatch)] object iPDDocSource, [In] int lStartSourcePage, [In] int lNumPages, [In] int bMergeTextAnnotations);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        bool DeletePages([In] int nStartPage, [In] int nEndPage);
        
        /// <summary>
        /// The example prints this count as it comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        int GetNumPages();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        bool Create();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetInfo([In, MarshalAs(UnmanagedType.BStr)] string sInfoKey);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        bool SetInfo([In, MarshalAs(UnmanagedType.BStr)] string sInfoKey, [In, MarshalAs(UnmanagedType.BStr)] string szBuffer);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        bool DeleteThumbs([In] int lStartPage, [In] int lEndPage);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        bool MovePage([In] int lMoveAfterThisPage, [In] int lPageToMove);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFileName();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        int GetPageMode();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        bool SetPageMode([In] int nPageMode);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        bool CreateThumbs([In] int lFirstPage, [In] int lLastPage);
        
        /// <summary>
        /// Pages, selections and views come back as IDispatch objects typed object; callers use
        /// them late-bound or cast them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object CreateTextSelect([In] int lPage, [In, MarshalAs(UnmanagedType.IDispatch)] object iAcroRect);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object AcquirePage([In] int nPage);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetInstanceID();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetPermanentID();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        int GetFlags();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        bool SetFlags([In] int nFlags);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object OpenAVDoc([In, MarshalAs(UnmanagedType.BStr)] string sTempTitle);
        
        /// <summary>
        /// nType is a short, unlike most numeric parameters here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        bool Save([In] short nType, [In, MarshalAs(UnmanagedType.BStr)] string sFullPath);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        bool ClearFlags([In] int nFlags);
        
        /// <summary>
        /// FHidden only hides SetOpenInfo in type-library browsers; it stays callable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(25)]
        bool SetOpenInfo([In] int pgNum, [In] short viewMode, [In, MarshalAs(UnmanagedType.BStr)] string magnification);
        
        /// <summary>
        /// nOddOrEvenPagesOnly is a short; the crop rectangle goes as IDispatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        bool CropPages([In] int nStartPage, [In] int nEndPage, [In] short nOddOrEvenPagesOnly, [In, MarshalAs(UnmanagedType.IDispatch)] object iAcroRect);
        
        /// <summary>
        /// The result is an IDispatch object typed object, so callers reach its members late-bound.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(27)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetJSObject();
    }

    /// <summary>
    /// AcroPDDoc adds no members; the example types its variable as CAcroPDDoc.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComVisible(false)]
    public interface AcroPDDoc : CAcroPDDoc
    {
    }
}

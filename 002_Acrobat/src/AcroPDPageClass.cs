/*
 * Binds a COM class by the CLSID in its Guid attribute, so creating it or casting to it gives a
 * runtime callable wrapper. Each extern method has no managed body and forwards through the
 * implemented interfaces to the native object. The runtime marshals the arguments, turns a failing
 * HRESULT into a managed exception, and converts the return value. Results typed object arrive as
 * IDispatch pointers wrapped as managed objects. These are the same kind that other methods here
 * take as IDispatch parameters, so they can be passed straight back in.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Acrobat
{
    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so callers reach these
    /// members only through the implemented interfaces, which the externs implement implicitly by
    /// name and signature.
    /// </summary>
    [Guid("F2366405-A204-405B-A116-FCE5C748E13B")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class AcroPDPageClass : CAcroPDPage, AcroPDPage
    {
        /// <summary>
        /// DispIds 1 through 17 are the dispatch IDs that late-bound callers use, and renumbering
        /// one sends IDispatch::Invoke calls to a different member.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetSize();
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetAnnot([In] int lIndex);
        
        /// <summary>
        /// The subtype string crosses as a COM BSTR and the rectangle as an IDispatch pointer, so
        /// the rectangle argument must be an object the marshaler can expose through IDispatch.
        /// </summary>
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object AddNewAnnot([In] int nIndexAddAfter, [MarshalAs(UnmanagedType.BStr), In] string szSubType, [MarshalAs(UnmanagedType.IDispatch), In] object pRectDispatch);
        
        /// <summary>
        /// COM interop marshals a bool return as VARIANT_BOOL by default, so a native -1 arrives as
        /// true and 0 as false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern bool AddAnnot([In] int lIndexAddAfter, [MarshalAs(UnmanagedType.IDispatch), In] object pDispatch);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool RemoveAnnot([In] int lIndex);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern int GetAnnotIndex([MarshalAs(UnmanagedType.IDispatch), In] object pDispatch);
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetNumAnnots();
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object CreatePageHilite([MarshalAs(UnmanagedType.IDispatch), In] object pAcroHiliteList);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object CreateWordHilite([MarshalAs(UnmanagedType.IDispatch), In] object pAcroHiliteList);
        
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDoc();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern int GetNumber();
        
        /// <summary>
        /// The window handle, device context, origin and zoom are all 16-bit shorts here, while
        /// DrawEx takes both handles as 32-bit ints and adds an IDispatch update rectangle.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Draw([In] short nHWND, [In] short nHDC, [In] short nXOrigin, [In] short nYOrigin, [In] short nZoom);
        
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern short GetRotate();
        
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool SetRotate([In] short nRotate);
        
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool DrawEx([In] int nHWND, [In] int nHDC, [MarshalAs(UnmanagedType.IDispatch), In] object updateRect, [In] short nXOrigin, [In] short nYOrigin, [In] short nZoom);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        public virtual extern bool CopyToClipboard([MarshalAs(UnmanagedType.IDispatch), In] object boundRect, [In] short nXOrigin, [In] short nYOrigin, [In] short nZoom);
        
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool CropPage([MarshalAs(UnmanagedType.IDispatch), In] object rect);
    }
}

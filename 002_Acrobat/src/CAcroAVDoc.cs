/*
 * Defines a dual COM interface: callers reach each method either through a vtable slot, in the
 * order declared here, or through IDispatch by its DispId. The marshaler binds vtable calls by
 * position, so moving, adding or removing a method in the middle shifts every later slot and makes
 * calls land on the wrong native function. Strings cross as BSTRs and objects as IDispatch
 * pointers. Signatures are transformed rather than preserved, so a failing HRESULT becomes a
 * managed exception instead of a return value.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Acrobat
{
    /// <summary>
    /// FNonExtensible limits the IDispatch implementation to the members declared here, and
    /// FDispatchable marks the interface as deriving from IDispatch.
    /// </summary>
    [Guid("9B4CD3E8-4981-101B-9CA8-9240CE2738AE")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface CAcroAVDoc
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        bool Open([In] [MarshalAs(UnmanagedType.BStr)] string szFullPath, [In] [MarshalAs(UnmanagedType.BStr)] string szTempTitle);
        
        /// <summary>
        /// Casting the returned object to a specific interface triggers a QueryInterface on the
        /// native object and throws InvalidCastException if the interface is not supported.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(2)]
        object GetPDDoc();
        
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object GetAVPageView();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        bool SetViewMode([In] int nType);
        
        /// <summary>
        /// The three flag arguments are 32-bit ints, not bool, so they pass through unchanged with
        /// no VARIANT_BOOL conversion.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool FindText([In] [MarshalAs(UnmanagedType.BStr)] string szText, [In] int bCaseSensitive, [In] int bWholeWordsOnly, [In] int bReset);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        bool Close([In] int bNoSave);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        int GetViewMode();
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool PrintPages([In] int nFirstPage, [In] int nLastPage, [In] int nPSLevel, [In] int bBinaryOk, [In] int bShrinkToFit);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        bool ClearSelection();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        bool BringToFront();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetTitle();
        
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Maximize([In] int vbMaximize);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        bool SetTitle([In] [MarshalAs(UnmanagedType.BStr)] string szTitle);
        
        /// <summary>
        /// FHidden only hides this member from type-library browsers and it stays callable; its
        /// window handle is a 16-bit short, whereas OpenInWindowEx takes an int.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool OpenInWindow([In] [MarshalAs(UnmanagedType.BStr)] string szFullPath, [In] short hWnd);
        
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool SetTextSelection([In] [MarshalAs(UnmanagedType.IDispatch)] object iAcroPDTextSelect);
        
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool ShowTextSelect();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        bool SetFrame([In] [MarshalAs(UnmanagedType.IDispatch)] object rect);
        
        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetFrame();
        
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsValid();
        
        /// <summary>
        /// The ten arguments are positional with mixed widths: hWnd, openFlgs, UseOpenParams, pgNum
        /// and Zoom are int, while pageMode, ZoomType, Top and Left are short. Swapping two
        /// arguments of the same width still compiles but sends each value to the wrong parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        bool OpenInWindowEx([In] [MarshalAs(UnmanagedType.BStr)] string szFullPath, [In] int hWnd, [In] int openFlgs, [In] int UseOpenParams, [In] int pgNum, [In] short pageMode, [In] short ZoomType, [In] int Zoom, [In] short Top, [In] short Left);
        
        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool PrintPagesSilent([In] int nFirstPage, [In] int nLastPage, [In] int nPSLevel, [In] int bBinaryOk, [In] int bShrinkToFit);
        
        /// <summary>
        /// Adds four int arguments after the five that PrintPages takes; PrintPagesSilentEx below
        /// uses exactly this nine-argument layout.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        bool PrintPagesEx([In] int nFirstPage, [In] int nLastPage, [In] int nPSLevel, [In] int bBinaryOk, [In] int bShrinkToFit, [In] int bReverse, [In] int bFarEastFontOpt, [In] int bEmitHalftones, [In] int iPageOption);
        
        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool PrintPagesSilentEx([In] int nFirstPage, [In] int nLastPage, [In] int nPSLevel, [In] int bBinaryOk, [In] int bShrinkToFit, [In] int bReverse, [In] int bFarEastFontOpt, [In] int bEmitHalftones, [In] int iPageOption);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetParentPDDoc();
        
        /// <summary>
        /// Uses the OpenInWindowEx layout with a BSTR password inserted as the second argument,
        /// which shifts every later argument by one position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        bool OpenInWindowExWithPassword([In] [MarshalAs(UnmanagedType.BStr)] string szFullPath, [In] [MarshalAs(UnmanagedType.BStr)] string szPassword, [In] int hWnd, [In] int openFlgs, [In] int UseOpenParams, [In] int pgNum, [In] short pageMode, [In] short ZoomType, [In] int Zoom, [In] short Top, [In] short Left);
        
        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool OpenUnifedShareWithMode([In] int mode);
        
        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool OpenAppWithNULLDocFromEx([In] int mode);
    }
}

/*
 * Declares a dual COM interface bound, like CAcroAVDoc, by vtable order and DispId, so members
 * must keep their declared order. Navigation and zoom members return only a bool status. GetAVDoc,
 * GetPage, GetDoc, GetAperture and the two point methods return IDispatch-wrapped objects. The
 * point methods also take their argument as IDispatch, so a point returned by one can be passed to
 * the other.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Acrobat
{
    [Guid("9B4CD3E9-4981-101B-9CA8-9240CE2738AE")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface CAcroAVPageView
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        bool GoTo([In] int nPage);
        
        /// <summary>
        /// ZoomTo takes shorts, while GetZoom returns an int, so a read-back zoom above 32767 does
        /// not fit nScale without a narrowing cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        bool ZoomTo([In] short nType, [In] short nScale);
        
        /// <summary>
        /// Each coordinate is a short, limiting it to the range -32768 to 32767.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        bool ScrollTo([In] short nX, [In] short nY);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        bool ReadPageUp();
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool ReadPageDown();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        bool DoGoBack();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        bool DoGoForward();
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetAVDoc();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetPage();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDoc();
        
        /// <summary>
        /// The zoom is read as a 32-bit int, while GetZoomType below returns a short, matching the
        /// width ZoomTo takes for nType.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        int GetZoom();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        short GetZoomType();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        int GetPageNum();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(14)]
        object PointToDevice([MarshalAs(UnmanagedType.IDispatch)] [In] object point);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object DevicePointToPage([MarshalAs(UnmanagedType.IDispatch)] [In] object point);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetAperture();
    }
}

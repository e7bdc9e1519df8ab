/*
 * Lists sixteen dispatch members, with DispIds 1 to 16 in declaration order. String values travel
 * as BSTR, and object arguments and results travel as IDispatch pointers. IsEqual, each Set method
 * and Perform return a bool. AcroPDAnnot adds no members, so code holding one calls these.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Acrobat
{
    /// <summary>
    /// Declares the members that AcroPDAnnotClass implements. No file gives this interface a Guid,
    /// so it is declared without ComImport.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComVisible(false)]
    public interface CAcroPDAnnot
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        bool IsValid();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetSubtype();
        
        /// <summary>
        /// The object to compare goes across as an IDispatch pointer, not as a .NET reference
        /// compared by identity.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        bool IsEqual([In, MarshalAs(UnmanagedType.IDispatch)] object PDAnnot);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        int GetColor();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        bool SetColor([In] int nRGBColor);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetTitle();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        bool SetTitle([In, MarshalAs(UnmanagedType.BStr)] string szTitle);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetContents();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        bool SetContents([In, MarshalAs(UnmanagedType.BStr)] string szContents);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        bool IsOpen();
        
        /// <summary>
        /// SetOpen's flag is an int, not bool, so callers pass a number such as 0 or 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        bool SetOpen([In] int bIsOpen);
        
        /// <summary>
        /// GetRect and GetDate hand back IDispatch objects typed only as object, whose members are
        /// reached through dynamic or a cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetRect();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        bool SetRect([In, MarshalAs(UnmanagedType.IDispatch)] object rect);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDate();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        bool SetDate([In, MarshalAs(UnmanagedType.IDispatch)] object lAcroTime);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        bool Perform([In, MarshalAs(UnmanagedType.IDispatch)] object pAcroAVDoc);
    }

    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComVisible(false)]
    public interface AcroPDAnnot : CAcroPDAnnot
    {
    }
}

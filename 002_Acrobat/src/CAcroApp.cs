/*
 * Declares the application's dispatch interface as a .NET interface, with DispIds 1 to 32 in
 * declaration order. Marshalling attributes on each member fix how its arguments and results cross
 * to COM: strings travel as BSTR, object arguments and results as IDispatch pointers, and
 * preference values as VARIANT. AcroApp adds nothing, so every call resolves to a CAcroApp member.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Acrobat
{
    /// <summary>
    /// Declares the members that AcroAppClass implements. No file gives this interface a Guid,
    /// so it is declared without ComImport.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComVisible(false)]
    public interface CAcroApp
    {
        /// <summary>
        /// Each bool result uses COM's default VARIANT_BOOL marshalling and reaches the caller as
        /// true or false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        bool Exit();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        bool Hide();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        bool Show();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        bool CloseAllDocs();
        
        /// <summary>
        /// The name is passed as a BSTR, and a null string goes across as a null BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        bool MenuItemExecute([In, MarshalAs(UnmanagedType.BStr)] string szMenuItemName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetActiveTool();
        
        /// <summary>
        /// bPersistent is declared int, not bool, so callers pass a number such as 0 or 1 rather
        /// than true or false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        bool SetActiveTool([In, MarshalAs(UnmanagedType.BStr)] string szButtonName, [In] int bPersistent);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        bool ToolButtonRemove([In, MarshalAs(UnmanagedType.BStr)] string szButtonName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        bool ToolButtonIsEnabled([In, MarshalAs(UnmanagedType.BStr)] string szButtonName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        bool MenuItemRemove([In, MarshalAs(UnmanagedType.BStr)] string szMenuItemName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        bool MenuItemIsEnabled([In, MarshalAs(UnmanagedType.BStr)] string szMenuItemName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        bool MenuItemIsMarked([In, MarshalAs(UnmanagedType.BStr)] string szMenuItemName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        int GetNumAVDocs();
        
        /// <summary>
        /// The object comes back as a raw IDispatch typed only as object, so callers reach its
        /// members through dynamic or a cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetAVDoc([In] int lIndex);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetActiveDoc();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetLanguage();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        bool Lock([In, MarshalAs(UnmanagedType.BStr)] string szLockedBy);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        bool Unlock();
        
        /// <summary>
        /// FHidden marks SetPreference and GetPreference as hidden in the type library; it does not
        /// change how they are called.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(19)]
        bool SetPreference([In] short nType, [In] int lValue);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int GetPreference([In] short nType);
        
        /// <summary>
        /// Maximize, Minimize and Restore take an int flag rather than bool, like SetActiveTool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        bool Maximize([In] int vbMaximize);
        
        /// <summary>
        /// SetFrame and GetFrame carry the frame as an IDispatch pointer, not as a .NET struct.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        bool SetFrame([In, MarshalAs(UnmanagedType.IDispatch)] object pRect);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetFrame();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        bool Minimize([In] int vbMinimize);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        bool Restore([In] int vbRestore);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        bool UnlockEx([In, MarshalAs(UnmanagedType.BStr)] string sLockedBy);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(27)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetInterface([In, MarshalAs(UnmanagedType.BStr)] string name);
        
        /// <summary>
        /// val is marshalled as a VARIANT passed by reference, so the COM side can write a value
        /// back into the caller's variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(28)]
        bool SetPreferenceEx([In] short nType, [In, MarshalAs(UnmanagedType.Struct)] ref object val);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(29)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetPreferenceEx([In] short nType);
        
        /// <summary>
        /// TrustFilePath is the only member returning void, so it reports no success flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(30)]
        void TrustFilePath([In, MarshalAs(UnmanagedType.BStr)] string bstrFilePath);
        
        /// <summary>
        /// These return a VARIANT, which is unwrapped to the matching .NET type, or to null for an
        /// empty VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(31)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetDataForChromeExtnUserInfo();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(32)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetDataForChromeExtnLaunchJump([In, MarshalAs(UnmanagedType.BStr)] string jumpBrowser, [In, MarshalAs(UnmanagedType.BStr)] string jumpExtension, [In, MarshalAs(UnmanagedType.BStr)] string jumpGUID);
    }

    /// <summary>
    /// AcroApp declares no members, so code that holds an AcroApp calls exactly the CAcroApp
    /// members.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComVisible(false)]
    public interface AcroApp : CAcroApp
    {
    }
}

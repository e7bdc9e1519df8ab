/*
 * Declares managed wrappers for four COM classes (AcroAppClass, AcroHiliteListClass,
 * AcroPDAnnotClass and AcroPDBookmarkClass), plus AcroPDDocClass. Each class is marked ComImport
 * and carries a CLSID in its Guid attribute, so constructing one with new makes the runtime
 * activate the registered COM object rather than run managed code. None of the members has a
 * managed body: every call is forwarded to that object through the DispId it is tagged with.
 * Strings cross as BSTRs, object handles as IDispatch and loosely typed values as VARIANTs. Calls
 * hand back plain objects (pages, rectangles, documents) that the caller feeds into other members
 * here.
 */
namespace Acrobat
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterface(None) stops the runtime from generating a class interface, and FCanCreate
    /// marks this coclass as creatable. The CLSID in Guid must match the registration on the
    /// machine, or construction throws a COMException.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("85DE1C45-2C66-101B-B02E-04021C009402"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class AcroAppClass : CAcroApp, AcroApp
    {
        /// <summary>
        /// Every member is extern with InternalCall, so the CLR routes the call to the COM object.
        /// The DispId is the dispatch identifier the call is matched on, so renumbering one would
        /// silently bind the call to a different member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern bool Exit();

        /// <summary>
        /// No PreserveSig is set, so a failing HRESULT surfaces as an exception rather than as a
        /// false result; the bool carries only the member's own success value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern bool Hide();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern bool Show();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern bool CloseAllDocs();

        /// <summary>
        /// The [In] string is marshaled to a freshly allocated BSTR for the call and nothing is
        /// copied back into the managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern bool MenuItemExecute([In, MarshalAs(UnmanagedType.BStr)] string szMenuItemName);

        /// <summary>
        /// The returned BSTR is converted to a managed string and freed by the marshaler, so
        /// callers own only the managed copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetActiveTool();

        /// <summary>
        /// The second argument is typed int rather than bool, so a C# caller passes a number such
        /// as 1 or 0 and no bool conversion is applied.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        public virtual extern bool SetActiveTool([In, MarshalAs(UnmanagedType.BStr)] string szButtonName, [In] int bPersistent);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        public virtual extern bool ToolButtonRemove([In, MarshalAs(UnmanagedType.BStr)] string szButtonName);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        public virtual extern bool ToolButtonIsEnabled([In, MarshalAs(UnmanagedType.BStr)] string szButtonName);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        public virtual extern bool MenuItemRemove([In, MarshalAs(UnmanagedType.BStr)] string szMenuItemName);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        public virtual extern bool MenuItemIsEnabled([In, MarshalAs(UnmanagedType.BStr)] string szMenuItemName);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        public virtual extern bool MenuItemIsMarked([In, MarshalAs(UnmanagedType.BStr)] string szMenuItemName);

        /// <summary>
        /// The count is a plain int with no marshaling attribute, unlike the object-returning
        /// members nearby.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        public virtual extern int GetNumAVDocs();

        /// <summary>
        /// The IDispatch result arrives as a bare object; callers cast it to the interface they
        /// expect or call it late-bound, and a failed cast throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetAVDoc([In] int lIndex);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetActiveDoc();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(16)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetLanguage();

        /// <summary>
        /// Lock takes a caller-supplied name as a BSTR, while Unlock below takes nothing and
        /// UnlockEx takes a name again.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(17)]
        public virtual extern bool Lock([In, MarshalAs(UnmanagedType.BStr)] string szLockedBy);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(18)]
        public virtual extern bool Unlock();

        /// <summary>
        /// FHidden only hides this member from type library browsers; it stays callable, and the
        /// short key pairs it with GetPreference below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(19)]
        public virtual extern bool SetPreference([In] short nType, [In] int lValue);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(20), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern int GetPreference([In] short nType);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(21)]
        public virtual extern bool Maximize([In] int vbMaximize);

        /// <summary>
        /// SetFrame takes any object the marshaler can pass as IDispatch, which makes it the
        /// counterpart of the object GetFrame returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(22)]
        public virtual extern bool SetFrame([In, MarshalAs(UnmanagedType.IDispatch)] object pRect);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(23)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetFrame();

        /// <summary>
        /// Minimize, Maximize and Restore all take an int flag rather than a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(24)]
        public virtual extern bool Minimize([In] int vbMinimize);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(25)]
        public virtual extern bool Restore([In] int vbRestore);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(26)]
        public virtual extern bool UnlockEx([In, MarshalAs(UnmanagedType.BStr)] string sLockedBy);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(27)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetInterface([In, MarshalAs(UnmanagedType.BStr)] string name);

        /// <summary>
        /// The value travels as a VARIANT by reference: a boxed int 5 goes over as a 4-byte integer
        /// VARIANT, and because of ref the caller's variable may hold a different object after the
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(28)]
        public virtual extern bool SetPreferenceEx([In] short nType, [In, MarshalAs(UnmanagedType.Struct)] ref object val);

        /// <summary>
        /// The VARIANT result is unboxed into whatever CLR type matches its variant type, so
        /// callers test the runtime type before casting.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(29)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetPreferenceEx([In] short nType);

        /// <summary>
        /// This is the only member of this class with no result, so a failure can show only as an
        /// exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(30)]
        public virtual extern void TrustFilePath([In, MarshalAs(UnmanagedType.BStr)] string bstrFilePath);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(31)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetDataForChromeExtnUserInfo();

        /// <summary>
        /// The three BStr arguments are marshaled independently, and the VARIANT result arrives as
        /// a plain object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(32)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetDataForChromeExtnLaunchJump([In, MarshalAs(UnmanagedType.BStr)] string jumpBrowser, [In, MarshalAs(UnmanagedType.BStr)] string jumpExtension, [In, MarshalAs(UnmanagedType.BStr)] string jumpGUID);
    }

    /// <summary>
    /// Creatable like AcroAppClass, but exposes a single member through this declaration.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("6D12C402-4E34-101B-9CA8-9240CE2738AE"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class AcroHiliteListClass : CAcroHiliteList, AcroHiliteList
    {
        /// <summary>
        /// Both arguments are short, so they must fit in -32768..32767; an int such as 40000 needs
        /// an explicit cast, which in an unchecked context wraps to -25536.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern bool Add([In] short nOffset, [In] short nLength);
    }

    /// <summary>
    /// Unlike AcroAppClass and AcroPDDocClass, this coclass carries no TypeLibType FCanCreate flag.
    /// </summary>
    [ComImport, Guid("E4359BDB-59D1-4EAE-A7F8-7F24C308FAA4"), ClassInterface(ClassInterfaceType.None)]
    public class AcroPDAnnotClass : CAcroPDAnnot, AcroPDAnnot
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern bool IsValid();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetSubtype();

        /// <summary>
        /// The argument is marshaled as IDispatch, so it must be a COM object exposing that
        /// interface, typically one obtained from another member here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern bool IsEqual([In, MarshalAs(UnmanagedType.IDispatch)] object PDAnnot);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern int GetColor();

        /// <summary>
        /// The color is passed as a single int, and its layout is left to the COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern bool SetColor([In] int nRGBColor);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetTitle();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        public virtual extern bool SetTitle([In, MarshalAs(UnmanagedType.BStr)] string szTitle);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetContents();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        public virtual extern bool SetContents([In, MarshalAs(UnmanagedType.BStr)] string szContents);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        public virtual extern bool IsOpen();

        /// <summary>
        /// SetOpen takes an int flag, while IsOpen above returns a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        public virtual extern bool SetOpen([In] int bIsOpen);

        /// <summary>
        /// GetRect returns the rectangle as an IDispatch object, which SetRect below accepts back,
        /// so a read, modify and write round trip stays within COM objects.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetRect();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        public virtual extern bool SetRect([In, MarshalAs(UnmanagedType.IDispatch)] object rect);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDate();

        /// <summary>
        /// The date is passed as an IDispatch object, matching what GetDate above returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        public virtual extern bool SetDate([In, MarshalAs(UnmanagedType.IDispatch)] object lAcroTime);

        /// <summary>
        /// Perform takes its argument as an IDispatch object, like the same-named member on
        /// AcroPDBookmarkClass.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(16)]
        public virtual extern bool Perform([In, MarshalAs(UnmanagedType.IDispatch)] object pAcroAVDoc);
    }

    /// <summary>
    /// Declared without TypeLibType, like AcroPDAnnotClass.
    /// </summary>
    [ComImport, Guid("2EAF0840-690A-101B-9CA8-9240CE2738AE"), ClassInterface(ClassInterfaceType.None)]
    public class AcroPDBookmarkClass : CAcroPDBookmark, AcroPDBookmark
    {
        /// <summary>
        /// GetByTitle receives the document as IDispatch and the title as a BSTR and reports its
        /// outcome only as a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern bool GetByTitle([In, MarshalAs(UnmanagedType.IDispatch)] object pAcroPDDoc, [In, MarshalAs(UnmanagedType.BStr)] string sBookmarkTitle);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern bool Destroy();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern bool IsValid();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetTitle();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern bool SetTitle([In, MarshalAs(UnmanagedType.BStr)] string sNewTitle);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        public virtual extern bool Perform([In, MarshalAs(UnmanagedType.IDispatch)] object pAcroAVDoc);
    }

    /// <summary>
    /// Creatable coclass; many members take or return other COM objects as IDispatch, so instances
    /// from this class feed into the others.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("FF76CB60-2E68-101B-B02E-04021C009402"), ClassInterface(ClassInterfaceType.None)]
    public class AcroPDDocClass : CAcroPDDoc, AcroPDDoc
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern bool Open([In, MarshalAs(UnmanagedType.BStr)] string szFullPath);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern bool Close();

        /// <summary>
        /// The source document is the only object argument; page positions, count and flags are
        /// plain ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern bool InsertPages([In] int nInsertPageAfter, [In, MarshalAs(UnmanagedType.IDispatch)] object iPDDocSource, [In] int lStartPage, [In] int lNumPages, [In] int lInsertFlags);

        /// <summary>
        /// The last argument is an int flag, not a bool, so callers pass 0 or 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern bool ReplacePages([In] int nStartPage, [In, MarshalAs(UnmanagedType.IDispatch)] object iPDDocSource, [In] int lStartSourcePage, [In] int lNumPages, [In] int bMergeTextAnnotations);

        /// <summary>
        /// DeletePages takes a start and end page as two ints, the same pair shape as DeleteThumbs
        /// and CreateThumbs below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern bool DeletePages([In] int nStartPage, [In] int nEndPage);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        public virtual extern int GetNumPages();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        public virtual extern bool Create();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetInfo([In, MarshalAs(UnmanagedType.BStr)] string sInfoKey);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        public virtual extern bool SetInfo([In, MarshalAs(UnmanagedType.BStr)] string sInfoKey, [In, MarshalAs(UnmanagedType.BStr)] string szBuffer);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        public virtual extern bool DeleteThumbs([In] int lStartPage, [In] int lEndPage);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        public virtual extern bool MovePage([In] int lMoveAfterThisPage, [In] int lPageToMove);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetFileName();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        public virtual extern int GetPageMode();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        public virtual extern bool SetPageMode([In] int nPageMode);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        public virtual extern bool CreateThumbs([In] int lFirstPage, [In] int lLastPage);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(16)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object CreateTextSelect([In] int lPage, [In, MarshalAs(UnmanagedType.IDispatch)] object iAcroRect);

        /// <summary>
        /// AcquirePage returns the page as a late-bound object; its lifetime is tied to the runtime
        /// callable wrapper, not to this document wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(17)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object AcquirePage([In] int nPage);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(18)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetInstanceID();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(19)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetPermanentID();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
        public virtual extern int GetFlags();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(21)]
        public virtual extern bool SetFlags([In] int nFlags);

        /// <summary>
        /// The title string is sent as a BSTR, and the view is returned as an IDispatch object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(22)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object OpenAVDoc([In, MarshalAs(UnmanagedType.BStr)] string sTempTitle);

        /// <summary>
        /// The short selector limits nType to -32768..32767, and the target path is sent as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(23)]
        public virtual extern bool Save([In] short nType, [In, MarshalAs(UnmanagedType.BStr)] string sFullPath);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(24)]
        public virtual extern bool ClearFlags([In] int nFlags);

        /// <summary>
        /// Hidden from type library browsers but still callable; the magnification is passed as a
        /// string, not a number.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(25)]
        public virtual extern bool SetOpenInfo([In] int pgNum, [In] short viewMode, [In, MarshalAs(UnmanagedType.BStr)] string magnification);

        /// <summary>
        /// The third argument is short while the page bounds are int, so it needs an explicit cast
        /// when built from an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(26)]
        public virtual extern bool CropPages([In] int nStartPage, [In] int nEndPage, [In] short nOddOrEvenPagesOnly, [In, MarshalAs(UnmanagedType.IDispatch)] object iAcroRect);

        /// <summary>
        /// The result is a bare IDispatch object with no typed interface here, so callers reach its
        /// members late-bound, for example through dynamic or InvokeMember.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(27)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetJSObject();
    }
}

/*
 * Declares managed COM interop bindings for a document-viewing automation library: dispatch-only
 * interfaces, COM classes the runtime creates from their GUIDs, two enums, and the event plumbing
 * for a single Stop notification. Calls on these types go out through IDispatch by DispId, with
 * strings marshaled as BSTRs and object arguments and results as IDispatch pointers, so the
 * DispIds and marshaling attributes must stay in step with the COM server. Subscribing to Stop on
 * AcroAXDocClass is routed by ComEventInterfaceAttribute to _AcroAXDocEventSink_EventProvider. The
 * provider finds a connection point on the COM object when it is first needed, advises one sink
 * helper per handler, and keeps the helpers in a list. When the server raises DispId 513 the
 * helper calls its delegate, and removing the last handler unadvises and releases the connection
 * point so that a later subscription starts again from scratch.
 */
namespace Acrobat
{
    using System;
    using System.Collections;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Dispatch-only view of a document window: the runtime calls every member through
    /// IDispatch::Invoke using its DispId, so renumbering a DispId or reordering members changes
    /// which server method is called.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("26688E60-1E28-11D2-AF57-00104B9FF037")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisibleAttribute(false)]
    public interface AcroAVDoc {
        
        /// <summary>
        /// Both strings are sent as BSTRs; the bool result is the server's success flag, and the
        /// runtime does not turn it into an exception.
        /// </summary>
        [DispIdAttribute(1)]
        bool Open(
            [MarshalAs(UnmanagedType.BStr)] string szFullPath, 
            [MarshalAs(UnmanagedType.BStr)] string szTempTitle);
        
        /// <summary>
        /// Returned as an untyped IDispatch object, so callers must cast it to whichever interface
        /// they expect.
        /// </summary>
        [DispIdAttribute(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetPDDoc();
        
        [DispIdAttribute(3)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetAVPageView();
        
        [DispIdAttribute(4)]
        bool SetViewMode(int nType);
        
        /// <summary>
        /// The three flags are typed int rather than bool, so callers pass a number for each of
        /// them instead of true or false.
        /// </summary>
        [DispIdAttribute(5)]
        bool FindText(
            [MarshalAs(UnmanagedType.BStr)] string szText, 
            int bCaseSensitive, 
            int bWholeWordsOnly, 
            int bReset);
        
        /// <summary>
        /// bNoSave is an int flag, in keeping with the other b-prefixed parameters in this
        /// interface.
        /// </summary>
        [DispIdAttribute(6)]
        bool Close(int bNoSave);
        
        [DispIdAttribute(7)]
        int GetViewMode();
        
        /// <summary>
        /// Page range and PostScript options are all plain ints; PrintPagesSilent, PrintPagesEx and
        /// PrintPagesSilentEx take the same first five parameters in the same order.
        /// </summary>
        [DispIdAttribute(8)]
        bool PrintPages(int nFirstPage, int nLastPage, int nPSLevel, int bBinaryOk, int bShrinkToFit);
        
        [DispIdAttribute(9)]
        bool ClearSelection();
        
        [DispIdAttribute(10)]
        bool BringToFront();
        
        [DispIdAttribute(11)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetTitle();
        
        [DispIdAttribute(12)]
        bool Maximize(int vbMaximize);
        
        [DispIdAttribute(13)]
        bool SetTitle([MarshalAs(UnmanagedType.BStr)] string szTitle);
        
        /// <summary>
        /// The window handle here is a 16-bit short, while OpenInWindowEx and
        /// OpenInWindowExWithPassword take it as an int.
        /// </summary>
        [DispIdAttribute(14)]
        bool OpenInWindow(
            [MarshalAs(UnmanagedType.BStr)] string szFullPath, 
            short hWnd);
        
        /// <summary>
        /// The selection object goes out as an IDispatch pointer, so any COM object the server
        /// accepts can be passed in.
        /// </summary>
        [DispIdAttribute(15)]
        bool SetTextSelection(
            [MarshalAs(UnmanagedType.IDispatch)] object iAcroPDTextSelect);
        
        [DispIdAttribute(16)]
        bool ShowTextSelect();
        
        [DispIdAttribute(17)]
        bool SetFrame([MarshalAs(UnmanagedType.IDispatch)] object rect);
        
        [DispIdAttribute(18)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetFrame();
        
        [DispIdAttribute(19)]
        bool IsValid();
        
        /// <summary>
        /// Mixed int and short parameters must keep exactly these types, because the dispatch call
        /// packs each argument as a variant of its declared type.
        /// </summary>
        [DispIdAttribute(20)]
        bool OpenInWindowEx(
            [MarshalAs(UnmanagedType.BStr)] string szFullPath, 
            int hWnd, 
            int openFlgs, 
            int UseOpenParams, 
            int pgNum, 
            short pageMode, 
            short ZoomType, 
            int Zoom, 
            short Top, 
            short Left);
        
        [DispIdAttribute(21)]
        bool PrintPagesSilent(int nFirstPage, int nLastPage, int nPSLevel, int bBinaryOk, int bShrinkToFit);
        
        /// <summary>
        /// Extends the PrintPages parameter list with four extra int options; PrintPagesSilentEx
        /// below has the identical signature under DispId 23.
        /// </summary>
        [DispIdAttribute(22)]
        bool PrintPagesEx(
            int nFirstPage, 
            int nLastPage, 
            int nPSLevel, 
            int bBinaryOk, 
            int bShrinkToFit, 
            int bReverse, 
            int bFarEastFontOpt, 
            int bEmitHalftones, 
            int iPageOption);
        
        [DispIdAttribute(23)]
        bool PrintPagesSilentEx(
            int nFirstPage, 
            int nLastPage, 
            int nPSLevel, 
            int bBinaryOk, 
            int bShrinkToFit, 
            int bReverse, 
            int bFarEastFontOpt, 
            int bEmitHalftones, 
            int iPageOption);
        
        [DispIdAttribute(24)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetParentPDDoc();
        
        /// <summary>
        /// Has the same parameters as OpenInWindowEx, with a BSTR password inserted after the path,
        /// so every later argument sits one position further along.
        /// </summary>
        [DispIdAttribute(25)]
        bool OpenInWindowExWithPassword(
            [MarshalAs(UnmanagedType.BStr)] string szFullPath, 
            [MarshalAs(UnmanagedType.BStr)] string szPassword, 
            int hWnd, 
            int openFlgs, 
            int UseOpenParams, 
            int pgNum, 
            short pageMode, 
            short ZoomType, 
            int Zoom, 
            short Top, 
            short Left);
        
        [DispIdAttribute(26)]
        bool OpenUnifedShareWithMode(int mode);
        
        [DispIdAttribute(27)]
        bool OpenAppWithNULLDocFromEx(int mode);
    }
    
    /// <summary>
    /// Dispatch-only view of a page view. Point, page, document and aperture values all cross the
    /// boundary as untyped IDispatch objects.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("4F6A76C0-1CA6-11D0-85AD-444553540000")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisibleAttribute(false)]
    public interface AcroAVPageView {
        
        [DispIdAttribute(1)]
        bool GoTo(int nPage);
        
        /// <summary>
        /// Both the zoom type and the scale are shorts; AVZoomType values must be cast to short
        /// before they are passed here.
        /// </summary>
        [DispIdAttribute(2)]
        bool ZoomTo(short nType, short nScale);
        
        [DispIdAttribute(3)]
        bool ScrollTo(short nX, short nY);
        
        [DispIdAttribute(4)]
        bool ReadPageUp();
        
        [DispIdAttribute(5)]
        bool ReadPageDown();
        
        [DispIdAttribute(6)]
        bool DoGoBack();
        
        [DispIdAttribute(7)]
        bool DoGoForward();
        
        [DispIdAttribute(8)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetAVDoc();
        
        [DispIdAttribute(9)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetPage();
        
        [DispIdAttribute(10)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDoc();
        
        [DispIdAttribute(11)]
        int GetZoom();
        
        [DispIdAttribute(12)]
        short GetZoomType();
        
        [DispIdAttribute(13)]
        int GetPageNum();
        
        /// <summary>
        /// Takes a point object and returns a new one in device coordinates; DevicePointToPage
        /// below goes in the opposite direction.
        /// </summary>
        [DispIdAttribute(14)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object PointToDevice(
            [MarshalAs(UnmanagedType.IDispatch)] object point);
        
        [DispIdAttribute(15)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object DevicePointToPage(
            [MarshalAs(UnmanagedType.IDispatch)] object point);
        
        [DispIdAttribute(16)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetAperture();
    }
    
    /// <summary>
    /// Outgoing event interface that the COM server calls. It is the only type here without
    /// ComVisible(false), because the sink helper that implements it must be callable from COM.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("2DEA7885-1846-411F-A41E-017A8FD778FF")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _AcroAXDocEventSink {
        
        /// <summary>
        /// DispId 513 is the number the server uses to raise Stop, and it is how the incoming call
        /// reaches the helper's Stop method.
        /// </summary>
        [DispIdAttribute(513)]
        void Stop();
    }
    
    /// <summary>
    /// Parameterless delegate stored by the sink helper and invoked for each Stop notification.
    /// </summary>
    public delegate void _AcroAXDocEventSink_StopEventHandler();
    
    /// <summary>
    /// Members are marked InternalCall and have no bodies; AcroAXDocClass supplies the extern
    /// implementations that share the same DispIds.
    /// </summary>
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    [ComVisibleAttribute(false)]
    public interface IAcroAXDoc {
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(498)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Application();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(497)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Document();
    }
    
    /// <summary>
    /// Empty interface that adds a GUID to IAcroAXDoc; AcroAXDocClass implements both.
    /// </summary>
    [GuidAttribute("E0EEEE20-36B0-11CF-8E7A-006097B01388")]
    [ComVisibleAttribute(false)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    public interface AcroAXDoc : IAcroAXDoc {
    }
    
    /// <summary>
    /// ComEventInterfaceAttribute tells the runtime to implement add_Stop and remove_Stop on the
    /// COM object through _AcroAXDocEventSink_EventProvider, with _AcroAXDocEventSink as the source
    /// interface.
    /// </summary>
    [GuidAttribute("B801CA65-A1FC-11D0-85AD-444553540000")]
    [ComVisibleAttribute(false)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    [ComEventInterfaceAttribute(typeof(_AcroAXDocEventSink), typeof(_AcroAXDocEventSink_EventProvider))]
    public interface _AcroAXDocEventSink_Event {
        
        /// <summary>
        /// Explicit accessor pair; C# callers reach it as an event, and each call ends up in the
        /// provider's add_Stop.
        /// </summary>
        void add_Stop(_AcroAXDocEventSink_StopEventHandler handler);
        
        void remove_Stop(_AcroAXDocEventSink_StopEventHandler handler);
    }
    
    /// <summary>
    /// The source-interface list is null-separated and ends with a double null, which is why the
    /// string closes with two escaped zeros.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("B801CA65-A1FC-11D0-85AD-444553540000")]
    [ComSourceInterfacesAttribute("Acrobat._AcroAXDocEventSink\0\0")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    public class AcroAXDocClass : IAcroAXDoc, AcroAXDoc, _AcroAXDocEventSink_Event {
        
        /// <summary>
        /// The extern InternalCall methods have no managed body; the runtime routes each call to
        /// the underlying COM object through the interface that carries the matching DispId.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(498)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Application();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(497)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Document();
        
        /// <summary>
        /// The event accessors are also extern, so subscribing goes through the runtime's COM event
        /// support rather than through a managed field.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void add_Stop(_AcroAXDocEventSink_StopEventHandler handler);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void remove_Stop(_AcroAXDocEventSink_StopEventHandler handler);
    }
    
    /// <summary>
    /// Creatable COM class whose members mirror AcroAVDoc one for one; each DispId and signature
    /// must stay identical to the interface for the call to bind.
    /// </summary>
    [ComImportAttribute()]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [GuidAttribute("72498821-3203-101B-B02E-04021C009402")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    public class AcroAVDocClass : CAcroAVDoc, AcroAVDoc {
        
        /// <summary>
        /// [In] marks each argument as one-way, so the runtime does not copy the strings back after
        /// the call.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1)]
        public virtual extern bool Open(
            [In] [MarshalAs(UnmanagedType.BStr)] string szFullPath, 
            [In] [MarshalAs(UnmanagedType.BStr)] string szTempTitle);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetPDDoc();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(3)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetAVPageView();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(4)]
        public virtual extern bool SetViewMode([In] int nType);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(5)]
        public virtual extern bool FindText(
            [In] [MarshalAs(UnmanagedType.BStr)] string szText, 
            [In] int bCaseSensitive, 
            [In] int bWholeWordsOnly, 
            [In] int bReset);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(6)]
        public virtual extern bool Close([In] int bNoSave);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(7)]
        public virtual extern int GetViewMode();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(8)]
        public virtual extern bool PrintPages([In] int nFirstPage, [In] int nLastPage, [In] int nPSLevel, [In] int bBinaryOk, [In] int bShrinkToFit);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(9)]
        public virtual extern bool ClearSelection();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(10)]
        public virtual extern bool BringToFront();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(11)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetTitle();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(12)]
        public virtual extern bool Maximize([In] int vbMaximize);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(13)]
        public virtual extern bool SetTitle([In] [MarshalAs(UnmanagedType.BStr)] string szTitle);
        
        /// <summary>
        /// Hidden in the type library through TypeLibFuncFlags.FHidden but still callable; like the
        /// interface version, it takes the window handle as a short.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(14)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden)]
        public virtual extern bool OpenInWindow(
            [In] [MarshalAs(UnmanagedType.BStr)] string szFullPath, 
            [In] short hWnd);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(15)]
        public virtual extern bool SetTextSelection(
            [In] [MarshalAs(UnmanagedType.IDispatch)] object iAcroPDTextSelect);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(16)]
        public virtual extern bool ShowTextSelect();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(17)]
        public virtual extern bool SetFrame([In] [MarshalAs(UnmanagedType.IDispatch)] object rect);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(18)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetFrame();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(19)]
        public virtual extern bool IsValid();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(20)]
        public virtual extern bool OpenInWindowEx(
            [In] [MarshalAs(UnmanagedType.BStr)] string szFullPath, 
            [In] int hWnd, 
            [In] int openFlgs, 
            [In] int UseOpenParams, 
            [In] int pgNum, 
            [In] short pageMode, 
            [In] short ZoomType, 
            [In] int Zoom, 
            [In] short Top, 
            [In] short Left);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(21)]
        public virtual extern bool PrintPagesSilent([In] int nFirstPage, [In] int nLastPage, [In] int nPSLevel, [In] int bBinaryOk, [In] int bShrinkToFit);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(22)]
        public virtual extern bool PrintPagesEx(
            [In] int nFirstPage, 
            [In] int nLastPage, 
            [In] int nPSLevel, 
            [In] int bBinaryOk, 
            [In] int bShrinkToFit, 
            [In] int bReverse, 
            [In] int bFarEastFontOpt, 
            [In] int bEmitHalftones, 
            [In] int iPageOption);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(23)]
        public virtual extern bool PrintPagesSilentEx(
            [In] int nFirstPage, 
            [In] int nLastPage, 
            [In] int nPSLevel, 
            [In] int bBinaryOk, 
            [In] int bShrinkToFit, 
            [In] int bReverse, 
            [In] int bFarEastFontOpt, 
            [In] int bEmitHalftones, 
            [In] int iPageOption);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(24)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetParentPDDoc();
        
        /// <summary>
        /// The password travels as a BSTR in the second position, ahead of the window handle.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(25)]
        public virtual extern bool OpenInWindowExWithPassword(
            [In] [MarshalAs(UnmanagedType.BStr)] string szFullPath, 
            [In] [MarshalAs(UnmanagedType.BStr)] string szPassword, 
            [In] int hWnd, 
            [In] int openFlgs, 
            [In] int UseOpenParams, 
            [In] int pgNum, 
            [In] short pageMode, 
            [In] short ZoomType, 
            [In] int Zoom, 
            [In] short Top, 
            [In] short Left);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(26)]
        public virtual extern bool OpenUnifedShareWithMode([In] int mode);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(27)]
        public virtual extern bool OpenAppWithNULLDocFromEx([In] int mode);
    }
    
    /// <summary>
    /// Wraps the page view COM object; its sixteen members mirror AcroAVPageView with the same
    /// DispIds.
    /// </summary>
    [ComImportAttribute()]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [GuidAttribute("E0E2408B-F751-4C49-8543-A11266600EB6")]
    public class AcroAVPageViewClass : CAcroAVPageView, AcroAVPageView {
        
        /// <summary>
        /// nPage is sent unchanged; this class does no range checking of its own.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1)]
        public virtual extern bool GoTo([In] int nPage);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(2)]
        public virtual extern bool ZoomTo([In] short nType, [In] short nScale);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(3)]
        public virtual extern bool ScrollTo([In] short nX, [In] short nY);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(4)]
        public virtual extern bool ReadPageUp();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(5)]
        public virtual extern bool ReadPageDown();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(6)]
        public virtual extern bool DoGoBack();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(7)]
        public virtual extern bool DoGoForward();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(8)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetAVDoc();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(9)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetPage();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(10)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDoc();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(11)]
        public virtual extern int GetZoom();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(12)]
        public virtual extern short GetZoomType();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(13)]
        public virtual extern int GetPageNum();
        
        /// <summary>
        /// The result object is an IDispatch returned from the server and has to be cast before its
        /// members are used.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(14)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object PointToDevice(
            [In] [MarshalAs(UnmanagedType.IDispatch)] object point);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(15)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object DevicePointToPage(
            [In] [MarshalAs(UnmanagedType.IDispatch)] object point);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(16)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetAperture();
    }
    
    /// <summary>
    /// The values are stated explicitly and declared out of numeric order, so code must rely on
    /// their numbers (1, 2, 4) and never on declaration order.
    /// </summary>
    public enum AVOpenParams {
        
        AV_EXTERNAL_VIEW = 1,
        
        AV_PAGE_VIEW = 4,
        
        AV_DOC_VIEW = 2,
    }
    
    /// <summary>
    /// Values run from 0 to 5 and are declared out of order; AVZoomNoVary is 0, which makes it the
    /// default for an uninitialized field of this type.
    /// </summary>
    public enum AVZoomType {
        
        AVZoomPreferred = 5,
        
        AVZoomFitPage = 1,
        
        AVZoomFitWidth = 2,
        
        AVZoomFitHeight = 3,
        
        AVZoomNoVary = 0,
        
        AVZoomFitVisibleWidth = 4,
    }
    
    /// <summary>
    /// Object handed to the connection point as the event sink. The provider creates one per
    /// subscribed handler, and COM calls its Stop method.
    /// </summary>
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public sealed class _AcroAXDocEventSink_SinkHelper : _AcroAXDocEventSink {
        
        /// <summary>
        /// Handler for this single subscription; the provider assigns it after Advise returns, and
        /// it stays null until then.
        /// </summary>
        public _AcroAXDocEventSink_StopEventHandler m_StopDelegate;
        
        /// <summary>
        /// Cookie returned by Advise, kept so that remove_Stop can pass it to Unadvise for exactly
        /// this helper.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// If Stop arrives before the delegate is set, or after it is cleared, the null check turns
        /// the call into a no-op.
        /// </summary>
        public void Stop() {
            if (m_StopDelegate != null) {
                m_StopDelegate();
            }
        }
        
        /// <summary>
        /// Internal constructor, so only code in this assembly (the provider) creates helpers.
        /// </summary>
        internal _AcroAXDocEventSink_SinkHelper() {
            m_dwCookie = 0;
            m_StopDelegate = null;
        }
    }
    
    internal sealed partial class _AcroAXDocEventSink_EventProvider : object, _AcroAXDocEventSink_Event, System.IDisposable {
        
        /// <summary>
        /// COM object supplied at construction; it is only queried again when Init runs.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Active helpers in subscription order. Null before the first add and again after the last
        /// remove, and remove_Stop uses that null to see that nothing is subscribed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null doubles as the not-initialized flag: add_Stop calls Init whenever it is null,
        /// including after remove_Stop has released it.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Called only from add_Stop while the lock is held, so two threads cannot both create a
        /// connection point.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            Guid sinkGuid = new Guid(new byte[] { 133, 120, 234, 45, 70, 24, 31, 65, 164, 30, 1, 122, 143, 215, 120, 255 });
            // Asks the container for the connection point matching the identifier built from the
            // fixed 16-byte array above; that array must not be edited.
            m_ConnectionPointContainer.FindConnectionPoint(ref sinkGuid, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            // A fresh list is created on each Init, so helpers left over from a released
            // connection point are never reused.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Adding the same handler twice creates two helpers and two Advise registrations, so it is
        /// invoked twice for each Stop until it has been removed twice.
        /// </summary>
        public void add_Stop(_AcroAXDocEventSink_StopEventHandler handler) {
            // Locking on the provider instance serializes add and remove, which keeps the list,
            // the connection point and the cookies consistent with one another.
            lock (this) {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                _AcroAXDocEventSink_SinkHelper helper = new _AcroAXDocEventSink_SinkHelper();
                int cookie = 0;
                // Advise registers the helper with the server and returns its cookie. If it
                // throws, the helper is never added to the list, so no entry exists without a
                // cookie.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // The delegate is set after Advise, so a Stop raised in between reaches the
                // helper's null check and is dropped.
                helper.m_StopDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        
        /// <summary>
        /// Removes only the first helper whose delegate equals the handler; for a handler that was
        /// added twice, one registration remains.
        /// </summary>
        public void remove_Stop(_AcroAXDocEventSink_StopEventHandler handler) {
            lock (this) {
                // A null list means nothing has been added since construction or since the last
                // full teardown, so the call does nothing.
                if (m_aEventSinkHelpers != null) {
                    // The count is captured before any removal, which lets the check below compare
                    // against the size the list had before this call.
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++) {
                        _AcroAXDocEventSink_SinkHelper helper = (_AcroAXDocEventSink_SinkHelper)m_aEventSinkHelpers[index];
                        // Delegate Equals compares target and method, so a different delegate
                        // instance wrapping the same method on the same object still matches.
                        if (helper.m_StopDelegate != null && helper.m_StopDelegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            // The helper is taken out of the list before Unadvise, so if Unadvise
                            // throws, the list no longer holds an entry for that cookie.
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // With one helper before removal the list is now empty. Example: with
                            // two subscriptions, the first removal sees count 2 and keeps the
                            // connection point; the second sees count 1 and tears it down.
                            if (count <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // Setting both fields to null makes the next add_Stop run Init
                                // again and build a new connection point and list.
                                m_aEventSinkHelpers = null;
                            }
                            // Stopping after the first match keeps the loop from going on with an
                            // index and count that no longer fit the shortened list.
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// The argument is cast to IConnectionPointContainer straight away, so an object that does
        /// not implement it fails here with an InvalidCastException rather than later on.
        /// </summary>
        public _AcroAXDocEventSink_EventProvider(object connectionPointContainer) {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)connectionPointContainer;
        }
        
        /// <summary>
        /// Runs the finalization logic directly and then suppresses the finalizer, so that logic
        /// does not run a second time when the object is collected.
        /// </summary>
        public void Dispose() {
            Finalize();
            GC.SuppressFinalize(this);
        }
    }
}

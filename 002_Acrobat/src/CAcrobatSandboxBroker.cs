using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Acrobat
{
    /// <summary>
    /// Declares the members that AcrobatSandboxBrokerClass implements. No file gives this interface a Guid,
    /// so it is declared without ComImport.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComVisible(false)]
    public interface CAcrobatSandboxBroker
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void RegisterSandboxInterface([MarshalAs(UnmanagedType.IUnknown), In] object InterfacePointer);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [DispId(2)]
        object GetCOMProxyInterfacePointer([In] Guid rclsid, [In] uint dwClsContext, [In] Guid riid, [In] bool useActiveObjectOnly, [In] bool isGetClassObject);
    }

    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComVisible(false)]
    public interface AcrobatSandboxBroker : CAcrobatSandboxBroker
    {
    }
}

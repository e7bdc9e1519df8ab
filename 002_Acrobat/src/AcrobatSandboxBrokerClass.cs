/*
 * Declares a creatable COM class with two forwarding methods. The first hands a managed object to
 * native code as an IUnknown pointer. The second takes two Guids, a context value and two flags,
 * and returns an IUnknown-wrapped object. The Guids travel as 16-byte structures by value and the
 * bools as VARIANT_BOOL, the COM interop default.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Acrobat
{
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("1BFA8EF7-4C47-4FA8-94AA-3F9DFDBE58C5")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class AcrobatSandboxBrokerClass : CAcrobatSandboxBroker, AcrobatSandboxBroker
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void RegisterSandboxInterface([MarshalAs(UnmanagedType.IUnknown), In] object InterfacePointer);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [DispId(2)]
        public virtual extern object GetCOMProxyInterfacePointer([In] Guid rclsid, [In] uint dwClsContext, [In] Guid riid, [In] bool useActiveObjectOnly, [In] bool isGetClassObject);
    }
}

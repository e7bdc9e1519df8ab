/*
 * Declares a creatable COM class with one method: it takes an integer interface ID and returns a
 * raw IUnknown pointer wrapped as a managed object, which callers must cast to the interface they
 * need.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Acrobat
{
    [Guid("123FCDEB-862C-41BE-A256-19CFF2CA2F44")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class AcrobatBrokerSandboxClass : CAcrobatBrokerSandbox, AcrobatBrokerSandbox
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object GetInterface([In] int InterfaceID);
    }
}

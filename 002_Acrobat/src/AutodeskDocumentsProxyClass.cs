/*
 * Declares a creatable COM class whose Open sends the file name as a BSTR and readOnly as a
 * VARIANT_BOOL. It returns an IDispatch-wrapped object, and a failing HRESULT arrives as an
 * exception.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Acrobat
{
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("A7E035F3-2ADD-42CB-BF16-C1524AB989EA")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class AutodeskDocumentsProxyClass : CAutodeskDocumentsProxy, AutodeskDocumentsProxy
    {
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object Open([MarshalAs(UnmanagedType.BStr), In] string FileName, [In] bool readOnly);
    }
}

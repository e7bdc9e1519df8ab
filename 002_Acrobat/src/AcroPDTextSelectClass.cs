/*
 * Wraps a native COM object whose externs forward through the implemented interfaces. GetText's
 * BSTR result comes back as a managed string and GetBoundingRect's result as an IDispatch-wrapped
 * object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Acrobat
{
    [Guid("06949FDA-C926-4FEC-A400-0DC3F3A16096")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class AcroPDTextSelectClass : CAcroPDTextSelect, AcroPDTextSelect
    {
        /// <summary>
        /// Destroy is a call on the native object; the managed wrapper stays alive until the
        /// runtime releases it or Marshal.ReleaseComObject is called.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Destroy();
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetNumText();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetBoundingRect();
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetPage();
        
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string GetText([In] int lTextIndex);
    }
}

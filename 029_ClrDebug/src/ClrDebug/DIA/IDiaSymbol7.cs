/*
 * Declares a source-generated COM interface, identified by its GUID, that extends IDiaSymbol6 with
 * one method reading a boolean sign-return flag.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;

namespace ClrDebug.DIA;

[Guid("64CE6CD5-7315-4328-86D6-10E303E010B4")]
[GeneratedComInterface]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public partial interface IDiaSymbol7 : IDiaSymbol6
{
    #pragma warning disable CS0108
        /// <summary>
        /// PreserveSig hands back the HRESULT instead of throwing, and the flag arrives through the
        /// out parameter as a 4-byte Win32 BOOL.
        /// </summary>
        [PreserveSig]
        public HRESULT get_isSignRet([MarshalAs(UnmanagedType.Bool), Out] out bool pRetVal);
    #pragma warning restore CS0108
}

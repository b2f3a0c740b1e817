/*
 * Declares a source-generated COM interface that extends ICorProfilerInfo10 with two
 * environment-variable methods; both return their HRESULT directly instead of throwing.
 */
namespace ClrDebug
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.Marshalling;

    
    #nullable enable
    [GeneratedComInterface()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("06398876-8987-4154-B621-40A00D6E4D04")]
    public partial interface ICorProfilerInfo11 : ICorProfilerInfo10
    {
        /// <summary>
        /// szValue is marshaled as a UTF-16 char array whose length comes from cchValue
        /// (SizeParamIndex=1), so the caller passes a buffer of that size.
        /// </summary>
        [PreserveSig()]
        HRESULT GetEnvironmentVariable([System.Runtime.InteropServices.MarshalAs(UnmanagedType.LPWStr)] [In()] string szName, [In()] int cchValue, [Out()] out int pcchValue, [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.U2, SizeParamIndex=1)] char[] szValue);

        /// <summary>
        /// Both strings marshal as null-terminated UTF-16 (LPWStr).
        /// </summary>
        [PreserveSig()]
        HRESULT SetEnvironmentVariable([System.Runtime.InteropServices.MarshalAs(UnmanagedType.LPWStr)] [In()] string szName, [System.Runtime.InteropServices.MarshalAs(UnmanagedType.LPWStr)] [In()] string szValue);
    }
}

/*
 * Declares a source-generated COM interface that adds three attach and detach callbacks to
 * ICorProfilerCallback2; PreserveSig makes each method return its HRESULT directly instead of
 * throwing.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;

namespace ClrDebug
{
    [GeneratedComInterface]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("4FD2ED52-7731-4B8D-9469-03D2CC3086C5")]
    public partial interface ICorProfilerCallback3 : ICorProfilerCallback2
    {
        /// <summary>
        /// pvClientData is passed as a raw pointer, and cbClientData gives its length in bytes.
        /// </summary>
        [PreserveSig]
        HRESULT InitializeForAttach([MarshalAs(UnmanagedType.Interface), In] object pCorProfilerInfoUnk, [In] nint pvClientData, [In] int cbClientData);

        [PreserveSig]
        HRESULT ProfilerAttachComplete();

        [PreserveSig]
        HRESULT ProfilerDetachSucceeded();
    }
}

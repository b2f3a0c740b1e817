/*
 * Declares a COM interface extending IDebugServiceManager4 with one method that passes a service
 * GUID and an IDebugServiceLayer object to the native side.
 */
#pragma warning disable CS1591

namespace ClrDebug.DbgEng
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.Marshalling;

    [GeneratedComInterface]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("5637D1DE-5804-4AEE-A98B-9BA1E97A8A07")]
    public partial interface IDebugServiceManager5 : IDebugServiceManager4
    {
        /// <summary>
        /// PreserveSig hands back the raw HRESULT instead of throwing on failure, so callers must
        /// check it themselves.
        /// </summary>
        [PreserveSig]
        HRESULT AggregateService([MarshalUsing(typeof(GuidMarshaller))] Guid serviceGuid,
            [MarshalAs(UnmanagedType.Interface), In] IDebugServiceLayer newAggregateService);
    }
}

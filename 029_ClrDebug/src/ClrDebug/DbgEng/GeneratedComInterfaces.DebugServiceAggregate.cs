/*
 * Lets native code add a child service layer under a GUID on a managed IDebugServiceAggregate, or
 * remove one. Both entries follow the same path. The native child pointer is wrapped as a managed
 * IDebugServiceLayer, the native GUID is converted by GuidMarshaller, and the managed method's
 * HRESULT is returned. A thrown exception instead returns the exception's HRESULT.
 * DebugServiceAggregateMarshaller builds the shared function table on first use and exposes the
 * interface identifier.
 */
namespace ClrDebug.DbgEng;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using System.Runtime.Versioning;
using static System.Runtime.InteropServices.ComWrappers;

[DynamicInterfaceCastableImplementation]
internal unsafe partial interface IDebugServiceAggregateExports
    : IDebugServiceAggregate
{
    /// <summary>
    /// Runs only as a native callback through the function table; the this pointer arrives first,
    /// as in a C++ member call.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static HRESULT ABI_AggregateService(ComInterfaceDispatch* __this_native, GuidMarshaller.GuidNative* __serviceGuid_native, void* __childService_native)
    {
        System.Guid __serviceGuid = default;
        IDebugServiceLayer? __childService = default;
        var __retVal = HRESULT.S_OK;
        try
        {
            // Arguments are converted last to first, the child service before the GUID. If either
            // conversion throws, AggregateService is skipped and the catch block sets the result.
            __childService = ComInterfaceMarshaller<IDebugServiceLayer>.ConvertToManaged(__childService_native);
            __serviceGuid = GuidMarshaller.ConvertToManaged(__serviceGuid_native);
            // Invoke managed method, supplying marshalled arguments.
            __retVal = ComInterfaceDispatch.GetInstance<IDebugServiceAggregate>(__this_native).AggregateService(__serviceGuid, __childService);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }

    /// <summary>
    /// Same shape and conversion order as ABI_AggregateService; only the managed method differs,
    /// here DeaggregateService.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static HRESULT ABI_DeaggregateService(ComInterfaceDispatch* __this_native, GuidMarshaller.GuidNative* __serviceGuid_native, void* __childService_native)
    {
        System.Guid __serviceGuid = default;
        IDebugServiceLayer? __childService = default;
        var __retVal = HRESULT.S_OK;
        try
        {
            __childService = ComInterfaceMarshaller<IDebugServiceLayer>.ConvertToManaged(__childService_native);
            __serviceGuid = GuidMarshaller.ConvertToManaged(__serviceGuid_native);
            // Invoke managed method, supplying marshalled arguments.
            __retVal = ComInterfaceDispatch.GetInstance<IDebugServiceAggregate>(__this_native).DeaggregateService(__serviceGuid, __childService);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }

}

internal unsafe class DebugServiceAggregateMarshaller : IIUnknownInterfaceType
{
    private static void** _vtable;
    /// <summary>
    /// Both ABI entries above live in this one table, which is created on the first read and then
    /// reused from _vtable.
    /// </summary>
    public static void** ManagedVirtualMethodTable => _vtable is null ? (_vtable = IDebugServiceAggregateExports.CreateManagedVirtualFunctionTable()) : _vtable;
    public static Guid Iid { get; } = new(new byte[] { 0x7b, 0xf1, 0x9c, 0x72, 0x2f, 0xe8, 0xf8, 0x4f, 0xb2, 0x7c, 0xf1, 0x36, 0x93, 0x97, 0x1f, 0xe3 });
}

/*
 * Lets native code ask a managed IDebugServiceCapabilities for one capability, named by a service
 * GUID, a capability-set GUID and an integer id. Only the two GUIDs are converted. The id, the
 * buffer size and the buffer pointer go through untouched. DebugServiceCapabilitiesMarshaller
 * lazily builds the function table that leads native callers here.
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
internal unsafe partial interface IDebugServiceCapabilitiesExports
    : IDebugServiceCapabilities
{
    /// <summary>
    /// The buffer reaches the managed GetCapability as the same raw IntPtr the caller passed, with
    /// bufferSize unchanged, so the size the managed side sees is exactly the one native code
    /// claimed.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static HRESULT ABI_GetCapability(ComInterfaceDispatch* __this_native, GuidMarshaller.GuidNative* __serviceGuid_native, GuidMarshaller.GuidNative* __capabilitySet_native, Int32 capabilityId, Int32 bufferSize, IntPtr buffer)
    {
        System.Guid __serviceGuid = default;
        System.Guid __capabilitySet = default;
        var __retVal = HRESULT.S_OK;
        try
        {
            // The GUIDs are converted in reverse parameter order, capabilitySet before
            // serviceGuid; a failure in either skips GetCapability.
            __capabilitySet = GuidMarshaller.ConvertToManaged(__capabilitySet_native);
            __serviceGuid = GuidMarshaller.ConvertToManaged(__serviceGuid_native);
            // Invoke managed method, supplying marshalled arguments.
            __retVal = ComInterfaceDispatch.GetInstance<IDebugServiceCapabilities>(__this_native).GetCapability(__serviceGuid, __capabilitySet, capabilityId, bufferSize, buffer);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }

}

internal unsafe class DebugServiceCapabilitiesMarshaller : IIUnknownInterfaceType
{
    private static void** _vtable;
    public static void** ManagedVirtualMethodTable => _vtable is null ? (_vtable = IDebugServiceCapabilitiesExports.CreateManagedVirtualFunctionTable()) : _vtable;
    public static Guid Iid { get; } = new(new byte[] { 0x83, 0x9d, 0xbe, 0x71, 0x9f, 0x96, 0x8b, 0x42, 0xa2, 0x8d, 0x3a, 0x43, 0x9d, 0x61, 0xfd, 0xe9 });
}

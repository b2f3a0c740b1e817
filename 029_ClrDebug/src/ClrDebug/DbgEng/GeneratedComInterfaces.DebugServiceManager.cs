/*
 * Lets native code call a managed IDebugServiceManager. Four entries cover initializing services,
 * registering a service layer under a GUID, and adding or removing a layer's subscription to an
 * event GUID. Each entry wraps native layer pointers as IDebugServiceLayer and converts GUIDs
 * through GuidMarshaller. Each then calls the manager found behind the dispatch pointer and
 * returns its HRESULT, or the HRESULT of a thrown exception. Two marshaller classes expose lazily
 * built function tables and interface identifiers: one for the manager, one for
 * IOpaqueServiceExports.
 */
namespace ClrDebug.DbgEng;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using System.Runtime.Versioning;
using static System.Runtime.InteropServices.ComWrappers;

/// <summary>
/// Its table comes from IOpaqueServiceExports rather than from the manager exports below, so it
/// serves a separate interface with its own identifier.
/// </summary>
internal unsafe class OpaqueServiceMarshaller : IIUnknownInterfaceType
{
    private static void** _vtable;
    /// <summary>
    /// The table is built on the first read and the stored pointer is returned afterwards.
    /// </summary>
    public static void** ManagedVirtualMethodTable => _vtable is null ? (_vtable = IOpaqueServiceExports.CreateManagedVirtualFunctionTable()) : _vtable;
    public static Guid Iid { get; } = new(new byte[] { 0x78, 0x43, 0x95, 0x12, 0xfd, 0xfa, 0x49, 0x47, 0xad, 0xd8, 0x7a, 0x98, 0xa5, 0xa4, 0xb8, 0x96 });
}

/// <summary>
/// Holds the table for the four ABI entries in IDebugServiceManagerExports below, built on first
/// use.
/// </summary>
internal unsafe class DebugServiceManagerMarshaller : IIUnknownInterfaceType
{
    private static void** _vtable;
    public static void** ManagedVirtualMethodTable => _vtable is null ? (_vtable = IDebugServiceManagerExports.CreateManagedVirtualFunctionTable()) : _vtable;
    public static Guid Iid { get; } = new(new byte[] { 0x21, 0xd4, 0x73, 0xab, 0xba, 0x5f, 0x3d, 0x40, 0xbc, 0x0d, 0x4e, 0xb9, 0x27, 0x20, 0x13, 0x5a });
}

[DynamicInterfaceCastableImplementation]
internal unsafe partial interface IDebugServiceManagerExports
    : IDebugServiceManager
{
    /// <summary>
    /// Unlike the layer's InitializeServices, this one takes no arguments: it only finds the
    /// managed manager and returns its HRESULT.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static HRESULT ABI_InitializeServices(ComInterfaceDispatch* __this_native)
    {
        var __retVal = HRESULT.S_OK;
        try
        {
            // Invoke managed method, supplying marshalled arguments.
            __retVal = ComInterfaceDispatch.GetInstance<IDebugServiceManager>(__this_native).InitializeServices();
        }
        catch (global::System.Exception __exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }

    /// <summary>
    /// The service pointer is wrapped before the GUID is converted; if either step throws,
    /// RegisterService is not called.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static HRESULT ABI_RegisterService(ComInterfaceDispatch* __this_native, GuidMarshaller.GuidNative* __serviceGuid_native, void* __service_native)
    {
        System.Guid __serviceGuid = default;
        IDebugServiceLayer? __service = default;
        var __retVal = HRESULT.S_OK;
        try
        {
            __service = ComInterfaceMarshaller<IDebugServiceLayer>.ConvertToManaged(__service_native);
            __serviceGuid = GuidMarshaller.ConvertToManaged(__serviceGuid_native);
            // Invoke managed method, supplying marshalled arguments.
            __retVal = ComInterfaceDispatch.GetInstance<IDebugServiceManager>(__this_native).RegisterService(__serviceGuid, __service);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }

    /// <summary>
    /// Subscribes a layer to an event GUID, with the same conversion order and error path as
    /// ABI_RegisterService.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static HRESULT ABI_RegisterEventNotification(ComInterfaceDispatch* __this_native, GuidMarshaller.GuidNative* __eventGuid_native, void* __service_native)
    {
        System.Guid __eventGuid = default;
        IDebugServiceLayer? __service = default;
        var __retVal = HRESULT.S_OK;
        try
        {
            __service = ComInterfaceMarshaller<IDebugServiceLayer>.ConvertToManaged(__service_native);
            __eventGuid = GuidMarshaller.ConvertToManaged(__eventGuid_native);
            // Invoke managed method, supplying marshalled arguments.
            __retVal = ComInterfaceDispatch.GetInstance<IDebugServiceManager>(__this_native).RegisterEventNotification(__eventGuid, __service);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }

    /// <summary>
    /// Mirrors ABI_RegisterEventNotification argument for argument, calling
    /// UnregisterEventNotification instead.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static HRESULT ABI_UnregisterEventNotification(ComInterfaceDispatch* __this_native, GuidMarshaller.GuidNative* __eventGuid_native, void* __service_native)
    {
        System.Guid __eventGuid = default;
        IDebugServiceLayer? __service = default;
        var __retVal = HRESULT.S_OK;
        try
        {
            __service = ComInterfaceMarshaller<IDebugServiceLayer>.ConvertToManaged(__service_native);
            __eventGuid = GuidMarshaller.ConvertToManaged(__eventGuid_native);
            // Invoke managed method, supplying marshalled arguments.
            __retVal = ComInterfaceDispatch.GetInstance<IDebugServiceManager>(__this_native).UnregisterEventNotification(__eventGuid, __service);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }

}

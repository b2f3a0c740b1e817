/*
 * Lets native code drive a managed IDebugServiceLayer through four entries: registering its
 * services, initializing them, being told that a service changed, and receiving events. Each entry
 * converts its native interface pointers to managed wrappers and its GUID pointers through
 * GuidMarshaller. Each then calls the matching method on the object behind the dispatch pointer
 * and returns its HRESULT. An exception turns into that exception's HRESULT, because an exception
 * escaping an UnmanagedCallersOnly method would end the process.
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
internal unsafe partial interface IDebugServiceLayerExports
    : IDebugServiceLayer
{

    /// <summary>
    /// The layer receives the manager as a managed IDebugServiceManager wrapper, so calls it makes
    /// back on the manager go through that wrapper to native code.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static HRESULT ABI_RegisterServices(ComInterfaceDispatch* __this_native, void* __serviceManager_native)
    {
        IDebugServiceManager? __serviceManager = default;
        var __retVal = HRESULT.S_OK;
        try
        {
            // If wrapping throws, RegisterServices is not called and the catch block supplies the
            // result.
            __serviceManager = ComInterfaceMarshaller<IDebugServiceManager>.ConvertToManaged(__serviceManager_native);
            // Invoke managed method, supplying marshalled arguments.
            __retVal = ComInterfaceDispatch.GetInstance<IDebugServiceLayer>(__this_native).RegisterServices(__serviceManager);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }

    /// <summary>
    /// notificationKind is an enum and passes through unchanged; only the manager pointer and the
    /// GUID need conversion.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static HRESULT ABI_InitializeServices(ComInterfaceDispatch* __this_native, ServiceNotificationKind notificationKind, void* __serviceManager_native, GuidMarshaller.GuidNative* __serviceGuid_native)
    {
        IDebugServiceManager? __serviceManager = default;
        System.Guid __serviceGuid = default;
        var __retVal = HRESULT.S_OK;
        try
        {
            // Conversion runs last parameter first: GUID, then manager.
            __serviceGuid = GuidMarshaller.ConvertToManaged(__serviceGuid_native);
            __serviceManager = ComInterfaceMarshaller<IDebugServiceManager>.ConvertToManaged(__serviceManager_native);
            // Invoke managed method, supplying marshalled arguments.
            __retVal = ComInterfaceDispatch.GetInstance<IDebugServiceLayer>(__this_native).InitializeServices(notificationKind, __serviceManager, __serviceGuid);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }

    /// <summary>
    /// Four arguments are converted before the layer sees them: new service, prior service, GUID,
    /// then manager. This is the reverse of the parameter order. Any failure among them means
    /// NotifyServiceChange is not called.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static HRESULT ABI_NotifyServiceChange(ComInterfaceDispatch* __this_native, ServiceNotificationKind notificationKind, void* __serviceManager_native, GuidMarshaller.GuidNative* __serviceGuid_native, void* __priorService_native, void* __newService_native)
    {
        IDebugServiceManager? __serviceManager = default;
        System.Guid __serviceGuid = default;
        IDebugServiceLayer? __priorService = default;
        IDebugServiceLayer? __newService = default;
        var __retVal = HRESULT.S_OK;
        try
        {
            __newService = ComInterfaceMarshaller<IDebugServiceLayer>.ConvertToManaged(__newService_native);
            __priorService = ComInterfaceMarshaller<IDebugServiceLayer>.ConvertToManaged(__priorService_native);
            __serviceGuid = GuidMarshaller.ConvertToManaged(__serviceGuid_native);
            __serviceManager = ComInterfaceMarshaller<IDebugServiceManager>.ConvertToManaged(__serviceManager_native);
            // Invoke managed method, supplying marshalled arguments.
            __retVal = ComInterfaceDispatch.GetInstance<IDebugServiceLayer>(__this_native).NotifyServiceChange(notificationKind, __serviceManager, __serviceGuid, __priorService, __newService);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }

    /// <summary>
    /// The event argument has no fixed interface, so it is wrapped as a plain object; the layer
    /// must cast it to whatever interface the event GUID implies.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static HRESULT ABI_NotifyEvent(ComInterfaceDispatch* __this_native, void* __serviceManager_native, GuidMarshaller.GuidNative* __eventGuid_native, void* __eventArgument_native)
    {
        IDebugServiceManager? __serviceManager = default;
        System.Guid __eventGuid = default;
        object? __eventArgument = default;
        var __retVal = HRESULT.S_OK;
        try
        {
            // Converted first, ahead of the GUID and the manager, following the same last-to-first
            // order as the other entries.
            __eventArgument = ComInterfaceMarshaller<object>.ConvertToManaged(__eventArgument_native);
            __eventGuid = GuidMarshaller.ConvertToManaged(__eventGuid_native);
            __serviceManager = ComInterfaceMarshaller<IDebugServiceManager>.ConvertToManaged(__serviceManager_native);
            // Invoke managed method, supplying marshalled arguments.
            __retVal = ComInterfaceDispatch.GetInstance<IDebugServiceLayer>(__this_native).NotifyEvent(__serviceManager, __eventGuid, __eventArgument);
        }
        catch (global::System.Exception __exception)
        {
            // Exceptions from any conversion or from NotifyEvent become their HRESULT here.
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }

}

/*
 * Gives the IDebugServiceManager2 wrapper a lazily built function table and interface identifier.
 * It also declares IDebugServiceManager2Exports, which implements every inherited
 * IDebugServiceManager member by throwing UnreachableException.
 */
namespace ClrDebug.DbgEng;

using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.InteropServices.Marshalling;
using System.Runtime.Versioning;

internal unsafe class DebugServiceManager2Marshaller : IIUnknownInterfaceType
{
    private static void** _vtable;
    public static void** ManagedVirtualMethodTable => _vtable is null ? (_vtable = IDebugServiceManager2Exports.CreateManagedVirtualFunctionTable()) : _vtable;
    public static Guid Iid { get; } = new(new byte[] { 0x6f, 0xcd, 0x9f, 0x09, 0x4d, 0x0a, 0xcc, 0x45, 0xbd, 0x8b, 0xc1, 0x0c, 0x6e, 0xd5, 0x3a, 0xc7 });
}

[DynamicInterfaceCastableImplementation]
internal unsafe partial interface IDebugServiceManager2Exports
    : IDebugServiceManager2
{
    /// <summary>
    /// Each inherited member here throws UnreachableException instead of returning an HRESULT, so
    /// any call that lands on one through this interface fails with an exception and never gives a
    /// result.
    /// </summary>
    HRESULT IDebugServiceManager.InitializeServices() => throw new UnreachableException();

    HRESULT IDebugServiceManager.QueryService(Guid serviceGuid, Guid serviceInterface, out object interfaceUnknown) => throw new UnreachableException();

    HRESULT IDebugServiceManager.LocateService(Guid serviceGuid, out IDebugServiceLayer service) => throw new UnreachableException();

    HRESULT IDebugServiceManager.RegisterService(Guid serviceGuid, IDebugServiceLayer service) => throw new UnreachableException();

    HRESULT IDebugServiceManager.RegisterEventNotification(Guid eventGuid, IDebugServiceLayer service) => throw new UnreachableException();

    HRESULT IDebugServiceManager.UnregisterEventNotification(Guid eventGuid, IDebugServiceLayer service) => throw new UnreachableException();

    HRESULT IDebugServiceManager.FireEventNotification(Guid eventGuid, object eventArgument, out HRESULT pSinkResult) => throw new UnreachableException();
}

/*
 * Supplies a fixed interface identifier and a vtable built by IProfilerMethodEnumProxy on the
 * first read, then cached. Here unsafe is declared on the pointer members instead of on the class.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using ClrDebug;
using static ClrDebug.HRESULT;

class ProfilerInterfaceType : IIUnknownInterfaceType
{
    public static Guid Iid { get; } = new Guid(new Byte[] { 136, 231, 206, 252, 136, 0, 75, 69, 168, 17, 201, 159, 41, 141, 25, 66 });
    private static unsafe void** _vtable;
    public static unsafe void** ManagedVirtualMethodTable => _vtable is null ? (_vtable = IProfilerMethodEnumProxy.CreateManagedVirtualFunctionTable()) : _vtable;
}

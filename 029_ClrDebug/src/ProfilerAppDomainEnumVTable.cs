/*
 * Provides the IIUnknownInterfaceType data for the app-domain enumerator: a native vtable built
 * once on demand, and its interface IID.
 */
using System;
using System.Runtime.InteropServices.Marshalling;

internal class ProfilerAppDomainEnumVTable : IIUnknownInterfaceType
{
    private static unsafe void** _vtable;
    public static unsafe void** ManagedVirtualMethodTable
    {
        // The first read builds the table and caches it in _vtable. Later reads return the cached
        // pointer.
        get => _vtable == null ? _vtable = CorProfilerCallbackDispatch.CreateManagedVirtualFunctionTable() : _vtable;
    }

    public static Guid Iid { get; } = new Guid(new byte[] { 209, 190, 111, 23, 92, 165, 150, 71, 152, 202, 169, 218, 14, 248, 131, 231 });
}

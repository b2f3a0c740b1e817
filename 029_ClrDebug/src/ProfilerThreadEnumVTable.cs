/*
 * Supplies the thread enumerator's cached native vtable and its interface IID for COM interop.
 */
using System;
using System.Runtime.InteropServices.Marshalling;

internal class ProfilerThreadEnumVTable : IIUnknownInterfaceType
{
    private static unsafe void** _vtable;
    public static unsafe void** ManagedVirtualMethodTable
    {
        // The proxy's table is built once and then reused for every later read.
        get => _vtable == null ? _vtable = IProfilerThreadEnumProxy.CreateManagedVirtualFunctionTable() : _vtable;
    }

    public static Guid Iid { get; } = new Guid(new byte[] { 247, 148, 17, 87, 237, 37, 159, 65, 170, 139, 112, 22, 179, 21, 151, 1 });
}

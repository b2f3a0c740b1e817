/*
 * Supplies the module enumerator's native vtable, built on first access and then reused, together
 * with its IID.
 */
using System;
using System.Runtime.InteropServices.Marshalling;

internal class ProfilerModuleEnumVTable : IIUnknownInterfaceType
{
    private static unsafe void** _vtable;
    public static unsafe void** ManagedVirtualMethodTable
    {
        // A null _vtable means the table has not been created yet.
        get => _vtable == null ? _vtable = IProfilerModuleEnumProxy.CreateManagedVirtualFunctionTable() : _vtable;
    }

    public static Guid Iid { get; } = new Guid(new byte[] { 117, 109, 38, 176, 129, 32, 147, 68, 175, 127, 2, 139, 163, 77, 184, 145 });
}

/*
 * Supplies the object enumerator's native vtable, created once on first read and then cached,
 * together with its IID.
 */
using System;
using System.Runtime.InteropServices.Marshalling;

internal class ProfilerObjectEnumVTable : IIUnknownInterfaceType
{
    private static unsafe void** _vtable;
    public static unsafe void** ManagedVirtualMethodTable
    {
        get => _vtable == null ? _vtable = IProfilerObjectEnumProxy.CreateManagedVirtualFunctionTable() : _vtable;
    }

    /// <summary>
    /// A fixed IID that identifies this interface to COM.
    /// </summary>
    public static Guid Iid { get; } = new Guid(new byte[] { 189, 105, 98, 44, 19, 45, 33, 67, 174, 18, 102, 134, 54, 95, 214, 175 });
}

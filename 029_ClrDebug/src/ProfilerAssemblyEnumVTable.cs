/*
 * Provides the assembly enumerator's IIUnknownInterfaceType members: a lazily created vtable and
 * its interface IID.
 */
using System;
using System.Runtime.InteropServices.Marshalling;

internal class ProfilerAssemblyEnumVTable : IIUnknownInterfaceType
{
    private static unsafe void** _vtable;
    public static unsafe void** ManagedVirtualMethodTable
    {
        get => _vtable == null ? _vtable = IProfilerAssemblyEnumProxy.CreateManagedVirtualFunctionTable() : _vtable;
    }

    /// <summary>
    /// The IID is built from 16 bytes with Guid's byte-array constructor, which reads its first
    /// three fields little-endian.
    /// </summary>
    public static Guid Iid { get; } = new Guid(new byte[] { 36, 140, 167, 102, 239, 46, 101, 79, 180, 95, 221, 29, 128, 56, 191, 60 });
}

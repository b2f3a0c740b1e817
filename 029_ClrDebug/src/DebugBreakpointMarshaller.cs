/*
 * Pairs one COM interface ID with a native method table for the marshalling layer;
 * ManagedVirtualMethodTable builds the table on its first read and caches the pointer in _vtable.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
internal class DebugBreakpointMarshaller : global::System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType
{
    /// <summary>
    /// Null until ManagedVirtualMethodTable is first read.
    /// </summary>
    private static unsafe void** _vtable;
    public static unsafe void** ManagedVirtualMethodTable { get => _vtable is null ? _vtable = IDebugClientUnmanagedExports.CreateManagedVirtualFunctionTable() : _vtable; }
    /// <inheritdoc cref="global::System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType.Iid" />
    public static global::System.Guid Iid { get; } = new global::System.Guid(new global::System.ReadOnlySpan<byte>(new byte[] { 0x39, 0x56, 0xfe, 0x27, 0x7, 0x84, 0x47, 0x4f, 0x83, 0x64, 0xee, 0x11, 0x8f, 0xb0, 0x8a, 0xc8 }));
}

/*
 * Exposes a marshaller whose function table is built on first read from IServiceManager3Native and
 * cached, alongside its own interface identifier.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.InteropServices.Marshalling;
using System.Runtime.Versioning;

namespace ClrDebug.DbgEng;

internal unsafe class OpaqueServiceSecondMarshaller : IIUnknownInterfaceType
{
    private static void** _vtable;
    public static void** ManagedVirtualMethodTable => _vtable is null ? (_vtable = IServiceManager3Native.CreateManagedVirtualFunctionTable()) : _vtable;
    public static Guid Iid { get; } = new(new byte[] { 0xdd, 0x78, 0xb9, 0x17, 0xc0, 0x15, 0x18, 0x43, 0xa3, 0xd0, 0x15, 0x30, 0x5c, 0x6d, 0xd0, 0xd4 });
}

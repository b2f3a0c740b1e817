/*
 * Supplies the interface ID and a managed virtual method table that source-generated COM
 * marshalling uses for this interface type.
 */
using System;
using System.Runtime.InteropServices.Marshalling;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

namespace ClrDebug;
#nullable enable

internal unsafe class UnknownInterfaceMarshaller : IIUnknownInterfaceType
{
    /// <summary>
    /// Builds the table on the first read and returns the cached pointer on later reads.
    /// </summary>
    public static void** ManagedVirtualMethodTable => _vtable == null ? _vtable = IDynamicDiaSymbol.CreateManagedVirtualFunctionTable() : _vtable;
    private static void** _vtable = null;

    /// <summary>
    /// Guid's byte-array constructor takes exactly sixteen bytes.
    /// </summary>
    public static Guid Iid { get; } = new Guid(new byte[] {
        0,
        0xDE,
        0xE2,
        0xAB,
        0x2D,
        0xDC,
        0x93,
        0x47,
        0xAF,
        0x9A,
        0xEF,
        0x1D,
        0x90,
        0x83,
        0x26,
        0x44
    });
}

using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices.Marshalling;
using System.Runtime.Versioning;

/// <summary>
/// Static members implement IIUnknownInterfaceType, so the COM interop layer reads the method table
/// and interface identifier from the type itself, with no instance.
/// </summary>
internal unsafe class ManagedUnknownMarshaller : IIUnknownInterfaceType
{
    /// <summary>
    /// Null until first read; afterwards shared by every managed object marshalled through this
    /// type.
    /// </summary>
    private static void** _vtable;
    /// <inheritdoc/>
    public static void** ManagedVirtualMethodTable
    {
        get
        {
            if (_vtable is null) // Allow a race because the value will be the same and the writes are atomic
            {
                return _vtable = IDiaSymbolProxy.CreateManagedVirtualFunctionTable();
            }
            return _vtable;
        }
    }

    /// <inheritdoc/>
    public static Guid Iid { get; } = new Guid(new byte[16]
        {
            0xF7, 0x65, 0xB6, 0x99,
            0xB2, 0xC1,
            0xD3, 0x49,
            0x89, 0xB2, 0xA3, 0x84, 0x36, 0x1A, 0xCA, 0xB5
        });
}

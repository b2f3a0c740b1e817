/*
 * Supplies COM interface metadata for source-generated marshalling: a virtual method table built
 * on first request, and the interface identifier.
 */
using System;
using System.Runtime.InteropServices.Marshalling;

internal class ComUnknownInterface : IIUnknownInterfaceType
{
    private static unsafe void** _vtable;
    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            // The first access builds the table through the proxy and caches it in the static
            // field, so later accesses return the same pointer.
            if (_vtable == null)
                return _vtable = IDiaSymbolProxy3.CreateManagedVirtualFunctionTable();
            else
                return _vtable;
        }
    }

    public static Guid Iid { get; } = new Guid(0xa89e5969, 0x92a1, 0x4f8a, 0xb7, 0x04, 0x00, 0x12, 0x1c, 0x37, 0xab, 0xbb);
}

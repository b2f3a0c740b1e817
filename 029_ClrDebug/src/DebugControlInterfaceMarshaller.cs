/*
 * Describes a COM interface for interop: a virtual method table built on first read of
 * ManagedVirtualMethodTable and then cached in a static field, plus a fixed interface identifier.
 */
using System;
using System.Runtime.InteropServices.Marshalling;

internal class DebugControlInterfaceMarshaller : IIUnknownInterfaceType
{
    private static unsafe void** _vtable;

    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            if (_vtable == null)
                return _vtable = IDebugControlDispatch2.CreateManagedVirtualFunctionTable();

            return _vtable;
        }
    }

    public static Guid Iid { get; } = new Guid(new byte[] { 233, 12, 230, 148, 65, 155, 25, 75, 159, 192, 109, 158, 179, 82, 114, 179 });
}

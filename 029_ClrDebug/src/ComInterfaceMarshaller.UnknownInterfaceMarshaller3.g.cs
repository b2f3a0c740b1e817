#pragma warning disable CS0105
using System;
using System.Runtime.InteropServices.Marshalling;

internal class UnknownInterfaceMarshaller3 : IIUnknownInterfaceType {
    private unsafe static void** _vtable;
    public unsafe static void** ManagedVirtualMethodTable
    {
        get
        {
            if (_vtable == null)
            {
                return _vtable = UnknownInterfaceVtableBuilder.CreateManagedVirtualFunctionTable();
            }
            return _vtable;
        }
    }

    public static Guid Iid { get; } = new(new byte[] { 0x4B, 0x9A, 0x4D, 0x1C, 0x2D, 0x70, 0xF6, 0x4C, 0xB2, 0x90, 0x1D, 0xB6, 0xF4, 0x30, 0x50, 0xD0 });
}

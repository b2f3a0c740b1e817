#pragma warning disable CS0105
using System;
using System.Runtime.InteropServices.Marshalling;

internal class UnknownInterfaceMarshallerB : IIUnknownInterfaceType {
    private unsafe static void** _vtable;
    public unsafe static void** ManagedVirtualMethodTable
    {
        get
        {
            if (_vtable == null)
            {
                return _vtable = IMethodInstanceExports.CreateManagedVirtualFunctionTable();
            }
            return _vtable;
        }
    }

    public static Guid Iid { get; } = new(new byte[] { 0x00, 0x38, 0xD7, 0xEC, 0xCA, 0x22, 0x0D, 0x4B, 0xAB, 0x55, 0xE9, 0xBA, 0x7E, 0x63, 0x18, 0xA5 });
}

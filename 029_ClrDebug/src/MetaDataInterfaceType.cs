/*
 * Pairs a fixed 16-byte interface identifier with a vtable pointer that MetaDataInterfaceVTable
 * creates on the first read. The static _vtable returns the same pointer afterwards.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using ClrDebug;
using static ClrDebug.HRESULT;

unsafe class MetaDataInterfaceType : IIUnknownInterfaceType
{
    public static Guid Iid { get; } = new Guid(new Byte[] { 171, 121, 245, 216, 45, 64, 142, 75, 130, 217, 93, 99, 177, 6, 92, 104 });
    private static void** _vtable;
    public static void** ManagedVirtualMethodTable => _vtable is null ? (_vtable = MetaDataInterfaceVTable.CreateManagedVirtualFunctionTable()) : _vtable;
}

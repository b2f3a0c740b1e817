/*
 * Pairs a fixed 16-byte interface identifier with a vtable pointer that MetaDataImportVTable
 * builds the first time ManagedVirtualMethodTable is read. _vtable keeps that pointer for later
 * reads.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using ClrDebug;
using static ClrDebug.HRESULT;

unsafe class MetaDataImportInterfaceType : IIUnknownInterfaceType
{
    public static Guid Iid { get; } = new Guid(new Byte[] { 100, 234, 152, 121, 149, 127, 184, 72, 134, 252, 23, 202, 244, 139, 245, 203 });
    private static void** _vtable;
    public static void** ManagedVirtualMethodTable => _vtable is null ? (_vtable = MetaDataImportVTable.CreateManagedVirtualFunctionTable()) : _vtable;
}

/*
 * Describes an interface for the COM wrappers using an Iid built from a fixed 16-byte array. The
 * vtable comes from IMetaDataTablesFallback, is built on the first read and is reused afterwards.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using ClrDebug;
using static ClrDebug.HRESULT;

unsafe class IMetaDataTablesInterfaceType : IIUnknownInterfaceType
{
    public static Guid Iid { get; } = new Guid(new Byte[] { 112, 95, 219, 186, 218, 88, 169, 67, 161, 198, 215, 72, 25, 241, 155, 21 });
    private static void** _vtable;
    public static void** ManagedVirtualMethodTable => _vtable is null ? (_vtable = IMetaDataTablesFallback.CreateManagedVirtualFunctionTable()) : _vtable;
}

/*
 * Describes the validation interface for the COM wrappers. Its vtable comes from
 * IMetaDataValidateFallback, is created on the first read of ManagedVirtualMethodTable and is
 * cached in _vtable.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using ClrDebug;
using static ClrDebug.HRESULT;

unsafe class MetaDataValidateInterfaceType : IIUnknownInterfaceType
{
    public static Guid Iid { get; } = new Guid(new Byte[] { 198, 201, 9, 71, 255, 129, 211, 17, 159, 199, 0, 192, 79, 121, 160, 163 });
    private static void** _vtable;
    public static void** ManagedVirtualMethodTable => _vtable is null ? (_vtable = IMetaDataValidateFallback.CreateManagedVirtualFunctionTable()) : _vtable;
}

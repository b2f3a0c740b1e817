/*
 * Supplies an interface ID and a method table that InterfaceVtableBuilder builds on first read and
 * caches in _vtable.
 */
using System;
using System.Runtime.InteropServices.Marshalling;

class DataModelHostInterfaceType : IIUnknownInterfaceType
{
    public static unsafe void** ManagedVirtualMethodTable => _vtable == null 
        ? _vtable = InterfaceVtableBuilder.CreateManagedVirtualFunctionTable() 
        : _vtable;

    private static unsafe void** _vtable;

    public static Guid Iid => new Guid("d28e8d70-6c00-4205-940d-501016601ea3");
}

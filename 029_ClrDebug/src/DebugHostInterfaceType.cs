/*
 * Supplies an interface ID and a method table that DebugHostVtableBuilder builds on first read and
 * caches in _vtable.
 */
using System;
using System.Runtime.InteropServices.Marshalling;

class DebugHostInterfaceType : IIUnknownInterfaceType
{
    public static unsafe void** ManagedVirtualMethodTable => _vtable == null 
        ? _vtable = DebugHostVtableBuilder.CreateManagedVirtualFunctionTable() 
        : _vtable;

    private static unsafe void** _vtable;

    public static Guid Iid => new Guid("8898ad97-3a2e-421c-953f-035e15426b7c");
}

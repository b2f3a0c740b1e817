using System;
using System.Runtime.InteropServices.Marshalling;

/// <summary>
/// Supplies the interface identifier and the managed virtual function table for a COM interface.
/// </summary>
internal unsafe class ComVTableProvider : IIUnknownInterfaceType
{
    private static void** _vtable;

    public static void** ManagedVirtualMethodTable
    {
        get
        {
            // Built on first read and cached; a race can build it twice, with the last write kept,
            // so the builder must tolerate repeat calls.
            if (_vtable == null)
            {
                return _vtable = IDebugControlDynamicImplementation.CreateManagedVirtualFunctionTable();
            }
            return _vtable;
        }
    }

    /// <summary>
    /// Fixed identifier native callers query for; changing it breaks interface lookup.
    /// </summary>
    public static Guid Iid { get; } = new Guid("b2ffe162-2412-429f-8d1d-5bf6dd824696");
}

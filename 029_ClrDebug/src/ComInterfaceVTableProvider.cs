/*
 * Supplies the interface identifier and a lazily built, cached method table used by COM
 * source-generated marshalling to expose managed objects through this interface.
 */
#pragma warning disable

internal unsafe class ComInterfaceVTableProvider : global::System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType
{
    private static void** _vtable;

    public static void** ManagedVirtualMethodTable
    {
        // The table is built on first read by IDebugControlCastable2 and then reused from the
        // static field.
        get => _vtable != null ? _vtable : (_vtable = IDebugControlCastable2.CreateManagedVirtualFunctionTable());
    }

    public static global::System.Guid Iid
    {
        get;
    } = new global::System.Guid(new byte[] { 177, 179, 111, 184, 212, 128, 91, 71, 174, 163, 207, 6, 83, 156, 246, 58 });
}

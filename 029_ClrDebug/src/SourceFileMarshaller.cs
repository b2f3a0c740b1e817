/// <summary>
/// Provides the interface ID and vtable for ISourceFileComCallable; the vtable pointer is built on
/// the first read of ManagedVirtualMethodTable and reused for every later read.
/// </summary>
unsafe internal class SourceFileMarshaller : System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType
{
    private static void** _vtable;

    public static void** ManagedVirtualMethodTable
    {
        get
        {
            return _vtable is not (null) ? _vtable : _vtable = ISourceFileComCallable.CreateManagedVirtualFunctionTable();
        }
    }

    public static System.Guid Iid { get; } = new System.Guid(new byte[] { 89, 167, 154, 227, 65, 80, 85, 75, 150, 80, 85, 14, 78, 168, 23, 44 });
}

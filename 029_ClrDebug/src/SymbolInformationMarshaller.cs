/// <summary>
/// Provides the interface ID and vtable for ISymbolInformationComCallable, creating the vtable
/// pointer once on first access and returning the cached pointer after that.
/// </summary>
unsafe internal class SymbolInformationMarshaller : System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType
{
    private static void** _vtable;

    public static void** ManagedVirtualMethodTable
    {
        get
        {
            return _vtable is not (null) ? _vtable : _vtable = ISymbolInformationComCallable.CreateManagedVirtualFunctionTable();
        }
    }

    public static System.Guid Iid { get; } = new System.Guid(new byte[] { 149, 224, 70, 41, 210, 240, 208, 66, 174, 62, 142, 234, 255, 199, 238, 57 });
}

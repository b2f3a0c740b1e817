/// <summary>
/// Gives the COM interop layer a managed virtual method table, built by IDebugControlAll on first
/// read and cached in a static field, along with a fixed interface ID.
/// </summary>
internal class ManagedIUnknownInterface : System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType
{
    static unsafe void** _vtable;

    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            if (_vtable == null)
            {
                return _vtable = IDebugControlAll.CreateManagedVirtualFunctionTable();
            }

            return _vtable;
        }
    }

    /// <summary>
    /// Each read builds a new Guid from these 16 bytes.
    /// </summary>
    public static System.Guid Iid => new System.Guid(new byte[] { 0x3f, 0x58, 0x0d, 0xbc, 0x6d, 0x12, 0xa1, 0x43, 0x9c, 0xc4, 0xa8, 0x60, 0xab, 0x1d, 0x53, 0x7b });
}

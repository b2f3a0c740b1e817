internal class DebugClient5VTableType : System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType
{
    static unsafe void** _vtable;

    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            if (_vtable == null)
            {
                return _vtable = IDebugClientCastable3.CreateManagedVirtualFunctionTable();
            }

            return _vtable;
        }
    }

    public static System.Guid Iid { get; } = new System.Guid(new System.ReadOnlySpan<byte>(new byte[] { 197, 180, 40, 253, 152, 196, 134, 70, 162, 142, 98, 202, 210, 21, 78, 179 }));
}

/*
 * Supplies the IIUnknownInterfaceType data for IServiceCallbackComCallable: an interface ID and a
 * vtable pointer created by CreateManagedVirtualFunctionTable on first read and cached in _vtable
 * afterwards.
 */
using static System.Runtime.InteropServices.ComWrappers;
using System.Runtime.InteropServices;

using ClrDebug;

unsafe internal class ServiceCallbackMarshaller : System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType
{
    private static void** _vtable;

    public static void** ManagedVirtualMethodTable
    {
        get
        {
            return _vtable is not (null) ? _vtable : _vtable = IServiceCallbackComCallable.CreateManagedVirtualFunctionTable();
        }
    }

    public static System.Guid Iid { get; } = new System.Guid(new byte[] { 75, 108, 208, 27, 57, 78, 23, 69, 185, 132, 23, 155, 128, 106, 39, 5 });
}

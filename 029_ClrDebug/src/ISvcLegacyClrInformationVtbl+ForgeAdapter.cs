/*
 * Lets native code read the boolean SupportsManagedStackUnwind result from a managed
 * ISvcLegacyClrInformation. The marshaller gives the interface ID and a cached vtable;
 * ABI_SupportsManagedStackUnwind returns a plain int rather than an HRESULT.
 */
using static System.Runtime.InteropServices.ComWrappers;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using System.Runtime.CompilerServices;

using ClrDebug;
using ClrDebug.DbgEng;

unsafe internal class LegacyClrInformationMarshaller : System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType
{
    private static void** _vtable;

    public static void** ManagedVirtualMethodTable
    {
        get
        {
            return _vtable is not (null) ? _vtable : _vtable = ILegacyClrInformationComCallable.CreateManagedVirtualFunctionTable();
        }
    }

    public static System.Guid Iid { get; } = new System.Guid(new byte[] { 66, 83, 199, 37, 168, 102, 203, 68, 137, 169, 19, 117, 31, 102, 39, 134 });
}

[DynamicInterfaceCastableImplementation]
unsafe internal interface ILegacyClrInformationComCallable : global::ClrDebug.DbgEng.ISvcLegacyClrInformation
{
    [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvMemberFunction) })]
    internal static int ABI_SupportsManagedStackUnwind(
        ComInterfaceDispatch* __this_native)
    {
        int __retVal = 0;
        try
        {
            // The managed bool becomes 1 for true and 0 for false.
            __retVal = (ComInterfaceDispatch.GetInstance<global::ClrDebug.DbgEng.ISvcLegacyClrInformation>(__this_native).SupportsManagedStackUnwind() ? 1 : 0);
        }
        catch (Exception __exception__)
        {
            // On an exception, the same int slot carries the value from
            // ExceptionAsHResultMarshaller instead of 0 or 1.
            __retVal = ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
        }
        return __retVal;
    }

}

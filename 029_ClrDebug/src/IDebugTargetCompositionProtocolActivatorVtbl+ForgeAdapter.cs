/*
 * Lets native code call InitializeServices on a managed IDebugTargetCompositionProtocolActivator.
 * The marshaller supplies the interface ID and a vtable cached after its first use.
 * ABI_InitializeServices converts a UTF-16 protocol string and a native service manager pointer
 * into managed values, then calls the activator and returns its HRESULT.
 */
using static System.Runtime.InteropServices.ComWrappers;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using System.Runtime.CompilerServices;

using ClrDebug;
using ClrDebug.DbgEng;

unsafe internal class ProtocolActivatorMarshaller : System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType
{
    private static void** _vtable;

    public static void** ManagedVirtualMethodTable
    {
        get
        {
            return _vtable is not (null) ? _vtable : _vtable = IProtocolActivatorComCallable.CreateManagedVirtualFunctionTable();
        }
    }

    public static System.Guid Iid { get; } = new System.Guid(new byte[] { 85, 251, 32, 180, 239, 95, 97, 77, 167, 98, 185, 107, 249, 175, 94, 231 });
}

[DynamicInterfaceCastableImplementation]
unsafe internal interface IProtocolActivatorComCallable : global::ClrDebug.DbgEng.IDebugTargetCompositionProtocolActivator
{
    [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvMemberFunction) })]
    internal static HRESULT ABI_InitializeServices(
        ComInterfaceDispatch* __this_native,
        void* __pServiceManager_native,
        ushort* __pwszProtocolString_native)
    {
        string? __pwszProtocolString = default;
        global::ClrDebug.DbgEng.IDebugServiceManager? __pServiceManager = default;
        global::ClrDebug.HRESULT __retVal = HRESULT.S_OK;
        try
        {
            // The protocol string is read as NUL-terminated UTF-16 before the service manager is
            // wrapped; if either conversion fails, the call is skipped and the exception's HResult
            // is returned.
            __pwszProtocolString = Utf16StringMarshaller.ConvertToManaged(__pwszProtocolString_native);
            __pServiceManager = ComInterfaceMarshaller<global::ClrDebug.DbgEng.IDebugServiceManager>.ConvertToManaged(__pServiceManager_native);
            // Native order is service manager, then string, and the managed call keeps that order.
            __retVal = ComInterfaceDispatch.GetInstance<global::ClrDebug.DbgEng.IDebugTargetCompositionProtocolActivator>(__this_native).InitializeServices(__pServiceManager, __pwszProtocolString);
        }
        catch (Exception __exception__)
        {
            __retVal = (global::ClrDebug.HRESULT)__exception__.HResult;
        }
        return __retVal;
    }

}

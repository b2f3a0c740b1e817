/*
 * Lets native code call InitializeServices on a managed IDebugTargetCompositionFileActivator.
 * FileActivatorMarshaller gives the interface ID and a cached vtable; ABI_InitializeServices finds
 * the managed activator from the dispatch pointer, wraps the native service manager as an
 * IDebugServiceManager and returns the activator's HRESULT, or the HResult of any exception.
 */
using static System.Runtime.InteropServices.ComWrappers;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using System.Runtime.CompilerServices;

using ClrDebug;
using ClrDebug.DbgEng;

unsafe internal class FileActivatorMarshaller : System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType
{
    private static void** _vtable;

    public static void** ManagedVirtualMethodTable
    {
        get
        {
            return _vtable is not (null) ? _vtable : _vtable = IFileActivatorComCallable.CreateManagedVirtualFunctionTable();
        }
    }

    public static System.Guid Iid { get; } = new System.Guid(new byte[] { 192, 5, 111, 159, 244, 251, 124, 69, 146, 239, 204, 158, 120, 44, 40, 111 });
}

[DynamicInterfaceCastableImplementation]
unsafe internal interface IFileActivatorComCallable : global::ClrDebug.DbgEng.IDebugTargetCompositionFileActivator
{
    [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvMemberFunction) })]
    internal static HRESULT ABI_InitializeServices(
        ComInterfaceDispatch* __this_native,
        void* __pServiceManager_native)
    {
        global::ClrDebug.DbgEng.IDebugServiceManager? __pServiceManager = default;
        global::ClrDebug.HRESULT __retVal = HRESULT.S_OK;
        try
        {
            // The service manager is converted first, inside the try, so a failure while wrapping
            // it is returned as an HRESULT and the activator is never called.
            __pServiceManager = ComInterfaceMarshaller<global::ClrDebug.DbgEng.IDebugServiceManager>.ConvertToManaged(__pServiceManager_native);
            __retVal = ComInterfaceDispatch.GetInstance<global::ClrDebug.DbgEng.IDebugTargetCompositionFileActivator>(__this_native).InitializeServices(__pServiceManager);
        }
        catch (Exception __exception__)
        {
            // No exception may leave an UnmanagedCallersOnly method, so its HResult is returned
            // instead.
            __retVal = (global::ClrDebug.HRESULT)__exception__.HResult;
        }
        return __retVal;
    }
}

/*
 * Lets native code call NotifyReparseCompletion on a managed
 * IDebugTargetCompositionBridgeReparseCompletion. The marshaller provides the interface ID and a
 * vtable cached after first use; ABI_NotifyReparseCompletion resolves the managed target, wraps
 * the incoming service manager pointer as an IDebugServiceManager, passes pData through untouched
 * and returns the resulting HRESULT.
 */
using static System.Runtime.InteropServices.ComWrappers;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using System.Runtime.CompilerServices;

using ClrDebug;
using ClrDebug.DbgEng;

unsafe internal class BridgeReparseCompletionMarshaller : System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType
{
    private static void** _vtable;

    public static void** ManagedVirtualMethodTable
    {
        get
        {
            return _vtable is not (null) ? _vtable : _vtable = IBridgeReparseCompletionComCallable.CreateManagedVirtualFunctionTable();
        }
    }

    public static System.Guid Iid { get; } = new System.Guid(new byte[] { 64, 54, 247, 24, 101, 210, 35, 73, 165, 82, 169, 107, 0, 64, 228, 173 });
}

[DynamicInterfaceCastableImplementation]
unsafe internal interface IBridgeReparseCompletionComCallable : global::ClrDebug.DbgEng.IDebugTargetCompositionBridgeReparseCompletion
{
    [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvMemberFunction) })]
    internal static HRESULT ABI_NotifyReparseCompletion(
        ComInterfaceDispatch* __this_native,
        void* __pServiceManager_native,
        nint pData)
    {
        global::ClrDebug.DbgEng.IDebugServiceManager? __pServiceManager = default;
        global::ClrDebug.HRESULT __retVal = HRESULT.S_OK;
        try
        {
            // The wrap happens inside the try, so a failure while creating the managed
            // IDebugServiceManager is also returned as an HRESULT and NotifyReparseCompletion is
            // not called.
            __pServiceManager = ComInterfaceMarshaller<global::ClrDebug.DbgEng.IDebugServiceManager>.ConvertToManaged(__pServiceManager_native);
            __retVal = ComInterfaceDispatch.GetInstance<global::ClrDebug.DbgEng.IDebugTargetCompositionBridgeReparseCompletion>(__this_native).NotifyReparseCompletion(__pServiceManager, pData);
        }
        catch (Exception __exception__)
        {
            // Here the exception is mapped through ExceptionAsHResultMarshaller<int> rather than
            // read from Exception.HResult, and the resulting int is then cast to HRESULT.
            __retVal = (global::ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
        }
        return __retVal;
    }

}

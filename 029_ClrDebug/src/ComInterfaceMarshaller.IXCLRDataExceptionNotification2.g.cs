#pragma warning disable CS0105
using ClrDebug;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using static System.Runtime.InteropServices.ComWrappers;

internal class ExceptionNotification2Marshaller : IIUnknownInterfaceType {
    private unsafe static void** _vtable;
    public unsafe static void** ManagedVirtualMethodTable
    {
        get
        {
            if (_vtable == null)
            {
                return _vtable = IExceptionNotification2Callbacks.CreateManagedVirtualFunctionTable();
            }
            return _vtable;
        }
    }

    public static Guid Iid { get; } = new(new byte[] { 0x94, 0x1A, 0x20, 0x31, 0x37, 0x43, 0xB7, 0x49, 0xAE, 0xF7, 0x0C, 0x75, 0x50, 0x54, 0x09, 0x1F });
}
[DynamicInterfaceCastableImplementation]
internal unsafe partial interface IExceptionNotification2Callbacks : IXCLRDataExceptionNotification2
{
    [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_OnAppDomainLoaded(ComInterfaceDispatch* __this_native, void* __domain_native) {
        IXCLRDataAppDomain __domain = default;
        HRESULT __retVal = HRESULT.S_OK;
        try {
            __domain = ComInterfaceMarshaller<IXCLRDataAppDomain>.ConvertToManaged(__domain_native);
            __retVal = ComInterfaceDispatch.GetInstance<IXCLRDataExceptionNotification2>(__this_native).OnAppDomainLoaded(__domain);
        } catch (global::System.Exception __exception_local) {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_local);
        }
        return __retVal;
    }
    [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_OnAppDomainUnloaded(ComInterfaceDispatch* __this_native, void* __domain_native) {
        IXCLRDataAppDomain __domain = default;
        HRESULT __retVal = HRESULT.S_OK;
        try {
            __domain = ComInterfaceMarshaller<IXCLRDataAppDomain>.ConvertToManaged(__domain_native);
            __retVal = ComInterfaceDispatch.GetInstance<IXCLRDataExceptionNotification2>(__this_native).OnAppDomainUnloaded(__domain);
        } catch (global::System.Exception __exception_local) {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_local);
        }
        return __retVal;
    }
    [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_OnException(ComInterfaceDispatch* __this_native, void* __exception_native) {
        IXCLRDataExceptionState __exception = default;
        HRESULT __retVal = HRESULT.S_OK;
        try {
            __exception = ComInterfaceMarshaller<IXCLRDataExceptionState>.ConvertToManaged(__exception_native);
            __retVal = ComInterfaceDispatch.GetInstance<IXCLRDataExceptionNotification2>(__this_native).OnException(__exception);
        } catch (global::System.Exception __exception_local) {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_local);
        }
        return __retVal;
    }
}

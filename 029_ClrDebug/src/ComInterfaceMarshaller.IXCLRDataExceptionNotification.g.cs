#pragma warning disable CS0105
using ClrDebug;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using static System.Runtime.InteropServices.ComWrappers;

internal class ExceptionNotificationMarshaller : IIUnknownInterfaceType {
    private unsafe static void** _vtable;
    public unsafe static void** ManagedVirtualMethodTable
    {
        get
        {
            if (_vtable == null)
            {
                return _vtable = IExceptionNotificationCallbacks.CreateManagedVirtualFunctionTable();
            }
            return _vtable;
        }
    }

    public static Guid Iid { get; } = new(new byte[] { 0x79, 0xA0, 0x95, 0x2D, 0xA1, 0x42, 0x37, 0x48, 0x81, 0x8F, 0x0B, 0x97, 0xD7, 0x04, 0x8E, 0x0E });
}
[DynamicInterfaceCastableImplementation]
internal unsafe partial interface IExceptionNotificationCallbacks : IXCLRDataExceptionNotification
{
    [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_OnCodeGenerated(ComInterfaceDispatch* __this_native, void* __method_native) {
        IXCLRDataMethodInstance __method = default;
        HRESULT __retVal = HRESULT.S_OK;
        try {
            __method = ComInterfaceMarshaller<IXCLRDataMethodInstance>.ConvertToManaged(__method_native);
            __retVal = ComInterfaceDispatch.GetInstance<IXCLRDataExceptionNotification>(__this_native).OnCodeGenerated(__method);
        } catch (global::System.Exception __exception_local) {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_local);
        }
        return __retVal;
    }
    [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_OnCodeDiscarded(ComInterfaceDispatch* __this_native, void* __method_native) {
        IXCLRDataMethodInstance __method = default;
        HRESULT __retVal = HRESULT.S_OK;
        try {
            __method = ComInterfaceMarshaller<IXCLRDataMethodInstance>.ConvertToManaged(__method_native);
            __retVal = ComInterfaceDispatch.GetInstance<IXCLRDataExceptionNotification>(__this_native).OnCodeDiscarded(__method);
        } catch (global::System.Exception __exception_local) {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_local);
        }
        return __retVal;
    }
    [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_OnProcessExecution(ComInterfaceDispatch* __this_native, int state) {
        HRESULT __retVal = HRESULT.S_OK;
        try {
            __retVal = ComInterfaceDispatch.GetInstance<IXCLRDataExceptionNotification>(__this_native).OnProcessExecution(state);
        } catch (global::System.Exception __exception_local) {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_local);
        }
        return __retVal;
    }
    [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_OnTaskExecution(ComInterfaceDispatch* __this_native, void* __task_native, int state) {
        IXCLRDataTask __task = default;
        HRESULT __retVal = HRESULT.S_OK;
        try {
            __task = ComInterfaceMarshaller<IXCLRDataTask>.ConvertToManaged(__task_native);
            __retVal = ComInterfaceDispatch.GetInstance<IXCLRDataExceptionNotification>(__this_native).OnTaskExecution(__task, state);
        } catch (global::System.Exception __exception_local) {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_local);
        }
        return __retVal;
    }
    [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_OnModuleLoaded(ComInterfaceDispatch* __this_native, void* __mod_native) {
        IXCLRDataModule __mod = default;
        HRESULT __retVal = HRESULT.S_OK;
        try {
            __mod = ComInterfaceMarshaller<IXCLRDataModule>.ConvertToManaged(__mod_native);
            __retVal = ComInterfaceDispatch.GetInstance<IXCLRDataExceptionNotification>(__this_native).OnModuleLoaded(__mod);
        } catch (global::System.Exception __exception_local) {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_local);
        }
        return __retVal;
    }
    [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_OnModuleUnloaded(ComInterfaceDispatch* __this_native, void* __mod_native) {
        IXCLRDataModule __mod = default;
        HRESULT __retVal = HRESULT.S_OK;
        try {
            __mod = ComInterfaceMarshaller<IXCLRDataModule>.ConvertToManaged(__mod_native);
            __retVal = ComInterfaceDispatch.GetInstance<IXCLRDataExceptionNotification>(__this_native).OnModuleUnloaded(__mod);
        } catch (global::System.Exception __exception_local) {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_local);
        }
        return __retVal;
    }
    [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_OnTypeLoaded(ComInterfaceDispatch* __this_native, void* __typeInst_native) {
        IXCLRDataTypeInstance __typeInst = default;
        HRESULT __retVal = HRESULT.S_OK;
        try {
            __typeInst = ComInterfaceMarshaller<IXCLRDataTypeInstance>.ConvertToManaged(__typeInst_native);
            __retVal = ComInterfaceDispatch.GetInstance<IXCLRDataExceptionNotification>(__this_native).OnTypeLoaded(__typeInst);
        } catch (global::System.Exception __exception_local) {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_local);
        }
        return __retVal;
    }
    [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_OnTypeUnloaded(ComInterfaceDispatch* __this_native, void* __typeInst_native) {
        IXCLRDataTypeInstance __typeInst = default;
        HRESULT __retVal = HRESULT.S_OK;
        try {
            __typeInst = ComInterfaceMarshaller<IXCLRDataTypeInstance>.ConvertToManaged(__typeInst_native);
            __retVal = ComInterfaceDispatch.GetInstance<IXCLRDataExceptionNotification>(__this_native).OnTypeUnloaded(__typeInst);
        } catch (global::System.Exception __exception_local) {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_local);
        }
        return __retVal;
    }
}

#pragma warning disable CS0105
using ClrDebug;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using static System.Runtime.InteropServices.ComWrappers;

internal class MethodDefinitionMarshaller : IIUnknownInterfaceType {
    private unsafe static void** _vtable;
    public unsafe static void** ManagedVirtualMethodTable
    {
        get
        {
            if (_vtable == null)
            {
                return _vtable = IMethodDefinitionCallbacks.CreateManagedVirtualFunctionTable();
            }
            return _vtable;
        }
    }

    public static Guid Iid { get; } = new(new byte[] { 0x08, 0x00, 0xF6, 0xAA, 0x2C, 0xFB, 0x0B, 0x42, 0x8F, 0xB1, 0x42, 0xD2, 0x44, 0xA5, 0x4A, 0x97 });
}
[DynamicInterfaceCastableImplementation]
internal unsafe partial interface IMethodDefinitionCallbacks : IXCLRDataMethodDefinition
{
    [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_EndEnumInstances(ComInterfaceDispatch* __this_native, nint handle) {
        HRESULT __retVal = HRESULT.S_OK;
        try {
            __retVal = ComInterfaceDispatch.GetInstance<IXCLRDataMethodDefinition>(__this_native).EndEnumInstances(handle);
        } catch (global::System.Exception __exception_local) {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_local);
        }
        return __retVal;
    }
    [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_IsSameObject(ComInterfaceDispatch* __this_native, void* __method_native) {
        IXCLRDataMethodDefinition __method = default;
        HRESULT __retVal = HRESULT.S_OK;
        try {
            __method = ComInterfaceMarshaller<IXCLRDataMethodDefinition>.ConvertToManaged(__method_native);
            __retVal = ComInterfaceDispatch.GetInstance<IXCLRDataMethodDefinition>(__this_native).IsSameObject(__method);
        } catch (global::System.Exception __exception_local) {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_local);
        }
        return __retVal;
    }
    [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_EndEnumExtents(ComInterfaceDispatch* __this_native, nint handle) {
        HRESULT __retVal = HRESULT.S_OK;
        try {
            __retVal = ComInterfaceDispatch.GetInstance<IXCLRDataMethodDefinition>(__this_native).EndEnumExtents(handle);
        } catch (global::System.Exception __exception_local) {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_local);
        }
        return __retVal;
    }
    [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_SetCodeNotification(ComInterfaceDispatch* __this_native, CLRDataMethodCodeNotification flags) {
        HRESULT __retVal = HRESULT.S_OK;
        try {
            __retVal = ComInterfaceDispatch.GetInstance<IXCLRDataMethodDefinition>(__this_native).SetCodeNotification(flags);
        } catch (global::System.Exception __exception_local) {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_local);
        }
        return __retVal;
    }
    [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_Request(ComInterfaceDispatch* __this_native, uint reqCode, int inBufferSize, nint inBuffer, int outBufferSize, nint outBuffer) {
        HRESULT __retVal = HRESULT.S_OK;
        try {
            __retVal = ComInterfaceDispatch.GetInstance<IXCLRDataMethodDefinition>(__this_native).Request(reqCode, inBufferSize, inBuffer, outBufferSize, outBuffer);
        } catch (global::System.Exception __exception_local) {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_local);
        }
        return __retVal;
    }
}

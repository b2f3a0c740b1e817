#pragma warning disable CS0105
using ClrDebug;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using static System.Runtime.InteropServices.ComWrappers;

internal class ExceptionNotification4Marshaller : IIUnknownInterfaceType {
    private unsafe static void** _vtable;
    public unsafe static void** ManagedVirtualMethodTable
    {
        get
        {
            if (_vtable == null)
            {
                return _vtable = IExceptionNotification4Callbacks.CreateManagedVirtualFunctionTable();
            }
            return _vtable;
        }
    }

    public static Guid Iid { get; } = new(new byte[] { 0x6E, 0x92, 0x5E, 0xC2, 0x09, 0x5F, 0xA2, 0x4A, 0xBB, 0xAD, 0xB7, 0xFC, 0x7F, 0x10, 0xCF, 0xD7 });
}
[DynamicInterfaceCastableImplementation]
internal unsafe partial interface IExceptionNotification4Callbacks : IXCLRDataExceptionNotification4
{
    [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_ExceptionCatcherEnter(ComInterfaceDispatch* __this_native, void* __catchingMethod_native, int catcherNativeOffset) {
        IXCLRDataMethodInstance __catchingMethod = default;
        HRESULT __retVal = HRESULT.S_OK;
        try {
            __catchingMethod = ComInterfaceMarshaller<IXCLRDataMethodInstance>.ConvertToManaged(__catchingMethod_native);
            __retVal = ComInterfaceDispatch.GetInstance<IXCLRDataExceptionNotification4>(__this_native).ExceptionCatcherEnter(__catchingMethod, catcherNativeOffset);
        } catch (global::System.Exception __exception_local) {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_local);
        }
        return __retVal;
    }
}

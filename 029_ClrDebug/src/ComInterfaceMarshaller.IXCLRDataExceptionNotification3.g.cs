#pragma warning disable CS0105
using ClrDebug;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using static System.Runtime.InteropServices.ComWrappers;

internal class ExceptionNotification3Marshaller : IIUnknownInterfaceType {
    private unsafe static void** _vtable;
    public unsafe static void** ManagedVirtualMethodTable
    {
        get
        {
            if (_vtable == null)
            {
                return _vtable = IExceptionNotification3Callbacks.CreateManagedVirtualFunctionTable();
            }
            return _vtable;
        }
    }

    public static Guid Iid { get; } = new(new byte[] { 0x94, 0x1A, 0x20, 0x31, 0x37, 0x43, 0xB7, 0x49, 0xAE, 0xF7, 0x0C, 0x75, 0x50, 0x54, 0x09, 0x20 });
}
[DynamicInterfaceCastableImplementation]
internal unsafe partial interface IExceptionNotification3Callbacks : IXCLRDataExceptionNotification3
{
    [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_OnGcEvent(ComInterfaceDispatch* __this_native, GcEvtArgs gcEvtArgs) {
        HRESULT __retVal = HRESULT.S_OK;
        try {
            __retVal = ComInterfaceDispatch.GetInstance<IXCLRDataExceptionNotification3>(__this_native).OnGcEvent(gcEvtArgs);
        } catch (global::System.Exception __exception_local) {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_local);
        }
        return __retVal;
    }
}

#pragma warning disable CS0105
using ClrDebug;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using static System.Runtime.InteropServices.ComWrappers;

internal class ExceptionNotification5Marshaller : IIUnknownInterfaceType {
    private unsafe static void** _vtable;
    public unsafe static void** ManagedVirtualMethodTable
    {
        get
        {
            if (_vtable == null)
            {
                return _vtable = IExceptionNotification5Callbacks.CreateManagedVirtualFunctionTable();
            }
            return _vtable;
        }
    }

    public static Guid Iid { get; } = new(new byte[] { 0xEA, 0x39, 0x7A, 0xE7, 0x48, 0x35, 0xD9, 0x44, 0xB1, 0x71, 0x85, 0x69, 0xED, 0x1A, 0x94, 0x23 });
}
[DynamicInterfaceCastableImplementation]
internal unsafe partial interface IExceptionNotification5Callbacks : IXCLRDataExceptionNotification5
{
    [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_OnCodeGenerated2(ComInterfaceDispatch* __this_native, void* __method_native, CLRDATA_ADDRESS nativeCodeLocation) {
        IXCLRDataMethodInstance __method = default;
        HRESULT __retVal = HRESULT.S_OK;
        try {
            __method = ComInterfaceMarshaller<IXCLRDataMethodInstance>.ConvertToManaged(__method_native);
            __retVal = ComInterfaceDispatch.GetInstance<IXCLRDataExceptionNotification5>(__this_native).OnCodeGenerated2(__method, nativeCodeLocation);
        } catch (global::System.Exception __exception_local) {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_local);
        }
        return __retVal;
    }
}

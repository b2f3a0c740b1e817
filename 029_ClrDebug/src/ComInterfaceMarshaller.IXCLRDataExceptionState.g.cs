#pragma warning disable CS0105
using ClrDebug;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using static System.Runtime.InteropServices.ComWrappers;

internal class ExceptionStateMarshaller : IIUnknownInterfaceType {
    private unsafe static void** _vtable;
    public unsafe static void** ManagedVirtualMethodTable
    {
        get
        {
            if (_vtable == null)
            {
                return _vtable = IExceptionStateCallbacks.CreateManagedVirtualFunctionTable();
            }
            return _vtable;
        }
    }

    public static Guid Iid { get; } = new(new byte[] { 0x4C, 0x9E, 0xDA, 0x75, 0x33, 0xBD, 0xC8, 0x43, 0x8F, 0x5C, 0x96, 0xE8, 0xA5, 0x24, 0x1F, 0x57 });
}
[DynamicInterfaceCastableImplementation]
internal unsafe partial interface IExceptionStateCallbacks : IXCLRDataExceptionState
{
    [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_Request(ComInterfaceDispatch* __this_native, uint reqCode, int inBufferSize, nint inBuffer, int outBufferSize, nint outBuffer) {
        HRESULT __retVal = HRESULT.S_OK;
        try {
            __retVal = ComInterfaceDispatch.GetInstance<IXCLRDataExceptionState>(__this_native).Request(reqCode, inBufferSize, inBuffer, outBufferSize, outBuffer);
        } catch (global::System.Exception __exception_local) {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_local);
        }
        return __retVal;
    }
}

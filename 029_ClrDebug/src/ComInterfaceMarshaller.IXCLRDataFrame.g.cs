#pragma warning disable CS0105
using ClrDebug;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using static System.Runtime.InteropServices.ComWrappers;

internal class FrameMarshaller : IIUnknownInterfaceType {
    private unsafe static void** _vtable;
    public unsafe static void** ManagedVirtualMethodTable
    {
        get
        {
            if (_vtable == null)
            {
                return _vtable = IFrameCallbacks.CreateManagedVirtualFunctionTable();
            }
            return _vtable;
        }
    }

    public static Guid Iid { get; } = new(new byte[] { 0xC2, 0x98, 0x14, 0x27, 0x85, 0x40, 0x66, 0x47, 0xBC, 0x3A, 0x7F, 0x8E, 0xD1, 0x88, 0xA1, 0x73 });
}
[DynamicInterfaceCastableImplementation]
internal unsafe partial interface IFrameCallbacks : IXCLRDataFrame
{
    [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_Request(ComInterfaceDispatch* __this_native, uint reqCode, int inBufferSize, nint inBuffer, int outBufferSize, nint outBuffer) {
        HRESULT __retVal = HRESULT.S_OK;
        try {
            __retVal = ComInterfaceDispatch.GetInstance<IXCLRDataFrame>(__this_native).Request(reqCode, inBufferSize, inBuffer, outBufferSize, outBuffer);
        } catch (global::System.Exception __exception_local) {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_local);
        }
        return __retVal;
    }
}

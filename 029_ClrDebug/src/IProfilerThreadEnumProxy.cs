/*
 * Native-callable entry points for a managed ICorProfilerThreadEnum. Skip and Reset each resolve
 * the managed instance from the COM dispatch pointer, delegate to it, and pass its HRESULT back. A
 * caught exception's HResult is returned in place of a result, so native callers see only status
 * codes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using static System.Runtime.InteropServices.ComWrappers;
using ClrDebug;

[DynamicInterfaceCastableImplementation]
internal interface IProfilerThreadEnumProxy : ICorProfilerThreadEnum
{
    /// <summary>
    /// Uses the member-function calling convention, which matches a COM vtable slot that takes the
    /// interface pointer first.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_Skip(ComInterfaceDispatch* __this_native, System.Int32 celt)
    {
        HRESULT __retVal = HRESULT.S_OK;
        try
        {
            var __this = ComInterfaceDispatch.GetInstance<ICorProfilerThreadEnum>(__this_native);
            __retVal = __this.Skip(celt);
        }
        catch (Exception __exception)
        {
            __retVal = (HRESULT)__exception.HResult;
        }
        return __retVal;
    }

    /// <summary>
    /// Reset result, or the exception's HResult, is what the native caller receives.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_Reset(ComInterfaceDispatch* __this_native)
    {
        HRESULT __retVal = HRESULT.S_OK;
        try
        {
            var __this = ComInterfaceDispatch.GetInstance<ICorProfilerThreadEnum>(__this_native);
            __retVal = __this.Reset();
        }
        catch (Exception __exception)
        {
            __retVal = (HRESULT)__exception.HResult;
        }
        return __retVal;
    }
}

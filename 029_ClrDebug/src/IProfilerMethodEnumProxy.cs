/*
 * Exposes a managed ICorProfilerMethodEnum to native COM callers. Each static ABI_ method is a
 * native entry point: it gets the managed enumerator behind the COM interface pointer with
 * ComInterfaceDispatch.GetInstance, forwards the call, and returns that call's HRESULT. A thrown
 * exception is turned into its HResult instead of propagating.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using static System.Runtime.InteropServices.ComWrappers;
using ClrDebug;

[DynamicInterfaceCastableImplementation]
internal interface IProfilerMethodEnumProxy : ICorProfilerMethodEnum
{
    /// <summary>
    /// Native Skip slot: moves the enumerator forward by celt items through the managed Skip and
    /// reports its HRESULT.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_Skip(ComInterfaceDispatch* __this_native, System.Int32 celt)
    {
        HRESULT __retVal = HRESULT.S_OK;
        try
        {
            var __this = ComInterfaceDispatch.GetInstance<ICorProfilerMethodEnum>(__this_native);
            __retVal = __this.Skip(celt);
        }
        catch (Exception __exception)
        {
            // An UnmanagedCallersOnly method must not let an exception escape to native code, so
            // the failure is reported as the exception's HResult.
            __retVal = (HRESULT)__exception.HResult;
        }
        return __retVal;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_Reset(ComInterfaceDispatch* __this_native)
    {
        HRESULT __retVal = HRESULT.S_OK;
        try
        {
            var __this = ComInterfaceDispatch.GetInstance<ICorProfilerMethodEnum>(__this_native);
            __retVal = __this.Reset();
        }
        catch (Exception __exception)
        {
            __retVal = (HRESULT)__exception.HResult;
        }
        return __retVal;
    }
}

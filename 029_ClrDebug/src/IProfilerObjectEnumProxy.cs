/*
 * Forwards native COM calls on ICorProfilerObjectEnum to a managed implementation. The native
 * caller passes a ComInterfaceDispatch pointer, and GetInstance maps it back to the managed
 * object. The Skip and Reset results are returned unchanged. Exceptions become HRESULTs, because
 * they must not unwind into the native caller.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using static System.Runtime.InteropServices.ComWrappers;
using ClrDebug;

[DynamicInterfaceCastableImplementation]
internal interface IProfilerObjectEnumProxy : ICorProfilerObjectEnum
{
    /// <summary>
    /// Skips celt objects; a negative celt is passed to the managed Skip unchecked.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_Skip(ComInterfaceDispatch* __this_native, System.Int32 celt)
    {
        HRESULT __retVal = HRESULT.S_OK;
        try
        {
            var __this = ComInterfaceDispatch.GetInstance<ICorProfilerObjectEnum>(__this_native);
            __retVal = __this.Skip(celt);
        }
        catch (Exception __exception)
        {
            // Any exception type maps to its own HResult, so a plain managed exception reaches the
            // native caller as a failure code.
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
            var __this = ComInterfaceDispatch.GetInstance<ICorProfilerObjectEnum>(__this_native);
            __retVal = __this.Reset();
        }
        catch (Exception __exception)
        {
            __retVal = (HRESULT)__exception.HResult;
        }
        return __retVal;
    }
}

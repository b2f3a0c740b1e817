/*
 * Exposes Skip and Reset of a managed ICorProfilerFunctionEnum to native callers as unmanaged
 * entry points that take a ComInterfaceDispatch pointer. Each one finds the managed object behind
 * that pointer, forwards the call and returns its HRESULT.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using ClrDebug;
using static ClrDebug.HRESULT;

[DynamicInterfaceCastableImplementation]
interface ICorProfilerFunctionEnumFallback : ICorProfilerFunctionEnum
{
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_Skip(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, Int32 celt)
    {
        var __retVal = S_OK;
        try
        {
            // The S_OK set above is only a placeholder: the forwarded call's HRESULT replaces it,
            // and celt passes through unchanged.
            __retVal = System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerFunctionEnum>(__this_native).Skip(celt);
        }
        catch (System.Exception __exception)
        {
            // An exception must not escape an UnmanagedCallersOnly method, so its HResult becomes
            // the returned status instead.
            __retVal = (HRESULT)__exception.HResult;
        }

        return __retVal;
    }


    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_Reset(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native)
    {
        var __retVal = S_OK;
        try
        {
            __retVal = System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerFunctionEnum>(__this_native).Reset();
        }
        catch (System.Exception __exception)
        {
            __retVal = (HRESULT)__exception.HResult;
        }

        return __retVal;
    }
}

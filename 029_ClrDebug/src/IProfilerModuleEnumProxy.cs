/*
 * Lets native code call a managed ICorProfilerModuleEnum through COM. Each ABI_ method recovers
 * the managed enumerator from the dispatch pointer, calls the matching interface method, and
 * returns its HRESULT. Any exception is caught and converted to its HResult, so nothing managed
 * crosses the native boundary.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using static System.Runtime.InteropServices.ComWrappers;
using ClrDebug;

[DynamicInterfaceCastableImplementation]
internal interface IProfilerModuleEnumProxy : ICorProfilerModuleEnum
{
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_Skip(ComInterfaceDispatch* __this_native, System.Int32 celt)
    {
        // S_OK is only the starting value: the call's result or the caught exception's HResult
        // replaces it before return.
        HRESULT __retVal = HRESULT.S_OK;
        try
        {
            var __this = ComInterfaceDispatch.GetInstance<ICorProfilerModuleEnum>(__this_native);
            __retVal = __this.Skip(celt);
        }
        catch (Exception __exception)
        {
            __retVal = (HRESULT)__exception.HResult;
        }
        return __retVal;
    }

    /// <summary>
    /// Native Reset slot: returns the enumerator to its start through the managed Reset.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_Reset(ComInterfaceDispatch* __this_native)
    {
        HRESULT __retVal = HRESULT.S_OK;
        try
        {
            var __this = ComInterfaceDispatch.GetInstance<ICorProfilerModuleEnum>(__this_native);
            __retVal = __this.Reset();
        }
        catch (Exception __exception)
        {
            __retVal = (HRESULT)__exception.HResult;
        }
        return __retVal;
    }
}

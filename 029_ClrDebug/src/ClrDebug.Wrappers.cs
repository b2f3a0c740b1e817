/*
 * Connects managed objects to native COM through ComWrappers. Each VTable class pairs an interface
 * ID with a vtable pointer that is built on first use and then cached, and IFunctionControlAdapter
 * supplies the native entry points for ICorProfilerFunctionControl. Each entry point finds the
 * managed object behind the dispatch pointer, converts native arguments into managed ones where
 * needed, calls the managed method, and maps any exception to an HRESULT.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using System.Runtime.InteropServices.ComTypes;
using ClrDebug;
using static System.Runtime.InteropServices.ComWrappers;

/// <summary>
/// Supplies IIUnknownInterfaceType data for ICorProfilerFunctionControl: the IID, paired with the
/// table of native function pointers that IFunctionControlAdapter builds.
/// </summary>
class FunctionControlVTable : IIUnknownInterfaceType
{
    private static unsafe void** _vtable;

    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            // The table is built on the first read and kept in the static field, so later reads
            // return the same pointer without rebuilding it.
            if (_vtable == null)
                _vtable = IFunctionControlAdapter.CreateManagedVirtualFunctionTable();

            return _vtable;
        }
    }

    public static Guid Iid { get; } = new Guid("f0963021-e1ea-4732-8581-e01b0bd3c0c6");
}

[DynamicInterfaceCastableImplementation]
partial interface IFunctionControlAdapter : ICorProfilerFunctionControl
{
    /// <summary>
    /// This is the native slot for SetCodegenFlags. Exceptions go through
    /// ExceptionAsHResultMarshaller, which turns the exception into its HResult as an int that is
    /// then cast to HRESULT.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_SetCodegenFlags(ComInterfaceDispatch* this_native, COR_PRF_CODEGEN_FLAGS flags)
    {
        var hr = HRESULT.S_OK;
        try
        {
            var this_managed = ComInterfaceDispatch.GetInstance<ICorProfilerFunctionControl>(this_native);
            hr = this_managed.SetCodegenFlags(flags);
        }
        catch (Exception e)
        {
            hr = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(e);
        }
        return hr;
    }

    /// <summary>
    /// The IL header pointer and its byte count are forwarded unchanged; no bytes are copied here,
    /// so the managed side reads the native buffer directly.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_SetILFunctionBody(ComInterfaceDispatch* this_native, int cbNewILMethodHeader, IntPtr pbNewILMethodHeader)
    {
        var hr = HRESULT.S_OK;
        try
        {
            var this_managed = ComInterfaceDispatch.GetInstance<ICorProfilerFunctionControl>(this_native);
            hr = this_managed.SetILFunctionBody(cbNewILMethodHeader, pbNewILMethodHeader);
        }
        catch (Exception e)
        {
            hr = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(e);
        }
        return hr;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_SetILInstrumentedCodeMap(ComInterfaceDispatch* this_native, int cILMapEntries, COR_IL_MAP.COR_IL_MAP_Native* __rgILMapEntries_native)
    {
        COR_IL_MAP[] __rgILMapEntries_managed = null;
        var hr = HRESULT.S_OK;
        int __ret_byVal;
        // SkipInit skips zeroing the count local, which is safe because it is assigned inside the
        // try block before anything reads it.
        Unsafe.SkipInit(out __ret_byVal);
        try
        {
            var this_managed = ComInterfaceDispatch.GetInstance<ICorProfilerFunctionControl>(this_native);
            __ret_byVal = cILMapEntries;
            // This allocates the managed array with cILMapEntries elements. For example, 3 entries
            // give a COR_IL_MAP[3] that the loop fills from native entries 0, 1 and 2.
            __rgILMapEntries_managed = global::System.Runtime.InteropServices.Marshalling.ArrayMarshaller<COR_IL_MAP, COR_IL_MAP.COR_IL_MAP_Native>.AllocateContainerForManagedElements(__rgILMapEntries_native, __ret_byVal);
            // The native entries are viewed as a read-only span of the same count, so each index
            // the loop uses is bounds-checked against it.
            ReadOnlySpan<COR_IL_MAP.COR_IL_MAP_Native> __rgILMapEntries_native_span = global::System.Runtime.InteropServices.Marshalling.ArrayMarshaller<COR_IL_MAP, COR_IL_MAP.COR_IL_MAP_Native>.GetUnmanagedValuesSource(__rgILMapEntries_native, __ret_byVal);
            Span<COR_IL_MAP> __rgILMapEntries_managed_span = global::System.Runtime.InteropServices.Marshalling.ArrayMarshaller<COR_IL_MAP, COR_IL_MAP.COR_IL_MAP_Native>.GetManagedValuesDestination(__rgILMapEntries_managed);
            for (int i = 0; i < __ret_byVal; i++)
            {
                // COR_IL_MAP's marshaller converts each native struct separately. With zero
                // entries the loop body never runs.
                __rgILMapEntries_managed_span[i] = COR_IL_MAP.Marshaller.ConvertToManaged(__rgILMapEntries_native_span[i]);
            }
            // The managed method receives the converted array, not the native pointer, and nothing
            // copies the array back. Changes the method makes to the array therefore never reach
            // native memory.
            hr = this_managed.SetILInstrumentedCodeMap(cILMapEntries, __rgILMapEntries_managed);
        }
        catch (Exception e)
        {
            // The try block also covers the conversion above, so an exception thrown while
            // allocating or converting entries is returned as an HRESULT as well.
            hr = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(e);
        }
        return hr;
    }
}

/// <summary>
/// Uses the same cached-vtable pattern as FunctionControlVTable, with the table built by
/// IProfilerInfoExports.
/// </summary>
class ProfilerInfoVTable : IIUnknownInterfaceType
{
    private static unsafe void** _vtable;

    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            if (_vtable == null)
                _vtable = IProfilerInfoExports.CreateManagedVirtualFunctionTable();

            return _vtable;
        }
    }

    /// <summary>
    /// This is the interface ID that the table above is registered under.
    /// </summary>
    public static Guid Iid { get; } = new Guid("28b5557d-3f3f-48b4-90b2-5f9eea2f6c48");
}

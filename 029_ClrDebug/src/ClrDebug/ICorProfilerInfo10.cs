/*
 * Declares the COM interface, extending ICorProfilerInfo9, through which profiler code walks
 * object references, checks frozen objects, reads the large-object-heap size threshold, requests
 * ReJIT with inliners and suspends or resumes the runtime; every method keeps PreserveSig, so
 * failures return as HRESULT values rather than exceptions.
 */
namespace ClrDebug;

/// <summary>
/// https://learn.microsoft.com/en-us/dotnet/api/icorprofilerinfo10
/// </summary>
[System.Runtime.InteropServices.Marshalling.GeneratedComInterface, System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown), System.Runtime.InteropServices.Guid("2F1B5152-C869-40C9-AA5F-3ABE026BD720")]
public partial interface ICorProfilerInfo10 : ICorProfilerInfo9
{
    /// <summary>
    /// The delegate is marshalled as an unmanaged function pointer, and clientData is an opaque
    /// pointer-sized value.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    HRESULT EnumerateObjectReferences([In] ObjectID objectId, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.FunctionPtr), In] ObjectReferenceCallback callback, [In] nint clientData);

    /// <summary>
    /// The result is marshalled as a four-byte Win32 BOOL.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    HRESULT IsFrozenObject([In] ObjectID objectId, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Bool), Out] out bool pbFrozen);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    HRESULT GetLOHObjectSizeThreshold([Out] out int pThreshold);

    /// <summary>
    /// SizeParamIndex = 1 makes cFunctions the length of both arrays, so moduleIds and methodIds
    /// pair by index.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    HRESULT RequestReJITWithInliners([In] COR_PRF_REJIT_FLAGS dwRejitFlags, [In] int cFunctions, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 1), In] ModuleID[] moduleIds, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 1), In] mdMethodDef[] methodIds);

    /// <summary>
    /// Check the returned HRESULT before treating the runtime as suspended.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    HRESULT SuspendRuntime();

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    HRESULT ResumeRuntime();
}

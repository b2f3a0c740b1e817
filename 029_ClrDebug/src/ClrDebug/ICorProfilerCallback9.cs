/*
 * Declares a COM profiler callback interface, extending ICorProfilerCallback8 with one method,
 * marshalled by source-generated COM interop.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;

namespace ClrDebug;

[Guid("27583EC3-C8F5-482F-8052-194B8CE4705A")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[GeneratedComInterface]
public partial interface ICorProfilerCallback9 : ICorProfilerCallback8
{
    /// <summary>
    /// PreserveSig returns the HRESULT directly instead of converting failures into exceptions.
    /// </summary>
    [PreserveSig]
    HRESULT DynamicMethodUnloaded([In] FunctionID functionId);
}

/*
 * Declares a source-generated COM interface that adds one callback, taking a module ID, to the
 * methods inherited from ICorProfilerCallback6.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using System.Runtime.Versioning;

namespace ClrDebug {
[Guid("F76A2DBA-1D52-4539-866C-2AA518F9EFC3")]
[GeneratedComInterface]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public unsafe partial interface ICorProfilerCallback7 : ICorProfilerCallback6 {
    /// <summary>
    /// PreserveSig hands the HRESULT back as the return value instead of turning failures into
    /// exceptions.
    /// </summary>
    [PreserveSig]
    HRESULT ModuleInMemorySymbolsUpdated(
        [In] ModuleID moduleId);
}

}

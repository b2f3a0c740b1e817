/*
 * Declares a source-generated COM profiler callback interface extending ICorProfilerCallback5 with
 * one method.
 */
using System.Runtime.InteropServices.Marshalling;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace ClrDebug
{
    [GeneratedComInterface]
    [Guid("FC13DF4B-4448-4F4F-950C-BA8D19D00C36")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public partial interface ICorProfilerCallback6 : ICorProfilerCallback5
    {
        /// <summary>
        /// PreserveSig returns the HRESULT as is instead of throwing on failure codes; the path
        /// marshals as a UTF-16 string.
        /// </summary>
        [PreserveSig]
        HRESULT GetAssemblyReferences([In, MarshalAs(UnmanagedType.LPWStr)] string wszAssemblyPath, [In, MarshalAs(UnmanagedType.Interface)] ICorProfilerAssemblyReferenceProvider pAsmRefProvider);
    }
}

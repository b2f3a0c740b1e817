/*
 * Declares a source-generated COM interface extending ICorProfilerInfo5 with one method, which
 * takes two module IDs and a method token and returns an HRESULT, a flag and a method enumerator.
 */
using System;
using System.Runtime.InteropServices.Marshalling;
using System.Runtime.InteropServices;

namespace ClrDebug
{
    [GeneratedComInterface, Guid("F30A070D-BFFB-46A7-B1D8-8781EF7B698A"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public partial interface ICorProfilerInfo6 : ICorProfilerInfo5
    {
        /// <summary>
        /// PreserveSig makes failures come back as the HRESULT value instead of exceptions, and the
        /// incompleteData flag is marshalled as a four-byte Win32 BOOL.
        /// </summary>
        [PreserveSig]
        HRESULT EnumNgenModuleMethodsInliningThisMethod([In] ModuleID inlinersModuleId, [In] ModuleID inlineeModuleId, [In] mdMethodDef inlineeMethodId, [MarshalAs(UnmanagedType.Bool), Out] out bool incompleteData, [Out, MarshalAs(UnmanagedType.Interface)] out ICorProfilerMethodEnum ppEnum);
    }
}

/*
 * Declares a source-generated COM interface that extends IDebugClient6 with a single method for
 * passing a client context buffer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;

namespace ClrDebug.DbgEng
{
    [Guid("13586be3-542e-481e-b1f2-8497ba74f9a9")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [GeneratedComInterface]
    public unsafe partial interface IDebugClient7 : IDebugClient6
    {
        /// <summary>
        /// PreserveSig hands back the HRESULT unchanged instead of throwing, so callers must check
        /// it; Context is a raw pointer with its size passed alongside.
        /// </summary>
        [PreserveSig]
        HRESULT SetClientContext(
          [In] IntPtr Context,
          [In] int    ContextSize);
    }
}

/*
 * COM interface that extends ISymUnmanagedReader3. Its methods fill the vtable slots after the
 * base's in declaration order, and PreserveSig makes each one return its HRESULT instead of
 * throwing.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;

namespace ClrDebug
{
    [GeneratedComInterface]
    [Guid("E65C58B7-2948-434D-8A6D-481740A00C16")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public partial interface ISymUnmanagedReader4 : ISymUnmanagedReader3
    {
        /// <summary>
        /// The out flag is marshalled as a four-byte Win32 BOOL.
        /// </summary>
        [PreserveSig]
        HRESULT MatchesModule([MarshalUsing(typeof(GuidMarshaller))]Guid guid, [In] uint timestamp, [In] int age, [MarshalAs(UnmanagedType.Bool), Out]out bool result);

        /// <summary>
        /// Returns a raw native pointer together with its size.
        /// </summary>
        [PreserveSig]
        HRESULT GetPortableDebugMetadata([Out]out nint metadata, [Out]out int size);

        [PreserveSig]
        HRESULT GetSourceServerData([Out]out nint data, [Out]out int size);
    }
}

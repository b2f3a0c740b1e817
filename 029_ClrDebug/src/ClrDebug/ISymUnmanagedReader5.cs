/*
 * Adds one variant of ISymUnmanagedReader4's portable metadata lookup that selects by version, in
 * the next vtable slot.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;

namespace ClrDebug
{
    [GeneratedComInterface]
    [Guid("6576C987-7E8D-4298-A6E1-6F9783165F07")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public partial interface ISymUnmanagedReader5 : ISymUnmanagedReader4
    {
        /// <summary>
        /// The output is a native pointer paired with its size.
        /// </summary>
        [PreserveSig]
        HRESULT GetPortableDebugMetadataByVersion([In]int version, [Out]out nint metadata, [Out]out int size);
    }
}

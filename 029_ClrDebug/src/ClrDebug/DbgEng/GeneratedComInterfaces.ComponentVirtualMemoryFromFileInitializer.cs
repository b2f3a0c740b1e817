/*
 * Lets native code call Initialize on a managed IComponentVirtualMemoryFromFileInitializer with a
 * 64-bit mapping base address. The address goes through unchanged.
 * VirtualMemoryFromFileInitializerMarshaller lazily builds and caches the function table that
 * native callers use to reach ABI_Initialize.
 */
namespace ClrDebug.DbgEng;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using System.Runtime.Versioning;
using static System.Runtime.InteropServices.ComWrappers;

[DynamicInterfaceCastableImplementation]
internal unsafe partial interface IVirtualMemoryFromFileInitializerExports
    : IComponentVirtualMemoryFromFileInitializer
{
    /// <summary>
    /// Unlike the other entries, this one has no converted arguments, so the only step that can
    /// throw is the lookup of the managed object or Initialize itself.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static HRESULT ABI_Initialize(ComInterfaceDispatch* __this_native, Int64 mappingBaseAddress)
    {
        var __retVal = HRESULT.S_OK;
        try
        {
            // Invoke managed method, supplying marshalled arguments.
            __retVal = ComInterfaceDispatch.GetInstance<IComponentVirtualMemoryFromFileInitializer>(__this_native).Initialize(mappingBaseAddress);
        }
        catch (global::System.Exception __exception)
        {
            // The exception must not cross into native code; it becomes its HRESULT.
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }

}

internal unsafe class VirtualMemoryFromFileInitializerMarshaller : IIUnknownInterfaceType
{
    private static void** _vtable;
    /// <summary>
    /// The first read creates the table and later reads reuse the pointer stored in _vtable.
    /// </summary>
    public static void** ManagedVirtualMethodTable => _vtable is null ? (_vtable = IVirtualMemoryFromFileInitializerExports.CreateManagedVirtualFunctionTable()) : _vtable;
    public static Guid Iid { get; } = new(new byte[] { 0xc4, 0xdb, 0x41, 0x60, 0xda, 0x5b, 0x81, 0x45, 0x9b, 0xf4, 0x0a, 0x6f, 0x74, 0xa6, 0x43, 0xd4 });
}

/*
 * Lets native code call Reset on a managed IDebugServiceEnumerator.
 * DebugServiceEnumeratorMarshaller supplies the function table, built once on first read, through
 * which the call arrives.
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
internal unsafe partial interface IDebugServiceEnumeratorExports
    : IDebugServiceEnumerator
{
    /// <summary>
    /// Reset takes no arguments, so the entry only finds the managed enumerator and returns its
    /// HRESULT, or the HRESULT of any exception it throws.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static HRESULT ABI_Reset(ComInterfaceDispatch* __this_native)
    {
        var __retVal = HRESULT.S_OK;
        try
        {
            // Invoke managed method, supplying marshalled arguments.
            __retVal = ComInterfaceDispatch.GetInstance<IDebugServiceEnumerator>(__this_native).Reset();
        }
        catch (global::System.Exception __exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }

}

internal unsafe class DebugServiceEnumeratorMarshaller : IIUnknownInterfaceType
{
    private static void** _vtable;
    /// <summary>
    /// Created on the first read and cached in _vtable for later reads.
    /// </summary>
    public static void** ManagedVirtualMethodTable => _vtable is null ? (_vtable = IDebugServiceEnumeratorExports.CreateManagedVirtualFunctionTable()) : _vtable;
    public static Guid Iid { get; } = new(new byte[] { 0x43, 0x20, 0xf3, 0x6b, 0xa9, 0xe2, 0x2d, 0x46, 0x99, 0xb1, 0xb2, 0xe6, 0xc1, 0x52, 0x52, 0xa2 });
}

/*
 * Lets native code call Initialize on a managed IComponentViewSourceInitializer, passing a service
 * manager. ABI_Initialize wraps the native manager pointer as a managed IDebugServiceManager
 * before the call. ComponentViewSourceInitializerMarshaller supplies the lazily built function
 * table that holds this entry, together with the interface identifier.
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
internal unsafe partial interface IComponentViewSourceInitializerExports
    : IComponentViewSourceInitializer
{
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static HRESULT ABI_Initialize(ComInterfaceDispatch* __this_native, void* __pServiceManager_native)
    {
        IDebugServiceManager? __pServiceManager = default;
        var __retVal = HRESULT.S_OK;
        try
        {
            // If wrapping the pointer throws, Initialize is never reached and the catch block
            // supplies the returned HRESULT.
            __pServiceManager = ComInterfaceMarshaller<IDebugServiceManager>.ConvertToManaged(__pServiceManager_native);
            // Invoke managed method, supplying marshalled arguments.
            __retVal = ComInterfaceDispatch.GetInstance<IComponentViewSourceInitializer>(__this_native).Initialize(__pServiceManager);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }

}

internal unsafe class ComponentViewSourceInitializerMarshaller : IIUnknownInterfaceType
{
    private static void** _vtable;
    /// <summary>
    /// Built on first read and cached in _vtable; the Iid below goes with it, and the Guid(byte[])
    /// constructor needs exactly 16 bytes.
    /// </summary>
    public static void** ManagedVirtualMethodTable => _vtable is null ? (_vtable = IComponentViewSourceInitializerExports.CreateManagedVirtualFunctionTable()) : _vtable;
    public static Guid Iid { get; } = new(new byte[] { 0x80, 0x41, 0x99, 0x36, 0x7b, 0x22, 0x58, 0x4c, 0xa3, 0x94, 0x54, 0x84, 0xb7, 0x61, 0xdd, 0xb0 });
}

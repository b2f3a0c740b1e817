/*
 * Lets native code call Initialize on a managed object that implements
 * IComponentStackUnwinderStackProviderInitializer. Native code reaches ABI_Initialize through the
 * function table that StackUnwinderInitializerMarshaller builds on first use. The entry finds the
 * managed object behind the dispatch pointer, turns the byte flag into a bool, and returns either
 * that object's HRESULT or one taken from a thrown exception.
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
internal unsafe partial interface IStackUnwinderInitializerExports
    : IComponentStackUnwinderStackProviderInitializer
{
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static HRESULT ABI_Initialize(ComInterfaceDispatch* __this_native, Byte __provideInlineFrames_native)
    {
        bool __provideInlineFrames = default;
        var __retVal = HRESULT.S_OK;
        try
        {
            // Any nonzero byte counts as true, so 1 and 255 both give true and only 0 gives false.
            __provideInlineFrames = __provideInlineFrames_native != 0;
            // Invoke managed method, supplying marshalled arguments.
            __retVal = ComInterfaceDispatch.GetInstance<IComponentStackUnwinderStackProviderInitializer>(__this_native).Initialize(__provideInlineFrames);
        }
        catch (global::System.Exception __exception)
        {
            // Every exception is turned into the exception's own HResult.
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }

}

internal unsafe class StackUnwinderInitializerMarshaller : IIUnknownInterfaceType
{
    private static void** _vtable;
    /// <summary>
    /// The table is created on the first read and kept in _vtable, so later reads return the stored
    /// pointer without calling CreateManagedVirtualFunctionTable again.
    /// </summary>
    public static void** ManagedVirtualMethodTable => _vtable is null ? (_vtable = IStackUnwinderInitializerExports.CreateManagedVirtualFunctionTable()) : _vtable;
    public static Guid Iid { get; } = new(new byte[] { 0x3c, 0x8c, 0xe0, 0x8c, 0x60, 0xa8, 0x04, 0x46, 0xb7, 0x3e, 0x06, 0x81, 0x3b, 0x53, 0x80, 0xf8 });
}

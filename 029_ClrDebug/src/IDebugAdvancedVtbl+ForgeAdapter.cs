/*
 * Exposes managed IDebugAdvanced objects to native callers. AdvancedMarshaller provides the
 * interface ID and a cached vtable, and IAdvancedComCallable holds the static entry points for
 * GetThreadContext and SetThreadContext. Each entry point recovers the managed object from the
 * native this pointer, forwards the raw context pointer and size unchanged, and turns any
 * exception into the HRESULT it returns.
 */
using static System.Runtime.InteropServices.ComWrappers;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using System.Runtime.CompilerServices;

using ClrDebug;
using ClrDebug.DbgEng;

unsafe internal class AdvancedMarshaller : System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType
{
    private static void** _vtable;

    public static void** ManagedVirtualMethodTable
    {
        get
        {
            return _vtable is not (null) ? _vtable : _vtable = IAdvancedComCallable.CreateManagedVirtualFunctionTable();
        }
    }

    public static System.Guid Iid { get; } = new System.Guid(new byte[] { 83, 95, 223, 242, 31, 7, 189, 71, 157, 230, 87, 52, 195, 254, 214, 137 });
}

[DynamicInterfaceCastableImplementation]
unsafe internal interface IAdvancedComCallable : global::ClrDebug.DbgEng.IDebugAdvanced
{
    /// <summary>
    /// UnmanagedCallersOnly with CallConvMemberFunction lets native code call this as an instance
    /// method through a function pointer; managed code cannot call it directly.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvMemberFunction) })]
    internal static HRESULT ABI_GetThreadContext(
        ComInterfaceDispatch* __this_native,
        nint Context,
        int ContextSize)
    {
        global::ClrDebug.HRESULT __retVal = HRESULT.S_OK;
        try
        {
            __retVal = ComInterfaceDispatch.GetInstance<global::ClrDebug.DbgEng.IDebugAdvanced>(__this_native).GetThreadContext(Context, ContextSize);
        }
        catch (Exception __exception__)
        {
            // An exception must not escape an UnmanagedCallersOnly method, so the exception's
            // HResult becomes the return value instead.
            __retVal = (global::ClrDebug.HRESULT)__exception__.HResult;
        }
        return __retVal;
    }

    [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvMemberFunction) })]
    internal static HRESULT ABI_SetThreadContext(
        ComInterfaceDispatch* __this_native,
        nint Context,
        int ContextSize)
    {
        global::ClrDebug.HRESULT __retVal = HRESULT.S_OK;
        try
        {
            __retVal = ComInterfaceDispatch.GetInstance<global::ClrDebug.DbgEng.IDebugAdvanced>(__this_native).SetThreadContext(Context, ContextSize);
        }
        catch (Exception __exception__)
        {
            __retVal = (global::ClrDebug.HRESULT)__exception__.HResult;
        }
        return __retVal;
    }

}

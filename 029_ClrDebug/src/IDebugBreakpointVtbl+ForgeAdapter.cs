/*
 * Lets native code call into a managed IDebugBreakpoint through a COM vtable. BreakpointMarshaller
 * supplies the interface ID and a lazily created, then cached, vtable pointer.
 * IBreakpointComCallable holds one static entry point per exposed method: each resolves the
 * managed breakpoint from the ComInterfaceDispatch pointer, converts native arguments where
 * needed, calls the matching IDebugBreakpoint method and returns its HRESULT. Flags, offsets,
 * sizes, counts and thread IDs pass through as plain values; only the command and
 * offset-expression strings are converted, from ANSI bytes to managed strings.
 */
using static System.Runtime.InteropServices.ComWrappers;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using System.Runtime.CompilerServices;

using ClrDebug;
using ClrDebug.DbgEng;

unsafe internal class BreakpointMarshaller : System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType
{
    private static void** _vtable;

    public static void** ManagedVirtualMethodTable
    {
        get
        {
            return _vtable is not (null) ? _vtable : _vtable = IBreakpointComCallable.CreateManagedVirtualFunctionTable();
        }
    }

    /// <summary>
    /// Iid is the interface ID used when this interface is requested, so it has to match the native
    /// IDebugBreakpoint definition byte for byte.
    /// </summary>
    public static System.Guid Iid { get; } = new System.Guid(new byte[] { 116, 212, 217, 91, 117, 89, 58, 66, 184, 139, 101, 168, 231, 17, 14, 101 });
}

[DynamicInterfaceCastableImplementation]
unsafe internal interface IBreakpointComCallable : global::ClrDebug.DbgEng.IDebugBreakpoint
{
    /// <summary>
    /// Flags arrive already typed as DEBUG_BREAKPOINT_FLAG, so no conversion is needed; AddFlags,
    /// RemoveFlags and SetFlags each hand the value straight to the managed object, which decides
    /// how it combines with the existing flags.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvMemberFunction) })]
    internal static HRESULT ABI_AddFlags(
        ComInterfaceDispatch* __this_native,
        global::ClrDebug.DbgEng.DEBUG_BREAKPOINT_FLAG Flags)
    {
        global::ClrDebug.HRESULT __retVal = HRESULT.S_OK;
        try
        {
            // GetInstance reads the managed object that ComWrappers associated with this dispatch
            // pointer; it sits inside the try so a failure there is also reported as an HRESULT.
            __retVal = ComInterfaceDispatch.GetInstance<global::ClrDebug.DbgEng.IDebugBreakpoint>(__this_native).AddFlags(Flags);
        }
        catch (Exception __exception__)
        {
            // Any exception, from the lookup or from the managed method, is returned as its
            // HResult value, because an exception must not cross back into native code from here.
            __retVal = (global::ClrDebug.HRESULT)__exception__.HResult;
        }
        return __retVal;
    }

    [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvMemberFunction) })]
    internal static HRESULT ABI_RemoveFlags(
        ComInterfaceDispatch* __this_native,
        global::ClrDebug.DbgEng.DEBUG_BREAKPOINT_FLAG Flags)
    {
        global::ClrDebug.HRESULT __retVal = HRESULT.S_OK;
        try
        {
            __retVal = ComInterfaceDispatch.GetInstance<global::ClrDebug.DbgEng.IDebugBreakpoint>(__this_native).RemoveFlags(Flags);
        }
        catch (Exception __exception__)
        {
            __retVal = (global::ClrDebug.HRESULT)__exception__.HResult;
        }
        return __retVal;
    }

    [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvMemberFunction) })]
    internal static HRESULT ABI_SetFlags(
        ComInterfaceDispatch* __this_native,
        global::ClrDebug.DbgEng.DEBUG_BREAKPOINT_FLAG Flags)
    {
        global::ClrDebug.HRESULT __retVal = HRESULT.S_OK;
        try
        {
            __retVal = ComInterfaceDispatch.GetInstance<global::ClrDebug.DbgEng.IDebugBreakpoint>(__this_native).SetFlags(Flags);
        }
        catch (Exception __exception__)
        {
            __retVal = (global::ClrDebug.HRESULT)__exception__.HResult;
        }
        return __retVal;
    }

    /// <summary>
    /// The 64-bit offset is passed through as a long with no sign or range check at this layer.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvMemberFunction) })]
    internal static HRESULT ABI_SetOffset(
        ComInterfaceDispatch* __this_native,
        long Offset)
    {
        global::ClrDebug.HRESULT __retVal = HRESULT.S_OK;
        try
        {
            __retVal = ComInterfaceDispatch.GetInstance<global::ClrDebug.DbgEng.IDebugBreakpoint>(__this_native).SetOffset(Offset);
        }
        catch (Exception __exception__)
        {
            __retVal = (global::ClrDebug.HRESULT)__exception__.HResult;
        }
        return __retVal;
    }

    /// <summary>
    /// Size and AccessType reach the managed method in the same order native code passed them.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvMemberFunction) })]
    internal static HRESULT ABI_SetDataParameters(
        ComInterfaceDispatch* __this_native,
        int Size,
        global::ClrDebug.DbgEng.DEBUG_BREAK AccessType)
    {
        global::ClrDebug.HRESULT __retVal = HRESULT.S_OK;
        try
        {
            __retVal = ComInterfaceDispatch.GetInstance<global::ClrDebug.DbgEng.IDebugBreakpoint>(__this_native).SetDataParameters(Size, AccessType);
        }
        catch (Exception __exception__)
        {
            __retVal = (global::ClrDebug.HRESULT)__exception__.HResult;
        }
        return __retVal;
    }

    [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvMemberFunction) })]
    internal static HRESULT ABI_SetPassCount(
        ComInterfaceDispatch* __this_native,
        int Count)
    {
        global::ClrDebug.HRESULT __retVal = HRESULT.S_OK;
        try
        {
            __retVal = ComInterfaceDispatch.GetInstance<global::ClrDebug.DbgEng.IDebugBreakpoint>(__this_native).SetPassCount(Count);
        }
        catch (Exception __exception__)
        {
            __retVal = (global::ClrDebug.HRESULT)__exception__.HResult;
        }
        return __retVal;
    }

    /// <summary>
    /// Thread is forwarded as a plain int with no checks at this layer.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvMemberFunction) })]
    internal static HRESULT ABI_SetMatchThreadId(
        ComInterfaceDispatch* __this_native,
        int Thread)
    {
        global::ClrDebug.HRESULT __retVal = HRESULT.S_OK;
        try
        {
            __retVal = ComInterfaceDispatch.GetInstance<global::ClrDebug.DbgEng.IDebugBreakpoint>(__this_native).SetMatchThreadId(Thread);
        }
        catch (Exception __exception__)
        {
            __retVal = (global::ClrDebug.HRESULT)__exception__.HResult;
        }
        return __retVal;
    }

    /// <summary>
    /// Command arrives as a pointer to NUL-terminated ANSI bytes and is turned into a managed
    /// string before the call, so the managed method receives a string rather than the native
    /// buffer.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvMemberFunction) })]
    internal static HRESULT ABI_SetCommand(
        ComInterfaceDispatch* __this_native,
        byte* __Command_native)
    {
        string? __Command = default;
        global::ClrDebug.HRESULT __retVal = HRESULT.S_OK;
        try
        {
            // Converting inside the try means a failure while reading the ANSI string is returned
            // as an HRESULT rather than thrown.
            __Command = AnsiStringMarshaller.ConvertToManaged(__Command_native);
            __retVal = ComInterfaceDispatch.GetInstance<global::ClrDebug.DbgEng.IDebugBreakpoint>(__this_native).SetCommand(__Command);
        }
        catch (Exception __exception__)
        {
            __retVal = (global::ClrDebug.HRESULT)__exception__.HResult;
        }
        return __retVal;
    }

    /// <summary>
    /// Same shape as ABI_SetCommand: the ANSI expression is converted to a managed string, then
    /// passed to SetOffsetExpression.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvMemberFunction) })]
    internal static HRESULT ABI_SetOffsetExpression(
        ComInterfaceDispatch* __this_native,
        byte* __Expression_native)
    {
        string? __Expression = default;
        global::ClrDebug.HRESULT __retVal = HRESULT.S_OK;
        try
        {
            __Expression = AnsiStringMarshaller.ConvertToManaged(__Expression_native);
            __retVal = ComInterfaceDispatch.GetInstance<global::ClrDebug.DbgEng.IDebugBreakpoint>(__this_native).SetOffsetExpression(__Expression);
        }
        catch (Exception __exception__)
        {
            __retVal = (global::ClrDebug.HRESULT)__exception__.HResult;
        }
        return __retVal;
    }
}

/*
 * Lets native code call SetCommandWide and SetOffsetExpressionWide on a managed IDebugBreakpoint2
 * object through COM. DebugBreakpoint2Marshaller gives the marshalling layer an interface ID and a
 * table pointer, which IDebugBreakpoint2Dispatch.CreateManagedVirtualFunctionTable builds on the
 * first read. The static ABI_ methods are the native-callable entry points. Each one converts the
 * UTF-16 pointer to a string, recovers the target object from the dispatch pointer and calls the
 * matching managed method. It returns that method's HRESULT, or the HResult of any exception
 * thrown. The explicit IDebugBreakpoint members only throw UnreachableException.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
/// <summary>
/// Iid and ManagedVirtualMethodTable are static because IIUnknownInterfaceType declares them as
/// static abstract members. Marshalling code therefore reads them through the type, not through an
/// instance.
/// </summary>
internal class DebugBreakpoint2Marshaller : global::System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType
{
    /// <summary>
    /// Static, so one table pointer serves every wrapper of this type in the process.
    /// </summary>
    private static unsafe void** _vtable;
    /// <summary>
    /// One conditional both tests and assigns. The first read finds _vtable null, so it runs the
    /// factory, stores the pointer and returns it. Later reads return the stored pointer without
    /// calling the factory again.
    /// </summary>
    public static unsafe void** ManagedVirtualMethodTable { get => _vtable is null ? _vtable = IDebugBreakpoint2Dispatch.CreateManagedVirtualFunctionTable() : _vtable; }
    /// <inheritdoc cref="global::System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType.Iid" />
    public static global::System.Guid Iid { get; } = new global::System.Guid(new global::System.ReadOnlySpan<byte>(new byte[] { 0x20, 0x8d, 0x27, 0x1b, 0xf2, 0x79, 0x6e, 0x42, 0xa3, 0xf9, 0xc1, 0xdd, 0xf3, 0x75, 0xd4, 0x8e }));
}
/// <summary>
/// Makes this interface eligible to be returned by
/// IDynamicInterfaceCastable.GetInterfaceImplementation. Its bodies then run with the cast object
/// as this when that object is used as IDebugBreakpoint2 or IDebugBreakpoint.
/// </summary>
[global::System.Runtime.InteropServices.DynamicInterfaceCastableImplementation]
internal interface IDebugBreakpoint2Dispatch : global::ClrDebug.DbgEng.IDebugBreakpoint2, global::ClrDebug.DbgEng.IDebugBreakpoint
{
    /// <inheritdoc cref="global::ClrDebug.DbgEng.IDebugBreakpoint.GetId(out int)" />
    global::ClrDebug.HRESULT global::ClrDebug.DbgEng.IDebugBreakpoint.GetId(out int Id) => throw new global::System.Diagnostics.UnreachableException();
    /// <inheritdoc cref="global::ClrDebug.DbgEng.IDebugBreakpoint.GetType(out global::ClrDebug.DbgEng.DEBUG_BREAKPOINT_TYPE, out int)" />
    global::ClrDebug.HRESULT global::ClrDebug.DbgEng.IDebugBreakpoint.GetType(out global::ClrDebug.DbgEng.DEBUG_BREAKPOINT_TYPE BreakType, out int ProcType) => throw new global::System.Diagnostics.UnreachableException();
    /// <inheritdoc cref="global::ClrDebug.DbgEng.IDebugBreakpoint.GetAdder(out global::ClrDebug.DbgEng.IDebugClient)" />
    global::ClrDebug.HRESULT global::ClrDebug.DbgEng.IDebugBreakpoint.GetAdder(out global::ClrDebug.DbgEng.IDebugClient Adder) => throw new global::System.Diagnostics.UnreachableException();
    /// <inheritdoc cref="global::ClrDebug.DbgEng.IDebugBreakpoint.GetFlags(out global::ClrDebug.DbgEng.DEBUG_BREAKPOINT_FLAG)" />
    global::ClrDebug.HRESULT global::ClrDebug.DbgEng.IDebugBreakpoint.GetFlags(out global::ClrDebug.DbgEng.DEBUG_BREAKPOINT_FLAG Flags) => throw new global::System.Diagnostics.UnreachableException();
    /// <inheritdoc cref="global::ClrDebug.DbgEng.IDebugBreakpoint.AddFlags(global::ClrDebug.DbgEng.DEBUG_BREAKPOINT_FLAG)" />
    global::ClrDebug.HRESULT global::ClrDebug.DbgEng.IDebugBreakpoint.AddFlags(global::ClrDebug.DbgEng.DEBUG_BREAKPOINT_FLAG Flags) => throw new global::System.Diagnostics.UnreachableException();
    /// <inheritdoc cref="global::ClrDebug.DbgEng.IDebugBreakpoint.RemoveFlags(global::ClrDebug.DbgEng.DEBUG_BREAKPOINT_FLAG)" />
    global::ClrDebug.HRESULT global::ClrDebug.DbgEng.IDebugBreakpoint.RemoveFlags(global::ClrDebug.DbgEng.DEBUG_BREAKPOINT_FLAG Flags) => throw new global::System.Diagnostics.UnreachableException();
    /// <inheritdoc cref="global::ClrDebug.DbgEng.IDebugBreakpoint.SetFlags(global::ClrDebug.DbgEng.DEBUG_BREAKPOINT_FLAG)" />
    global::ClrDebug.HRESULT global::ClrDebug.DbgEng.IDebugBreakpoint.SetFlags(global::ClrDebug.DbgEng.DEBUG_BREAKPOINT_FLAG Flags) => throw new global::System.Diagnostics.UnreachableException();
    /// <inheritdoc cref="global::ClrDebug.DbgEng.IDebugBreakpoint.GetOffset(out long)" />
    global::ClrDebug.HRESULT global::ClrDebug.DbgEng.IDebugBreakpoint.GetOffset(out long Offset) => throw new global::System.Diagnostics.UnreachableException();
    /// <inheritdoc cref="global::ClrDebug.DbgEng.IDebugBreakpoint.SetOffset(long)" />
    global::ClrDebug.HRESULT global::ClrDebug.DbgEng.IDebugBreakpoint.SetOffset(long Offset) => throw new global::System.Diagnostics.UnreachableException();
    /// <inheritdoc cref="global::ClrDebug.DbgEng.IDebugBreakpoint.GetDataParameters(out int, out global::ClrDebug.DbgEng.DEBUG_BREAK)" />
    global::ClrDebug.HRESULT global::ClrDebug.DbgEng.IDebugBreakpoint.GetDataParameters(out int Size, out global::ClrDebug.DbgEng.DEBUG_BREAK AccessType) => throw new global::System.Diagnostics.UnreachableException();
    /// <inheritdoc cref="global::ClrDebug.DbgEng.IDebugBreakpoint.SetDataParameters(int, global::ClrDebug.DbgEng.DEBUG_BREAK)" />
    global::ClrDebug.HRESULT global::ClrDebug.DbgEng.IDebugBreakpoint.SetDataParameters(int Size, global::ClrDebug.DbgEng.DEBUG_BREAK AccessType) => throw new global::System.Diagnostics.UnreachableException();
    /// <inheritdoc cref="global::ClrDebug.DbgEng.IDebugBreakpoint.GetPassCount(out int)" />
    global::ClrDebug.HRESULT global::ClrDebug.DbgEng.IDebugBreakpoint.GetPassCount(out int Count) => throw new global::System.Diagnostics.UnreachableException();
    /// <inheritdoc cref="global::ClrDebug.DbgEng.IDebugBreakpoint.SetPassCount(int)" />
    global::ClrDebug.HRESULT global::ClrDebug.DbgEng.IDebugBreakpoint.SetPassCount(int Count) => throw new global::System.Diagnostics.UnreachableException();
    /// <inheritdoc cref="global::ClrDebug.DbgEng.IDebugBreakpoint.GetCurrentPassCount(out int)" />
    global::ClrDebug.HRESULT global::ClrDebug.DbgEng.IDebugBreakpoint.GetCurrentPassCount(out int Count) => throw new global::System.Diagnostics.UnreachableException();
    /// <inheritdoc cref="global::ClrDebug.DbgEng.IDebugBreakpoint.GetMatchThreadId(out int)" />
    global::ClrDebug.HRESULT global::ClrDebug.DbgEng.IDebugBreakpoint.GetMatchThreadId(out int Id) => throw new global::System.Diagnostics.UnreachableException();
    /// <inheritdoc cref="global::ClrDebug.DbgEng.IDebugBreakpoint.SetMatchThreadId(int)" />
    global::ClrDebug.HRESULT global::ClrDebug.DbgEng.IDebugBreakpoint.SetMatchThreadId(int Thread) => throw new global::System.Diagnostics.UnreachableException();
    /// <inheritdoc cref="global::ClrDebug.DbgEng.IDebugBreakpoint.GetCommand(byte[], int, out int)" />
    global::ClrDebug.HRESULT global::ClrDebug.DbgEng.IDebugBreakpoint.GetCommand(byte[] Buffer, int BufferSize, out int CommandSize) => throw new global::System.Diagnostics.UnreachableException();
    /// <inheritdoc cref="global::ClrDebug.DbgEng.IDebugBreakpoint.SetCommand(string)" />
    global::ClrDebug.HRESULT global::ClrDebug.DbgEng.IDebugBreakpoint.SetCommand(string Command) => throw new global::System.Diagnostics.UnreachableException();
    /// <inheritdoc cref="global::ClrDebug.DbgEng.IDebugBreakpoint.GetOffsetExpression(byte[], int, out int)" />
    global::ClrDebug.HRESULT global::ClrDebug.DbgEng.IDebugBreakpoint.GetOffsetExpression(byte[] Buffer, int BufferSize, out int ExpressionSize) => throw new global::System.Diagnostics.UnreachableException();
    /// <inheritdoc cref="global::ClrDebug.DbgEng.IDebugBreakpoint.SetOffsetExpression(string)" />
    global::ClrDebug.HRESULT global::ClrDebug.DbgEng.IDebugBreakpoint.SetOffsetExpression(string Expression) => throw new global::System.Diagnostics.UnreachableException();
    /// <inheritdoc cref="global::ClrDebug.DbgEng.IDebugBreakpoint.GetParameters(out global::ClrDebug.DbgEng.DEBUG_BREAKPOINT_PARAMETERS)" />
    global::ClrDebug.HRESULT global::ClrDebug.DbgEng.IDebugBreakpoint.GetParameters(out global::ClrDebug.DbgEng.DEBUG_BREAKPOINT_PARAMETERS Params) => throw new global::System.Diagnostics.UnreachableException();
    /// <inheritdoc cref="global::ClrDebug.DbgEng.IDebugBreakpoint2.SetCommandWide(string)" />
    [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
    internal static unsafe global::ClrDebug.HRESULT ABI_SetCommandWide(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, ushort* __Command_native)
    {
        // Declared before the try so the local is definitely assigned. It stays null if the
        // conversion throws.
        string __Command = default;
        // The value handed back to native code. The try path sets it from the managed call, and
        // the catch path sets it from the exception.
        global::ClrDebug.HRESULT __retVal = global::ClrDebug.HRESULT.S_OK;
        // Every step that can throw sits inside this try. An exception that escapes an
        // UnmanagedCallersOnly method cannot unwind into the native caller; the runtime ends the
        // process instead.
        try
        {
            // Copies the null-terminated UTF-16 text at the pointer into a new managed string. The
            // native buffer is not freed here, so the caller keeps ownership of it.
            __Command = global::System.Runtime.InteropServices.Marshalling.Utf16StringMarshaller.ConvertToManaged(__Command_native);
            // GetInstance turns the dispatch pointer that native code passed as its this argument
            // back into the managed object it was made for, viewed as IDebugBreakpoint2. The
            // HRESULT that object returns goes back unchanged, so a failure code reaches the
            // caller without any exception.
            __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::ClrDebug.DbgEng.IDebugBreakpoint2>(__this_native).SetCommandWide(__Command);
        }
        catch (global::System.Exception __exception)
        {
            // Turns the exception into its HResult. For example, an ArgumentException carries
            // 0x80070057, and that is the code the native caller receives.
            __retVal = (global::ClrDebug.HRESULT)__exception.HResult;
        }
        return __retVal;
    }
    /// <inheritdoc cref="global::ClrDebug.DbgEng.IDebugBreakpoint2.SetOffsetExpressionWide(string)" />
    [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
    internal static unsafe global::ClrDebug.HRESULT ABI_SetOffsetExpressionWide(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, ushort* __Command_native)
    {
        // Follows the same steps as ABI_SetCommandWide; only the managed method called at the end
        // is different.
        string __Command = default;
        global::ClrDebug.HRESULT __retVal = global::ClrDebug.HRESULT.S_OK;
        try
        {
            // The pointer must address UTF-16 text that ends in a null character and stays valid
            // for this call, because the conversion reads up to that terminator.
            __Command = global::System.Runtime.InteropServices.Marshalling.Utf16StringMarshaller.ConvertToManaged(__Command_native);
            // Passes the converted text to the object's SetOffsetExpressionWide and returns its
            // HRESULT as is.
            __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::ClrDebug.DbgEng.IDebugBreakpoint2>(__this_native).SetOffsetExpressionWide(__Command);
        }
        catch (global::System.Exception __exception)
        {
            // An exception thrown by the conversion or by the managed call lands here. A
            // NullReferenceException, for example, becomes 0x80004003.
            __retVal = (global::ClrDebug.HRESULT)__exception.HResult;
        }
        return __retVal;
    }
}

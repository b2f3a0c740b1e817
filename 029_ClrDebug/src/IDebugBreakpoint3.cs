/*
 * Supplies the COM marshalling layer with what it needs for IDebugBreakpoint3: an interface ID and
 * a pointer to a native method table. DebugBreakpoint3Marshaller builds that table on the first
 * read of ManagedVirtualMethodTable by calling
 * IDebugBreakpoint3Dispatch.CreateManagedVirtualFunctionTable. It keeps the pointer in a static
 * field for every later read. IDebugBreakpoint3Dispatch lists the members inherited from
 * IDebugBreakpoint2 and IDebugBreakpoint as explicit implementations that throw
 * UnreachableException. Unlike IDebugBreakpoint2Dispatch, it declares no UnmanagedCallersOnly
 * entry points.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
/// <summary>
/// Iid is built from 16 bytes through the Guid span constructor. That constructor reads the first
/// four bytes, then the next two, then the next two, as little-endian fields. Reordering the array
/// therefore yields a different interface ID.
/// </summary>
internal class DebugBreakpoint3Marshaller : global::System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType
{
    /// <summary>
    /// Process-wide cache of the table pointer. No code here clears or frees it once it is set.
    /// </summary>
    private static unsafe void** _vtable;
    /// <summary>
    /// The null test chooses between building and reusing. On the first read _vtable is null, so
    /// the factory runs and its pointer is stored and returned. On any later read the stored
    /// pointer comes back directly.
    /// </summary>
    public static unsafe void** ManagedVirtualMethodTable { get => _vtable is null ? _vtable = IDebugBreakpoint3Dispatch.CreateManagedVirtualFunctionTable() : _vtable; }
    /// <inheritdoc cref="global::System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType.Iid" />
    public static global::System.Guid Iid { get; } = new global::System.Guid(new global::System.ReadOnlySpan<byte>(new byte[] { 0x49, 0xc2, 0xf5, 0x38, 0x48, 0xb4, 0xbb, 0x43, 0x98, 0x35, 0x57, 0x9d, 0x4e, 0xc0, 0x22, 0x49 }));
}
/// <summary>
/// Marks this interface as a valid result of IDynamicInterfaceCastable.GetInterfaceImplementation
/// for IDebugBreakpoint3, IDebugBreakpoint2 or IDebugBreakpoint. Each explicit member below throws
/// UnreachableException, including the four wide-string members from IDebugBreakpoint2. A managed
/// call that lands on one of these bodies therefore fails at once instead of returning an HRESULT.
/// </summary>
[global::System.Runtime.InteropServices.DynamicInterfaceCastableImplementation]
internal interface IDebugBreakpoint3Dispatch : global::ClrDebug.DbgEng.IDebugBreakpoint3, global::ClrDebug.DbgEng.IDebugBreakpoint2, global::ClrDebug.DbgEng.IDebugBreakpoint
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
    /// <inheritdoc cref="global::ClrDebug.DbgEng.IDebugBreakpoint2.GetCommandWide(char[], int, out int)" />
    global::ClrDebug.HRESULT global::ClrDebug.DbgEng.IDebugBreakpoint2.GetCommandWide(char[] Buffer, int BufferSize, out int CommandSize) => throw new global::System.Diagnostics.UnreachableException();
    /// <inheritdoc cref="global::ClrDebug.DbgEng.IDebugBreakpoint2.SetCommandWide(string)" />
    global::ClrDebug.HRESULT global::ClrDebug.DbgEng.IDebugBreakpoint2.SetCommandWide(string Command) => throw new global::System.Diagnostics.UnreachableException();
    /// <inheritdoc cref="global::ClrDebug.DbgEng.IDebugBreakpoint2.GetOffsetExpressionWide(char[], int, out int)" />
    global::ClrDebug.HRESULT global::ClrDebug.DbgEng.IDebugBreakpoint2.GetOffsetExpressionWide(char[] Buffer, int BufferSize, out int ExpressionSize) => throw new global::System.Diagnostics.UnreachableException();
    /// <inheritdoc cref="global::ClrDebug.DbgEng.IDebugBreakpoint2.SetOffsetExpressionWide(string)" />
    global::ClrDebug.HRESULT global::ClrDebug.DbgEng.IDebugBreakpoint2.SetOffsetExpressionWide(string Command) => throw new global::System.Diagnostics.UnreachableException();
}

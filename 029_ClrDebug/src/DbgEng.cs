/*
 * Exposes a managed IDebugClient4 to native callers through ComWrappers-based COM interop. The
 * static ABI_ methods on IDebugClientCallableShim are unmanaged entry points for the three Wide
 * dump-file methods. Each one recovers the managed object from the native this pointer, turns
 * UTF-16 string arguments into managed strings, forwards the call and maps any exception to an
 * HRESULT. The members inherited from IDebugClient, IDebugClient2 and IDebugClient3 are given
 * bodies that only throw UnreachableException. DebugClient4ComMarshaller builds the managed
 * virtual method table on first use and supplies the interface identifier.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;

using ClrDebug;
using ClrDebug.DbgEng;

#pragma warning disable IDE1006 // Naming Styles

/// <summary>
/// The attribute lets this interface supply method bodies when an object that implements
/// IDynamicInterfaceCastable is cast to IDebugClient4 at run time, so the shim must implement every
/// inherited member.
/// </summary>
[DynamicInterfaceCastableImplementation]
internal interface IDebugClientCallableShim : IDebugClient4
{
    /// <summary>
    /// These explicit implementations exist so the shim satisfies the whole inherited interface;
    /// reaching any of them throws UnreachableException instead of returning an HRESULT.
    /// </summary>
    HRESULT IDebugClient.AttachKernel(DEBUG_ATTACH Flags, string? ConnectOptions) => throw new UnreachableException();
    HRESULT IDebugClient.GetKernelConnectionOptions(byte[] Buffer, int BufferSize, out int OptionsSize) => throw new UnreachableException();
    HRESULT IDebugClient.SetKernelConnectionOptions(string? Options) => throw new UnreachableException();
    HRESULT IDebugClient.StartProcessServer(DEBUG_CLASS Flags, string? Options, IntPtr Reserved) => throw new UnreachableException();
    HRESULT IDebugClient.ConnectProcessServer(string? RemoteOptions, out long Server) => throw new UnreachableException();
    HRESULT IDebugClient.DisconnectProcessServer(long Server) => throw new UnreachableException();
    HRESULT IDebugClient.GetRunningProcessSystemIds(long Server, int[]? Ids, int Count, out int ActualCount) => throw new UnreachableException();
    HRESULT IDebugClient.GetRunningProcessSystemIdByExecutableName(long Server, string ExeName, DEBUG_GET_PROC Flags, out int Id) => throw new UnreachableException();
    HRESULT IDebugClient.GetRunningProcessDescription(long Server, int SystemId, DEBUG_PROC_DESC Flags, byte[]? ExeName, int ExeNameSize, out int ActualExeNameSize, byte[]? Description, int DescriptionSize, out int ActualDescriptionSize) => throw new UnreachableException();
    HRESULT IDebugClient.AttachProcess(long Server, int ProcessID, DEBUG_ATTACH AttachFlags) => throw new UnreachableException();
    HRESULT IDebugClient.CreateProcess(long Server, string CommandLine, DEBUG_CREATE_PROCESS Flags) => throw new UnreachableException();
    HRESULT IDebugClient.CreateProcessAndAttach(long Server, string CommandLine, DEBUG_CREATE_PROCESS Flags, int ProcessId, DEBUG_ATTACH AttachFlags) => throw new UnreachableException();
    HRESULT IDebugClient.GetProcessOptions(out DEBUG_PROCESS Options) => throw new UnreachableException();
    HRESULT IDebugClient.AddProcessOptions(DEBUG_PROCESS Options) => throw new UnreachableException();
    HRESULT IDebugClient.RemoveProcessOptions(DEBUG_PROCESS Options) => throw new UnreachableException();
    HRESULT IDebugClient.SetProcessOptions(DEBUG_PROCESS Options) => throw new UnreachableException();
    HRESULT IDebugClient.OpenDumpFile(string? DumpFile) => throw new UnreachableException();
    HRESULT IDebugClient.WriteDumpFile(string? DumpFile, DEBUG_DUMP Qualifier) => throw new UnreachableException();
    HRESULT IDebugClient.ConnectSession(DEBUG_CONNECT_SESSION Flags, int HistoryLimit) => throw new UnreachableException();
    HRESULT IDebugClient.StartServer(string? Options) => throw new UnreachableException();
    HRESULT IDebugClient.OutputServers(DEBUG_OUTCTL OutputControl, string Machine, DEBUG_SERVERS Flags) => throw new UnreachableException();
    HRESULT IDebugClient.TerminateProcesses() => throw new UnreachableException();
    HRESULT IDebugClient.DetachProcesses() => throw new UnreachableException();
    HRESULT IDebugClient.EndSession(DEBUG_END Flags) => throw new UnreachableException();
    HRESULT IDebugClient.GetExitCode(out int Code) => throw new UnreachableException();
    HRESULT IDebugClient.DispatchCallbacks(int Timeout) => throw new UnreachableException();
    HRESULT IDebugClient.ExitDispatch(IntPtr Client) => throw new UnreachableException();
    HRESULT IDebugClient.CreateClient(out IDebugClient Client) => throw new UnreachableException();
    HRESULT IDebugClient.GetInputCallbacks(out IDebugInputCallbacks Callbacks) => throw new UnreachableException();
    HRESULT IDebugClient.SetInputCallbacks(IDebugInputCallbacks Callbacks) => throw new UnreachableException();
    HRESULT IDebugClient.GetOutputCallbacks(out IDebugOutputCallbacks Callbacks) => throw new UnreachableException();
    HRESULT IDebugClient.SetOutputCallbacks(IDebugOutputCallbacks Callbacks) => throw new UnreachableException();
    HRESULT IDebugClient.GetOutputMask(out DEBUG_OUTPUT Mask) => throw new UnreachableException();
    HRESULT IDebugClient.SetOutputMask(DEBUG_OUTPUT Mask) => throw new UnreachableException();
    HRESULT IDebugClient.GetOtherOutputMask(IntPtr Client, out DEBUG_OUTPUT Mask) => throw new UnreachableException();
    HRESULT IDebugClient.SetOtherOutputMask(IntPtr Client, DEBUG_OUTPUT Mask) => throw new UnreachableException();
    HRESULT IDebugClient.GetOutputWidth(out int Columns) => throw new UnreachableException();
    HRESULT IDebugClient.SetOutputWidth(int Columns) => throw new UnreachableException();
    HRESULT IDebugClient.GetOutputLinePrefix(byte[] Buffer, int BufferSize, out int PrefixSize) => throw new UnreachableException();
    HRESULT IDebugClient.SetOutputLinePrefix(string? Prefix) => throw new UnreachableException();
    HRESULT IDebugClient.GetIdentity(byte[] Buffer, int BufferSize, out int IdentitySize) => throw new UnreachableException();
    HRESULT IDebugClient.OutputIdentity(DEBUG_OUTCTL OutputControl, DEBUG_OUTPUT_IDENTITY Flags, string Format) => throw new UnreachableException();
    HRESULT IDebugClient.GetEventCallbacks(out IDebugEventCallbacks Callbacks) => throw new UnreachableException();
    HRESULT IDebugClient.SetEventCallbacks(IDebugEventCallbacks Callbacks) => throw new UnreachableException();
    HRESULT IDebugClient.FlushCallbacks() => throw new UnreachableException();
    /// <summary>
    /// The members inherited from IDebugClient2 follow the same throwing pattern.
    /// </summary>
    HRESULT IDebugClient2.WriteDumpFile2(string? DumpFile, DEBUG_DUMP Qualifier, DEBUG_FORMAT FormatFlags, string? Comment) => throw new UnreachableException();
    HRESULT IDebugClient2.AddDumpInformationFile(string? InfoFile, DEBUG_DUMP_FILE Type) => throw new UnreachableException();
    HRESULT IDebugClient2.EndProcessServer(long Server) => throw new UnreachableException();
    HRESULT IDebugClient2.WaitForProcessServerEnd(int Timeout) => throw new UnreachableException();
    HRESULT IDebugClient2.IsKernelDebuggerEnabled() => throw new UnreachableException();
    HRESULT IDebugClient2.TerminateCurrentProcess() => throw new UnreachableException();
    HRESULT IDebugClient2.DetachCurrentProcess() => throw new UnreachableException();
    HRESULT IDebugClient2.AbandonCurrentProcess() => throw new UnreachableException();
    /// <summary>
    /// The Wide members inherited from IDebugClient3 also throw, so only the static entry points
    /// below do real work.
    /// </summary>
    HRESULT IDebugClient3.GetRunningProcessSystemIdByExecutableNameWide(long Server, string ExeName, DEBUG_GET_PROC Flags, out int Id) => throw new UnreachableException();
    HRESULT IDebugClient3.GetRunningProcessDescriptionWide(long Server, int SystemId, DEBUG_PROC_DESC Flags, char[]? ExeName, int ExeNameSize, out int ActualExeNameSize, char[]? Description, int DescriptionSize, out int ActualDescriptionSize) => throw new UnreachableException();
    HRESULT IDebugClient3.CreateProcessWide(long Server, string CommandLine, DEBUG_CREATE_PROCESS CreateFlags) => throw new UnreachableException();
    HRESULT IDebugClient3.CreateProcessAndAttachWide(long Server, string CommandLine, DEBUG_CREATE_PROCESS CreateFlags, int ProcessId, DEBUG_ATTACH AttachFlags) => throw new UnreachableException();

    /// <summary>
    /// Native code calls this through a function pointer using the member-function calling
    /// convention; UnmanagedCallersOnly methods cannot be called directly from managed code.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_OpenDumpFileWide(
        global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native,
        ushort* __FileName_native,
        long FileHandle
    )
    {
        // S_OK is only a placeholder, because either the forwarded call's result or the
        // exception's HResult always replaces it.
        var __local_return = HRESULT.S_OK;
        try
        {
            // The library marshaller copies the null-terminated UTF-16 text into a new string, and
            // a null pointer becomes null.
            string FileName = Utf16StringMarshaller.ConvertToManaged(__FileName_native);
            // GetInstance maps the COM dispatch pointer back to the managed object that
            // ComWrappers wrapped, and the call goes through its IDebugClient4 implementation.
            __local_return = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<IDebugClient4>(__this_native).OpenDumpFileWide(FileName, FileHandle);
        }
        catch (global::System.Exception __exception_local)
        {
            // No exception may escape an UnmanagedCallersOnly method, since that would terminate
            // the process, so the failure becomes the exception's HResult, for example
            // E_INVALIDARG for an ArgumentException.
            __local_return = (HRESULT)__exception_local.HResult;
        }

        // The native caller sees success or failure only through this value.
        return __local_return;
    }

    /// <summary>
    /// Two strings come from native memory here, the dump path and the comment; FileHandle,
    /// Qualifier and FormatFlags are passed through unchanged.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_WriteDumpFileWide(
        global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native,
        ushort* __DumpFile_native,
        long FileHandle,
        DEBUG_DUMP Qualifier,
        DEBUG_FORMAT FormatFlags,
        ushort* __Comment_native
    )
    {
        var __local_return = HRESULT.S_OK;
        try
        {
            // Converting the comment before the path does not matter, because both conversions
            // finish before the forwarded call and neither depends on the other.
            string Comment = Utf16StringMarshaller.ConvertToManaged(__Comment_native);
            string DumpFile = Utf16StringMarshaller.ConvertToManaged(__DumpFile_native);
            // The managed implementation receives the arguments in interface order: path, handle,
            // qualifier, format flags, then comment.
            __local_return = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<IDebugClient4>(__this_native).WriteDumpFileWide(DumpFile, FileHandle, Qualifier, FormatFlags, Comment);
        }
        catch (global::System.Exception __exception_local)
        {
            // A failure in either string conversion or in the implementation ends up here as an
            // HRESULT.
            __local_return = (HRESULT)__exception_local.HResult;
        }

        return __local_return;
    }

    /// <summary>
    /// The native parameter is named FileName, but it is passed to the InfoFile parameter of
    /// AddDumpInformationFileWide.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_AddDumpInformationFileWide(
        global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native,
        ushort* __FileName_native,
        long FileHandle,
        DEBUG_DUMP_FILE Type
    )
    {
        var __local_return = HRESULT.S_OK;
        try
        {
            // Handling of a null pointer is the same as in the other entry points.
            string InfoFile = Utf16StringMarshaller.ConvertToManaged(__FileName_native);
            __local_return = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<IDebugClient4>(__this_native).AddDumpInformationFileWide(InfoFile, FileHandle, Type);
        }
        catch (global::System.Exception __exception_local)
        {
            // As in the other entry points, the exception's HResult becomes the return value.
            __local_return = (HRESULT)__exception_local.HResult;
        }

        return __local_return;
    }
}

/// <summary>
/// Describes the COM interface to the interop marshalling layer through IIUnknownInterfaceType:
/// which virtual method table managed objects expose and which interface identifier it answers to.
/// </summary>
internal class DebugClient4ComMarshaller : IIUnknownInterfaceType
{
    /// <summary>
    /// The table is built on first access and cached in _vtable, so every later access returns the
    /// same pointer.
    /// </summary>
    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            // A zero pointer means the table has not been created yet.
            if ((nuint)_vtable == 0U)
            {
                // The table itself comes from
                // IDebugClientCastable2.CreateManagedVirtualFunctionTable.
                _vtable = IDebugClientCastable2.CreateManagedVirtualFunctionTable();
            }
            return _vtable;
        }
    }

    /// <summary>
    /// Holds the cached table pointer; it stays null until ManagedVirtualMethodTable is first read.
    /// </summary>
    private static unsafe void** _vtable;

    /// <summary>
    /// The Guid byte-array constructor reads the first three fields little-endian, so these bytes
    /// are in memory order rather than in the order of the GUID's text form.
    /// </summary>
    public static Guid Iid { get; } = new Guid(new byte[]
    {
        0xd7, 0xb9, 0xac, 0xe3,
        0xc2, 0x7e,
        0x0c, 0x4f,
        0xa0,
        0xda,
        0xe8,
        0x1e,
        0x0c,
        0xbb,
        0xe6,
        0x28
    });
}

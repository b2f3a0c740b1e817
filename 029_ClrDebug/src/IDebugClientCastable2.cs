using ClrDebug;
using ClrDebug.DbgEng;
using System;
using System.Runtime.InteropServices;

[DynamicInterfaceCastableImplementation]
internal interface IDebugClientCastable2 : IDebugClient5
{
    HRESULT global::ClrDebug.DbgEng.IDebugClient.AttachKernel(DEBUG_ATTACH Flags, string ConnectOptions)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient.GetKernelConnectionOptions(byte[] Buffer, int BufferSize, out int OptionsSize)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient.SetKernelConnectionOptions(string Options)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient.StartProcessServer(DEBUG_CLASS Flags, string Options, IntPtr Reserved)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient.ConnectProcessServer(string RemoteOptions, out long Server)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient.DisconnectProcessServer(long Server)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient.GetRunningProcessSystemIds(long Server, int[] Ids, int Count, out int ActualCount)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient.GetRunningProcessSystemIdByExecutableName(long Server, string ExeName, DEBUG_GET_PROC Flags, out int Id)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient.GetRunningProcessDescription(long Server, int SystemId, DEBUG_PROC_DESC Flags, byte[] ExeName, int ExeNameSize, out int ActualExeNameSize, byte[] Description, int DescriptionSize, out int ActualDescriptionSize)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient.AttachProcess(long Server, int ProcessID, DEBUG_ATTACH AttachFlags)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient.CreateProcess(long Server, string CommandLine, DEBUG_CREATE_PROCESS Flags)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient.CreateProcessAndAttach(long Server, string CommandLine, DEBUG_CREATE_PROCESS Flags, int ProcessId, DEBUG_ATTACH AttachFlags)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient.GetProcessOptions(out DEBUG_PROCESS Options)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient.AddProcessOptions(DEBUG_PROCESS Options)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient.RemoveProcessOptions(DEBUG_PROCESS Options)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient.SetProcessOptions(DEBUG_PROCESS Options)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient.OpenDumpFile(string DumpFile)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient.WriteDumpFile(string DumpFile, DEBUG_DUMP Qualifier)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient.ConnectSession(DEBUG_CONNECT_SESSION Flags, int HistoryLimit)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient.StartServer(string Options)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient.OutputServers(DEBUG_OUTCTL OutputControl, string Machine, DEBUG_SERVERS Flags)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient.TerminateProcesses()
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient.DetachProcesses()
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient.EndSession(DEBUG_END Flags)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient.GetExitCode(out int Code)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient.DispatchCallbacks(int Timeout)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient.ExitDispatch(IntPtr Client)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient.CreateClient(out ClrDebug.DbgEng.IDebugClient Client)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient.GetInputCallbacks(out ClrDebug.DbgEng.IDebugInputCallbacks Callbacks)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient.SetInputCallbacks(ClrDebug.DbgEng.IDebugInputCallbacks Callbacks)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient.GetOutputCallbacks(out ClrDebug.DbgEng.IDebugOutputCallbacks Callbacks)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient.SetOutputCallbacks(ClrDebug.DbgEng.IDebugOutputCallbacks Callbacks)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient.GetOutputMask(out DEBUG_OUTPUT Mask)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient.SetOutputMask(DEBUG_OUTPUT Mask)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient.GetOtherOutputMask(IntPtr Client, out DEBUG_OUTPUT Mask)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient.SetOtherOutputMask(IntPtr Client, DEBUG_OUTPUT Mask)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient.GetOutputWidth(out int Columns)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient.SetOutputWidth(int Columns)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient.GetOutputLinePrefix(byte[] Buffer, int BufferSize, out int PrefixSize)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient.SetOutputLinePrefix(string Prefix)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient.GetIdentity(byte[] Buffer, int BufferSize, out int IdentitySize)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient.OutputIdentity(DEBUG_OUTCTL OutputControl, DEBUG_OUTPUT_IDENTITY Flags, string Format)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient.GetEventCallbacks(out ClrDebug.DbgEng.IDebugEventCallbacks Callbacks)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient.SetEventCallbacks(ClrDebug.DbgEng.IDebugEventCallbacks Callbacks)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient.FlushCallbacks()
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient2.WriteDumpFile2(string DumpFile, DEBUG_DUMP Qualifier, DEBUG_FORMAT FormatFlags, string Comment)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient2.AddDumpInformationFile(string InfoFile, DEBUG_DUMP_FILE Type)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient2.EndProcessServer(long Server)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient2.WaitForProcessServerEnd(int Timeout)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient2.IsKernelDebuggerEnabled()
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient2.TerminateCurrentProcess()
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient2.DetachCurrentProcess()
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient2.AbandonCurrentProcess()
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient3.GetRunningProcessSystemIdByExecutableNameWide(long Server, string ExeName, DEBUG_GET_PROC Flags, out int Id)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient3.GetRunningProcessDescriptionWide(long Server, int SystemId, DEBUG_PROC_DESC Flags, char[] ExeName, int ExeNameSize, out int ActualExeNameSize, char[] Description, int DescriptionSize, out int ActualDescriptionSize)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient3.CreateProcessWide(long Server, string CommandLine, DEBUG_CREATE_PROCESS CreateFlags)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient3.CreateProcessAndAttachWide(long Server, string CommandLine, DEBUG_CREATE_PROCESS CreateFlags, int ProcessId, DEBUG_ATTACH AttachFlags)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient4.OpenDumpFileWide(string FileName, long FileHandle)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient4.WriteDumpFileWide(string DumpFile, long FileHandle, DEBUG_DUMP Qualifier, DEBUG_FORMAT FormatFlags, string Comment)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient4.AddDumpInformationFileWide(string FileName, long FileHandle, DEBUG_DUMP_FILE Type)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient4.GetNumberDumpFiles(out int Number)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient4.GetDumpFile(int Index, byte[] Buffer, int BufferSize, out int NameSize, out long Handle, out int Type)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    HRESULT global::ClrDebug.DbgEng.IDebugClient4.GetDumpFileWide(int Index, char[] Buffer, int BufferSize, out int NameSize, out long Handle, out int Type)
    {
        throw new System.Diagnostics.UnreachableException();
    }

    [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_AttachKernelWide(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, DEBUG_ATTACH Flags, ushort* __ConnectOptions_native)
    {
        string __ConnectOptions = default;
        ClrDebug.HRESULT __retVal = default;
        try
        {
            __ConnectOptions = global::System.Runtime.InteropServices.Marshalling.Utf16StringMarshaller.ConvertToManaged(__ConnectOptions_native);
            __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<IDebugClient5>(__this_native).AttachKernelWide(Flags, __ConnectOptions);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = (HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }

        return __retVal;
    }

    [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_SetKernelConnectionOptionsWide(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, ushort* __Options_native)
    {
        string __Options = default;
        ClrDebug.HRESULT __retVal = default;
        try
        {
            __Options = global::System.Runtime.InteropServices.Marshalling.Utf16StringMarshaller.ConvertToManaged(__Options_native);
            __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<IDebugClient5>(__this_native).SetKernelConnectionOptionsWide(__Options);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = (HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }

        return __retVal;
    }

    [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_StartProcessServerWide(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, DEBUG_CLASS Flags, ushort* __Options_native, nint Reserved)
    {
        string __Options = default;
        ClrDebug.HRESULT __retVal = default;
        try
        {
            __Options = global::System.Runtime.InteropServices.Marshalling.Utf16StringMarshaller.ConvertToManaged(__Options_native);
            __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<IDebugClient5>(__this_native).StartProcessServerWide(Flags, __Options, Reserved);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = (HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }

        return __retVal;
    }

    [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_StartServerWide(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, ushort* __Options_native)
    {
        string __Options = default;
        ClrDebug.HRESULT __retVal = default;
        try
        {
            __Options = global::System.Runtime.InteropServices.Marshalling.Utf16StringMarshaller.ConvertToManaged(__Options_native);
            __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<IDebugClient5>(__this_native).StartServerWide(__Options);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = (HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }

        return __retVal;
    }

    [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_OutputServersWide(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, DEBUG_OUTCTL OutputControl, ushort* __Machine_native, DEBUG_SERVERS Flags)
    {
        string __Machine = default;
        ClrDebug.HRESULT __retVal = default;
        try
        {
            __Machine = global::System.Runtime.InteropServices.Marshalling.Utf16StringMarshaller.ConvertToManaged(__Machine_native);
            __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<IDebugClient5>(__this_native).OutputServersWide(OutputControl, __Machine, Flags);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = (HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }

        return __retVal;
    }

    [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_SetOutputCallbacksWide(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, void* __Callbacks_native)
    {
        ClrDebug.DbgEng.IDebugOutputCallbacksWide __Callbacks = default;
        ClrDebug.HRESULT __retVal = default;
        try
        {
            __Callbacks = global::System.Runtime.InteropServices.Marshalling.ComInterfaceMarshaller<ClrDebug.DbgEng.IDebugOutputCallbacksWide>.ConvertToManaged(__Callbacks_native);
            __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<IDebugClient5>(__this_native).SetOutputCallbacksWide(__Callbacks);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = (HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }

        return __retVal;
    }

    [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_SetOutputLinePrefixWide(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, ushort* __Prefix_native)
    {
        string __Prefix = default;
        ClrDebug.HRESULT __retVal = default;
        try
        {
            __Prefix = global::System.Runtime.InteropServices.Marshalling.Utf16StringMarshaller.ConvertToManaged(__Prefix_native);
            __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<IDebugClient5>(__this_native).SetOutputLinePrefixWide(__Prefix);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = (HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }

        return __retVal;
    }

    [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_OutputIdentityWide(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.DbgEng.DEBUG_OUTCTL OutputControl, ClrDebug.DbgEng.DEBUG_OUTPUT_IDENTITY Flags, ushort* __Format_native)
    {
        string __Format = default;
        ClrDebug.HRESULT __retVal = default;
        try
        {
            __Format = global::System.Runtime.InteropServices.Marshalling.Utf16StringMarshaller.ConvertToManaged(__Format_native);
            __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<IDebugClient5>(__this_native).OutputIdentityWide(OutputControl, Flags, __Format);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = (HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }

        return __retVal;
    }

    [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_SetEventCallbacksWide(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, void* __Callbacks_native)
    {
        ClrDebug.DbgEng.IDebugEventCallbacksWide __Callbacks = default;
        ClrDebug.HRESULT __retVal = default;
        try
        {
            __Callbacks = global::System.Runtime.InteropServices.Marshalling.ComInterfaceMarshaller<ClrDebug.DbgEng.IDebugEventCallbacksWide>.ConvertToManaged(__Callbacks_native);
            __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<IDebugClient5>(__this_native).SetEventCallbacksWide(__Callbacks);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = (HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }

        return __retVal;
    }

    [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_PopOutputLinePrefix(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, long Handle)
    {
        ClrDebug.HRESULT __retVal = default;
        try
        {
            __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<IDebugClient5>(__this_native).PopOutputLinePrefix(Handle);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = (HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }

        return __retVal;
    }

    [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_SetQuitLockString(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, byte* __LockString_native)
    {
        string __LockString = default;
        ClrDebug.HRESULT __retVal = default;
        try
        {
            __LockString = global::System.Runtime.InteropServices.Marshalling.AnsiStringMarshaller.ConvertToManaged(__LockString_native);
            __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<IDebugClient5>(__this_native).SetQuitLockString(__LockString);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = (HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }

        return __retVal;
    }

    [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_SetQuitLockStringWide(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, ushort* __LockString_native)
    {
        string __LockString = default;
        ClrDebug.HRESULT __retVal = default;
        try
        {
            __LockString = global::System.Runtime.InteropServices.Marshalling.Utf16StringMarshaller.ConvertToManaged(__LockString_native);
            __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<IDebugClient5>(__this_native).SetQuitLockStringWide(__LockString);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = (HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }

        return __retVal;
    }
}

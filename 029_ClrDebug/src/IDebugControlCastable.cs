/*
 * Provides a managed implementation interface for a DbgEng control object under .NET's
 * source-generated COM interop, marked for IDynamicInterfaceCastable dispatch. Every IDebugControl
 * and IDebugControl2 member gets an explicit body that throws UnreachableException, so a call
 * routed to these bodies fails loudly instead of returning an HRESULT. The rest of the code is
 * five static native entry points for IDebugControl3 methods. Each takes the COM dispatch pointer
 * the native caller passes as its this argument, recovers the managed IDebugControl3 object with
 * ComInterfaceDispatch.GetInstance, forwards the arguments and turns any thrown exception into an
 * HRESULT.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using ClrDebug;
using ClrDebug.DbgEng;

/// <summary>
/// DynamicInterfaceCastableImplementation requires the interface's methods to be explicit
/// implementations of inherited members with bodies. The runtime uses these bodies when an object
/// implementing IDynamicInterfaceCastable names this type as the implementation for a requested
/// interface.
/// </summary>
[DynamicInterfaceCastableImplementation]
unsafe interface IDebugControlCastable : IDebugControl3
{
    /// <summary>
    /// Each member's whole body is a throw expression, so a call that reaches it raises
    /// UnreachableException in the caller instead of returning any HRESULT, and nothing here
    /// touches engine state.
    /// </summary>
    HRESULT IDebugControl.GetInterrupt() => throw new UnreachableException();

    HRESULT IDebugControl.SetInterrupt(DEBUG_INTERRUPT Flags) => throw new UnreachableException();

    /// <summary>
    /// Because the body throws, the C# rule that out parameters must be assigned before returning
    /// does not apply, so members like this one with out Seconds compile without writing a value.
    /// </summary>
    HRESULT IDebugControl.GetInterruptTimeout(out int Seconds) => throw new UnreachableException();

    HRESULT IDebugControl.SetInterruptTimeout(int Seconds) => throw new UnreachableException();

    /// <summary>
    /// UnmanagedType.Bool marks the bool as a 4-byte Win32 BOOL rather than a 1-byte value; the
    /// throwing body never reads or writes it.
    /// </summary>
    HRESULT IDebugControl.GetLogFile(byte[] Buffer, int BufferSize, out int FileSize, [MarshalAs(UnmanagedType.Bool)] out bool Append) => throw new UnreachableException();

    HRESULT IDebugControl.OpenLogFile(string File, [MarshalAs(UnmanagedType.Bool)] bool Append) => throw new UnreachableException();

    HRESULT IDebugControl.CloseLogFile() => throw new UnreachableException();

    HRESULT IDebugControl.GetLogMask(out DEBUG_OUTPUT Mask) => throw new UnreachableException();

    HRESULT IDebugControl.SetLogMask(DEBUG_OUTPUT Mask) => throw new UnreachableException();

    /// <summary>
    /// Like the other byte[] plus size members, this neither fills Buffer nor assigns InputSize
    /// before throwing.
    /// </summary>
    HRESULT IDebugControl.Input(byte[] Buffer, int BufferSize, out int InputSize) => throw new UnreachableException();

    HRESULT IDebugControl.ReturnInput(string Buffer) => throw new UnreachableException();

    HRESULT IDebugControl.Output(DEBUG_OUTPUT Mask, string Format) => throw new UnreachableException();

    /// <summary>
    /// va_list_Args arrives as a raw IntPtr; the body neither walks nor copies the argument list.
    /// </summary>
    HRESULT IDebugControl.OutputVaList(DEBUG_OUTPUT Mask, string Format, IntPtr va_list_Args) => throw new UnreachableException();

    HRESULT IDebugControl.ControlledOutput(DEBUG_OUTCTL OutputControl, DEBUG_OUTPUT Mask, string Format) => throw new UnreachableException();

    HRESULT IDebugControl.ControlledOutputVaList(DEBUG_OUTCTL OutputControl, DEBUG_OUTPUT Mask, string Format, IntPtr va_list_Args) => throw new UnreachableException();

    HRESULT IDebugControl.OutputPrompt(DEBUG_OUTCTL OutputControl, string Format) => throw new UnreachableException();

    HRESULT IDebugControl.OutputPromptVaList(DEBUG_OUTCTL OutputControl, string Format, IntPtr va_list_Args) => throw new UnreachableException();

    HRESULT IDebugControl.GetPromptText(byte[] Buffer, int BufferSize, out int TextSize) => throw new UnreachableException();

    HRESULT IDebugControl.OutputCurrentState(DEBUG_OUTCTL OutputControl, DEBUG_CURRENT Flags) => throw new UnreachableException();

    HRESULT IDebugControl.OutputVersionInformation(DEBUG_OUTCTL OutputControl) => throw new UnreachableException();

    HRESULT IDebugControl.GetNotifyEventHandle(out long Handle) => throw new UnreachableException();

    HRESULT IDebugControl.SetNotifyEventHandle(long Handle) => throw new UnreachableException();

    HRESULT IDebugControl.Assemble(long Offset, string Instr, out long EndOffset) => throw new UnreachableException();

    HRESULT IDebugControl.Disassemble(long Offset, DEBUG_DISASM Flags, byte[] Buffer, int BufferSize, out int DisassemblySize, out long EndOffset) => throw new UnreachableException();

    HRESULT IDebugControl.GetDisassembleEffectiveOffset(out long Offset) => throw new UnreachableException();

    HRESULT IDebugControl.OutputDisassembly(DEBUG_OUTCTL OutputControl, long Offset, DEBUG_DISASM Flags, out long EndOffset) => throw new UnreachableException();

    /// <summary>
    /// LineOffsets is a caller-owned array; no entries are written and none of the three out
    /// offsets is set.
    /// </summary>
    HRESULT IDebugControl.OutputDisassemblyLines(DEBUG_OUTCTL OutputControl, int PreviousLines, int TotalLines, long Offset, DEBUG_DISASM Flags, out int OffsetLine, out long StartOffset, out long EndOffset, long[] LineOffsets) => throw new UnreachableException();

    HRESULT IDebugControl.GetNearInstruction(long Offset, int Delta, out long NearOffset) => throw new UnreachableException();

    HRESULT IDebugControl.GetStackTrace(long FrameOffset, long StackOffset, long InstructionOffset, DEBUG_STACK_FRAME[] Frames, int FrameSize, out int FramesFilled) => throw new UnreachableException();

    HRESULT IDebugControl.GetReturnOffset(out long Offset) => throw new UnreachableException();

    HRESULT IDebugControl.OutputStackTrace(DEBUG_OUTCTL OutputControl, DEBUG_STACK_FRAME[] Frames, int FramesSize, DEBUG_STACK Flags) => throw new UnreachableException();

    HRESULT IDebugControl.GetDebuggeeType(out DEBUG_CLASS Class, out DEBUG_CLASS_QUALIFIER Qualifier) => throw new UnreachableException();

    HRESULT IDebugControl.GetActualProcessorType(out IMAGE_FILE_MACHINE Type) => throw new UnreachableException();

    HRESULT IDebugControl.GetExecutingProcessorType(out IMAGE_FILE_MACHINE Type) => throw new UnreachableException();

    HRESULT IDebugControl.GetNumberPossibleExecutingProcessorTypes(out int Number) => throw new UnreachableException();

    HRESULT IDebugControl.GetPossibleExecutingProcessorTypes(int Start, int Count, IMAGE_FILE_MACHINE[] Types) => throw new UnreachableException();

    HRESULT IDebugControl.GetNumberProcessors(out int Number) => throw new UnreachableException();

    /// <summary>
    /// Two separate buffer-and-size pairs appear here; neither ServicePackString nor BuildString is
    /// written before the throw.
    /// </summary>
    HRESULT IDebugControl.GetSystemVersion(out int PlatformId, out int Major, out int Minor, byte[] ServicePackString, int ServicePackStringSize, out int ServicePackStringUsed, out int ServicePackNumber, byte[] BuildString, int BuildStringSize, out int BuildStringUsed) => throw new UnreachableException();

    HRESULT IDebugControl.GetPageSize(out int Size) => throw new UnreachableException();

    /// <summary>
    /// IsPointer64Bit has no out parameter, so whatever answer it gives has to be carried in the
    /// HRESULT value itself.
    /// </summary>
    HRESULT IDebugControl.IsPointer64Bit() => throw new UnreachableException();

    HRESULT IDebugControl.ReadBugCheckData(out int Code, out long Arg1, out long Arg2, out long Arg3, out long Arg4) => throw new UnreachableException();

    HRESULT IDebugControl.GetNumberSupportedProcessorTypes(out int Number) => throw new UnreachableException();

    HRESULT IDebugControl.GetSupportedProcessorTypes(int Start, int Count, IMAGE_FILE_MACHINE[] Types) => throw new UnreachableException();

    HRESULT IDebugControl.GetProcessorTypeNames(IMAGE_FILE_MACHINE Type, byte[] FullNameBuffer, int FullNameBufferSize, out int FullNameSize, byte[] AbbrevNameBuffer, int AbbrevNameBufferSize, out int AbbrevNameSize) => throw new UnreachableException();

    HRESULT IDebugControl.GetEffectiveProcessorType(out IMAGE_FILE_MACHINE Type) => throw new UnreachableException();

    HRESULT IDebugControl.SetEffectiveProcessorType(IMAGE_FILE_MACHINE Type) => throw new UnreachableException();

    HRESULT IDebugControl.GetExecutionStatus(out DEBUG_STATUS Status) => throw new UnreachableException();

    HRESULT IDebugControl.SetExecutionStatus(DEBUG_STATUS Status) => throw new UnreachableException();

    HRESULT IDebugControl.GetCodeLevel(out DEBUG_LEVEL Level) => throw new UnreachableException();

    HRESULT IDebugControl.SetCodeLevel(DEBUG_LEVEL Level) => throw new UnreachableException();

    HRESULT IDebugControl.GetEngineOptions(out DEBUG_ENGOPT Options) => throw new UnreachableException();

    HRESULT IDebugControl.AddEngineOptions(DEBUG_ENGOPT Options) => throw new UnreachableException();

    HRESULT IDebugControl.RemoveEngineOptions(DEBUG_ENGOPT Options) => throw new UnreachableException();

    HRESULT IDebugControl.SetEngineOptions(DEBUG_ENGOPT Options) => throw new UnreachableException();

    HRESULT IDebugControl.GetSystemErrorControl(out ERROR_LEVEL OutputLevel, out ERROR_LEVEL BreakLevel) => throw new UnreachableException();

    HRESULT IDebugControl.SetSystemErrorControl(ERROR_LEVEL OutputLevel, ERROR_LEVEL BreakLevel) => throw new UnreachableException();

    HRESULT IDebugControl.GetTextMacro(int Slot, byte[] Buffer, int BufferSize, out int MacroSize) => throw new UnreachableException();

    HRESULT IDebugControl.SetTextMacro(int Slot, string Macro) => throw new UnreachableException();

    HRESULT IDebugControl.GetRadix(out int Radix) => throw new UnreachableException();

    HRESULT IDebugControl.SetRadix(int Radix) => throw new UnreachableException();

    HRESULT IDebugControl.Evaluate(string Expression, DEBUG_VALUE_TYPE DesiredType, out DEBUG_VALUE Value, out int RemainderIndex) => throw new UnreachableException();

    HRESULT IDebugControl.CoerceValue(ref DEBUG_VALUE In, DEBUG_VALUE_TYPE OutType, out DEBUG_VALUE Out) => throw new UnreachableException();

    HRESULT IDebugControl.CoerceValues(int Count, DEBUG_VALUE[] In, DEBUG_VALUE_TYPE[] OutType, DEBUG_VALUE[] Out) => throw new UnreachableException();

    HRESULT IDebugControl.Execute(DEBUG_OUTCTL OutputControl, string Command, DEBUG_EXECUTE Flags) => throw new UnreachableException();

    HRESULT IDebugControl.ExecuteCommandFile(DEBUG_OUTCTL OutputControl, string CommandFile, DEBUG_EXECUTE Flags) => throw new UnreachableException();

    HRESULT IDebugControl.GetNumberBreakpoints(out int Number) => throw new UnreachableException();

    /// <summary>
    /// No IDebugBreakpoint is produced for bp; because of the exception, the caller never receives
    /// a value for it.
    /// </summary>
    HRESULT IDebugControl.GetBreakpointByIndex(int Index, out IDebugBreakpoint bp) => throw new UnreachableException();

    HRESULT IDebugControl.GetBreakpointById(int Id, out IDebugBreakpoint bp) => throw new UnreachableException();

    HRESULT IDebugControl.GetBreakpointParameters(int Count, int[] Ids, int Start, DEBUG_BREAKPOINT_PARAMETERS[] Params) => throw new UnreachableException();

    HRESULT IDebugControl.AddBreakpoint(DEBUG_BREAKPOINT_TYPE Type, int DesiredId, out IDebugBreakpoint Bp) => throw new UnreachableException();

    HRESULT IDebugControl.RemoveBreakpoint(IDebugBreakpoint Bp) => throw new UnreachableException();

    HRESULT IDebugControl.AddExtension(string Path, int Flags, out long Handle) => throw new UnreachableException();

    HRESULT IDebugControl.RemoveExtension(long Handle) => throw new UnreachableException();

    HRESULT IDebugControl.GetExtensionByPath(string Path, out long Handle) => throw new UnreachableException();

    HRESULT IDebugControl.CallExtension(long Handle, string Function, string Arguments) => throw new UnreachableException();

    HRESULT IDebugControl.GetExtensionFunction(long Handle, string FuncName, out IntPtr Function) => throw new UnreachableException();

    /// <summary>
    /// Passing by ref lets a callee fill the caller's WINDBG_EXTENSION_APIS struct in place; this
    /// body leaves it untouched.
    /// </summary>
    HRESULT IDebugControl.GetWindbgExtensionApis32(ref WINDBG_EXTENSION_APIS Api) => throw new UnreachableException();

    HRESULT IDebugControl.GetWindbgExtensionApis64(ref WINDBG_EXTENSION_APIS Api) => throw new UnreachableException();

    HRESULT IDebugControl.GetNumberEventFilters(out int SpecificEvents, out int SpecificExceptions, out int ArbitraryExceptions) => throw new UnreachableException();

    HRESULT IDebugControl.GetEventFilterText(int Index, byte[] Buffer, int BufferSize, out int TextSize) => throw new UnreachableException();

    HRESULT IDebugControl.GetEventFilterCommand(int Index, byte[] Buffer, int BufferSize, out int CommandSize) => throw new UnreachableException();

    HRESULT IDebugControl.SetEventFilterCommand(int Index, string Command) => throw new UnreachableException();

    HRESULT IDebugControl.GetSpecificFilterParameters(int Start, int Count, DEBUG_SPECIFIC_FILTER_PARAMETERS[] Params) => throw new UnreachableException();

    HRESULT IDebugControl.SetSpecificFilterParameters(int Start, int Count, DEBUG_SPECIFIC_FILTER_PARAMETERS[] Params) => throw new UnreachableException();

    HRESULT IDebugControl.GetSpecificFilterArgument(int Index, byte[] Buffer, int BufferSize, out int ArgumentSize) => throw new UnreachableException();

    HRESULT IDebugControl.SetSpecificFilterArgument(int Index, string Argument) => throw new UnreachableException();

    HRESULT IDebugControl.GetExceptionFilterParameters(int Count, int[] Codes, int Start, DEBUG_EXCEPTION_FILTER_PARAMETERS[] Params) => throw new UnreachableException();

    HRESULT IDebugControl.SetExceptionFilterParameters(int Count, DEBUG_EXCEPTION_FILTER_PARAMETERS[] Params) => throw new UnreachableException();

    HRESULT IDebugControl.GetExceptionFilterSecondCommand(int Index, byte[] Buffer, int BufferSize, out int CommandSize) => throw new UnreachableException();

    HRESULT IDebugControl.SetExceptionFilterSecondCommand(int Index, string Command) => throw new UnreachableException();

    /// <summary>
    /// Even the blocking WaitForEvent call throws at once instead of waiting out Timeout.
    /// </summary>
    HRESULT IDebugControl.WaitForEvent(DEBUG_WAIT Flags, int Timeout) => throw new UnreachableException();

    HRESULT IDebugControl.GetLastEventInformation(out DEBUG_EVENT_TYPE Type, out int ProcessId, out int ThreadId, out DEBUG_LAST_EVENT_INFO ExtraInformation, int ExtraInformationSize, out int ExtraInformationUsed, byte[] Description, int DescriptionSize, out int DescriptionUsed) => throw new UnreachableException();

    //IDebugControl2

    HRESULT IDebugControl2.GetCurrentTimeDate(out int TimeDate) => throw new UnreachableException();

    /// <summary>
    /// The IDebugControl2 members follow the same throwing pattern, so of everything in this type,
    /// only the static IDebugControl3 entry points below forward work to a real object.
    /// </summary>
    HRESULT IDebugControl2.GetCurrentSystemUpTime(out int UpTime) => throw new UnreachableException();

    HRESULT IDebugControl2.GetDumpFormatFlags(out DEBUG_FORMAT FormatFlags) => throw new UnreachableException();

    HRESULT IDebugControl2.GetNumberTextReplacements(out int NumRepl) => throw new UnreachableException();

    HRESULT IDebugControl2.GetTextReplacement(string SrcText, int Index, byte[] SrcBuffer, int SrcBufferSize, out int SrcSize, byte[] DstBuffer, int DstBufferSize, out int DstSize) => throw new UnreachableException();

    HRESULT IDebugControl2.SetTextReplacement(string SrcText, string DstText) => throw new UnreachableException();

    HRESULT IDebugControl2.RemoveTextReplacements() => throw new UnreachableException();

    HRESULT IDebugControl2.OutputTextReplacements(DEBUG_OUTCTL OutputControl, DEBUG_OUT_TEXT_REPL Flags) => throw new UnreachableException();

    //IDebugControl3

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_AddAssemblyOptions(ComWrappers.ComInterfaceDispatch* __this_native, DEBUG_ASMOPT Options)
    {
        // The S_OK start value is never what gets returned. The try either completes and stores
        // the managed method's HRESULT, or it throws and the catch stores the exception's code.
        var result = HRESULT.S_OK;

        try
        {
            // GetInstance recovers the managed object that the dispatch pointer was created for,
            // cast to IDebugControl3. The managed method's HRESULT, success or failure, passes
            // back to the native caller unchanged.
            result = ComWrappers.ComInterfaceDispatch.GetInstance<IDebugControl3>(__this_native).AddAssemblyOptions(Options);
        }
        catch (Exception __exception_local)
        {
            // An exception escaping an UnmanagedCallersOnly method ends the process, so it is
            // caught and its HResult returned instead. For example, an ArgumentException carries
            // 0x80070057 (E_INVALIDARG), which becomes the returned HRESULT.
            result = (HRESULT)__exception_local.HResult;
        }

        // The single return after try/catch means every path, success or exception, ends with an
        // HRESULT value for the native side.
        return result;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_RemoveAssemblyOptions(ComWrappers.ComInterfaceDispatch* __this_native, DEBUG_ASMOPT Options)
    {
        var result = HRESULT.S_OK;

        try
        {
            // Same shape as ABI_AddAssemblyOptions, forwarding to RemoveAssemblyOptions; the
            // DEBUG_ASMOPT flags cross the boundary as a plain enum value with no conversion step.
            result = ComWrappers.ComInterfaceDispatch.GetInstance<IDebugControl3>(__this_native).RemoveAssemblyOptions(Options);
        }
        catch (Exception __exception_local)
        {
            // Failures in GetInstance as well as in the managed method land here, since both calls
            // sit inside the try.
            result = (HRESULT)__exception_local.HResult;
        }

        return result;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_SetAssemblyOptions(ComWrappers.ComInterfaceDispatch* __this_native, DEBUG_ASMOPT Options)
    {
        var result = HRESULT.S_OK;

        try
        {
            // Only the target method differs from the two entry points above; how Set, Add and
            // Remove combine flags is decided by the managed implementation.
            result = ComWrappers.ComInterfaceDispatch.GetInstance<IDebugControl3>(__this_native).SetAssemblyOptions(Options);
        }
        catch (Exception __exception_local)
        {
            // Converting here keeps exceptions from SetAssemblyOptions out of native frames.
            result = (HRESULT)__exception_local.HResult;
        }

        return result;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_SetExpressionSyntax(ComWrappers.ComInterfaceDispatch* __this_native, DEBUG_EXPR Flags)
    {
        var result = HRESULT.S_OK;

        try
        {
            // DEBUG_EXPR Flags is forwarded unchanged to SetExpressionSyntax, with the same
            // exception-to-HRESULT handling as the options entry points.
            result = ComWrappers.ComInterfaceDispatch.GetInstance<IDebugControl3>(__this_native).SetExpressionSyntax(Flags);
        }
        catch (Exception __exception_local)
        {
            result = (HRESULT)__exception_local.HResult;
        }

        // Ends every path of ABI_SetExpressionSyntax with a value the native caller can test,
        // never an exception.
        return result;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_SetExpressionSyntaxByName(ComWrappers.ComInterfaceDispatch* __this_native, byte* __AbbrevName_native)
    {
        // Starts as null and is filled inside the try, so a failed string conversion is reported
        // through the catch like any other error.
        string __AbbrevName_native_managed = null;
        var result = HRESULT.S_OK;

        try
        {
            // ConvertToManaged copies a null-terminated ANSI string from native memory into a new
            // managed string; a null pointer gives null, which is then passed on as the name.
            __AbbrevName_native_managed = AnsiStringMarshaller.ConvertToManaged(__AbbrevName_native);
            // The native buffer is only read, not freed, so ownership of __AbbrevName_native stays
            // with the native caller.
            result = ComWrappers.ComInterfaceDispatch.GetInstance<IDebugControl3>(__this_native).SetExpressionSyntaxByName(__AbbrevName_native_managed);
        }
        catch (Exception __exception_local)
        {
            // If the managed call dereferences a null name, the resulting NullReferenceException
            // is returned as its HResult, 0x80004003 (E_POINTER).
            result = (HRESULT)__exception_local.HResult;
        }

        return result;
    }
}

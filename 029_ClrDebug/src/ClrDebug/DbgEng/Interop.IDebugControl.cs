/*
 * Supplies one interface type that the runtime's dynamic interface casting can return for any of
 * IDebugControl through IDebugControl7, so an object implementing IDynamicInterfaceCastable can
 * satisfy a cast to any level of the family with a single implementation type. Each member
 * explicitly implements a base-interface method, and its body does nothing but throw. As a result,
 * no HRESULT is ever returned, no out parameter is written and no caller-supplied buffer, array or
 * ref struct is read or filled. The members share no state and need no call order. Each body must
 * match its base signature exactly, so any signature change in the IDebugControl interfaces has to
 * be repeated here for the code to compile.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#pragma warning disable CS1591

// Implementation used for dynamic interface casting to the IDebugControl family of interfaces.
// Every member throws UnreachableException.
namespace ClrDebug.DbgEng
{
    /// <summary>
    /// The runtime accepts an interface as the result of
    /// IDynamicInterfaceCastable.GetInterfaceImplementation only when it carries this attribute;
    /// without it, a dynamic cast resolved to this type is rejected at run time. Listing all the
    /// versions as bases lets one type handle stand in for a cast to any of them.
    /// </summary>
    [DynamicInterfaceCastableImplementation]
    internal interface IDebugControlCastable2 : IDebugControl7, IDebugControl6, IDebugControl5, IDebugControl4, IDebugControl3, IDebugControl2, IDebugControl
    {
        #region IDebugControl

        /// <summary>
        /// An explicit implementation like this one is reachable only through a reference typed as
        /// IDebugControl. It is not a callable member of IDebugControlCastable2 itself, so code
        /// holding that type must cast to the base interface to reach it.
        /// </summary>
        HRESULT IDebugControl.GetInterrupt()
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// Flags is never inspected, so zero, a single DEBUG_INTERRUPT value or a combination of
        /// values all end in the same throw.
        /// </summary>
        HRESULT IDebugControl.SetInterrupt(DEBUG_INTERRUPT Flags)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// The method throws before it returns, so C#'s definite-assignment rule for out parameters
        /// is met without assigning Seconds. A caller never receives a Seconds value from here.
        /// </summary>
        HRESULT IDebugControl.GetInterruptTimeout(out int Seconds)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// Seconds is not range-checked. Zero, negative values and int.MaxValue all reach the throw
        /// unchanged.
        /// </summary>
        HRESULT IDebugControl.SetInterruptTimeout(int Seconds)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// The Buffer/BufferSize pair is never compared. A null Buffer with BufferSize 256 behaves
        /// the same as a 10-byte array with BufferSize 256: nothing is read or written, and neither
        /// FileSize nor Append is produced.
        /// </summary>
        HRESULT IDebugControl.GetLogFile(byte[] Buffer, int BufferSize, out int FileSize, out bool Append)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// File may be null, empty or any path without changing the outcome, because no argument is
        /// examined before the throw.
        /// </summary>
        HRESULT IDebugControl.OpenLogFile(string File, bool Append)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// OpenLogFile records nothing, so CloseLogFile has no open state to close. Calling them in
        /// either order, or calling CloseLogFile twice, throws on the first call.
        /// </summary>
        HRESULT IDebugControl.CloseLogFile()
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl.GetLogMask(out DEBUG_OUTPUT Mask)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// SetLogMask stores no mask, so a later GetLogMask has nothing to report. Each call throws
        /// on its own, regardless of earlier calls.
        /// </summary>
        HRESULT IDebugControl.SetLogMask(DEBUG_OUTPUT Mask)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// This narrow variant takes a byte[] buffer, while InputWide in the IDebugControl4 region
        /// takes a char[] buffer. Both must stay distinct explicit implementations because they
        /// belong to different interfaces.
        /// </summary>
        HRESULT IDebugControl.Input(byte[] Buffer, int BufferSize, out int InputSize)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl.ReturnInput(string Buffer)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// Format is passed as a plain string and is never formatted here, so any placeholders it
        /// contains are not expanded.
        /// </summary>
        HRESULT IDebugControl.Output(DEBUG_OUTPUT Mask, string Format)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// va_list_Args is an IntPtr that is never dereferenced. IntPtr.Zero and any other pointer
        /// value lead to the same throw, with no memory access.
        /// </summary>
        HRESULT IDebugControl.OutputVaList(DEBUG_OUTPUT Mask, string Format, IntPtr va_list_Args)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl.ControlledOutput(DEBUG_OUTCTL OutputControl, DEBUG_OUTPUT Mask, string Format)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// The VaList variants differ from their plain counterparts only by the trailing IntPtr.
        /// The two are separate interface members, so each needs its own explicit body.
        /// </summary>
        HRESULT IDebugControl.ControlledOutputVaList(DEBUG_OUTCTL OutputControl, DEBUG_OUTPUT Mask, string Format, IntPtr va_list_Args)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl.OutputPrompt(DEBUG_OUTCTL OutputControl, string Format)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl.OutputPromptVaList(DEBUG_OUTCTL OutputControl, string Format, IntPtr va_list_Args)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl.GetPromptText(byte[] Buffer, int BufferSize, out int TextSize)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl.OutputCurrentState(DEBUG_OUTCTL OutputControl, DEBUG_CURRENT Flags)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl.OutputVersionInformation(DEBUG_OUTCTL OutputControl)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// Handle is carried as a long here and in SetNotifyEventHandle. Since neither method
        /// stores it, no handle value passes between the getter and the setter.
        /// </summary>
        HRESULT IDebugControl.GetNotifyEventHandle(out long Handle)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl.SetNotifyEventHandle(long Handle)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// Instr is not parsed and Offset is not used, so EndOffset is never produced for any
        /// instruction text, including an empty string.
        /// </summary>
        HRESULT IDebugControl.Assemble(long Offset, string Instr, out long EndOffset)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// Both out parameters, DisassemblySize and EndOffset, stay unassigned, and Buffer is left
        /// untouched however large BufferSize claims it to be.
        /// </summary>
        HRESULT IDebugControl.Disassemble(long Offset, DEBUG_DISASM Flags, byte[] Buffer, int BufferSize, out int DisassemblySize, out long EndOffset)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl.GetDisassembleEffectiveOffset(out long Offset)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl.OutputDisassembly(DEBUG_OUTCTL OutputControl, long Offset, DEBUG_DISASM Flags, out long EndOffset)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// PreviousLines and TotalLines are not compared with each other or with
        /// LineOffsets.Length. A call with PreviousLines 5, TotalLines 3 and a null LineOffsets
        /// throws the same exception as a consistent call, and none of the three out values is
        /// produced.
        /// </summary>
        HRESULT IDebugControl.OutputDisassemblyLines(DEBUG_OUTCTL OutputControl, int PreviousLines, int TotalLines, long Offset, DEBUG_DISASM Flags, out int OffsetLine, out long StartOffset, out long EndOffset, long[] LineOffsets)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl.GetNearInstruction(long Offset, int Delta, out long NearOffset)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// Frames is not filled and FramesFilled is not set. FrameSize is not checked against
        /// Frames.Length, so passing FrameSize 64 with a 16-element array raises no separate error.
        /// </summary>
        HRESULT IDebugControl.GetStackTrace(long FrameOffset, long StackOffset, long InstructionOffset, DEBUG_STACK_FRAME[] Frames, int FrameSize, out int FramesFilled)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl.GetReturnOffset(out long Offset)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl.OutputStackTrace(DEBUG_OUTCTL OutputControl, DEBUG_STACK_FRAME[] Frames, int FramesSize, DEBUG_STACK Flags)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// Class and Qualifier are separate out parameters of two different enum types, and neither
        /// is assigned before the throw.
        /// </summary>
        HRESULT IDebugControl.GetDebuggeeType(out DEBUG_CLASS Class, out DEBUG_CLASS_QUALIFIER Qualifier)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl.GetActualProcessorType(out IMAGE_FILE_MACHINE Type)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl.GetExecutingProcessorType(out IMAGE_FILE_MACHINE Type)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl.GetNumberPossibleExecutingProcessorTypes(out int Number)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// Start and Count are not bounds-checked against Types. Start 5 and Count 10 with a
        /// 3-element array produce the same throw as a valid window.
        /// </summary>
        HRESULT IDebugControl.GetPossibleExecutingProcessorTypes(int Start, int Count, IMAGE_FILE_MACHINE[] Types)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl.GetNumberProcessors(out int Number)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// This signature mixes three plain outs, two buffer/size/used triples and a service-pack
        /// number. None of the seven out parameters is assigned, and neither byte buffer is
        /// written.
        /// </summary>
        HRESULT IDebugControl.GetSystemVersion(out int PlatformId, out int Major, out int Minor, byte[] ServicePackString, int ServicePackStringSize, out int ServicePackStringUsed, out int ServicePackNumber, byte[] BuildString, int BuildStringSize, out int BuildStringUsed)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl.GetPageSize(out int Size)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// The result of this member would be carried only in the HRESULT, since there is no out
        /// parameter. Because the body throws, no result of any kind reaches the caller.
        /// </summary>
        HRESULT IDebugControl.IsPointer64Bit()
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// All five outs, Code and Arg1 through Arg4, are left unassigned, so a caller cannot read
        /// any bug-check value from this call.
        /// </summary>
        HRESULT IDebugControl.ReadBugCheckData(out int Code, out long Arg1, out long Arg2, out long Arg3, out long Arg4)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl.GetNumberSupportedProcessorTypes(out int Number)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// This method has the same shape as GetPossibleExecutingProcessorTypes, with Start, Count
        /// and a caller-owned array, and the same lack of bounds checking on Types.
        /// </summary>
        HRESULT IDebugControl.GetSupportedProcessorTypes(int Start, int Count, IMAGE_FILE_MACHINE[] Types)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// Two independent name buffers are accepted, each with its own size and out length.
        /// Neither is filled, whatever IMAGE_FILE_MACHINE value is passed.
        /// </summary>
        HRESULT IDebugControl.GetProcessorTypeNames(IMAGE_FILE_MACHINE Type, byte[] FullNameBuffer, int FullNameBufferSize, out int FullNameSize, byte[] AbbrevNameBuffer, int AbbrevNameBufferSize, out int AbbrevNameSize)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl.GetEffectiveProcessorType(out IMAGE_FILE_MACHINE Type)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// No effective processor type is stored, so a following GetEffectiveProcessorType cannot
        /// reflect this call.
        /// </summary>
        HRESULT IDebugControl.SetEffectiveProcessorType(IMAGE_FILE_MACHINE Type)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl.GetExecutionStatus(out DEBUG_STATUS Status)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// Status is not validated. Any DEBUG_STATUS value, including undefined numeric ones cast
        /// to the enum, reaches the throw.
        /// </summary>
        HRESULT IDebugControl.SetExecutionStatus(DEBUG_STATUS Status)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl.GetCodeLevel(out DEBUG_LEVEL Level)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// Level is ignored, so GetCodeLevel and SetCodeLevel share no stored value.
        /// </summary>
        HRESULT IDebugControl.SetCodeLevel(DEBUG_LEVEL Level)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl.GetEngineOptions(out DEBUG_ENGOPT Options)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// AddEngineOptions, RemoveEngineOptions and SetEngineOptions all ignore Options and keep
        /// no flag set. Adding a flag and then removing it therefore neither changes nor restores
        /// anything, and each call throws.
        /// </summary>
        HRESULT IDebugControl.AddEngineOptions(DEBUG_ENGOPT Options)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl.RemoveEngineOptions(DEBUG_ENGOPT Options)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl.SetEngineOptions(DEBUG_ENGOPT Options)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl.GetSystemErrorControl(out ERROR_LEVEL OutputLevel, out ERROR_LEVEL BreakLevel)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl.SetSystemErrorControl(ERROR_LEVEL OutputLevel, ERROR_LEVEL BreakLevel)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// Slot is not range-checked against any macro table. Slot -1 and Slot 0 both end in the
        /// throw, and Buffer is not written.
        /// </summary>
        HRESULT IDebugControl.GetTextMacro(int Slot, byte[] Buffer, int BufferSize, out int MacroSize)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// Macro may be null or empty, and Slot may be any int. Nothing is stored for a later
        /// GetTextMacro to read.
        /// </summary>
        HRESULT IDebugControl.SetTextMacro(int Slot, string Macro)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl.GetRadix(out int Radix)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// Radix is not validated, so values such as 0, 10 or 16 are all handled identically.
        /// </summary>
        HRESULT IDebugControl.SetRadix(int Radix)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// Expression is not parsed and DesiredType is not consulted. Value and RemainderIndex stay
        /// unassigned even for an empty expression.
        /// </summary>
        HRESULT IDebugControl.Evaluate(string Expression, DEBUG_VALUE_TYPE DesiredType, out DEBUG_VALUE Value, out int RemainderIndex)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// In is passed by ref but is never read or modified, so the caller's DEBUG_VALUE is
        /// exactly as it was when the exception arrives, and Out is not produced.
        /// </summary>
        HRESULT IDebugControl.CoerceValue(ref DEBUG_VALUE In, DEBUG_VALUE_TYPE OutType, out DEBUG_VALUE Out)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// Count is not checked against In.Length, OutType.Length or Out.Length. Count 4 with
        /// 2-element arrays throws the same exception, and Out keeps its prior contents.
        /// </summary>
        HRESULT IDebugControl.CoerceValues(int Count, DEBUG_VALUE[] In, DEBUG_VALUE_TYPE[] OutType, DEBUG_VALUE[] Out)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// Command is never executed and Flags is ignored. No output goes to the OutputControl
        /// target before the throw.
        /// </summary>
        HRESULT IDebugControl.Execute(DEBUG_OUTCTL OutputControl, string Command, DEBUG_EXECUTE Flags)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl.ExecuteCommandFile(DEBUG_OUTCTL OutputControl, string CommandFile, DEBUG_EXECUTE Flags)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl.GetNumberBreakpoints(out int Number)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// bp is an out interface reference that stays unassigned. A caller cannot get a breakpoint
        /// object through this path for any Index.
        /// </summary>
        HRESULT IDebugControl.GetBreakpointByIndex(int Index, out IDebugBreakpoint bp)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl.GetBreakpointById(int Id, out IDebugBreakpoint bp)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl.GetBreakpointParameters(int Count, int[] Ids, int Start, DEBUG_BREAKPOINT_PARAMETERS[] Params)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// DesiredId is not reserved or checked for duplicates, and no breakpoint is created, so a
        /// repeated id causes no conflict here.
        /// </summary>
        HRESULT IDebugControl.AddBreakpoint(DEBUG_BREAKPOINT_TYPE Type, int DesiredId, out IDebugBreakpoint Bp)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// Bp may be null or any object implementing IDebugBreakpoint. It is not examined, so
        /// passing null is not rejected separately.
        /// </summary>
        HRESULT IDebugControl.RemoveBreakpoint(IDebugBreakpoint Bp)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// Flags is a plain int rather than an enum in this signature. It and Path are ignored, and
        /// Handle stays unassigned.
        /// </summary>
        HRESULT IDebugControl.AddExtension(string Path, int Flags, out long Handle)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl.RemoveExtension(long Handle)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl.GetExtensionByPath(string Path, out long Handle)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl.CallExtension(long Handle, string Function, string Arguments)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// Function is an out IntPtr that stays unassigned. A caller therefore never receives a
        /// function pointer to invoke from this member.
        /// </summary>
        HRESULT IDebugControl.GetExtensionFunction(long Handle, string FuncName, out IntPtr Function)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// Api is passed by ref and left untouched, so the caller's WINDBG_EXTENSION_APIS struct
        /// keeps its prior contents. The 32 and 64 variants share an identical signature but are
        /// separate interface members with separate bodies.
        /// </summary>
        HRESULT IDebugControl.GetWindbgExtensionApis32(ref WINDBG_EXTENSION_APIS Api)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl.GetWindbgExtensionApis64(ref WINDBG_EXTENSION_APIS Api)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// Three counts are returned through outs, and none of them is assigned. A caller that
        /// sizes arrays from them must not rely on this path.
        /// </summary>
        HRESULT IDebugControl.GetNumberEventFilters(out int SpecificEvents, out int SpecificExceptions, out int ArbitraryExceptions)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl.GetEventFilterText(int Index, byte[] Buffer, int BufferSize, out int TextSize)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl.GetEventFilterCommand(int Index, byte[] Buffer, int BufferSize, out int CommandSize)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl.SetEventFilterCommand(int Index, string Command)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl.GetSpecificFilterParameters(int Start, int Count, DEBUG_SPECIFIC_FILTER_PARAMETERS[] Params)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// Start and Count are not compared with Params.Length, and Params is not read. No filter
        /// state is changed for a later GetSpecificFilterParameters to observe.
        /// </summary>
        HRESULT IDebugControl.SetSpecificFilterParameters(int Start, int Count, DEBUG_SPECIFIC_FILTER_PARAMETERS[] Params)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl.GetSpecificFilterArgument(int Index, byte[] Buffer, int BufferSize, out int ArgumentSize)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl.SetSpecificFilterArgument(int Index, string Argument)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// Both Codes and Start appear alongside Count. Neither the codes array nor the start index
        /// is consulted before the throw, and Params is not filled.
        /// </summary>
        HRESULT IDebugControl.GetExceptionFilterParameters(int Count, int[] Codes, int Start, DEBUG_EXCEPTION_FILTER_PARAMETERS[] Params)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl.SetExceptionFilterParameters(int Count, DEBUG_EXCEPTION_FILTER_PARAMETERS[] Params)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl.GetExceptionFilterSecondCommand(int Index, byte[] Buffer, int BufferSize, out int CommandSize)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl.SetExceptionFilterSecondCommand(int Index, string Command)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// No waiting happens. The throw occurs immediately for any Timeout, whether 0, a positive
        /// number of milliseconds or a negative value, and Flags is ignored.
        /// </summary>
        HRESULT IDebugControl.WaitForEvent(DEBUG_WAIT Flags, int Timeout)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// ExtraInformation is an out struct paired with ExtraInformationSize, and Description is a
        /// byte buffer paired with DescriptionSize. Neither is populated, and ProcessId and
        /// ThreadId stay unassigned.
        /// </summary>
        HRESULT IDebugControl.GetLastEventInformation(out DEBUG_EVENT_TYPE Type, out int ProcessId, out int ThreadId, out DEBUG_LAST_EVENT_INFO ExtraInformation, int ExtraInformationSize, out int ExtraInformationUsed, byte[] Description, int DescriptionSize, out int DescriptionUsed)
        {
            throw new UnreachableException();
        }

        #endregion
        #region IDebugControl2

        /// <summary>
        /// IDebugControl2 members are declared against their own interface name, so each of them is
        /// a distinct explicit implementation even where the meaning overlaps with IDebugControl.
        /// </summary>
        HRESULT IDebugControl2.GetCurrentTimeDate(out int TimeDate)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl2.GetCurrentSystemUpTime(out int UpTime)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl2.GetDumpFormatFlags(out DEBUG_FORMAT FormatFlags)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl2.GetNumberTextReplacements(out int NumRepl)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// SrcText and Index are both accepted, so a lookup could be by text or by position.
        /// Neither SrcBuffer nor DstBuffer is written, and SrcSize and DstSize stay unassigned.
        /// </summary>
        HRESULT IDebugControl2.GetTextReplacement(string SrcText, int Index, byte[] SrcBuffer, int SrcBufferSize, out int SrcSize, byte[] DstBuffer, int DstBufferSize, out int DstSize)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl2.SetTextReplacement(string SrcText, string DstText)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// No text-replacement table exists here, so removing replacements has nothing to clear.
        /// SetTextReplacement and RemoveTextReplacements have no effect on each other.
        /// </summary>
        HRESULT IDebugControl2.RemoveTextReplacements()
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl2.OutputTextReplacements(DEBUG_OUTCTL OutputControl, DEBUG_OUT_TEXT_REPL Flags)
        {
            throw new UnreachableException();
        }

        #endregion
        #region IDebugControl3

        HRESULT IDebugControl3.GetAssemblyOptions(out DEBUG_ASMOPT Options)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// As with the engine-option trio, AddAssemblyOptions, RemoveAssemblyOptions and
        /// SetAssemblyOptions keep no accumulated DEBUG_ASMOPT value, and each of them throws.
        /// </summary>
        HRESULT IDebugControl3.AddAssemblyOptions(DEBUG_ASMOPT Options)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl3.RemoveAssemblyOptions(DEBUG_ASMOPT Options)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl3.SetAssemblyOptions(DEBUG_ASMOPT Options)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl3.GetExpressionSyntax(out DEBUG_EXPR Flags)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl3.SetExpressionSyntax(DEBUG_EXPR Flags)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// AbbrevName is not matched against any list of syntaxes, so a null, empty or unknown name
        /// is not rejected separately.
        /// </summary>
        HRESULT IDebugControl3.SetExpressionSyntaxByName(string AbbrevName)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl3.GetNumberExpressionSyntaxes(out int Number)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl3.GetExpressionSyntaxNames(int Index, byte[] FullNameBuffer, int FullNameBufferSize, out int FullNameSize, byte[] AbbrevNameBuffer, int AbbrevNameBufferSize, out int AbbrevNameSize)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl3.GetNumberEvents(out int Events)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl3.GetEventIndexDescription(int Index, DEBUG_EINDEX Which, byte[] Buffer, int BufferSize, out int DescSize)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl3.GetCurrentEventIndex(out int Index)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// Relation and Value are not combined into an index, and NextIndex is not assigned.
        /// Neither of the inputs is range-checked.
        /// </summary>
        HRESULT IDebugControl3.SetNextEventIndex(DEBUG_EINDEX Relation, int Value, out int NextIndex)
        {
            throw new UnreachableException();
        }

        #endregion
        #region IDebugControl4

        /// <summary>
        /// The Wide variants take char[] buffers where the narrow IDebugControl members take byte[]
        /// buffers, and their string parameters keep the same type. GetLogFileWide leaves the
        /// buffer untouched and FileSize and Append unassigned.
        /// </summary>
        HRESULT IDebugControl4.GetLogFileWide(char[] Buffer, int BufferSize, out int FileSize, out bool Append)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl4.OpenLogFileWide(string File, bool Append)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl4.InputWide(char[] Buffer, int BufferSize, out int InputSize)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl4.ReturnInputWide(string Buffer)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl4.OutputWide(DEBUG_OUTPUT Mask, string Format)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl4.OutputVaListWide(DEBUG_OUTPUT Mask, string Format, IntPtr va_list_Args)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl4.ControlledOutputWide(DEBUG_OUTCTL OutputControl, DEBUG_OUTPUT Mask, string Format)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl4.ControlledOutputVaListWide(DEBUG_OUTCTL OutputControl, DEBUG_OUTPUT Mask, string Format, IntPtr va_list_Args)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl4.OutputPromptWide(DEBUG_OUTCTL OutputControl, string Format)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl4.OutputPromptVaListWide(DEBUG_OUTCTL OutputControl, string Format, IntPtr va_list_Args)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl4.GetPromptTextWide(char[] Buffer, int BufferSize, out int TextSize)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// AssembleWide has exactly the same parameter list as Assemble. It is still a separate
        /// member of IDebugControl4, so it needs its own body.
        /// </summary>
        HRESULT IDebugControl4.AssembleWide(long Offset, string Instr, out long EndOffset)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl4.DisassembleWide(long Offset, DEBUG_DISASM Flags, char[] Buffer, int BufferSize, out int DisassemblySize, out long EndOffset)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl4.GetProcessorTypeNamesWide(IMAGE_FILE_MACHINE Type, char[] FullNameBuffer, int FullNameBufferSize, out int FullNameSize, char[] AbbrevNameBuffer, int AbbrevNameBufferSize, out int AbbrevNameSize)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl4.GetTextMacroWide(int Slot, char[] Buffer, int BufferSize, out int MacroSize)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl4.SetTextMacroWide(int Slot, string Macro)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl4.EvaluateWide(string Expression, DEBUG_VALUE_TYPE DesiredType, out DEBUG_VALUE Value, out int RemainderIndex)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl4.ExecuteWide(DEBUG_OUTCTL OutputControl, string Command, DEBUG_EXECUTE Flags)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl4.ExecuteCommandFileWide(DEBUG_OUTCTL OutputControl, string CommandFile, DEBUG_EXECUTE Flags)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// The "2" breakpoint members use IDebugBreakpoint2 in place of IDebugBreakpoint. bp stays
        /// unassigned exactly as in GetBreakpointByIndex.
        /// </summary>
        HRESULT IDebugControl4.GetBreakpointByIndex2(int Index, out IDebugBreakpoint2 bp)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl4.GetBreakpointById2(int Id, out IDebugBreakpoint2 bp)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl4.AddBreakpoint2(DEBUG_BREAKPOINT_TYPE Type, int DesiredId, out IDebugBreakpoint2 Bp)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// Bp is typed as IDebugBreakpoint2, and it is ignored just as in RemoveBreakpoint. Passing
        /// null is not rejected separately.
        /// </summary>
        HRESULT IDebugControl4.RemoveBreakpoint2(IDebugBreakpoint2 Bp)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl4.AddExtensionWide(string Path, int Flags, out long Handle)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl4.GetExtensionByPathWide(string Path, out long Handle)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl4.CallExtensionWide(long Handle, string Function, string Arguments)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl4.GetExtensionFunctionWide(long Handle, string FuncName, out IntPtr Function)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl4.GetEventFilterTextWide(int Index, char[] Buffer, int BufferSize, out int TextSize)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl4.GetEventFilterCommandWide(int Index, char[] Buffer, int BufferSize, out int CommandSize)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl4.SetEventFilterCommandWide(int Index, string Command)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl4.GetSpecificFilterArgumentWide(int Index, char[] Buffer, int BufferSize, out int ArgumentSize)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl4.SetSpecificFilterArgumentWide(int Index, string Argument)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl4.GetExceptionFilterSecondCommandWide(int Index, char[] Buffer, int BufferSize, out int CommandSize)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl4.SetExceptionFilterSecondCommandWide(int Index, string Command)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl4.GetLastEventInformationWide(out DEBUG_EVENT_TYPE Type, out int ProcessId, out int ThreadId, out DEBUG_LAST_EVENT_INFO ExtraInformation, int ExtraInformationSize, out int ExtraInformationUsed, char[] Description, int DescriptionSize, out int DescriptionUsed)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl4.GetTextReplacementWide(string SrcText, int Index, char[] SrcBuffer, int SrcBufferSize, out int SrcSize, char[] DstBuffer, int DstBufferSize, out int DstSize)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl4.SetTextReplacementWide(string SrcText, string DstText)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl4.SetExpressionSyntaxByNameWide(string AbbrevName)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl4.GetExpressionSyntaxNamesWide(int Index, char[] FullNameBuffer, int FullNameBufferSize, out int FullNameSize, char[] AbbrevNameBuffer, int AbbrevNameBufferSize, out int AbbrevNameSize)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl4.GetEventIndexDescriptionWide(int Index, DEBUG_EINDEX Which, char[] Buffer, int BufferSize, out int DescSize)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl4.GetLogFile2(byte[] Buffer, int BufferSize, out int FileSize, out DEBUG_LOG Flags)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// Flags is an out parameter here, unlike the in Append flag of OpenLogFile, and it stays
        /// unassigned because the body throws first.
        /// </summary>
        HRESULT IDebugControl4.OpenLogFile2(string File, out DEBUG_LOG Flags)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl4.GetLogFile2Wide(char[] Buffer, int BufferSize, out int FileSize, out DEBUG_LOG Flags)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl4.OpenLogFile2Wide(string File, out DEBUG_LOG Flags)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl4.GetSystemVersionValues(out int PlatformId, out int Win32Major, out int Win32Minor, out int KdMajor, out int KdMinor)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// Which selects nothing, since no string table exists. The byte Buffer is not written, and
        /// StringSize is not produced for any DEBUG_SYSVERSTR value.
        /// </summary>
        HRESULT IDebugControl4.GetSystemVersionString(DEBUG_SYSVERSTR Which, byte[] Buffer, int BufferSize, out int StringSize)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl4.GetSystemVersionStringWide(DEBUG_SYSVERSTR Which, char[] Buffer, int BufferSize, out int StringSize)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// StartContext and FrameContexts are raw IntPtrs with separate size arguments. Neither is
        /// dereferenced, so IntPtr.Zero with nonzero sizes causes no memory access, and
        /// FramesFilled is unassigned.
        /// </summary>
        HRESULT IDebugControl4.GetContextStackTrace(IntPtr StartContext, int StartContextSize, DEBUG_STACK_FRAME[] Frames, int FrameSize, IntPtr FrameContexts, int FrameContextsSize, int FrameContextsEntrySize, out int FramesFilled)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl4.OutputContextStackTrace(DEBUG_OUTCTL OutputControl, DEBUG_STACK_FRAME[] Frames, int FramesSize, IntPtr FrameContexts, int FrameContextsSize, int FrameContextsEntrySize, DEBUG_STACK Flags)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// Context and ExtraInformation arrive as raw pointers with explicit sizes, and they are
        /// not written. All five out values, including ContextUsed and ExtraInformationUsed, stay
        /// unassigned.
        /// </summary>
        HRESULT IDebugControl4.GetStoredEventInformation(out DEBUG_EVENT_TYPE Type, out int ProcessId, out int ThreadId, IntPtr Context, int ContextSize, out int ContextUsed, IntPtr ExtraInformation, int ExtraInformationSize, out int ExtraInformationUsed)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// Flags comes first as an out, followed by a string selector and a byte buffer.
        /// StringNeeded is not produced, so a caller cannot size a retry from this call.
        /// </summary>
        HRESULT IDebugControl4.GetManagedStatus(out DEBUG_MANAGED Flags, DEBUG_MANSTR WhichString, byte[] String, int StringSize, out int StringNeeded)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl4.GetManagedStatusWide(out DEBUG_MANAGED Flags, DEBUG_MANSTR WhichString, char[] String, int StringSize, out int StringNeeded)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// Flags is ignored, so no managed status is reset for GetManagedStatus or
        /// GetManagedStatusWide to reflect.
        /// </summary>
        HRESULT IDebugControl4.ResetManagedStatus(DEBUG_MANRESET Flags)
        {
            throw new UnreachableException();
        }

        #endregion
        #region IDebugControl5

        /// <summary>
        /// IDebugControl5 uses DEBUG_STACK_FRAME_EX arrays instead of DEBUG_STACK_FRAME arrays.
        /// Frames is not filled, and FramesFilled is unassigned for any FramesSize.
        /// </summary>
        HRESULT IDebugControl5.GetStackTraceEx(long FrameOffset, long StackOffset, long InstructionOffset, DEBUG_STACK_FRAME_EX[] Frames, int FramesSize, out int FramesFilled)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// OutputControl is typed int here instead of DEBUG_OUTCTL. The explicit implementation
        /// must keep int to match the IDebugControl5 declaration, or it will not compile.
        /// </summary>
        HRESULT IDebugControl5.OutputStackTraceEx(int OutputControl, DEBUG_STACK_FRAME_EX[] Frames, int FramesSize, DEBUG_STACK Flags)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl5.GetContextStackTraceEx(IntPtr StartContext, int StartContextSize, DEBUG_STACK_FRAME_EX[] Frames, int FramesSize, IntPtr FrameContexts, int FrameContextsSize, int FrameContextsEntrySize, out int FramesFilled)
        {
            throw new UnreachableException();
        }

        HRESULT IDebugControl5.OutputContextStackTraceEx(int OutputControl, DEBUG_STACK_FRAME_EX[] Frames, int FramesSize, IntPtr FrameContexts, int FrameContextsSize, int FrameContextsEntrySize, DEBUG_STACK Flags)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// Guid is taken by value and not looked up. Bp, typed as IDebugBreakpoint3, stays
        /// unassigned, including when an empty Guid is passed.
        /// </summary>
        HRESULT IDebugControl5.GetBreakpointByGuid(Guid Guid, out IDebugBreakpoint3 Bp)
        {
            throw new UnreachableException();
        }

        #endregion
        #region IDebugControl6

        /// <summary>
        /// GetExecutionStatusEx has the same shape as GetExecutionStatus but belongs to
        /// IDebugControl6, so it is a separate body. Status is not assigned in either one.
        /// </summary>
        HRESULT IDebugControl6.GetExecutionStatusEx(out DEBUG_STATUS Status)
        {
            throw new UnreachableException();
        }

        /// <summary>
        /// SendsAttempted and SecondsSinceLastResponse are both outs and neither is assigned. A
        /// caller gets the exception instead of any synchronization counts.
        /// </summary>
        HRESULT IDebugControl6.GetSynchronizationStatus(out int SendsAttempted, out int SecondsSinceLastResponse)
        {
            throw new UnreachableException();
        }

        #endregion
    }
}

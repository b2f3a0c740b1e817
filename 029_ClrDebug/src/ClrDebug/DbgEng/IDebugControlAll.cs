/*
 * Declares IDebugControlAll, an interface that extends IDebugControl6 down to IDebugControl and
 * gives explicit bodies to the methods it inherits from IDebugControl, IDebugControl2,
 * IDebugControl3, IDebugControl4 and IDebugControl5. Every body shown here throws
 * System.Diagnostics.UnreachableException at once. None of them returns an HRESULT, assigns an out
 * parameter or reads an argument. No state is shared between the members, so the order in which
 * they are called changes nothing. The DynamicInterfaceCastableImplementation attribute lets the
 * runtime use this interface as the implementation type for an object that implements
 * IDynamicInterfaceCastable, and a call that reaches one of these members ends in the exception.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ClrDebug.DbgEng;
using ClrDebug;

namespace ClrDebug.DbgEng
{
    #region Interface
    /// <summary>
    /// The attribute marks this interface as one the runtime can hand out from
    /// IDynamicInterfaceCastable.GetInterfaceImplementation. Such an interface is expected to
    /// supply bodies for the members it inherits, which is why the inherited methods below are
    /// written out. Each is an explicit implementation (IDebugControl.X, IDebugControl4.X and so
    /// on), so it is the most specific implementation of that exact interface member. Narrow and
    /// Wide variants, or a method and its "2" form, are separate members, and changing one body
    /// leaves the others untouched.
    /// </summary>
    [DynamicInterfaceCastableImplementation]
    interface IDebugControlAll : IDebugControl6, IDebugControl5, IDebugControl4, IDebugControl3, IDebugControl2, IDebugControl
    {
        // inherited methods from IDebugControl
        #region GetInterrupt
        HRESULT IDebugControl.GetInterrupt()
        {
            // GetInterrupt takes no arguments and has no out parameter, so the thrown exception is
            // the only observable outcome of calling it.
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region SetInterrupt
        /// <summary>
        /// Flags is never examined, so any DEBUG_INTERRUPT value, including a combination of bits
        /// that no named member covers, reaches the same throw.
        /// </summary>
        HRESULT IDebugControl.SetInterrupt(DEBUG_INTERRUPT Flags)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetInterruptTimeout
        /// <summary>
        /// Seconds stays unassigned. C# accepts that for an out parameter because the body ends in
        /// a throw and never returns normally.
        /// </summary>
        HRESULT IDebugControl.GetInterruptTimeout(out Int32 Seconds)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region SetInterruptTimeout
        /// <summary>
        /// A zero or negative Seconds is not range-checked here. Every value leads to the exception
        /// before any timeout could be stored.
        /// </summary>
        HRESULT IDebugControl.SetInterruptTimeout(Int32 Seconds)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetLogFile
        /// <summary>
        /// The Buffer/BufferSize pair is not checked for agreement. A null Buffer, or a BufferSize
        /// larger than Buffer.Length, raises no ArgumentException here, only the
        /// UnreachableException, and neither FileSize nor Append is set.
        /// </summary>
        HRESULT IDebugControl.GetLogFile(Byte[] Buffer, Int32 BufferSize, out Int32 FileSize, out Boolean Append)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region OpenLogFile
        /// <summary>
        /// This is the narrow-string counterpart of IDebugControl4.OpenLogFileWide and
        /// OpenLogFile2. No file is opened, so there is nothing for CloseLogFile to release
        /// afterwards.
        /// </summary>
        HRESULT IDebugControl.OpenLogFile(String File, Boolean Append)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region CloseLogFile
        /// <summary>
        /// No log file is tracked by this interface, so calling this without a prior OpenLogFile
        /// behaves the same as calling it after one: it throws.
        /// </summary>
        HRESULT IDebugControl.CloseLogFile()
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetLogMask
        /// <summary>
        /// GetLogMask and SetLogMask keep no shared mask. A Set followed by a Get does not
        /// round-trip through these bodies, because both throw.
        /// </summary>
        HRESULT IDebugControl.GetLogMask(out DEBUG_OUTPUT Mask)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region SetLogMask
        /// <summary>
        /// Mask is not validated against the DEBUG_OUTPUT flags; any value, zero included, throws.
        /// </summary>
        HRESULT IDebugControl.SetLogMask(DEBUG_OUTPUT Mask)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region Input
        /// <summary>
        /// Input uses a Byte[] buffer for narrow text, whereas IDebugControl4.InputWide takes
        /// Char[]. InputSize stays unassigned in both.
        /// </summary>
        HRESULT IDebugControl.Input(Byte[] Buffer, Int32 BufferSize, out Int32 InputSize)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region ReturnInput
        /// <summary>
        /// A null Buffer string is not rejected with ArgumentNullException; the exception below is
        /// raised first and only.
        /// </summary>
        HRESULT IDebugControl.ReturnInput(String Buffer)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region Output
        /// <summary>
        /// Format is neither parsed nor scanned for format specifiers. Output takes no argument
        /// list, while OutputVaList adds an IntPtr for one.
        /// </summary>
        HRESULT IDebugControl.Output(DEBUG_OUTPUT Mask, String Format)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region OutputVaList
        /// <summary>
        /// va_list_Args is never dereferenced, so a zero pointer causes no access violation here,
        /// just the UnreachableException.
        /// </summary>
        HRESULT IDebugControl.OutputVaList(DEBUG_OUTPUT Mask, String Format, IntPtr va_list_Args)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region ControlledOutput
        /// <summary>
        /// This differs from Output only by the leading DEBUG_OUTCTL, and neither argument is read
        /// before the throw.
        /// </summary>
        HRESULT IDebugControl.ControlledOutput(DEBUG_OUTCTL OutputControl, DEBUG_OUTPUT Mask, String Format)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region ControlledOutputVaList
        /// <summary>
        /// All four arguments, including the IntPtr argument list, are ignored.
        /// </summary>
        HRESULT IDebugControl.ControlledOutputVaList(DEBUG_OUTCTL OutputControl, DEBUG_OUTPUT Mask, String Format, IntPtr va_list_Args)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region OutputPrompt
        /// <summary>
        /// OutputPrompt has no Mask argument, unlike ControlledOutput; the body still throws
        /// without using OutputControl or Format.
        /// </summary>
        HRESULT IDebugControl.OutputPrompt(DEBUG_OUTCTL OutputControl, String Format)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region OutputPromptVaList
        /// <summary>
        /// The IntPtr argument list is not touched, so its lifetime does not matter to this call.
        /// </summary>
        HRESULT IDebugControl.OutputPromptVaList(DEBUG_OUTCTL OutputControl, String Format, IntPtr va_list_Args)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetPromptText
        /// <summary>
        /// TextSize stays unassigned, so a caller cannot use it to size a second call with a larger
        /// Buffer.
        /// </summary>
        HRESULT IDebugControl.GetPromptText(Byte[] Buffer, Int32 BufferSize, out Int32 TextSize)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region OutputCurrentState
        /// <summary>
        /// OutputControl and Flags are both ignored, and nothing is written to any output.
        /// </summary>
        HRESULT IDebugControl.OutputCurrentState(DEBUG_OUTCTL OutputControl, DEBUG_CURRENT Flags)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region OutputVersionInformation
        /// <summary>
        /// This takes only OutputControl, and even that is unread before the throw.
        /// </summary>
        HRESULT IDebugControl.OutputVersionInformation(DEBUG_OUTCTL OutputControl)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetNotifyEventHandle
        /// <summary>
        /// Handle is an Int64 out value that is never set, so no handle ownership passes to the
        /// caller.
        /// </summary>
        HRESULT IDebugControl.GetNotifyEventHandle(out Int64 Handle)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region SetNotifyEventHandle
        /// <summary>
        /// The handle passed in is neither stored nor closed, so the caller keeps whatever
        /// ownership it had.
        /// </summary>
        HRESULT IDebugControl.SetNotifyEventHandle(Int64 Handle)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region Assemble
        /// <summary>
        /// Offset and Instr are not validated, and EndOffset is not computed, so no bytes are
        /// written at Offset.
        /// </summary>
        HRESULT IDebugControl.Assemble(Int64 Offset, String Instr, out Int64 EndOffset)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region Disassemble
        /// <summary>
        /// Both DisassemblySize and EndOffset stay unassigned, and Buffer is left exactly as the
        /// caller passed it.
        /// </summary>
        HRESULT IDebugControl.Disassemble(Int64 Offset, DEBUG_DISASM Flags, Byte[] Buffer, Int32 BufferSize, out Int32 DisassemblySize, out Int64 EndOffset)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetDisassembleEffectiveOffset
        /// <summary>
        /// Offset is an out value and is never set.
        /// </summary>
        HRESULT IDebugControl.GetDisassembleEffectiveOffset(out Int64 Offset)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region OutputDisassembly
        /// <summary>
        /// EndOffset is not advanced past any instruction, because the method throws before
        /// producing output.
        /// </summary>
        HRESULT IDebugControl.OutputDisassembly(DEBUG_OUTCTL OutputControl, Int64 Offset, DEBUG_DISASM Flags, out Int64 EndOffset)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region OutputDisassemblyLines
        /// <summary>
        /// This method has three outs and the LineOffsets array. If a caller catches the exception,
        /// LineOffsets still holds whatever it contained before the call, and PreviousLines and
        /// TotalLines are never compared.
        /// </summary>
        HRESULT IDebugControl.OutputDisassemblyLines(DEBUG_OUTCTL OutputControl, Int32 PreviousLines, Int32 TotalLines, Int64 Offset, DEBUG_DISASM Flags, out Int32 OffsetLine, out Int64 StartOffset, out Int64 EndOffset, Int64[] LineOffsets)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetNearInstruction
        /// <summary>
        /// Delta may be negative, but Offset + Delta is never computed, so no overflow can occur in
        /// this body.
        /// </summary>
        HRESULT IDebugControl.GetNearInstruction(Int64 Offset, Int32 Delta, out Int64 NearOffset)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetStackTrace
        /// <summary>
        /// FrameSize is not compared with Frames.Length, and FramesFilled stays unassigned, so no
        /// element of Frames is written.
        /// </summary>
        HRESULT IDebugControl.GetStackTrace(Int64 FrameOffset, Int64 StackOffset, Int64 InstructionOffset, DEBUG_STACK_FRAME[] Frames, Int32 FrameSize, out Int32 FramesFilled)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetReturnOffset
        /// <summary>
        /// Offset stays unassigned.
        /// </summary>
        HRESULT IDebugControl.GetReturnOffset(out Int64 Offset)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region OutputStackTrace
        /// <summary>
        /// This takes DEBUG_STACK_FRAME[] with a DEBUG_OUTCTL. IDebugControl5.OutputStackTraceEx
        /// takes DEBUG_STACK_FRAME_EX[] with a plain Int32 for the same role.
        /// </summary>
        HRESULT IDebugControl.OutputStackTrace(DEBUG_OUTCTL OutputControl, DEBUG_STACK_FRAME[] Frames, Int32 FramesSize, DEBUG_STACK Flags)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetDebuggeeType
        /// <summary>
        /// Class and Qualifier are both out values and neither is assigned.
        /// </summary>
        HRESULT IDebugControl.GetDebuggeeType(out DEBUG_CLASS Class, out DEBUG_CLASS_QUALIFIER Qualifier)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetActualProcessorType
        /// <summary>
        /// No IMAGE_FILE_MACHINE value is reported.
        /// </summary>
        HRESULT IDebugControl.GetActualProcessorType(out IMAGE_FILE_MACHINE Type)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetExecutingProcessorType
        /// <summary>
        /// No IMAGE_FILE_MACHINE value is reported, including when the executing type would match
        /// the actual one.
        /// </summary>
        HRESULT IDebugControl.GetExecutingProcessorType(out IMAGE_FILE_MACHINE Type)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetNumberPossibleExecutingProcessorTypes
        /// <summary>
        /// The count that would normally size the Types array for the next method is never
        /// produced.
        /// </summary>
        HRESULT IDebugControl.GetNumberPossibleExecutingProcessorTypes(out Int32 Number)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetPossibleExecutingProcessorTypes
        /// <summary>
        /// Start + Count is neither computed nor compared with Types.Length, so out-of-range values
        /// give no IndexOutOfRangeException, only the UnreachableException.
        /// </summary>
        HRESULT IDebugControl.GetPossibleExecutingProcessorTypes(Int32 Start, Int32 Count, IMAGE_FILE_MACHINE[] Types)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetNumberProcessors
        /// <summary>
        /// Number stays unassigned.
        /// </summary>
        HRESULT IDebugControl.GetNumberProcessors(out Int32 Number)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetSystemVersion
        /// <summary>
        /// This method has ten parameters: two narrow buffers, each with its own size and used
        /// count. IDebugControl4.GetSystemVersionValues and GetSystemVersionString carry the
        /// numeric and string parts as separate calls, and every one of them throws.
        /// </summary>
        HRESULT IDebugControl.GetSystemVersion(out Int32 PlatformId, out Int32 Major, out Int32 Minor, Byte[] ServicePackString, Int32 ServicePackStringSize, out Int32 ServicePackStringUsed, out Int32 ServicePackNumber, Byte[] BuildString, Int32 BuildStringSize, out Int32 BuildStringUsed)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetPageSize
        /// <summary>
        /// Size stays unassigned.
        /// </summary>
        HRESULT IDebugControl.GetPageSize(out Int32 Size)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region IsPointer64Bit
        /// <summary>
        /// There is no out parameter, so the answer could only travel in the returned HRESULT. The
        /// body throws instead, so no such code is ever returned.
        /// </summary>
        HRESULT IDebugControl.IsPointer64Bit()
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region ReadBugCheckData
        /// <summary>
        /// None of the five outs (Code, Arg1 to Arg4) is assigned.
        /// </summary>
        HRESULT IDebugControl.ReadBugCheckData(out Int32 Code, out Int64 Arg1, out Int64 Arg2, out Int64 Arg3, out Int64 Arg4)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetNumberSupportedProcessorTypes
        /// <summary>
        /// Number stays unassigned.
        /// </summary>
        HRESULT IDebugControl.GetNumberSupportedProcessorTypes(out Int32 Number)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetSupportedProcessorTypes
        /// <summary>
        /// As with GetPossibleExecutingProcessorTypes, Start and Count are not checked against
        /// Types.Length.
        /// </summary>
        HRESULT IDebugControl.GetSupportedProcessorTypes(Int32 Start, Int32 Count, IMAGE_FILE_MACHINE[] Types)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetProcessorTypeNames
        /// <summary>
        /// Two independent narrow buffers are passed, each with its own size and needed-size out.
        /// The Char[] form is IDebugControl4.GetProcessorTypeNamesWide.
        /// </summary>
        HRESULT IDebugControl.GetProcessorTypeNames(IMAGE_FILE_MACHINE Type, Byte[] FullNameBuffer, Int32 FullNameBufferSize, out Int32 FullNameSize, Byte[] AbbrevNameBuffer, Int32 AbbrevNameBufferSize, out Int32 AbbrevNameSize)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetEffectiveProcessorType
        /// <summary>
        /// Get and SetEffectiveProcessorType share no stored value here.
        /// </summary>
        HRESULT IDebugControl.GetEffectiveProcessorType(out IMAGE_FILE_MACHINE Type)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region SetEffectiveProcessorType
        /// <summary>
        /// Type is not checked against the supported types reported by GetSupportedProcessorTypes.
        /// </summary>
        HRESULT IDebugControl.SetEffectiveProcessorType(IMAGE_FILE_MACHINE Type)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetExecutionStatus
        /// <summary>
        /// Status is never set.
        /// </summary>
        HRESULT IDebugControl.GetExecutionStatus(out DEBUG_STATUS Status)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region SetExecutionStatus
        /// <summary>
        /// No DEBUG_STATUS value changes execution, because the body throws before using it.
        /// </summary>
        HRESULT IDebugControl.SetExecutionStatus(DEBUG_STATUS Status)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetCodeLevel
        /// <summary>
        /// Level stays unassigned.
        /// </summary>
        HRESULT IDebugControl.GetCodeLevel(out DEBUG_LEVEL Level)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region SetCodeLevel
        /// <summary>
        /// Level is ignored.
        /// </summary>
        HRESULT IDebugControl.SetCodeLevel(DEBUG_LEVEL Level)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetEngineOptions
        /// <summary>
        /// GetEngineOptions, AddEngineOptions, RemoveEngineOptions and SetEngineOptions share no
        /// option state here, so calling them in any order gives the same result: an exception each
        /// time.
        /// </summary>
        HRESULT IDebugControl.GetEngineOptions(out DEBUG_ENGOPT Options)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region AddEngineOptions
        /// <summary>
        /// An Add followed by a Get does not show the added bits, because both calls throw.
        /// </summary>
        HRESULT IDebugControl.AddEngineOptions(DEBUG_ENGOPT Options)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region RemoveEngineOptions
        /// <summary>
        /// Removing bits that were never added is not detected.
        /// </summary>
        HRESULT IDebugControl.RemoveEngineOptions(DEBUG_ENGOPT Options)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region SetEngineOptions
        /// <summary>
        /// A zero Options value is treated like any other value.
        /// </summary>
        HRESULT IDebugControl.SetEngineOptions(DEBUG_ENGOPT Options)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetSystemErrorControl
        /// <summary>
        /// Neither ERROR_LEVEL out value is assigned.
        /// </summary>
        HRESULT IDebugControl.GetSystemErrorControl(out ERROR_LEVEL OutputLevel, out ERROR_LEVEL BreakLevel)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region SetSystemErrorControl
        /// <summary>
        /// OutputLevel and BreakLevel are not compared with each other or with any range.
        /// </summary>
        HRESULT IDebugControl.SetSystemErrorControl(ERROR_LEVEL OutputLevel, ERROR_LEVEL BreakLevel)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetTextMacro
        /// <summary>
        /// Slot is not range-checked, so a negative or very large slot reaches the throw, and
        /// MacroSize is not set.
        /// </summary>
        HRESULT IDebugControl.GetTextMacro(Int32 Slot, Byte[] Buffer, Int32 BufferSize, out Int32 MacroSize)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region SetTextMacro
        /// <summary>
        /// A null or empty Macro is not rejected separately.
        /// </summary>
        HRESULT IDebugControl.SetTextMacro(Int32 Slot, String Macro)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetRadix
        /// <summary>
        /// Radix stays unassigned.
        /// </summary>
        HRESULT IDebugControl.GetRadix(out Int32 Radix)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region SetRadix
        /// <summary>
        /// No radix is validated, so 0, 1 or negative values throw just as 10 or 16 do.
        /// </summary>
        HRESULT IDebugControl.SetRadix(Int32 Radix)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region Evaluate
        /// <summary>
        /// Expression is not parsed. RemainderIndex is declared with the int keyword, which is the
        /// same type as Int32, and it stays unassigned together with Value.
        /// </summary>
        HRESULT IDebugControl.Evaluate(String Expression, DEBUG_VALUE_TYPE DesiredType, out DEBUG_VALUE Value, out int RemainderIndex)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region CoerceValue
        /// <summary>
        /// In is passed by ref but is neither read nor modified, so the caller's DEBUG_VALUE is
        /// unchanged, and Out is not assigned.
        /// </summary>
        HRESULT IDebugControl.CoerceValue(ref DEBUG_VALUE In, DEBUG_VALUE_TYPE OutType, out DEBUG_VALUE Out)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region CoerceValues
        /// <summary>
        /// Count is not compared with the lengths of In, OutType or Out, and no element of Out is
        /// written.
        /// </summary>
        HRESULT IDebugControl.CoerceValues(Int32 Count, DEBUG_VALUE[] In, DEBUG_VALUE_TYPE[] OutType, DEBUG_VALUE[] Out)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region Execute
        /// <summary>
        /// Command is not executed, and Flags is ignored.
        /// </summary>
        HRESULT IDebugControl.Execute(DEBUG_OUTCTL OutputControl, String Command, DEBUG_EXECUTE Flags)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region ExecuteCommandFile
        /// <summary>
        /// CommandFile is neither opened nor read.
        /// </summary>
        HRESULT IDebugControl.ExecuteCommandFile(DEBUG_OUTCTL OutputControl, String CommandFile, DEBUG_EXECUTE Flags)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetNumberBreakpoints
        /// <summary>
        /// Number stays unassigned, so it cannot be used to bound Index in GetBreakpointByIndex.
        /// </summary>
        HRESULT IDebugControl.GetNumberBreakpoints(out Int32 Number)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetBreakpointByIndex
        /// <summary>
        /// The out IDebugBreakpoint is never set, so no breakpoint object is handed back for the
        /// caller to hold or release.
        /// </summary>
        HRESULT IDebugControl.GetBreakpointByIndex(Int32 Index, out IDebugBreakpoint bp)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetBreakpointById
        /// <summary>
        /// Lookup by Id does not happen; duplicate or unknown Ids both throw.
        /// </summary>
        HRESULT IDebugControl.GetBreakpointById(Int32 Id, out IDebugBreakpoint bp)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetBreakpointParameters
        /// <summary>
        /// Ids and Start are both present, but neither is read, and Params is left untouched.
        /// </summary>
        HRESULT IDebugControl.GetBreakpointParameters(Int32 Count, Int32[] Ids, Int32 Start, DEBUG_BREAKPOINT_PARAMETERS[] Params)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region AddBreakpoint
        /// <summary>
        /// DesiredId is not checked for collisions with existing breakpoints, and Bp is never
        /// assigned.
        /// </summary>
        HRESULT IDebugControl.AddBreakpoint(DEBUG_BREAKPOINT_TYPE Type, Int32 DesiredId, out IDebugBreakpoint Bp)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region RemoveBreakpoint
        /// <summary>
        /// A null Bp is not rejected with ArgumentNullException, and no breakpoint is removed.
        /// </summary>
        HRESULT IDebugControl.RemoveBreakpoint(IDebugBreakpoint Bp)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region AddExtension
        /// <summary>
        /// Path is not loaded, and Handle stays unassigned, so there is no extension handle to pass
        /// later to RemoveExtension or CallExtension.
        /// </summary>
        HRESULT IDebugControl.AddExtension(String Path, Int32 Flags, out Int64 Handle)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region RemoveExtension
        /// <summary>
        /// Any Int64 Handle, valid or not, reaches the same throw.
        /// </summary>
        HRESULT IDebugControl.RemoveExtension(Int64 Handle)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetExtensionByPath
        /// <summary>
        /// Path is not compared with anything loaded.
        /// </summary>
        HRESULT IDebugControl.GetExtensionByPath(String Path, out Int64 Handle)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region CallExtension
        /// <summary>
        /// Handle, Function and Arguments are all ignored.
        /// </summary>
        HRESULT IDebugControl.CallExtension(Int64 Handle, String Function, String Arguments)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetExtensionFunction
        /// <summary>
        /// Function stays unassigned, so no native function pointer is produced.
        /// </summary>
        HRESULT IDebugControl.GetExtensionFunction(Int64 Handle, String FuncName, out IntPtr Function)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetWindbgExtensionApis32
        /// <summary>
        /// Api is passed by ref and is left exactly as the caller supplied it.
        /// </summary>
        HRESULT IDebugControl.GetWindbgExtensionApis32(ref WINDBG_EXTENSION_APIS Api)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetWindbgExtensionApis64
        /// <summary>
        /// This is the 64-bit counterpart of GetWindbgExtensionApis32. It also leaves Api
        /// unchanged.
        /// </summary>
        HRESULT IDebugControl.GetWindbgExtensionApis64(ref WINDBG_EXTENSION_APIS Api)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetNumberEventFilters
        /// <summary>
        /// None of the three counts is assigned.
        /// </summary>
        HRESULT IDebugControl.GetNumberEventFilters(out Int32 SpecificEvents, out Int32 SpecificExceptions, out Int32 ArbitraryExceptions)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetEventFilterText
        /// <summary>
        /// Index is not bounded by any filter count.
        /// </summary>
        HRESULT IDebugControl.GetEventFilterText(Int32 Index, Byte[] Buffer, Int32 BufferSize, out Int32 TextSize)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetEventFilterCommand
        /// <summary>
        /// CommandSize stays unassigned.
        /// </summary>
        HRESULT IDebugControl.GetEventFilterCommand(Int32 Index, Byte[] Buffer, Int32 BufferSize, out Int32 CommandSize)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region SetEventFilterCommand
        /// <summary>
        /// Command is not stored against Index.
        /// </summary>
        HRESULT IDebugControl.SetEventFilterCommand(Int32 Index, String Command)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetSpecificFilterParameters
        /// <summary>
        /// Start and Count are not checked against Params.Length, and Params is not filled.
        /// </summary>
        HRESULT IDebugControl.GetSpecificFilterParameters(Int32 Start, Int32 Count, DEBUG_SPECIFIC_FILTER_PARAMETERS[] Params)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region SetSpecificFilterParameters
        /// <summary>
        /// Params is not read, so its contents are never applied.
        /// </summary>
        HRESULT IDebugControl.SetSpecificFilterParameters(Int32 Start, Int32 Count, DEBUG_SPECIFIC_FILTER_PARAMETERS[] Params)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetSpecificFilterArgument
        /// <summary>
        /// ArgumentSize stays unassigned.
        /// </summary>
        HRESULT IDebugControl.GetSpecificFilterArgument(Int32 Index, Byte[] Buffer, Int32 BufferSize, out Int32 ArgumentSize)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region SetSpecificFilterArgument
        /// <summary>
        /// Argument is ignored.
        /// </summary>
        HRESULT IDebugControl.SetSpecificFilterArgument(Int32 Index, String Argument)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetExceptionFilterParameters
        /// <summary>
        /// This takes both Codes and a Start index; neither selects anything, and Params is left
        /// unchanged.
        /// </summary>
        HRESULT IDebugControl.GetExceptionFilterParameters(Int32 Count, Int32[] Codes, Int32 Start, DEBUG_EXCEPTION_FILTER_PARAMETERS[] Params)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region SetExceptionFilterParameters
        /// <summary>
        /// Count is not compared with Params.Length.
        /// </summary>
        HRESULT IDebugControl.SetExceptionFilterParameters(Int32 Count, DEBUG_EXCEPTION_FILTER_PARAMETERS[] Params)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetExceptionFilterSecondCommand
        /// <summary>
        /// CommandSize stays unassigned.
        /// </summary>
        HRESULT IDebugControl.GetExceptionFilterSecondCommand(Int32 Index, Byte[] Buffer, Int32 BufferSize, out Int32 CommandSize)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region SetExceptionFilterSecondCommand
        /// <summary>
        /// Command is not stored for Index.
        /// </summary>
        HRESULT IDebugControl.SetExceptionFilterSecondCommand(Int32 Index, String Command)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region WaitForEvent
        /// <summary>
        /// The body throws at once without waiting, whatever Timeout holds, so this call never
        /// blocks.
        /// </summary>
        HRESULT IDebugControl.WaitForEvent(DEBUG_WAIT Flags, Int32 Timeout)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetLastEventInformation
        /// <summary>
        /// ExtraInformation is an out struct with a separate ExtraInformationSize. Nothing is
        /// copied into it, and neither Description nor the size outs are written.
        /// </summary>
        HRESULT IDebugControl.GetLastEventInformation(out DEBUG_EVENT_TYPE Type, out Int32 ProcessId, out Int32 ThreadId, out DEBUG_LAST_EVENT_INFO ExtraInformation, Int32 ExtraInformationSize, out Int32 ExtraInformationUsed, Byte[] Description, Int32 DescriptionSize, out Int32 DescriptionUsed)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        // inherited methods from IDebugControl2
        #region GetCurrentTimeDate
        HRESULT IDebugControl2.GetCurrentTimeDate(out Int32 TimeDate)
        {
            // This is the first IDebugControl2 member here. TimeDate stays unassigned.
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetCurrentSystemUpTime
        /// <summary>
        /// UpTime stays unassigned.
        /// </summary>
        HRESULT IDebugControl2.GetCurrentSystemUpTime(out Int32 UpTime)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetDumpFormatFlags
        /// <summary>
        /// FormatFlags is never set.
        /// </summary>
        HRESULT IDebugControl2.GetDumpFormatFlags(out DEBUG_FORMAT FormatFlags)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetNumberTextReplacements
        /// <summary>
        /// NumRepl stays unassigned, so it cannot bound Index in GetTextReplacement.
        /// </summary>
        HRESULT IDebugControl2.GetNumberTextReplacements(out Int32 NumRepl)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetTextReplacement
        /// <summary>
        /// SrcText and Index are both accepted, but no lookup happens and neither buffer is
        /// written.
        /// </summary>
        HRESULT IDebugControl2.GetTextReplacement(String SrcText, Int32 Index, Byte[] SrcBuffer, Int32 SrcBufferSize, out Int32 SrcSize, Byte[] DstBuffer, Int32 DstBufferSize, out Int32 DstSize)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region SetTextReplacement
        /// <summary>
        /// SrcText and DstText are not stored, so no later GetTextReplacement could find them.
        /// </summary>
        HRESULT IDebugControl2.SetTextReplacement(String SrcText, String DstText)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region RemoveTextReplacements
        /// <summary>
        /// With no replacements kept here, there is nothing to clear.
        /// </summary>
        HRESULT IDebugControl2.RemoveTextReplacements()
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region OutputTextReplacements
        /// <summary>
        /// OutputControl and Flags are ignored.
        /// </summary>
        HRESULT IDebugControl2.OutputTextReplacements(DEBUG_OUTCTL OutputControl, DEBUG_OUT_TEXT_REPL Flags)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        // inherited methods from IDebugControl3
        #region GetAssemblyOptions
        HRESULT IDebugControl3.GetAssemblyOptions(out DEBUG_ASMOPT Options)
        {
            // This is the first IDebugControl3 member. Options stays unassigned.
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region AddAssemblyOptions
        /// <summary>
        /// As with the engine options, Get, Add, Remove and SetAssemblyOptions share no state here.
        /// </summary>
        HRESULT IDebugControl3.AddAssemblyOptions(DEBUG_ASMOPT Options)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region RemoveAssemblyOptions
        /// <summary>
        /// Options is ignored.
        /// </summary>
        HRESULT IDebugControl3.RemoveAssemblyOptions(DEBUG_ASMOPT Options)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region SetAssemblyOptions
        /// <summary>
        /// Options is ignored, zero included.
        /// </summary>
        HRESULT IDebugControl3.SetAssemblyOptions(DEBUG_ASMOPT Options)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetExpressionSyntax
        /// <summary>
        /// Flags stays unassigned.
        /// </summary>
        HRESULT IDebugControl3.GetExpressionSyntax(out DEBUG_EXPR Flags)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region SetExpressionSyntax
        /// <summary>
        /// Flags is not validated.
        /// </summary>
        HRESULT IDebugControl3.SetExpressionSyntax(DEBUG_EXPR Flags)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region SetExpressionSyntaxByName
        /// <summary>
        /// AbbrevName is not matched against the names reported by GetExpressionSyntaxNames.
        /// </summary>
        HRESULT IDebugControl3.SetExpressionSyntaxByName(String AbbrevName)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetNumberExpressionSyntaxes
        /// <summary>
        /// Number stays unassigned.
        /// </summary>
        HRESULT IDebugControl3.GetNumberExpressionSyntaxes(out Int32 Number)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetExpressionSyntaxNames
        /// <summary>
        /// Neither name buffer is written; the Char[] form is
        /// IDebugControl4.GetExpressionSyntaxNamesWide.
        /// </summary>
        HRESULT IDebugControl3.GetExpressionSyntaxNames(Int32 Index, Byte[] FullNameBuffer, Int32 FullNameBufferSize, out Int32 FullNameSize, Byte[] AbbrevNameBuffer, Int32 AbbrevNameBufferSize, out Int32 AbbrevNameSize)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetNumberEvents
        /// <summary>
        /// Events stays unassigned.
        /// </summary>
        HRESULT IDebugControl3.GetNumberEvents(out Int32 Events)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetEventIndexDescription
        /// <summary>
        /// Which selects nothing, and DescSize is not set.
        /// </summary>
        HRESULT IDebugControl3.GetEventIndexDescription(Int32 Index, DEBUG_EINDEX Which, Byte[] Buffer, Int32 BufferSize, out Int32 DescSize)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetCurrentEventIndex
        /// <summary>
        /// Index stays unassigned.
        /// </summary>
        HRESULT IDebugControl3.GetCurrentEventIndex(out Int32 Index)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region SetNextEventIndex
        /// <summary>
        /// Relation and Value are not combined into an index, so there is no arithmetic to
        /// overflow, and NextIndex is not set.
        /// </summary>
        HRESULT IDebugControl3.SetNextEventIndex(DEBUG_EINDEX Relation, Int32 Value, out Int32 NextIndex)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        // inherited methods from IDebugControl4
        #region GetLogFileWide
        HRESULT IDebugControl4.GetLogFileWide(Char[] Buffer, Int32 BufferSize, out Int32 FileSize, out Boolean Append)
        {
            // This is the first IDebugControl4 member. It is the Char[] counterpart of GetLogFile;
            // FileSize and Append stay unassigned.
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region OpenLogFileWide
        HRESULT IDebugControl4.OpenLogFileWide(String File, Boolean Append)
        {
            // No file is opened.
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region InputWide
        HRESULT IDebugControl4.InputWide(Char[] Buffer, Int32 BufferSize, out Int32 InputSize)
        {
            // InputSize stays unassigned.
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region ReturnInputWide
        HRESULT IDebugControl4.ReturnInputWide(String Buffer)
        {
            // Buffer is ignored.
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region OutputWide
        HRESULT IDebugControl4.OutputWide(DEBUG_OUTPUT Mask, String Format)
        {
            // Format is not processed.
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region OutputVaListWide
        HRESULT IDebugControl4.OutputVaListWide(DEBUG_OUTPUT Mask, String Format, IntPtr va_list_Args)
        {
            // va_list_Args is not dereferenced.
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region ControlledOutputWide
        HRESULT IDebugControl4.ControlledOutputWide(DEBUG_OUTCTL OutputControl, DEBUG_OUTPUT Mask, String Format)
        {
            // All three arguments are ignored.
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region ControlledOutputVaListWide
        HRESULT IDebugControl4.ControlledOutputVaListWide(DEBUG_OUTCTL OutputControl, DEBUG_OUTPUT Mask, String Format, IntPtr va_list_Args)
        {
            // The IntPtr argument list is not used.
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region OutputPromptWide
        HRESULT IDebugControl4.OutputPromptWide(DEBUG_OUTCTL OutputControl, String Format)
        {
            // OutputControl and Format are unread.
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region OutputPromptVaListWide
        HRESULT IDebugControl4.OutputPromptVaListWide(DEBUG_OUTCTL OutputControl, String Format, IntPtr va_list_Args)
        {
            // The argument list pointer is not touched.
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetPromptTextWide
        HRESULT IDebugControl4.GetPromptTextWide(Char[] Buffer, Int32 BufferSize, out Int32 TextSize)
        {
            // TextSize stays unassigned.
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region AssembleWide
        HRESULT IDebugControl4.AssembleWide(Int64 Offset, String Instr, out Int64 EndOffset)
        {
            // Instr is not assembled, and EndOffset is not set.
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region DisassembleWide
        HRESULT IDebugControl4.DisassembleWide(Int64 Offset, DEBUG_DISASM Flags, Char[] Buffer, Int32 BufferSize, out Int32 DisassemblySize, out Int64 EndOffset)
        {
            // This is the Char[] counterpart of Disassemble; neither out is assigned.
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetProcessorTypeNamesWide
        HRESULT IDebugControl4.GetProcessorTypeNamesWide(IMAGE_FILE_MACHINE Type, Char[] FullNameBuffer, Int32 FullNameBufferSize, out Int32 FullNameSize, Char[] AbbrevNameBuffer, Int32 AbbrevNameBufferSize, out Int32 AbbrevNameSize)
        {
            // Both Char[] buffers are left as passed in.
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetTextMacroWide
        HRESULT IDebugControl4.GetTextMacroWide(Int32 Slot, Char[] Buffer, Int32 BufferSize, out Int32 MacroSize)
        {
            // Slot is not range-checked.
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region SetTextMacroWide
        HRESULT IDebugControl4.SetTextMacroWide(Int32 Slot, String Macro)
        {
            // Macro is not stored.
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region EvaluateWide
        HRESULT IDebugControl4.EvaluateWide(String Expression, DEBUG_VALUE_TYPE DesiredType, out DEBUG_VALUE Value, out int RemainderIndex)
        {
            // RemainderIndex and Value stay unassigned, as in the narrow Evaluate.
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region ExecuteWide
        HRESULT IDebugControl4.ExecuteWide(DEBUG_OUTCTL OutputControl, String Command, DEBUG_EXECUTE Flags)
        {
            // Command is not run.
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region ExecuteCommandFileWide
        HRESULT IDebugControl4.ExecuteCommandFileWide(DEBUG_OUTCTL OutputControl, String CommandFile, DEBUG_EXECUTE Flags)
        {
            // CommandFile is not read.
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetBreakpointByIndex2
        HRESULT IDebugControl4.GetBreakpointByIndex2(Int32 Index, out IDebugBreakpoint2 bp)
        {
            // This returns IDebugBreakpoint2 rather than IDebugBreakpoint, and bp is never
            // assigned.
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetBreakpointById2
        HRESULT IDebugControl4.GetBreakpointById2(Int32 Id, out IDebugBreakpoint2 bp)
        {
            // Id is not looked up.
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region AddBreakpoint2
        HRESULT IDebugControl4.AddBreakpoint2(DEBUG_BREAKPOINT_TYPE Type, Int32 DesiredId, out IDebugBreakpoint2 Bp)
        {
            // DesiredId is not checked for collisions, and Bp stays unassigned.
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region RemoveBreakpoint2
        HRESULT IDebugControl4.RemoveBreakpoint2(IDebugBreakpoint2 Bp)
        {
            // A null Bp is not rejected separately.
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region AddExtensionWide
        HRESULT IDebugControl4.AddExtensionWide(String Path, Int32 Flags, out Int64 Handle)
        {
            // Flags is ignored, and Handle stays unassigned.
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetExtensionByPathWide
        HRESULT IDebugControl4.GetExtensionByPathWide(String Path, out Int64 Handle)
        {
            // Path is not matched.
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region CallExtensionWide
        HRESULT IDebugControl4.CallExtensionWide(Int64 Handle, String Function, String Arguments)
        {
            // Function and Arguments are unread.
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetExtensionFunctionWide
        HRESULT IDebugControl4.GetExtensionFunctionWide(Int64 Handle, String FuncName, out IntPtr Function)
        {
            // No function pointer is produced.
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetEventFilterTextWide
        HRESULT IDebugControl4.GetEventFilterTextWide(Int32 Index, Char[] Buffer, Int32 BufferSize, out Int32 TextSize)
        {
            // TextSize stays unassigned.
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetEventFilterCommandWide
        HRESULT IDebugControl4.GetEventFilterCommandWide(Int32 Index, Char[] Buffer, Int32 BufferSize, out Int32 CommandSize)
        {
            // CommandSize stays unassigned.
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region SetEventFilterCommandWide
        HRESULT IDebugControl4.SetEventFilterCommandWide(Int32 Index, String Command)
        {
            // Command is not stored.
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetSpecificFilterArgumentWide
        HRESULT IDebugControl4.GetSpecificFilterArgumentWide(Int32 Index, Char[] Buffer, Int32 BufferSize, out Int32 ArgumentSize)
        {
            // ArgumentSize stays unassigned.
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region SetSpecificFilterArgumentWide
        HRESULT IDebugControl4.SetSpecificFilterArgumentWide(Int32 Index, String Argument)
        {
            // Argument is ignored.
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetExceptionFilterSecondCommandWide
        HRESULT IDebugControl4.GetExceptionFilterSecondCommandWide(Int32 Index, Char[] Buffer, Int32 BufferSize, out Int32 CommandSize)
        {
            // CommandSize stays unassigned.
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region SetExceptionFilterSecondCommandWide
        HRESULT IDebugControl4.SetExceptionFilterSecondCommandWide(Int32 Index, String Command)
        {
            // Command is not stored.
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetLastEventInformationWide
        HRESULT IDebugControl4.GetLastEventInformationWide(out DEBUG_EVENT_TYPE Type, out Int32 ProcessId, out Int32 ThreadId, out DEBUG_LAST_EVENT_INFO ExtraInformation, Int32 ExtraInformationSize, out Int32 ExtraInformationUsed, Char[] Description, Int32 DescriptionSize, out Int32 DescriptionUsed)
        {
            // This is the Char[] counterpart of GetLastEventInformation. No out is assigned and
            // Description is left unchanged.
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetTextReplacementWide
        HRESULT IDebugControl4.GetTextReplacementWide(String SrcText, Int32 Index, Char[] SrcBuffer, Int32 SrcBufferSize, out Int32 SrcSize, Char[] DstBuffer, Int32 DstBufferSize, out Int32 DstSize)
        {
            // Neither Char[] buffer is written.
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region SetTextReplacementWide
        HRESULT IDebugControl4.SetTextReplacementWide(String SrcText, String DstText)
        {
            // Nothing is stored for SrcText.
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region SetExpressionSyntaxByNameWide
        /// <summary>
        /// AbbrevName is not matched.
        /// </summary>
        HRESULT IDebugControl4.SetExpressionSyntaxByNameWide(String AbbrevName)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetExpressionSyntaxNamesWide
        /// <summary>
        /// Neither name buffer is written.
        /// </summary>
        HRESULT IDebugControl4.GetExpressionSyntaxNamesWide(Int32 Index, Char[] FullNameBuffer, Int32 FullNameBufferSize, out Int32 FullNameSize, Char[] AbbrevNameBuffer, Int32 AbbrevNameBufferSize, out Int32 AbbrevNameSize)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetEventIndexDescriptionWide
        /// <summary>
        /// Which and Index select nothing.
        /// </summary>
        HRESULT IDebugControl4.GetEventIndexDescriptionWide(Int32 Index, DEBUG_EINDEX Which, Char[] Buffer, Int32 BufferSize, out Int32 DescSize)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetLogFile2
        /// <summary>
        /// This reports DEBUG_LOG Flags where GetLogFile reports a Boolean Append; both outs stay
        /// unassigned here.
        /// </summary>
        HRESULT IDebugControl4.GetLogFile2(Byte[] Buffer, Int32 BufferSize, out Int32 FileSize, out DEBUG_LOG Flags)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region OpenLogFile2
        /// <summary>
        /// Flags is an out parameter here, unlike the in Append of OpenLogFile. It is never
        /// assigned.
        /// </summary>
        HRESULT IDebugControl4.OpenLogFile2(String File, out DEBUG_LOG Flags)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetLogFile2Wide
        /// <summary>
        /// This is the Char[] form of GetLogFile2, with the same unassigned outs.
        /// </summary>
        HRESULT IDebugControl4.GetLogFile2Wide(Char[] Buffer, Int32 BufferSize, out Int32 FileSize, out DEBUG_LOG Flags)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region OpenLogFile2Wide
        /// <summary>
        /// No file is opened, and Flags is not set.
        /// </summary>
        HRESULT IDebugControl4.OpenLogFile2Wide(String File, out DEBUG_LOG Flags)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetSystemVersionValues
        /// <summary>
        /// None of the five version values is assigned.
        /// </summary>
        HRESULT IDebugControl4.GetSystemVersionValues(out Int32 PlatformId, out Int32 Win32Major, out Int32 Win32Minor, out Int32 KdMajor, out Int32 KdMinor)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetSystemVersionString
        /// <summary>
        /// Which selects nothing, and StringSize stays unassigned.
        /// </summary>
        HRESULT IDebugControl4.GetSystemVersionString(DEBUG_SYSVERSTR Which, Byte[] Buffer, Int32 BufferSize, out Int32 StringSize)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetSystemVersionStringWide
        /// <summary>
        /// This is the Char[] form of GetSystemVersionString.
        /// </summary>
        HRESULT IDebugControl4.GetSystemVersionStringWide(DEBUG_SYSVERSTR Which, Char[] Buffer, Int32 BufferSize, out Int32 StringSize)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetContextStackTrace
        /// <summary>
        /// StartContext and FrameContexts are raw IntPtr values with separate sizes. No pointer
        /// arithmetic uses FrameContextsEntrySize, so mismatched sizes cause no memory access here.
        /// </summary>
        HRESULT IDebugControl4.GetContextStackTrace(IntPtr StartContext, Int32 StartContextSize, DEBUG_STACK_FRAME[] Frames, Int32 FrameSize, IntPtr FrameContexts, Int32 FrameContextsSize, Int32 FrameContextsEntrySize, out Int32 FramesFilled)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region OutputContextStackTrace
        /// <summary>
        /// Frames and the FrameContexts pointer are both unread.
        /// </summary>
        HRESULT IDebugControl4.OutputContextStackTrace(DEBUG_OUTCTL OutputControl, DEBUG_STACK_FRAME[] Frames, Int32 FramesSize, IntPtr FrameContexts, Int32 FrameContextsSize, Int32 FrameContextsEntrySize, DEBUG_STACK Flags)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetStoredEventInformation
        /// <summary>
        /// Context and ExtraInformation are caller-supplied IntPtr buffers that are never written,
        /// and every out stays unassigned.
        /// </summary>
        HRESULT IDebugControl4.GetStoredEventInformation(out DEBUG_EVENT_TYPE Type, out Int32 ProcessId, out Int32 ThreadId, IntPtr Context, Int32 ContextSize, out Int32 ContextUsed, IntPtr ExtraInformation, Int32 ExtraInformationSize, out Int32 ExtraInformationUsed)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetManagedStatus
        /// <summary>
        /// Flags stays unassigned, and the Byte[] named String is left untouched.
        /// </summary>
        HRESULT IDebugControl4.GetManagedStatus(out DEBUG_MANAGED Flags, DEBUG_MANSTR WhichString, Byte[] String, Int32 StringSize, out Int32 StringNeeded)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetManagedStatusWide
        /// <summary>
        /// This is the Char[] form of GetManagedStatus; StringNeeded is not set.
        /// </summary>
        HRESULT IDebugControl4.GetManagedStatusWide(out DEBUG_MANAGED Flags, DEBUG_MANSTR WhichString, Char[] String, Int32 StringSize, out Int32 StringNeeded)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region ResetManagedStatus
        /// <summary>
        /// Flags is ignored, so no managed status is reset.
        /// </summary>
        HRESULT IDebugControl4.ResetManagedStatus(DEBUG_MANRESET Flags)
        {
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        // inherited methods from IDebugControl5
        #region GetStackTraceEx
        HRESULT IDebugControl5.GetStackTraceEx(Int64 FrameOffset, Int64 StackOffset, Int64 InstructionOffset, DEBUG_STACK_FRAME_EX[] Frames, Int32 FramesSize, out Int32 FramesFilled)
        {
            // This is the first IDebugControl5 member. It takes DEBUG_STACK_FRAME_EX[] instead of
            // DEBUG_STACK_FRAME[], and FramesFilled stays unassigned.
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region OutputStackTraceEx
        HRESULT IDebugControl5.OutputStackTraceEx(Int32 OutputControl, DEBUG_STACK_FRAME_EX[] Frames, Int32 FramesSize, DEBUG_STACK Flags)
        {
            // OutputControl is a plain Int32 here, not DEBUG_OUTCTL, so a caller holding a
            // DEBUG_OUTCTL value needs an explicit cast to call this.
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetContextStackTraceEx
        HRESULT IDebugControl5.GetContextStackTraceEx(IntPtr StartContext, Int32 StartContextSize, DEBUG_STACK_FRAME_EX[] Frames, Int32 FramesSize, IntPtr FrameContexts, Int32 FrameContextsSize, Int32 FrameContextsEntrySize, out Int32 FramesFilled)
        {
            // No frame or context is filled.
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region OutputContextStackTraceEx
        HRESULT IDebugControl5.OutputContextStackTraceEx(Int32 OutputControl, DEBUG_STACK_FRAME_EX[] Frames, Int32 FramesSize, IntPtr FrameContexts, Int32 FrameContextsSize, Int32 FrameContextsEntrySize, DEBUG_STACK Flags)
        {
            // OutputControl is again an Int32, and FrameContexts is not read.
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion

        #region GetBreakpointByGuid
        HRESULT IDebugControl5.GetBreakpointByGuid(Guid Guid, out IDebugBreakpoint3 Bp)
        {
            // The Guid is passed by value and no lookup is done, so Bp, an IDebugBreakpoint3, is
            // never assigned.
            throw new System.Diagnostics.UnreachableException();
        }
        #endregion
    }
    #endregion
}

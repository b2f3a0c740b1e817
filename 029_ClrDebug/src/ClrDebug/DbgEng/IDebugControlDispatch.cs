/*
 * Lets native callers of the debugger engine's control interface reach a managed IDebugControl
 * implementation. Each static entry point takes a ComInterfaceDispatch pointer, finds the managed
 * object behind it, turns the native arguments into managed values, calls the matching
 * IDebugControl method and returns that method's HRESULT unchanged. Strings arrive as ANSI byte
 * pointers, while enums, integers, handles and va_list pointers pass through as they are. Arrays
 * are sized from a count the caller supplies, copied in before the call when they are inputs and
 * copied back into the caller's buffer afterwards when they are outputs. The entry points share no
 * state, and each one catches every exception raised on the managed side and returns it as an
 * HRESULT, because an exception must not leave an UnmanagedCallersOnly method.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using Unsafe = System.Runtime.CompilerServices.Unsafe;
using ComInterfaceDispatch = System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch;
#pragma warning disable CS0618

namespace ClrDebug.DbgEng
{
    /// <summary>
    /// The DynamicInterfaceCastableImplementation attribute lets the runtime accept this interface
    /// as the IDebugControl implementation for an object that resolves its interface casts
    /// dynamically. Every member shown here is static, so the interface holds no per-object data.
    /// Each entry point works only with the object it recovers from the dispatch pointer it
    /// receives.
    /// </summary>
    [DynamicInterfaceCastableImplementation]
    interface IDebugControlDispatch : ClrDebug.DbgEng.IDebugControl
    {
        /// <summary>
        /// Every entry point below follows this pattern. UnmanagedCallersOnly means only native
        /// code can call the method, through a function pointer, and managed code cannot call it
        /// directly. CallConvMemberFunction matches the member-function calling convention a native
        /// caller uses to invoke an interface method. __this_native is the dispatch pointer that
        /// caller passes as its this argument. GetInterrupt takes nothing else, so its whole answer
        /// is the HRESULT the managed method returns.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(CallConvMemberFunction) })]
        internal unsafe static ClrDebug.HRESULT ABI_GetInterrupt(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native)
        {
            // Starts at S_OK, but both paths through the try overwrite it: the managed call's
            // result on success, or the converted exception on failure. So S_OK is never returned
            // by default.
            ClrDebug.HRESULT __retVal = ClrDebug.HRESULT.S_OK;
            try
            {
                // GetInstance is inside the try. If the object behind the dispatch pointer cannot
                // be resolved as an IDebugControl, the caller gets that failure as an HRESULT like
                // any other exception.
                var __this_managed = ComInterfaceDispatch.GetInstance<ClrDebug.DbgEng.IDebugControl>(__this_native);
                // The managed method's HRESULT is passed back exactly as returned. This layer does
                // not check or translate it, so failure codes from the implementation reach native
                // code unchanged.
                __retVal = __this_managed.GetInterrupt();
            }
            catch (System.Exception __exception__)
            {
                // Every exception becomes its own HResult; the exception object itself is dropped.
                __retVal = (ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
            }
            // Only this single return point hands a value back to native code, after either the
            // success path or the catch has set __retVal.
            return __retVal;
        }

        /// <summary>
        /// Flags reaches the managed method as the same DEBUG_INTERRUPT bits the native caller
        /// sent. This layer does not validate them, so combinations that have no named value still
        /// get through.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(CallConvMemberFunction) })]
        internal unsafe static ClrDebug.HRESULT ABI_SetInterrupt(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.DbgEng.DEBUG_INTERRUPT Flags)
        {
            ClrDebug.HRESULT __retVal = ClrDebug.HRESULT.S_OK;
            try
            {
                // Like every entry point here, the managed instance is looked up again on each
                // call rather than cached. A call therefore acts on whatever object the dispatch
                // pointer maps to at that moment.
                var __this_managed = ComInterfaceDispatch.GetInstance<ClrDebug.DbgEng.IDebugControl>(__this_native);
                __retVal = __this_managed.SetInterrupt(Flags);
            }
            catch (System.Exception __exception__)
            {
                __retVal = (ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
            }
            return __retVal;
        }

        /// <summary>
        /// Seconds is a plain 32-bit integer copied straight through. Zero, negative or very large
        /// values are not checked here and are left for the implementation to accept or reject.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(CallConvMemberFunction) })]
        internal unsafe static ClrDebug.HRESULT ABI_SetInterruptTimeout(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, int Seconds)
        {
            ClrDebug.HRESULT __retVal = ClrDebug.HRESULT.S_OK;
            try
            {
                var __this_managed = ComInterfaceDispatch.GetInstance<ClrDebug.DbgEng.IDebugControl>(__this_native);
                __retVal = __this_managed.SetInterruptTimeout(Seconds);
            }
            catch (System.Exception __exception__)
            {
                __retVal = (ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
            }
            return __retVal;
        }

        /// <summary>
        /// Two arguments need conversion before the managed OpenLogFile can run: the ANSI path
        /// becomes a string and the integer flag becomes a bool. An exception from either
        /// conversion means the managed method is never called for that request.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(CallConvMemberFunction) })]
        internal unsafe static ClrDebug.HRESULT ABI_OpenLogFile(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, byte* __File_native, int __Append_native)
        {
            // These locals are declared outside the try but only assigned inside it. That way the
            // conversions that might throw stay covered by the catch.
            string __File_managed;
            bool __Append_managed;
            ClrDebug.HRESULT __retVal = ClrDebug.HRESULT.S_OK;
            try
            {
                var __this_managed = ComInterfaceDispatch.GetInstance<ClrDebug.DbgEng.IDebugControl>(__this_native);
                // Uses the native BOOL rule that any nonzero value is true. For example, 1, -1 and
                // 0x100 all become true, and only 0 becomes false.
                __Append_managed = __Append_native != 0;
                // Reads the zero-terminated ANSI bytes at __File_native into a new managed string.
                // The native buffer stays with the caller; nothing here frees or writes to it.
                __File_managed = AnsiStringMarshaller.ConvertToManaged(__File_native);
                // The converted path and append flag are passed by value. Nothing about the log
                // file flows back to the caller except the HRESULT.
                __retVal = __this_managed.OpenLogFile(__File_managed, __Append_managed);
            }
            catch (System.Exception __exception__)
            {
                __retVal = (ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
            }
            return __retVal;
        }

        /// <summary>
        /// No arguments besides the dispatch pointer, so the only thing that can fail before the
        /// managed call is resolving the instance.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(CallConvMemberFunction) })]
        internal unsafe static ClrDebug.HRESULT ABI_CloseLogFile(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native)
        {
            ClrDebug.HRESULT __retVal = ClrDebug.HRESULT.S_OK;
            try
            {
                var __this_managed = ComInterfaceDispatch.GetInstance<ClrDebug.DbgEng.IDebugControl>(__this_native);
                __retVal = __this_managed.CloseLogFile();
            }
            catch (System.Exception __exception__)
            {
                __retVal = (ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
            }
            return __retVal;
        }

        /// <summary>
        /// Mask is a DEBUG_OUTPUT flag set forwarded unchanged. Bits are not merged with any
        /// earlier mask in this layer; merging, if any, is the implementation's job.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(CallConvMemberFunction) })]
        internal unsafe static ClrDebug.HRESULT ABI_SetLogMask(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.DbgEng.DEBUG_OUTPUT Mask)
        {
            ClrDebug.HRESULT __retVal = ClrDebug.HRESULT.S_OK;
            try
            {
                var __this_managed = ComInterfaceDispatch.GetInstance<ClrDebug.DbgEng.IDebugControl>(__this_native);
                __retVal = __this_managed.SetLogMask(Mask);
            }
            catch (System.Exception __exception__)
            {
                __retVal = (ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
            }
            return __retVal;
        }

        /// <summary>
        /// The native text is copied into an immutable managed string before the call. Whatever the
        /// implementation does with it cannot change the caller's buffer.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(CallConvMemberFunction) })]
        internal unsafe static ClrDebug.HRESULT ABI_ReturnInput(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, byte* __Buffer_native)
        {
            string __Buffer_managed;
            ClrDebug.HRESULT __retVal = ClrDebug.HRESULT.S_OK;
            try
            {
                var __this_managed = ComInterfaceDispatch.GetInstance<ClrDebug.DbgEng.IDebugControl>(__this_native);
                // The conversion happens before the managed call. If reading the native bytes
                // fails, ReturnInput is skipped and only the exception's HRESULT comes back.
                __Buffer_managed = AnsiStringMarshaller.ConvertToManaged(__Buffer_native);
                __retVal = __this_managed.ReturnInput(__Buffer_managed);
            }
            catch (System.Exception __exception__)
            {
                __retVal = (ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
            }
            return __retVal;
        }

        /// <summary>
        /// Only Mask and the format text cross into managed code. This signature carries no further
        /// arguments, so the managed method receives the format string as literal text with nothing
        /// to substitute into it.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(CallConvMemberFunction) })]
        internal unsafe static ClrDebug.HRESULT ABI_Output(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.DbgEng.DEBUG_OUTPUT Mask, byte* __Format_native)
        {
            string __Format_managed;
            ClrDebug.HRESULT __retVal = ClrDebug.HRESULT.S_OK;
            try
            {
                var __this_managed = ComInterfaceDispatch.GetInstance<ClrDebug.DbgEng.IDebugControl>(__this_native);
                // The format string is converted as plain ANSI text. Any percent signs or escape
                // sequences in it reach the managed method unchanged.
                __Format_managed = AnsiStringMarshaller.ConvertToManaged(__Format_native);
                __retVal = __this_managed.Output(Mask, __Format_managed);
            }
            catch (System.Exception __exception__)
            {
                __retVal = (ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
            }
            return __retVal;
        }

        /// <summary>
        /// Differs from ABI_Output only in the extra va_list_Args pointer. That pointer is
        /// forwarded as an opaque IntPtr and nothing here reads it, so only the implementation
        /// decides how the argument list is consumed.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(CallConvMemberFunction) })]
        internal unsafe static ClrDebug.HRESULT ABI_OutputVaList(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.DbgEng.DEBUG_OUTPUT Mask, byte* __Format_native, System.IntPtr va_list_Args)
        {
            string __Format_managed;
            ClrDebug.HRESULT __retVal = ClrDebug.HRESULT.S_OK;
            try
            {
                var __this_managed = ComInterfaceDispatch.GetInstance<ClrDebug.DbgEng.IDebugControl>(__this_native);
                __Format_managed = AnsiStringMarshaller.ConvertToManaged(__Format_native);
                // va_list_Args reaches the implementation exactly as received. It points into the
                // native caller's argument area, so it means something only while this native call
                // is still running.
                __retVal = __this_managed.OutputVaList(Mask, __Format_managed, va_list_Args);
            }
            catch (System.Exception __exception__)
            {
                __retVal = (ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
            }
            return __retVal;
        }

        /// <summary>
        /// OutputControl and Mask are both forwarded unchanged in that order. Only the format text
        /// needs converting, and the managed method gets the three values in the same order as the
        /// native signature.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(CallConvMemberFunction) })]
        internal unsafe static ClrDebug.HRESULT ABI_ControlledOutput(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.DbgEng.DEBUG_OUTCTL OutputControl, ClrDebug.DbgEng.DEBUG_OUTPUT Mask, byte* __Format_native)
        {
            string __Format_managed;
            ClrDebug.HRESULT __retVal = ClrDebug.HRESULT.S_OK;
            try
            {
                var __this_managed = ComInterfaceDispatch.GetInstance<ClrDebug.DbgEng.IDebugControl>(__this_native);
                __Format_managed = AnsiStringMarshaller.ConvertToManaged(__Format_native);
                __retVal = __this_managed.ControlledOutput(OutputControl, Mask, __Format_managed);
            }
            catch (System.Exception __exception__)
            {
                __retVal = (ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
            }
            return __retVal;
        }

        /// <summary>
        /// Combines the ControlledOutput arguments with an opaque va_list pointer. The format
        /// string is the only value converted; the others are forwarded as received.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(CallConvMemberFunction) })]
        internal unsafe static ClrDebug.HRESULT ABI_ControlledOutputVaList(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.DbgEng.DEBUG_OUTCTL OutputControl, ClrDebug.DbgEng.DEBUG_OUTPUT Mask, byte* __Format_native, System.IntPtr va_list_Args)
        {
            string __Format_managed;
            ClrDebug.HRESULT __retVal = ClrDebug.HRESULT.S_OK;
            try
            {
                var __this_managed = ComInterfaceDispatch.GetInstance<ClrDebug.DbgEng.IDebugControl>(__this_native);
                __Format_managed = AnsiStringMarshaller.ConvertToManaged(__Format_native);
                __retVal = __this_managed.ControlledOutputVaList(OutputControl, Mask, __Format_managed, va_list_Args);
            }
            catch (System.Exception __exception__)
            {
                __retVal = (ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
            }
            return __retVal;
        }

        /// <summary>
        /// Takes an output-control value and a format string but no mask. The shape is otherwise
        /// the same as ControlledOutput.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(CallConvMemberFunction) })]
        internal unsafe static ClrDebug.HRESULT ABI_OutputPrompt(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.DbgEng.DEBUG_OUTCTL OutputControl, byte* __Format_native)
        {
            string __Format_managed;
            ClrDebug.HRESULT __retVal = ClrDebug.HRESULT.S_OK;
            try
            {
                var __this_managed = ComInterfaceDispatch.GetInstance<ClrDebug.DbgEng.IDebugControl>(__this_native);
                __Format_managed = AnsiStringMarshaller.ConvertToManaged(__Format_native);
                __retVal = __this_managed.OutputPrompt(OutputControl, __Format_managed);
            }
            catch (System.Exception __exception__)
            {
                __retVal = (ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
            }
            return __retVal;
        }

        /// <summary>
        /// Same as ABI_OutputPrompt plus a va_list pointer that is passed through untouched as an
        /// IntPtr.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(CallConvMemberFunction) })]
        internal unsafe static ClrDebug.HRESULT ABI_OutputPromptVaList(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.DbgEng.DEBUG_OUTCTL OutputControl, byte* __Format_native, System.IntPtr va_list_Args)
        {
            string __Format_managed;
            ClrDebug.HRESULT __retVal = ClrDebug.HRESULT.S_OK;
            try
            {
                var __this_managed = ComInterfaceDispatch.GetInstance<ClrDebug.DbgEng.IDebugControl>(__this_native);
                __Format_managed = AnsiStringMarshaller.ConvertToManaged(__Format_native);
                __retVal = __this_managed.OutputPromptVaList(OutputControl, __Format_managed, va_list_Args);
            }
            catch (System.Exception __exception__)
            {
                __retVal = (ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
            }
            return __retVal;
        }

        /// <summary>
        /// Both arguments are flag enums forwarded without conversion. The managed
        /// OutputCurrentState sees exactly the DEBUG_OUTCTL and DEBUG_CURRENT bits the caller
        /// combined.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(CallConvMemberFunction) })]
        internal unsafe static ClrDebug.HRESULT ABI_OutputCurrentState(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.DbgEng.DEBUG_OUTCTL OutputControl, ClrDebug.DbgEng.DEBUG_CURRENT Flags)
        {
            ClrDebug.HRESULT __retVal = ClrDebug.HRESULT.S_OK;
            try
            {
                var __this_managed = ComInterfaceDispatch.GetInstance<ClrDebug.DbgEng.IDebugControl>(__this_native);
                __retVal = __this_managed.OutputCurrentState(OutputControl, Flags);
            }
            catch (System.Exception __exception__)
            {
                __retVal = (ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
            }
            return __retVal;
        }

        /// <summary>
        /// Only an output-control value is passed. Whatever the implementation writes goes through
        /// its own output path, not through any buffer in this call.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(CallConvMemberFunction) })]
        internal unsafe static ClrDebug.HRESULT ABI_OutputVersionInformation(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.DbgEng.DEBUG_OUTCTL OutputControl)
        {
            ClrDebug.HRESULT __retVal = ClrDebug.HRESULT.S_OK;
            try
            {
                var __this_managed = ComInterfaceDispatch.GetInstance<ClrDebug.DbgEng.IDebugControl>(__this_native);
                __retVal = __this_managed.OutputVersionInformation(OutputControl);
            }
            catch (System.Exception __exception__)
            {
                __retVal = (ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
            }
            return __retVal;
        }

        /// <summary>
        /// Handle arrives as a 64-bit integer and is forwarded as a long, without being wrapped in
        /// a SafeHandle or duplicated. Its lifetime stays with whoever owns it outside this method.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(CallConvMemberFunction) })]
        internal unsafe static ClrDebug.HRESULT ABI_SetNotifyEventHandle(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, long Handle)
        {
            ClrDebug.HRESULT __retVal = ClrDebug.HRESULT.S_OK;
            try
            {
                var __this_managed = ComInterfaceDispatch.GetInstance<ClrDebug.DbgEng.IDebugControl>(__this_native);
                __retVal = __this_managed.SetNotifyEventHandle(Handle);
            }
            catch (System.Exception __exception__)
            {
                __retVal = (ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
            }
            return __retVal;
        }

        /// <summary>
        /// Marshals an input array of stack frames. The native elements use
        /// DEBUG_STACK_FRAME_Native while the managed method takes DEBUG_STACK_FRAME. Because these
        /// are different types, each element is converted one at a time instead of being copied as
        /// a block.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(CallConvMemberFunction) })]
        internal unsafe static ClrDebug.HRESULT ABI_OutputStackTrace(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.DbgEng.DEBUG_OUTCTL OutputControl, ClrDebug.DbgEng.DEBUG_STACK_FRAME.DEBUG_STACK_FRAME_Native* __Frames_native, int FramesSize, ClrDebug.DbgEng.DEBUG_STACK Flags)
        {
            ClrDebug.DbgEng.DEBUG_STACK_FRAME[] __Frames_managed = default;
            ClrDebug.HRESULT __retVal = ClrDebug.HRESULT.S_OK;
            int __Frames_native_size;
            // SkipInit leaves the size local unzeroed. That is fine because the try assigns it
            // from FramesSize before anything reads it.
            Unsafe.SkipInit(out __Frames_native_size);
            try
            {
                var __this_managed = ComInterfaceDispatch.GetInstance<ClrDebug.DbgEng.IDebugControl>(__this_native);
                // FramesSize sets both the managed array length and the loop bound. For example,
                // FramesSize 4 reads native elements 0 to 3, and the caller's buffer must hold at
                // least that many.
                __Frames_native_size = FramesSize;
                // Creates the managed array that the loop fills. Its length comes from FramesSize,
                // not from anything stored in the native buffer.
                __Frames_managed = ArrayMarshaller<ClrDebug.DbgEng.DEBUG_STACK_FRAME, ClrDebug.DbgEng.DEBUG_STACK_FRAME.DEBUG_STACK_FRAME_Native>.AllocateContainerForManagedElements(__Frames_native, __Frames_native_size);
                // A read-only view over the caller's FramesSize native frames. The loop reads from
                // it by index.
                System.ReadOnlySpan<ClrDebug.DbgEng.DEBUG_STACK_FRAME.DEBUG_STACK_FRAME_Native> __Frames_unmarshaller_0_native = ArrayMarshaller<ClrDebug.DbgEng.DEBUG_STACK_FRAME, ClrDebug.DbgEng.DEBUG_STACK_FRAME.DEBUG_STACK_FRAME_Native>.GetUnmanagedValuesSource(__Frames_native, __Frames_native_size);
                System.Span<ClrDebug.DbgEng.DEBUG_STACK_FRAME> __Frames_unmarshaller_0_managed = ArrayMarshaller<ClrDebug.DbgEng.DEBUG_STACK_FRAME, ClrDebug.DbgEng.DEBUG_STACK_FRAME.DEBUG_STACK_FRAME_Native>.GetManagedValuesDestination(__Frames_managed);
                // Converts one element per step with the frame type's own marshaller. For
                // FramesSize 3 this runs three times, producing managed frames 0, 1 and 2 in the
                // same order as the native buffer.
                for (int __Frames_unmarshaller_1_index = 0; __Frames_unmarshaller_1_index < __Frames_native_size; ++__Frames_unmarshaller_1_index)
                {
                    __Frames_unmarshaller_0_managed[__Frames_unmarshaller_1_index] = ClrDebug.DbgEng.DEBUG_STACK_FRAME.Marshaller.ConvertToManaged(__Frames_unmarshaller_0_native[__Frames_unmarshaller_1_index]);
                }
                // The frames are input only. No copy-back follows, so anything the implementation
                // changes in __Frames_managed is never seen by the native caller.
                __retVal = __this_managed.OutputStackTrace(OutputControl, __Frames_managed, FramesSize, Flags);
            }
            catch (System.Exception __exception__)
            {
                __retVal = (ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
            }
            return __retVal;
        }

        /// <summary>
        /// Shows the output-array pattern. A managed array of Count elements is created without
        /// copying in the caller's buffer, the implementation fills it, and the result is copied
        /// into the caller's Types buffer. Start goes through unchanged and only selects which
        /// entries the implementation reports.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(CallConvMemberFunction) })]
        internal unsafe static ClrDebug.HRESULT ABI_GetPossibleExecutingProcessorTypes(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, int Start, int Count, ClrDebug.IMAGE_FILE_MACHINE* __Types_native)
        {
            ClrDebug.IMAGE_FILE_MACHINE[] __Types_managed = default;
            ClrDebug.HRESULT __retVal = ClrDebug.HRESULT.S_OK;
            int __Types_native_size;
            Unsafe.SkipInit(out __Types_native_size);
            try
            {
                var __this_managed = ComInterfaceDispatch.GetInstance<ClrDebug.DbgEng.IDebugControl>(__this_native);
                System.Span<ClrDebug.IMAGE_FILE_MACHINE> __Types_managed_span = ArrayMarshaller<ClrDebug.IMAGE_FILE_MACHINE, ClrDebug.IMAGE_FILE_MACHINE>.GetManagedValuesDestination(__Types_managed);
                __Types_managed_span.Clear();
                // Count sizes the managed array and, later, the native span used for the
                // copy-back. Both lengths therefore match, and CopyTo cannot fail for lack of
                // room.
                __Types_native_size = Count;
                // The caller's existing Types contents are not copied in, so the implementation
                // starts from a fresh array rather than from whatever the caller left there.
                __Types_managed = ArrayMarshaller<ClrDebug.IMAGE_FILE_MACHINE, ClrDebug.IMAGE_FILE_MACHINE>.AllocateContainerForManagedElements(__Types_native, __Types_native_size);
                // The copy-back that follows does not depend on __retVal. A failure HRESULT from
                // the implementation still results in the managed array being written to the
                // native buffer; only a thrown exception skips it.
                __retVal = __this_managed.GetPossibleExecutingProcessorTypes(Start, Count, __Types_managed);
                // The span has to be fetched again because __Types_managed was reassigned after
                // the first span was taken, and the first span still refers to the earlier array.
                __Types_managed_span = ArrayMarshaller<ClrDebug.IMAGE_FILE_MACHINE, ClrDebug.IMAGE_FILE_MACHINE>.GetManagedValuesDestination(__Types_managed);
                // Writes all Count managed elements into the caller's buffer. For example, with
                // Count 2, elements 0 and 1 of the managed array overwrite __Types_native[0] and
                // __Types_native[1].
                __Types_managed_span.CopyTo(MemoryMarshal.CreateSpan(ref MemoryMarshal.GetReference(ArrayMarshaller<ClrDebug.IMAGE_FILE_MACHINE, ClrDebug.IMAGE_FILE_MACHINE>.GetUnmanagedValuesSource(__Types_native, __Types_native_size)), ArrayMarshaller<ClrDebug.IMAGE_FILE_MACHINE, ClrDebug.IMAGE_FILE_MACHINE>.GetUnmanagedValuesSource(__Types_native, __Types_native_size).Length));
            }
            catch (System.Exception __exception__)
            {
                __retVal = (ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
            }
            return __retVal;
        }

        /// <summary>
        /// No outputs at all. The whole answer travels in the HRESULT returned by the managed
        /// IsPointer64Bit, which this method passes back unchanged.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(CallConvMemberFunction) })]
        internal unsafe static ClrDebug.HRESULT ABI_IsPointer64Bit(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native)
        {
            ClrDebug.HRESULT __retVal = ClrDebug.HRESULT.S_OK;
            try
            {
                var __this_managed = ComInterfaceDispatch.GetInstance<ClrDebug.DbgEng.IDebugControl>(__this_native);
                __retVal = __this_managed.IsPointer64Bit();
            }
            catch (System.Exception __exception__)
            {
                __retVal = (ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
            }
            return __retVal;
        }

        /// <summary>
        /// Same output-array flow as ABI_GetPossibleExecutingProcessorTypes. Count elements are
        /// filled by the managed call and then copied into __Types_native, including when the
        /// managed call returns a failure code.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(CallConvMemberFunction) })]
        internal unsafe static ClrDebug.HRESULT ABI_GetSupportedProcessorTypes(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, int Start, int Count, ClrDebug.IMAGE_FILE_MACHINE* __Types_native)
        {
            ClrDebug.IMAGE_FILE_MACHINE[] __Types_managed = default;
            ClrDebug.HRESULT __retVal = ClrDebug.HRESULT.S_OK;
            int __Types_native_size;
            Unsafe.SkipInit(out __Types_native_size);
            try
            {
                var __this_managed = ComInterfaceDispatch.GetInstance<ClrDebug.DbgEng.IDebugControl>(__this_native);
                System.Span<ClrDebug.IMAGE_FILE_MACHINE> __Types_managed_span = ArrayMarshaller<ClrDebug.IMAGE_FILE_MACHINE, ClrDebug.IMAGE_FILE_MACHINE>.GetManagedValuesDestination(__Types_managed);
                __Types_managed_span.Clear();
                // Count is the only size source. A caller that passes a Count larger than its
                // buffer gets that many elements written back into it.
                __Types_native_size = Count;
                __Types_managed = ArrayMarshaller<ClrDebug.IMAGE_FILE_MACHINE, ClrDebug.IMAGE_FILE_MACHINE>.AllocateContainerForManagedElements(__Types_native, __Types_native_size);
                // Start and Count go to the implementation as given, alongside the array they
                // sized. Nothing here checks that Start plus Count fits any range.
                __retVal = __this_managed.GetSupportedProcessorTypes(Start, Count, __Types_managed);
                __Types_managed_span = ArrayMarshaller<ClrDebug.IMAGE_FILE_MACHINE, ClrDebug.IMAGE_FILE_MACHINE>.GetManagedValuesDestination(__Types_managed);
                // Copies the filled array back element for element. Elements the implementation
                // did not set keep their array defaults and are copied out that way.
                __Types_managed_span.CopyTo(MemoryMarshal.CreateSpan(ref MemoryMarshal.GetReference(ArrayMarshaller<ClrDebug.IMAGE_FILE_MACHINE, ClrDebug.IMAGE_FILE_MACHINE>.GetUnmanagedValuesSource(__Types_native, __Types_native_size)), ArrayMarshaller<ClrDebug.IMAGE_FILE_MACHINE, ClrDebug.IMAGE_FILE_MACHINE>.GetUnmanagedValuesSource(__Types_native, __Types_native_size).Length));
            }
            catch (System.Exception __exception__)
            {
                __retVal = (ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
            }
            return __retVal;
        }

        /// <summary>
        /// The processor type is forwarded as an IMAGE_FILE_MACHINE value, unchanged and unchecked.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(CallConvMemberFunction) })]
        internal unsafe static ClrDebug.HRESULT ABI_SetEffectiveProcessorType(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.IMAGE_FILE_MACHINE Type)
        {
            ClrDebug.HRESULT __retVal = ClrDebug.HRESULT.S_OK;
            try
            {
                var __this_managed = ComInterfaceDispatch.GetInstance<ClrDebug.DbgEng.IDebugControl>(__this_native);
                __retVal = __this_managed.SetEffectiveProcessorType(Type);
            }
            catch (System.Exception __exception__)
            {
                __retVal = (ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
            }
            return __retVal;
        }

        /// <summary>
        /// Status is passed straight through as DEBUG_STATUS. Any effect on the target comes from
        /// the implementation, not from this layer.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(CallConvMemberFunction) })]
        internal unsafe static ClrDebug.HRESULT ABI_SetExecutionStatus(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.DbgEng.DEBUG_STATUS Status)
        {
            ClrDebug.HRESULT __retVal = ClrDebug.HRESULT.S_OK;
            try
            {
                var __this_managed = ComInterfaceDispatch.GetInstance<ClrDebug.DbgEng.IDebugControl>(__this_native);
                __retVal = __this_managed.SetExecutionStatus(Status);
            }
            catch (System.Exception __exception__)
            {
                __retVal = (ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
            }
            return __retVal;
        }

        /// <summary>
        /// Level reaches the managed SetCodeLevel as the same DEBUG_LEVEL value the caller sent.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(CallConvMemberFunction) })]
        internal unsafe static ClrDebug.HRESULT ABI_SetCodeLevel(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.DbgEng.DEBUG_LEVEL Level)
        {
            ClrDebug.HRESULT __retVal = ClrDebug.HRESULT.S_OK;
            try
            {
                var __this_managed = ComInterfaceDispatch.GetInstance<ClrDebug.DbgEng.IDebugControl>(__this_native);
                __retVal = __this_managed.SetCodeLevel(Level);
            }
            catch (System.Exception __exception__)
            {
                __retVal = (ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
            }
            return __retVal;
        }

        /// <summary>
        /// Options are forwarded as the caller's DEBUG_ENGOPT bits. Whether they are added to an
        /// existing set is up to the implementation.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(CallConvMemberFunction) })]
        internal unsafe static ClrDebug.HRESULT ABI_AddEngineOptions(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.DbgEng.DEBUG_ENGOPT Options)
        {
            ClrDebug.HRESULT __retVal = ClrDebug.HRESULT.S_OK;
            try
            {
                var __this_managed = ComInterfaceDispatch.GetInstance<ClrDebug.DbgEng.IDebugControl>(__this_native);
                __retVal = __this_managed.AddEngineOptions(Options);
            }
            catch (System.Exception __exception__)
            {
                __retVal = (ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
            }
            return __retVal;
        }

        /// <summary>
        /// Mirrors AddEngineOptions: the same enum type passes through, and the implementation
        /// decides how the bits are cleared.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(CallConvMemberFunction) })]
        internal unsafe static ClrDebug.HRESULT ABI_RemoveEngineOptions(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.DbgEng.DEBUG_ENGOPT Options)
        {
            ClrDebug.HRESULT __retVal = ClrDebug.HRESULT.S_OK;
            try
            {
                var __this_managed = ComInterfaceDispatch.GetInstance<ClrDebug.DbgEng.IDebugControl>(__this_native);
                __retVal = __this_managed.RemoveEngineOptions(Options);
            }
            catch (System.Exception __exception__)
            {
                __retVal = (ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
            }
            return __retVal;
        }

        /// <summary>
        /// Same forwarding as the add and remove variants. Only the managed method's handling tells
        /// the three apart.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(CallConvMemberFunction) })]
        internal unsafe static ClrDebug.HRESULT ABI_SetEngineOptions(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.DbgEng.DEBUG_ENGOPT Options)
        {
            ClrDebug.HRESULT __retVal = ClrDebug.HRESULT.S_OK;
            try
            {
                var __this_managed = ComInterfaceDispatch.GetInstance<ClrDebug.DbgEng.IDebugControl>(__this_native);
                __retVal = __this_managed.SetEngineOptions(Options);
            }
            catch (System.Exception __exception__)
            {
                __retVal = (ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
            }
            return __retVal;
        }

        /// <summary>
        /// Two ERROR_LEVEL values are forwarded in signature order, OutputLevel first and
        /// BreakLevel second. Swapping them here would silently change their meaning, since both
        /// have the same type.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(CallConvMemberFunction) })]
        internal unsafe static ClrDebug.HRESULT ABI_SetSystemErrorControl(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.DbgEng.ERROR_LEVEL OutputLevel, ClrDebug.DbgEng.ERROR_LEVEL BreakLevel)
        {
            ClrDebug.HRESULT __retVal = ClrDebug.HRESULT.S_OK;
            try
            {
                var __this_managed = ComInterfaceDispatch.GetInstance<ClrDebug.DbgEng.IDebugControl>(__this_native);
                __retVal = __this_managed.SetSystemErrorControl(OutputLevel, BreakLevel);
            }
            catch (System.Exception __exception__)
            {
                __retVal = (ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
            }
            return __retVal;
        }

        /// <summary>
        /// Slot is forwarded without a range check, and the macro text is converted from ANSI
        /// before the call.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(CallConvMemberFunction) })]
        internal unsafe static ClrDebug.HRESULT ABI_SetTextMacro(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, int Slot, byte* __Macro_native)
        {
            string __Macro_managed;
            ClrDebug.HRESULT __retVal = ClrDebug.HRESULT.S_OK;
            try
            {
                var __this_managed = ComInterfaceDispatch.GetInstance<ClrDebug.DbgEng.IDebugControl>(__this_native);
                // If the ANSI conversion throws, SetTextMacro is not called and the slot is left
                // as the implementation last had it.
                __Macro_managed = AnsiStringMarshaller.ConvertToManaged(__Macro_native);
                __retVal = __this_managed.SetTextMacro(Slot, __Macro_managed);
            }
            catch (System.Exception __exception__)
            {
                __retVal = (ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
            }
            return __retVal;
        }

        /// <summary>
        /// Radix is forwarded as a raw integer. Values such as 0 or 37 are not filtered here.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(CallConvMemberFunction) })]
        internal unsafe static ClrDebug.HRESULT ABI_SetRadix(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, int Radix)
        {
            ClrDebug.HRESULT __retVal = ClrDebug.HRESULT.S_OK;
            try
            {
                var __this_managed = ComInterfaceDispatch.GetInstance<ClrDebug.DbgEng.IDebugControl>(__this_native);
                __retVal = __this_managed.SetRadix(Radix);
            }
            catch (System.Exception __exception__)
            {
                __retVal = (ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
            }
            return __retVal;
        }

        /// <summary>
        /// Handles three arrays at once, all sized by the single Count argument. In and OutType are
        /// copied in before the call, while only Out is copied back afterwards. With Count 2, two
        /// values and two target types go in, and two converted values are written back into
        /// __Out_native.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(CallConvMemberFunction) })]
        internal unsafe static ClrDebug.HRESULT ABI_CoerceValues(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, int Count, ClrDebug.DbgEng.DEBUG_VALUE* __In_native, ClrDebug.DbgEng.DEBUG_VALUE_TYPE* __OutType_native, ClrDebug.DbgEng.DEBUG_VALUE* __Out_native)
        {
            ClrDebug.DbgEng.DEBUG_VALUE[] __In_managed = default;
            ClrDebug.DbgEng.DEBUG_VALUE_TYPE[] __OutType_managed = default;
            ClrDebug.DbgEng.DEBUG_VALUE[] __Out_managed = default;
            ClrDebug.HRESULT __retVal = ClrDebug.HRESULT.S_OK;
            int __In_native_size;
            Unsafe.SkipInit(out __In_native_size);
            int __OutType_native_size;
            Unsafe.SkipInit(out __OutType_native_size);
            int __Out_native_size;
            Unsafe.SkipInit(out __Out_native_size);
            try
            {
                var __this_managed = ComInterfaceDispatch.GetInstance<ClrDebug.DbgEng.IDebugControl>(__this_native);
                System.Span<ClrDebug.DbgEng.DEBUG_VALUE> __Out_managed_span = ArrayMarshaller<ClrDebug.DbgEng.DEBUG_VALUE, ClrDebug.DbgEng.DEBUG_VALUE>.GetManagedValuesDestination(__Out_managed);
                __Out_managed_span.Clear();
                // Out is sized from Count like the other two arrays. That gives the copy-back a
                // destination span of exactly Count elements.
                __Out_native_size = Count;
                // No copy-in for Out, so the implementation starts from a fresh array. The
                // caller's current contents of __Out_native are not visible to it.
                __Out_managed = ArrayMarshaller<ClrDebug.DbgEng.DEBUG_VALUE, ClrDebug.DbgEng.DEBUG_VALUE>.AllocateContainerForManagedElements(__Out_native, __Out_native_size);
                __OutType_native_size = Count;
                __OutType_managed = ArrayMarshaller<ClrDebug.DbgEng.DEBUG_VALUE_TYPE, ClrDebug.DbgEng.DEBUG_VALUE_TYPE>.AllocateContainerForManagedElements(__OutType_native, __OutType_native_size);
                // OutType is copied from native to managed before the call and never copied back.
                // It is an input array telling the implementation which type to produce for each
                // element.
                ArrayMarshaller<ClrDebug.DbgEng.DEBUG_VALUE_TYPE, ClrDebug.DbgEng.DEBUG_VALUE_TYPE>.GetUnmanagedValuesSource(__OutType_native, __OutType_native_size).CopyTo(ArrayMarshaller<ClrDebug.DbgEng.DEBUG_VALUE_TYPE, ClrDebug.DbgEng.DEBUG_VALUE_TYPE>.GetManagedValuesDestination(__OutType_managed));
                __In_native_size = Count;
                __In_managed = ArrayMarshaller<ClrDebug.DbgEng.DEBUG_VALUE, ClrDebug.DbgEng.DEBUG_VALUE>.AllocateContainerForManagedElements(__In_native, __In_native_size);
                // In is also copied in only. Changes the implementation makes to __In_managed stay
                // on the managed side.
                ArrayMarshaller<ClrDebug.DbgEng.DEBUG_VALUE, ClrDebug.DbgEng.DEBUG_VALUE>.GetUnmanagedValuesSource(__In_native, __In_native_size).CopyTo(ArrayMarshaller<ClrDebug.DbgEng.DEBUG_VALUE, ClrDebug.DbgEng.DEBUG_VALUE>.GetManagedValuesDestination(__In_managed));
                // Count is passed again alongside the arrays. All three arrays already have
                // exactly Count elements, so a matching Count here keeps every index within range.
                __retVal = __this_managed.CoerceValues(Count, __In_managed, __OutType_managed, __Out_managed);
                // Fetches the span again because __Out_managed was reassigned after the span taken
                // before allocation.
                __Out_managed_span = ArrayMarshaller<ClrDebug.DbgEng.DEBUG_VALUE, ClrDebug.DbgEng.DEBUG_VALUE>.GetManagedValuesDestination(__Out_managed);
                // The only copy-back in this method. It writes Count DEBUG_VALUE entries into the
                // caller's Out buffer after the call, whatever HRESULT the call returned.
                __Out_managed_span.CopyTo(MemoryMarshal.CreateSpan(ref MemoryMarshal.GetReference(ArrayMarshaller<ClrDebug.DbgEng.DEBUG_VALUE, ClrDebug.DbgEng.DEBUG_VALUE>.GetUnmanagedValuesSource(__Out_native, __Out_native_size)), ArrayMarshaller<ClrDebug.DbgEng.DEBUG_VALUE, ClrDebug.DbgEng.DEBUG_VALUE>.GetUnmanagedValuesSource(__Out_native, __Out_native_size).Length));
            }
            catch (System.Exception __exception__)
            {
                __retVal = (ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
            }
            return __retVal;
        }

        /// <summary>
        /// OutputControl and Flags are forwarded unchanged, and the command text is converted from
        /// ANSI. The call runs synchronously on the native caller's thread until the managed
        /// Execute returns.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(CallConvMemberFunction) })]
        internal unsafe static ClrDebug.HRESULT ABI_Execute(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.DbgEng.DEBUG_OUTCTL OutputControl, byte* __Command_native, ClrDebug.DbgEng.DEBUG_EXECUTE Flags)
        {
            string __Command_managed;
            ClrDebug.HRESULT __retVal = ClrDebug.HRESULT.S_OK;
            try
            {
                var __this_managed = ComInterfaceDispatch.GetInstance<ClrDebug.DbgEng.IDebugControl>(__this_native);
                // The command is copied into a managed string before the call. The caller's buffer
                // can be reused once this method returns.
                __Command_managed = AnsiStringMarshaller.ConvertToManaged(__Command_native);
                __retVal = __this_managed.Execute(OutputControl, __Command_managed, Flags);
            }
            catch (System.Exception __exception__)
            {
                __retVal = (ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
            }
            return __retVal;
        }

        /// <summary>
        /// Same shape as ABI_Execute, except the converted string is a file path and not a command
        /// line. This layer does not open the file.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(CallConvMemberFunction) })]
        internal unsafe static ClrDebug.HRESULT ABI_ExecuteCommandFile(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.DbgEng.DEBUG_OUTCTL OutputControl, byte* __CommandFile_native, ClrDebug.DbgEng.DEBUG_EXECUTE Flags)
        {
            string __CommandFile_managed;
            ClrDebug.HRESULT __retVal = ClrDebug.HRESULT.S_OK;
            try
            {
                var __this_managed = ComInterfaceDispatch.GetInstance<ClrDebug.DbgEng.IDebugControl>(__this_native);
                __CommandFile_managed = AnsiStringMarshaller.ConvertToManaged(__CommandFile_native);
                __retVal = __this_managed.ExecuteCommandFile(OutputControl, __CommandFile_managed, Flags);
            }
            catch (System.Exception __exception__)
            {
                __retVal = (ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
            }
            return __retVal;
        }

        /// <summary>
        /// Mixes the two array directions. Ids is an input list copied in before the call, while
        /// Params is an output list copied back after it. Both are sized by Count, and Start is
        /// forwarded unchanged.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(CallConvMemberFunction) })]
        internal unsafe static ClrDebug.HRESULT ABI_GetBreakpointParameters(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, int Count, int* __Ids_native, int Start, ClrDebug.DbgEng.DEBUG_BREAKPOINT_PARAMETERS* __Params_native)
        {
            int[] __Ids_managed = default;
            ClrDebug.DbgEng.DEBUG_BREAKPOINT_PARAMETERS[] __Params_managed = default;
            ClrDebug.HRESULT __retVal = ClrDebug.HRESULT.S_OK;
            int __Params_native_size;
            Unsafe.SkipInit(out __Params_native_size);
            int __Ids_native_size;
            Unsafe.SkipInit(out __Ids_native_size);
            try
            {
                var __this_managed = ComInterfaceDispatch.GetInstance<ClrDebug.DbgEng.IDebugControl>(__this_native);
                System.Span<ClrDebug.DbgEng.DEBUG_BREAKPOINT_PARAMETERS> __Params_managed_span = ArrayMarshaller<ClrDebug.DbgEng.DEBUG_BREAKPOINT_PARAMETERS, ClrDebug.DbgEng.DEBUG_BREAKPOINT_PARAMETERS>.GetManagedValuesDestination(__Params_managed);
                __Params_managed_span.Clear();
                __Params_native_size = Count;
                __Params_managed = ArrayMarshaller<ClrDebug.DbgEng.DEBUG_BREAKPOINT_PARAMETERS, ClrDebug.DbgEng.DEBUG_BREAKPOINT_PARAMETERS>.AllocateContainerForManagedElements(__Params_native, __Params_native_size);
                __Ids_native_size = Count;
                // Ids uses the same Count as Params. The implementation therefore receives one id
                // slot for every parameter slot it is expected to fill.
                __Ids_managed = ArrayMarshaller<int, int>.AllocateContainerForManagedElements(__Ids_native, __Ids_native_size);
                // Ids are plain ints, so the native span is copied into the managed array directly
                // with no per-element conversion.
                ArrayMarshaller<int, int>.GetUnmanagedValuesSource(__Ids_native, __Ids_native_size).CopyTo(ArrayMarshaller<int, int>.GetManagedValuesDestination(__Ids_managed));
                // Params is handed over freshly allocated. The implementation fills it, and the
                // next two steps push it back to the caller.
                __retVal = __this_managed.GetBreakpointParameters(Count, __Ids_managed, Start, __Params_managed);
                __Params_managed_span = ArrayMarshaller<ClrDebug.DbgEng.DEBUG_BREAKPOINT_PARAMETERS, ClrDebug.DbgEng.DEBUG_BREAKPOINT_PARAMETERS>.GetManagedValuesDestination(__Params_managed);
                // Copies Count DEBUG_BREAKPOINT_PARAMETERS entries into the caller's buffer. Ids
                // are not copied back.
                __Params_managed_span.CopyTo(MemoryMarshal.CreateSpan(ref MemoryMarshal.GetReference(ArrayMarshaller<ClrDebug.DbgEng.DEBUG_BREAKPOINT_PARAMETERS, ClrDebug.DbgEng.DEBUG_BREAKPOINT_PARAMETERS>.GetUnmanagedValuesSource(__Params_native, __Params_native_size)), ArrayMarshaller<ClrDebug.DbgEng.DEBUG_BREAKPOINT_PARAMETERS, ClrDebug.DbgEng.DEBUG_BREAKPOINT_PARAMETERS>.GetUnmanagedValuesSource(__Params_native, __Params_native_size).Length));
            }
            catch (System.Exception __exception__)
            {
                __retVal = (ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
            }
            return __retVal;
        }

        /// <summary>
        /// The breakpoint arrives as a raw COM interface pointer and is wrapped as a managed
        /// IDebugBreakpoint before the call. The managed method therefore receives an object, not
        /// an address.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(CallConvMemberFunction) })]
        internal unsafe static ClrDebug.HRESULT ABI_RemoveBreakpoint(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, void* __Bp_native)
        {
            ClrDebug.DbgEng.IDebugBreakpoint __Bp_managed = default;
            ClrDebug.HRESULT __retVal = ClrDebug.HRESULT.S_OK;
            try
            {
                var __this_managed = ComInterfaceDispatch.GetInstance<ClrDebug.DbgEng.IDebugControl>(__this_native);
                // Wrapping happens inside the try. A pointer that cannot be wrapped as
                // IDebugBreakpoint is reported as an HRESULT and RemoveBreakpoint is not called.
                __Bp_managed = ComInterfaceMarshaller<ClrDebug.DbgEng.IDebugBreakpoint>.ConvertToManaged(__Bp_native);
                __retVal = __this_managed.RemoveBreakpoint(__Bp_managed);
            }
            catch (System.Exception __exception__)
            {
                __retVal = (ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
            }
            return __retVal;
        }

        /// <summary>
        /// Handle is a 64-bit value forwarded as-is. This method does not check that it came from
        /// an earlier extension load.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(CallConvMemberFunction) })]
        internal unsafe static ClrDebug.HRESULT ABI_RemoveExtension(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, long Handle)
        {
            ClrDebug.HRESULT __retVal = ClrDebug.HRESULT.S_OK;
            try
            {
                var __this_managed = ComInterfaceDispatch.GetInstance<ClrDebug.DbgEng.IDebugControl>(__this_native);
                __retVal = __this_managed.RemoveExtension(Handle);
            }
            catch (System.Exception __exception__)
            {
                __retVal = (ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
            }
            return __retVal;
        }

        /// <summary>
        /// Converts two ANSI strings before forwarding the handle. Arguments is converted first and
        /// Function second. If either conversion throws, CallExtension is skipped.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(CallConvMemberFunction) })]
        internal unsafe static ClrDebug.HRESULT ABI_CallExtension(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, long Handle, byte* __Function_native, byte* __Arguments_native)
        {
            string __Function_managed;
            string __Arguments_managed;
            ClrDebug.HRESULT __retVal = ClrDebug.HRESULT.S_OK;
            try
            {
                var __this_managed = ComInterfaceDispatch.GetInstance<ClrDebug.DbgEng.IDebugControl>(__this_native);
                __Arguments_managed = AnsiStringMarshaller.ConvertToManaged(__Arguments_native);
                __Function_managed = AnsiStringMarshaller.ConvertToManaged(__Function_native);
                // Arguments are passed in the order of the managed signature (Handle, Function,
                // Arguments), which differs from the order in which the two strings were converted
                // just above.
                __retVal = __this_managed.CallExtension(Handle, __Function_managed, __Arguments_managed);
            }
            catch (System.Exception __exception__)
            {
                __retVal = (ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
            }
            return __retVal;
        }

        /// <summary>
        /// Index is forwarded unchecked, and the command text is converted from ANSI. An
        /// out-of-range index is left for the implementation to reject.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(CallConvMemberFunction) })]
        internal unsafe static ClrDebug.HRESULT ABI_SetEventFilterCommand(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, int Index, byte* __Command_native)
        {
            string __Command_managed;
            ClrDebug.HRESULT __retVal = ClrDebug.HRESULT.S_OK;
            try
            {
                var __this_managed = ComInterfaceDispatch.GetInstance<ClrDebug.DbgEng.IDebugControl>(__this_native);
                __Command_managed = AnsiStringMarshaller.ConvertToManaged(__Command_native);
                __retVal = __this_managed.SetEventFilterCommand(Index, __Command_managed);
            }
            catch (System.Exception __exception__)
            {
                __retVal = (ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
            }
            return __retVal;
        }

        /// <summary>
        /// Output-only array. Count elements are allocated without reading the caller's buffer,
        /// filled by the implementation starting at Start, then copied back into __Params_native.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(CallConvMemberFunction) })]
        internal unsafe static ClrDebug.HRESULT ABI_GetSpecificFilterParameters(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, int Start, int Count, ClrDebug.DbgEng.DEBUG_SPECIFIC_FILTER_PARAMETERS* __Params_native)
        {
            ClrDebug.DbgEng.DEBUG_SPECIFIC_FILTER_PARAMETERS[] __Params_managed = default;
            ClrDebug.HRESULT __retVal = ClrDebug.HRESULT.S_OK;
            int __Params_native_size;
            Unsafe.SkipInit(out __Params_native_size);
            try
            {
                var __this_managed = ComInterfaceDispatch.GetInstance<ClrDebug.DbgEng.IDebugControl>(__this_native);
                System.Span<ClrDebug.DbgEng.DEBUG_SPECIFIC_FILTER_PARAMETERS> __Params_managed_span = ArrayMarshaller<ClrDebug.DbgEng.DEBUG_SPECIFIC_FILTER_PARAMETERS, ClrDebug.DbgEng.DEBUG_SPECIFIC_FILTER_PARAMETERS>.GetManagedValuesDestination(__Params_managed);
                __Params_managed_span.Clear();
                __Params_native_size = Count;
                // A fresh array of Count entries is handed to the implementation. Any entry it
                // does not fill is copied back with default field values.
                __Params_managed = ArrayMarshaller<ClrDebug.DbgEng.DEBUG_SPECIFIC_FILTER_PARAMETERS, ClrDebug.DbgEng.DEBUG_SPECIFIC_FILTER_PARAMETERS>.AllocateContainerForManagedElements(__Params_native, __Params_native_size);
                __retVal = __this_managed.GetSpecificFilterParameters(Start, Count, __Params_managed);
                __Params_managed_span = ArrayMarshaller<ClrDebug.DbgEng.DEBUG_SPECIFIC_FILTER_PARAMETERS, ClrDebug.DbgEng.DEBUG_SPECIFIC_FILTER_PARAMETERS>.GetManagedValuesDestination(__Params_managed);
                // Writes all Count entries back into the caller's buffer after the call. The copy
                // is skipped only if something above threw.
                __Params_managed_span.CopyTo(MemoryMarshal.CreateSpan(ref MemoryMarshal.GetReference(ArrayMarshaller<ClrDebug.DbgEng.DEBUG_SPECIFIC_FILTER_PARAMETERS, ClrDebug.DbgEng.DEBUG_SPECIFIC_FILTER_PARAMETERS>.GetUnmanagedValuesSource(__Params_native, __Params_native_size)), ArrayMarshaller<ClrDebug.DbgEng.DEBUG_SPECIFIC_FILTER_PARAMETERS, ClrDebug.DbgEng.DEBUG_SPECIFIC_FILTER_PARAMETERS>.GetUnmanagedValuesSource(__Params_native, __Params_native_size).Length));
            }
            catch (System.Exception __exception__)
            {
                __retVal = (ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
            }
            return __retVal;
        }

        /// <summary>
        /// Input-only counterpart of ABI_GetSpecificFilterParameters. The caller's Count entries
        /// are copied into a managed array before the call, and nothing is copied back afterwards.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(CallConvMemberFunction) })]
        internal unsafe static ClrDebug.HRESULT ABI_SetSpecificFilterParameters(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, int Start, int Count, ClrDebug.DbgEng.DEBUG_SPECIFIC_FILTER_PARAMETERS* __Params_native)
        {
            ClrDebug.DbgEng.DEBUG_SPECIFIC_FILTER_PARAMETERS[] __Params_managed = default;
            ClrDebug.HRESULT __retVal = ClrDebug.HRESULT.S_OK;
            int __Params_native_size;
            Unsafe.SkipInit(out __Params_native_size);
            try
            {
                var __this_managed = ComInterfaceDispatch.GetInstance<ClrDebug.DbgEng.IDebugControl>(__this_native);
                __Params_native_size = Count;
                __Params_managed = ArrayMarshaller<ClrDebug.DbgEng.DEBUG_SPECIFIC_FILTER_PARAMETERS, ClrDebug.DbgEng.DEBUG_SPECIFIC_FILTER_PARAMETERS>.AllocateContainerForManagedElements(__Params_native, __Params_native_size);
                // Copies the caller's entries straight into the managed array. For example, with
                // Count 3, native entries 0 to 2 become managed entries 0 to 2 in the same order.
                ArrayMarshaller<ClrDebug.DbgEng.DEBUG_SPECIFIC_FILTER_PARAMETERS, ClrDebug.DbgEng.DEBUG_SPECIFIC_FILTER_PARAMETERS>.GetUnmanagedValuesSource(__Params_native, __Params_native_size).CopyTo(ArrayMarshaller<ClrDebug.DbgEng.DEBUG_SPECIFIC_FILTER_PARAMETERS, ClrDebug.DbgEng.DEBUG_SPECIFIC_FILTER_PARAMETERS>.GetManagedValuesDestination(__Params_managed));
                // The managed copy is what the implementation sees. Changes it makes to the array
                // do not reach the native buffer.
                __retVal = __this_managed.SetSpecificFilterParameters(Start, Count, __Params_managed);
            }
            catch (System.Exception __exception__)
            {
                __retVal = (ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
            }
            return __retVal;
        }

        /// <summary>
        /// Index is forwarded and the argument text is converted from ANSI. Only the HRESULT comes
        /// back.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(CallConvMemberFunction) })]
        internal unsafe static ClrDebug.HRESULT ABI_SetSpecificFilterArgument(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, int Index, byte* __Argument_native)
        {
            string __Argument_managed;
            ClrDebug.HRESULT __retVal = ClrDebug.HRESULT.S_OK;
            try
            {
                var __this_managed = ComInterfaceDispatch.GetInstance<ClrDebug.DbgEng.IDebugControl>(__this_native);
                __Argument_managed = AnsiStringMarshaller.ConvertToManaged(__Argument_native);
                __retVal = __this_managed.SetSpecificFilterArgument(Index, __Argument_managed);
            }
            catch (System.Exception __exception__)
            {
                __retVal = (ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
            }
            return __retVal;
        }

        /// <summary>
        /// Same in/out split as ABI_GetBreakpointParameters. Codes is an input array of ints copied
        /// in, and Params is an output array copied back, both sized by Count.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(CallConvMemberFunction) })]
        internal unsafe static ClrDebug.HRESULT ABI_GetExceptionFilterParameters(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, int Count, int* __Codes_native, int Start, ClrDebug.DbgEng.DEBUG_EXCEPTION_FILTER_PARAMETERS* __Params_native)
        {
            int[] __Codes_managed = default;
            ClrDebug.DbgEng.DEBUG_EXCEPTION_FILTER_PARAMETERS[] __Params_managed = default;
            ClrDebug.HRESULT __retVal = ClrDebug.HRESULT.S_OK;
            int __Params_native_size;
            Unsafe.SkipInit(out __Params_native_size);
            int __Codes_native_size;
            Unsafe.SkipInit(out __Codes_native_size);
            try
            {
                var __this_managed = ComInterfaceDispatch.GetInstance<ClrDebug.DbgEng.IDebugControl>(__this_native);
                System.Span<ClrDebug.DbgEng.DEBUG_EXCEPTION_FILTER_PARAMETERS> __Params_managed_span = ArrayMarshaller<ClrDebug.DbgEng.DEBUG_EXCEPTION_FILTER_PARAMETERS, ClrDebug.DbgEng.DEBUG_EXCEPTION_FILTER_PARAMETERS>.GetManagedValuesDestination(__Params_managed);
                __Params_managed_span.Clear();
                __Params_native_size = Count;
                __Params_managed = ArrayMarshaller<ClrDebug.DbgEng.DEBUG_EXCEPTION_FILTER_PARAMETERS, ClrDebug.DbgEng.DEBUG_EXCEPTION_FILTER_PARAMETERS>.AllocateContainerForManagedElements(__Params_native, __Params_native_size);
                __Codes_native_size = Count;
                __Codes_managed = ArrayMarshaller<int, int>.AllocateContainerForManagedElements(__Codes_native, __Codes_native_size);
                // Codes are plain ints, so this is a direct span copy. Each entry reaches the
                // implementation at the same index it had in the native buffer.
                ArrayMarshaller<int, int>.GetUnmanagedValuesSource(__Codes_native, __Codes_native_size).CopyTo(ArrayMarshaller<int, int>.GetManagedValuesDestination(__Codes_managed));
                // Start is forwarded together with both arrays. How Start and Codes select entries
                // is decided by the implementation; here both are simply passed on.
                __retVal = __this_managed.GetExceptionFilterParameters(Count, __Codes_managed, Start, __Params_managed);
                __Params_managed_span = ArrayMarshaller<ClrDebug.DbgEng.DEBUG_EXCEPTION_FILTER_PARAMETERS, ClrDebug.DbgEng.DEBUG_EXCEPTION_FILTER_PARAMETERS>.GetManagedValuesDestination(__Params_managed);
                // Copies Count exception-filter parameter entries back into the caller's buffer,
                // whatever HRESULT the call returned.
                __Params_managed_span.CopyTo(MemoryMarshal.CreateSpan(ref MemoryMarshal.GetReference(ArrayMarshaller<ClrDebug.DbgEng.DEBUG_EXCEPTION_FILTER_PARAMETERS, ClrDebug.DbgEng.DEBUG_EXCEPTION_FILTER_PARAMETERS>.GetUnmanagedValuesSource(__Params_native, __Params_native_size)), ArrayMarshaller<ClrDebug.DbgEng.DEBUG_EXCEPTION_FILTER_PARAMETERS, ClrDebug.DbgEng.DEBUG_EXCEPTION_FILTER_PARAMETERS>.GetUnmanagedValuesSource(__Params_native, __Params_native_size).Length));
            }
            catch (System.Exception __exception__)
            {
                __retVal = (ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
            }
            return __retVal;
        }

        /// <summary>
        /// Input-only array with no Start argument. Count entries are copied in and given to the
        /// managed SetExceptionFilterParameters, with no copy-back.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(CallConvMemberFunction) })]
        internal unsafe static ClrDebug.HRESULT ABI_SetExceptionFilterParameters(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, int Count, ClrDebug.DbgEng.DEBUG_EXCEPTION_FILTER_PARAMETERS* __Params_native)
        {
            ClrDebug.DbgEng.DEBUG_EXCEPTION_FILTER_PARAMETERS[] __Params_managed = default;
            ClrDebug.HRESULT __retVal = ClrDebug.HRESULT.S_OK;
            int __Params_native_size;
            Unsafe.SkipInit(out __Params_native_size);
            try
            {
                var __this_managed = ComInterfaceDispatch.GetInstance<ClrDebug.DbgEng.IDebugControl>(__this_native);
                __Params_native_size = Count;
                __Params_managed = ArrayMarshaller<ClrDebug.DbgEng.DEBUG_EXCEPTION_FILTER_PARAMETERS, ClrDebug.DbgEng.DEBUG_EXCEPTION_FILTER_PARAMETERS>.AllocateContainerForManagedElements(__Params_native, __Params_native_size);
                // Count drives both the native read and the managed length. With Count 0, no
                // entries are copied before the managed call runs.
                ArrayMarshaller<ClrDebug.DbgEng.DEBUG_EXCEPTION_FILTER_PARAMETERS, ClrDebug.DbgEng.DEBUG_EXCEPTION_FILTER_PARAMETERS>.GetUnmanagedValuesSource(__Params_native, __Params_native_size).CopyTo(ArrayMarshaller<ClrDebug.DbgEng.DEBUG_EXCEPTION_FILTER_PARAMETERS, ClrDebug.DbgEng.DEBUG_EXCEPTION_FILTER_PARAMETERS>.GetManagedValuesDestination(__Params_managed));
                __retVal = __this_managed.SetExceptionFilterParameters(Count, __Params_managed);
            }
            catch (System.Exception __exception__)
            {
                __retVal = (ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
            }
            return __retVal;
        }

        /// <summary>
        /// Index is forwarded unchecked, and the command text is converted from ANSI before the
        /// call.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(CallConvMemberFunction) })]
        internal unsafe static ClrDebug.HRESULT ABI_SetExceptionFilterSecondCommand(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, int Index, byte* __Command_native)
        {
            string __Command_managed;
            ClrDebug.HRESULT __retVal = ClrDebug.HRESULT.S_OK;
            try
            {
                var __this_managed = ComInterfaceDispatch.GetInstance<ClrDebug.DbgEng.IDebugControl>(__this_native);
                __Command_managed = AnsiStringMarshaller.ConvertToManaged(__Command_native);
                __retVal = __this_managed.SetExceptionFilterSecondCommand(Index, __Command_managed);
            }
            catch (System.Exception __exception__)
            {
                __retVal = (ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
            }
            return __retVal;
        }

        /// <summary>
        /// Flags and Timeout are forwarded unchanged. The native caller's thread stays inside this
        /// method for as long as the managed WaitForEvent takes to return or throw.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(CallConvMemberFunction) })]
        internal unsafe static ClrDebug.HRESULT ABI_WaitForEvent(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.DbgEng.DEBUG_WAIT Flags, int Timeout)
        {
            ClrDebug.HRESULT __retVal = ClrDebug.HRESULT.S_OK;
            try
            {
                var __this_managed = ComInterfaceDispatch.GetInstance<ClrDebug.DbgEng.IDebugControl>(__this_native);
                // Whatever the wait produces, whether success, timeout or failure, is expressed
                // only through the returned HRESULT.
                __retVal = __this_managed.WaitForEvent(Flags, Timeout);
            }
            catch (System.Exception __exception__)
            {
                __retVal = (ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
            }
            return __retVal;
        }

    }
}

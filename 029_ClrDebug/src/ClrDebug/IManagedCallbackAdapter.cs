/*
 * Receives debugger event notifications from native code and hands each one to a managed
 * ICorDebugManagedCallback object. Each ABI_ entry point takes the dispatch pointer for the
 * callback object, plus raw interface pointers, UTF-16 strings and plain values. It turns the
 * pointers and strings into managed objects, resolves the managed instance behind the dispatch
 * pointer, and calls the interface method of the same name with the converted arguments. That
 * method's HRESULT goes back to the native caller unchanged, and any exception thrown during
 * conversion or inside the handler is turned into its HResult instead of leaving the method. The
 * entry points share no state, and each call stands alone.
 */
namespace ClrDebug
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.Marshalling;
    using static System.Runtime.InteropServices.ComWrappers;

    /// <summary>
    /// The attribute lets this interface serve as the implementation that an
    /// IDynamicInterfaceCastable type supplies at run time. It inherits ICorDebugManagedCallback,
    /// yet every static entry point below sends the event to the instance returned by
    /// ComInterfaceDispatch.GetInstance rather than handling it itself.
    /// </summary>
    [DynamicInterfaceCastableImplementation]
    internal unsafe interface IManagedCallbackAdapter : ICorDebugManagedCallback
    {
        /// <summary>
        /// Breakpoint event entry point. UnmanagedCallersOnly means it can only be reached through
        /// a native function pointer and never called directly from C#. CallConvMemberFunction
        /// gives it a native member-function calling convention, with __this_native in the implicit
        /// this position. If converting any of the three interface pointers throws, the handler is
        /// never called and that exception's HResult is returned.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
        internal static HRESULT ABI_Breakpoint(ComInterfaceDispatch* __this_native, void* __pAppDomain_native, void* __pThread_native, void* __pBreakpoint_native)
        {
            // The locals are declared with defaults outside the try so that each is definitely
            // assigned. __retVal starts as S_OK but never keeps that value, because the try either
            // stores the handler's result or throws into the catch, which stores the exception's
            // HResult.
            ICorDebugAppDomain __pAppDomain_managed = default;
            ICorDebugThread __pThread_managed = default;
            ICorDebugBreakpoint __pBreakpoint_managed = default;
            HRESULT __retVal = HRESULT.S_OK;
            try
            {
                // Conversions run from the last parameter back to the first, so the breakpoint
                // comes first and the app domain last. They do not depend on one another, so the
                // order only decides which failure is reported when more than one conversion would
                // throw: the first one to throw wins and the rest are skipped.
                __pBreakpoint_managed = ComInterfaceMarshaller<ICorDebugBreakpoint>.ConvertToManaged(__pBreakpoint_native);
                __pThread_managed = ComInterfaceMarshaller<ICorDebugThread>.ConvertToManaged(__pThread_native);
                __pAppDomain_managed = ComInterfaceMarshaller<ICorDebugAppDomain>.ConvertToManaged(__pAppDomain_native);
                
                // Forward to the actual implementation
                __retVal = ComInterfaceDispatch.GetInstance<ICorDebugManagedCallback>(__this_native).Breakpoint(__pAppDomain_managed, __pThread_managed, __pBreakpoint_managed);
            }
            catch (Exception __exception)
            {
                // An exception escaping an UnmanagedCallersOnly method would end the process, so
                // every failure is folded into an HRESULT here. For example, a handler that throws
                // InvalidOperationException returns that exception's HResult to the native caller
                // instead of S_OK.
                __retVal = (HRESULT)__exception.HResult;
            }
            // Whatever code the handler returned, success or failure, comes back here unchanged,
            // because this method adds no result of its own.
            return __retVal;
        }

        /// <summary>
        /// Step-completion entry point. The reason argument is a CorDebugStepReason enum passed by
        /// value, so it needs no marshalling. It reaches the handler exactly as the native caller
        /// supplied it, alongside the converted app domain, thread and stepper.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
        internal static HRESULT ABI_StepComplete(ComInterfaceDispatch* __this_native, void* __pAppDomain_native, void* __pThread_native, void* __pStepper_native, CorDebugStepReason reason)
        {
            // As in the other entry points, the reason parameter gets no local of its own, because
            // only pointer arguments need a managed counterpart.
            ICorDebugAppDomain __pAppDomain_managed = default;
            ICorDebugThread __pThread_managed = default;
            ICorDebugStepper __pStepper_managed = default;
            HRESULT __retVal = HRESULT.S_OK;
            try
            {
                // The stepper converts first. If that conversion throws, the thread and app domain
                // are never converted and their locals stay at default until the catch returns.
                __pStepper_managed = ComInterfaceMarshaller<ICorDebugStepper>.ConvertToManaged(__pStepper_native);
                __pThread_managed = ComInterfaceMarshaller<ICorDebugThread>.ConvertToManaged(__pThread_native);
                __pAppDomain_managed = ComInterfaceMarshaller<ICorDebugAppDomain>.ConvertToManaged(__pAppDomain_native);
                
                // Forward to the actual implementation
                __retVal = ComInterfaceDispatch.GetInstance<ICorDebugManagedCallback>(__this_native).StepComplete(__pAppDomain_managed, __pThread_managed, __pStepper_managed, reason);
            }
            catch (Exception __exception)
            {
                // A failure anywhere in the try, marshalling included, ends here. The native side
                // then sees a failure HRESULT and the handler is either not called at all or its
                // exception is reported.
                __retVal = (HRESULT)__exception.HResult;
            }
            return __retVal;
        }

        /// <summary>
        /// Break event entry point with only an app domain and a thread. Its thread pointer is
        /// named __thread_native rather than __pThread_native, but it goes through the same
        /// conversion as every other thread pointer.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
        internal static HRESULT ABI_Break(ComInterfaceDispatch* __this_native, void* __pAppDomain_native, void* __thread_native)
        {
            ICorDebugAppDomain __pAppDomain_managed = default;
            ICorDebugThread __thread_managed = default;
            HRESULT __retVal = HRESULT.S_OK;
            try
            {
                // The thread converts before the app domain, following the same
                // last-parameter-first order.
                __thread_managed = ComInterfaceMarshaller<ICorDebugThread>.ConvertToManaged(__thread_native);
                __pAppDomain_managed = ComInterfaceMarshaller<ICorDebugAppDomain>.ConvertToManaged(__pAppDomain_native);
                
                // Forward to the actual implementation
                __retVal = ComInterfaceDispatch.GetInstance<ICorDebugManagedCallback>(__this_native).Break(__pAppDomain_managed, __thread_managed);
            }
            catch (Exception __exception)
            {
                __retVal = (HRESULT)__exception.HResult;
            }
            // A handler that reports a failure code instead of throwing has that code passed
            // straight back through this return.
            return __retVal;
        }

        /// <summary>
        /// Exception event entry point. The unhandled argument arrives as a plain int and reaches
        /// the handler as that same int. This differs from EditAndContinueRemap, whose int flag is
        /// turned into a bool before the call.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
        internal static HRESULT ABI_Exception(ComInterfaceDispatch* __this_native, void* __pAppDomain_native, void* __pThread_native, int unhandled)
        {
            ICorDebugAppDomain __pAppDomain_managed = default;
            ICorDebugThread __pThread_managed = default;
            HRESULT __retVal = HRESULT.S_OK;
            try
            {
                // Only the thread and app domain need marshalling here, because unhandled is
                // already a blittable value.
                __pThread_managed = ComInterfaceMarshaller<ICorDebugThread>.ConvertToManaged(__pThread_native);
                __pAppDomain_managed = ComInterfaceMarshaller<ICorDebugAppDomain>.ConvertToManaged(__pAppDomain_native);
                
                // Forward to the actual implementation
                __retVal = ComInterfaceDispatch.GetInstance<ICorDebugManagedCallback>(__this_native).Exception(__pAppDomain_managed, __pThread_managed, unhandled);
            }
            catch (Exception __exception)
            {
                // The handler's exception and a marshalling exception both end up here, and the
                // native caller cannot tell them apart from the returned code alone.
                __retVal = (HRESULT)__exception.HResult;
            }
            return __retVal;
        }

        /// <summary>
        /// Evaluation-complete entry point. Three interface pointers (eval, thread and app domain)
        /// must all convert successfully before the handler sees the completed evaluation.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
        internal static HRESULT ABI_EvalComplete(ComInterfaceDispatch* __this_native, void* __pAppDomain_native, void* __pThread_native, void* __pEval_native)
        {
            ICorDebugAppDomain __pAppDomain_managed = default;
            ICorDebugThread __pThread_managed = default;
            ICorDebugEval __pEval_managed = default;
            HRESULT __retVal = HRESULT.S_OK;
            try
            {
                // The eval pointer converts first, so a failure here skips the thread and app
                // domain conversions entirely.
                __pEval_managed = ComInterfaceMarshaller<ICorDebugEval>.ConvertToManaged(__pEval_native);
                __pThread_managed = ComInterfaceMarshaller<ICorDebugThread>.ConvertToManaged(__pThread_native);
                __pAppDomain_managed = ComInterfaceMarshaller<ICorDebugAppDomain>.ConvertToManaged(__pAppDomain_native);
                
                // Forward to the actual implementation
                __retVal = ComInterfaceDispatch.GetInstance<ICorDebugManagedCallback>(__this_native).EvalComplete(__pAppDomain_managed, __pThread_managed, __pEval_managed);
            }
            catch (Exception __exception)
            {
                // The catch covers the GetInstance lookup as well, so a failure to resolve the
                // callback object also becomes an HRESULT.
                __retVal = (HRESULT)__exception.HResult;
            }
            return __retVal;
        }

        /// <summary>
        /// Evaluation-exception entry point. Its argument types and conversion steps match
        /// ABI_EvalComplete, and the two differ only in the handler method they call.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
        internal static HRESULT ABI_EvalException(ComInterfaceDispatch* __this_native, void* __pAppDomain_native, void* __pThread_native, void* __pEval_native)
        {
            ICorDebugAppDomain __pAppDomain_managed = default;
            ICorDebugThread __pThread_managed = default;
            ICorDebugEval __pEval_managed = default;
            HRESULT __retVal = HRESULT.S_OK;
            try
            {
                // Eval, then thread, then app domain, in the same order as ABI_EvalComplete.
                __pEval_managed = ComInterfaceMarshaller<ICorDebugEval>.ConvertToManaged(__pEval_native);
                __pThread_managed = ComInterfaceMarshaller<ICorDebugThread>.ConvertToManaged(__pThread_native);
                __pAppDomain_managed = ComInterfaceMarshaller<ICorDebugAppDomain>.ConvertToManaged(__pAppDomain_native);
                
                // Forward to the actual implementation
                __retVal = ComInterfaceDispatch.GetInstance<ICorDebugManagedCallback>(__this_native).EvalException(__pAppDomain_managed, __pThread_managed, __pEval_managed);
            }
            catch (Exception __exception)
            {
                // The exception's HResult is cast to HRESULT without any checking, so the native
                // caller receives exactly the code the exception carried.
                __retVal = (HRESULT)__exception.HResult;
            }
            return __retVal;
        }

        /// <summary>
        /// Process-creation entry point. Only the process pointer is converted, so the handler runs
        /// unless that single conversion or the dispatch lookup throws.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
        internal static HRESULT ABI_CreateProcess(ComInterfaceDispatch* __this_native, void* __pProcess_native)
        {
            ICorDebugProcess __pProcess_managed = default;
            HRESULT __retVal = HRESULT.S_OK;
            try
            {
                // With one pointer there is no ordering question, and this conversion is the only
                // marshalling step before the call.
                __pProcess_managed = ComInterfaceMarshaller<ICorDebugProcess>.ConvertToManaged(__pProcess_native);
                
                // Forward to the actual implementation
                __retVal = ComInterfaceDispatch.GetInstance<ICorDebugManagedCallback>(__this_native).CreateProcess(__pProcess_managed);
            }
            catch (Exception __exception)
            {
                // Converting the exception here keeps the process-creation notification from
                // unwinding into native code.
                __retVal = (HRESULT)__exception.HResult;
            }
            return __retVal;
        }

        /// <summary>
        /// Process-exit entry point, with the same single-pointer shape as ABI_CreateProcess but a
        /// different handler method.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
        internal static HRESULT ABI_ExitProcess(ComInterfaceDispatch* __this_native, void* __pProcess_native)
        {
            ICorDebugProcess __pProcess_managed = default;
            HRESULT __retVal = HRESULT.S_OK;
            try
            {
                // The process pointer goes through the same marshaller as in ABI_CreateProcess, so
                // both events hand the handler the same managed interface type.
                __pProcess_managed = ComInterfaceMarshaller<ICorDebugProcess>.ConvertToManaged(__pProcess_native);
                
                // Forward to the actual implementation
                __retVal = ComInterfaceDispatch.GetInstance<ICorDebugManagedCallback>(__this_native).ExitProcess(__pProcess_managed);
            }
            catch (Exception __exception)
            {
                __retVal = (HRESULT)__exception.HResult;
            }
            // The handler's result is returned as is, and this method adds no processing after the
            // call.
            return __retVal;
        }

        /// <summary>
        /// Thread-creation entry point. Its thread parameter is named __thread_native, as in
        /// ABI_Break, and it is converted like every other thread pointer.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
        internal static HRESULT ABI_CreateThread(ComInterfaceDispatch* __this_native, void* __pAppDomain_native, void* __thread_native)
        {
            ICorDebugAppDomain __pAppDomain_managed = default;
            ICorDebugThread __thread_managed = default;
            HRESULT __retVal = HRESULT.S_OK;
            try
            {
                // The thread converts before the app domain, so a thread conversion failure leaves
                // the app domain unconverted.
                __thread_managed = ComInterfaceMarshaller<ICorDebugThread>.ConvertToManaged(__thread_native);
                __pAppDomain_managed = ComInterfaceMarshaller<ICorDebugAppDomain>.ConvertToManaged(__pAppDomain_native);
                
                // Forward to the actual implementation
                __retVal = ComInterfaceDispatch.GetInstance<ICorDebugManagedCallback>(__this_native).CreateThread(__pAppDomain_managed, __thread_managed);
            }
            catch (Exception __exception)
            {
                __retVal = (HRESULT)__exception.HResult;
            }
            return __retVal;
        }

        /// <summary>
        /// Thread-exit entry point, with arguments and conversion steps identical to
        /// ABI_CreateThread.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
        internal static HRESULT ABI_ExitThread(ComInterfaceDispatch* __this_native, void* __pAppDomain_native, void* __thread_native)
        {
            ICorDebugAppDomain __pAppDomain_managed = default;
            ICorDebugThread __thread_managed = default;
            HRESULT __retVal = HRESULT.S_OK;
            try
            {
                // The same two conversions as in ABI_CreateThread, in the same order.
                __thread_managed = ComInterfaceMarshaller<ICorDebugThread>.ConvertToManaged(__thread_native);
                __pAppDomain_managed = ComInterfaceMarshaller<ICorDebugAppDomain>.ConvertToManaged(__pAppDomain_native);
                
                // Forward to the actual implementation
                __retVal = ComInterfaceDispatch.GetInstance<ICorDebugManagedCallback>(__this_native).ExitThread(__pAppDomain_managed, __thread_managed);
            }
            catch (Exception __exception)
            {
                __retVal = (HRESULT)__exception.HResult;
            }
            return __retVal;
        }

        /// <summary>
        /// Module-load entry point. It converts a module pointer and an app domain pointer, then
        /// hands both to the handler.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
        internal static HRESULT ABI_LoadModule(ComInterfaceDispatch* __this_native, void* __pAppDomain_native, void* __pModule_native)
        {
            ICorDebugAppDomain __pAppDomain_managed = default;
            ICorDebugModule __pModule_managed = default;
            HRESULT __retVal = HRESULT.S_OK;
            try
            {
                // The module converts before the app domain, following the last-parameter-first
                // order used throughout.
                __pModule_managed = ComInterfaceMarshaller<ICorDebugModule>.ConvertToManaged(__pModule_native);
                __pAppDomain_managed = ComInterfaceMarshaller<ICorDebugAppDomain>.ConvertToManaged(__pAppDomain_native);
                
                // Forward to the actual implementation
                __retVal = ComInterfaceDispatch.GetInstance<ICorDebugManagedCallback>(__this_native).LoadModule(__pAppDomain_managed, __pModule_managed);
            }
            catch (Exception __exception)
            {
                __retVal = (HRESULT)__exception.HResult;
            }
            return __retVal;
        }

        /// <summary>
        /// Module-unload entry point, matching ABI_LoadModule in every step except the handler
        /// method called.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
        internal static HRESULT ABI_UnloadModule(ComInterfaceDispatch* __this_native, void* __pAppDomain_native, void* __pModule_native)
        {
            ICorDebugAppDomain __pAppDomain_managed = default;
            ICorDebugModule __pModule_managed = default;
            HRESULT __retVal = HRESULT.S_OK;
            try
            {
                // Module first, then app domain, exactly as in ABI_LoadModule.
                __pModule_managed = ComInterfaceMarshaller<ICorDebugModule>.ConvertToManaged(__pModule_native);
                __pAppDomain_managed = ComInterfaceMarshaller<ICorDebugAppDomain>.ConvertToManaged(__pAppDomain_native);
                
                // Forward to the actual implementation
                __retVal = ComInterfaceDispatch.GetInstance<ICorDebugManagedCallback>(__this_native).UnloadModule(__pAppDomain_managed, __pModule_managed);
            }
            catch (Exception __exception)
            {
                __retVal = (HRESULT)__exception.HResult;
            }
            return __retVal;
        }

        /// <summary>
        /// Class-load entry point. The class pointer arrives as __c_native and is marshalled to an
        /// ICorDebugClass before the app domain is converted.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
        internal static HRESULT ABI_LoadClass(ComInterfaceDispatch* __this_native, void* __pAppDomain_native, void* __c_native)
        {
            ICorDebugAppDomain __pAppDomain_managed = default;
            ICorDebugClass __c_managed = default;
            HRESULT __retVal = HRESULT.S_OK;
            try
            {
                // The class converts first, and a failure here means the handler is not called.
                __c_managed = ComInterfaceMarshaller<ICorDebugClass>.ConvertToManaged(__c_native);
                __pAppDomain_managed = ComInterfaceMarshaller<ICorDebugAppDomain>.ConvertToManaged(__pAppDomain_native);
                
                // Forward to the actual implementation
                __retVal = ComInterfaceDispatch.GetInstance<ICorDebugManagedCallback>(__this_native).LoadClass(__pAppDomain_managed, __c_managed);
            }
            catch (Exception __exception)
            {
                __retVal = (HRESULT)__exception.HResult;
            }
            return __retVal;
        }

        /// <summary>
        /// Class-unload entry point, with the same arguments and conversion steps as ABI_LoadClass.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
        internal static HRESULT ABI_UnloadClass(ComInterfaceDispatch* __this_native, void* __pAppDomain_native, void* __c_native)
        {
            ICorDebugAppDomain __pAppDomain_managed = default;
            ICorDebugClass __c_managed = default;
            HRESULT __retVal = HRESULT.S_OK;
            try
            {
                // Class first, then app domain, as in ABI_LoadClass.
                __c_managed = ComInterfaceMarshaller<ICorDebugClass>.ConvertToManaged(__c_native);
                __pAppDomain_managed = ComInterfaceMarshaller<ICorDebugAppDomain>.ConvertToManaged(__pAppDomain_native);
                
                // Forward to the actual implementation
                __retVal = ComInterfaceDispatch.GetInstance<ICorDebugManagedCallback>(__this_native).UnloadClass(__pAppDomain_managed, __c_managed);
            }
            catch (Exception __exception)
            {
                __retVal = (HRESULT)__exception.HResult;
            }
            return __retVal;
        }

        /// <summary>
        /// Debugger-error entry point. errorHR arrives already typed as HRESULT and errorCode as an
        /// int, and both are handed over exactly as received. The value returned to the native
        /// caller is the handler's own result and does not depend on errorHR.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
        internal static HRESULT ABI_DebuggerError(ComInterfaceDispatch* __this_native, void* __pProcess_native, HRESULT errorHR, int errorCode)
        {
            ICorDebugProcess __pProcess_managed = default;
            HRESULT __retVal = HRESULT.S_OK;
            try
            {
                // The process pointer is the only argument that needs marshalling here.
                __pProcess_managed = ComInterfaceMarshaller<ICorDebugProcess>.ConvertToManaged(__pProcess_native);
                
                // Forward to the actual implementation
                __retVal = ComInterfaceDispatch.GetInstance<ICorDebugManagedCallback>(__this_native).DebuggerError(__pProcess_managed, errorHR, errorCode);
            }
            catch (Exception __exception)
            {
                // If the handler throws while handling an error report, the caller gets the new
                // exception's HResult, not errorHR.
                __retVal = (HRESULT)__exception.HResult;
            }
            return __retVal;
        }

        /// <summary>
        /// Log-message entry point. Besides the two interface pointers it receives two UTF-16
        /// string pointers. The level is a LoggingLevelEnum passed by value.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
        internal static HRESULT ABI_LogMessage(ComInterfaceDispatch* __this_native, void* __pAppDomain_native, void* __pThread_native, LoggingLevelEnum lLevel, ushort* __pLogSwitchName_native, ushort* __pMessage_native)
        {
            // The string locals hold managed copies built from the native buffers, so the handler
            // gets ordinary strings that do not depend on the native memory staying alive after
            // the call.
            ICorDebugAppDomain __pAppDomain_managed = default;
            ICorDebugThread __pThread_managed = default;
            string __pLogSwitchName_managed = default;
            string __pMessage_managed = default;
            HRESULT __retVal = HRESULT.S_OK;
            try
            {
                // Utf16StringMarshaller reads each buffer up to its null terminator to build the
                // string. The message converts first, then the switch name, then the thread and
                // the app domain, again last parameter first.
                __pMessage_managed = Utf16StringMarshaller.ConvertToManaged(__pMessage_native);
                __pLogSwitchName_managed = Utf16StringMarshaller.ConvertToManaged(__pLogSwitchName_native);
                __pThread_managed = ComInterfaceMarshaller<ICorDebugThread>.ConvertToManaged(__pThread_native);
                __pAppDomain_managed = ComInterfaceMarshaller<ICorDebugAppDomain>.ConvertToManaged(__pAppDomain_native);
                
                // Forward to the actual implementation
                __retVal = ComInterfaceDispatch.GetInstance<ICorDebugManagedCallback>(__this_native).LogMessage(__pAppDomain_managed, __pThread_managed, lLevel, __pLogSwitchName_managed, __pMessage_managed);
            }
            catch (Exception __exception)
            {
                // A failure building either string is caught here just like a failed interface
                // conversion.
                __retVal = (HRESULT)__exception.HResult;
            }
            return __retVal;
        }

        /// <summary>
        /// Log-switch entry point. Here lLevel is a plain int, whereas ABI_LogMessage receives a
        /// LoggingLevelEnum. ulReason is passed through as a LogSwitchCallReason without
        /// conversion.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
        internal static HRESULT ABI_LogSwitch(ComInterfaceDispatch* __this_native, void* __pAppDomain_native, void* __pThread_native, int lLevel, LogSwitchCallReason ulReason, ushort* __pLogSwitchName_native, ushort* __pParentName_native)
        {
            ICorDebugAppDomain __pAppDomain_managed = default;
            ICorDebugThread __pThread_managed = default;
            string __pLogSwitchName_managed = default;
            string __pParentName_managed = default;
            HRESULT __retVal = HRESULT.S_OK;
            try
            {
                // The parent name converts before the switch name, and both are built the same way
                // as the strings in ABI_LogMessage.
                __pParentName_managed = Utf16StringMarshaller.ConvertToManaged(__pParentName_native);
                __pLogSwitchName_managed = Utf16StringMarshaller.ConvertToManaged(__pLogSwitchName_native);
                __pThread_managed = ComInterfaceMarshaller<ICorDebugThread>.ConvertToManaged(__pThread_native);
                __pAppDomain_managed = ComInterfaceMarshaller<ICorDebugAppDomain>.ConvertToManaged(__pAppDomain_native);
                
                // Forward to the actual implementation
                __retVal = ComInterfaceDispatch.GetInstance<ICorDebugManagedCallback>(__this_native).LogSwitch(__pAppDomain_managed, __pThread_managed, lLevel, ulReason, __pLogSwitchName_managed, __pParentName_managed);
            }
            catch (Exception __exception)
            {
                // Any exception from the string or pointer conversions, or from the handler,
                // becomes the returned HRESULT.
                __retVal = (HRESULT)__exception.HResult;
            }
            return __retVal;
        }

        /// <summary>
        /// App-domain creation entry point. Unlike most entry points its process argument comes
        /// first and the app domain second, and that order is kept when calling the handler.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
        internal static HRESULT ABI_CreateAppDomain(ComInterfaceDispatch* __this_native, void* __pProcess_native, void* __pAppDomain_native)
        {
            ICorDebugProcess __pProcess_managed = default;
            ICorDebugAppDomain __pAppDomain_managed = default;
            HRESULT __retVal = HRESULT.S_OK;
            try
            {
                // Because conversion runs last parameter first, the app domain converts before the
                // process even though it comes second in the signature.
                __pAppDomain_managed = ComInterfaceMarshaller<ICorDebugAppDomain>.ConvertToManaged(__pAppDomain_native);
                __pProcess_managed = ComInterfaceMarshaller<ICorDebugProcess>.ConvertToManaged(__pProcess_native);
                
                // Forward to the actual implementation
                __retVal = ComInterfaceDispatch.GetInstance<ICorDebugManagedCallback>(__this_native).CreateAppDomain(__pProcess_managed, __pAppDomain_managed);
            }
            catch (Exception __exception)
            {
                // A failure in either conversion or in the handler returns here, and the handler
                // is never called after a failed conversion.
                __retVal = (HRESULT)__exception.HResult;
            }
            return __retVal;
        }

        /// <summary>
        /// App-domain exit entry point, with the same parameter order and conversion steps as
        /// ABI_CreateAppDomain.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
        internal static HRESULT ABI_ExitAppDomain(ComInterfaceDispatch* __this_native, void* __pProcess_native, void* __pAppDomain_native)
        {
            ICorDebugProcess __pProcess_managed = default;
            ICorDebugAppDomain __pAppDomain_managed = default;
            HRESULT __retVal = HRESULT.S_OK;
            try
            {
                // App domain first, then process, matching ABI_CreateAppDomain.
                __pAppDomain_managed = ComInterfaceMarshaller<ICorDebugAppDomain>.ConvertToManaged(__pAppDomain_native);
                __pProcess_managed = ComInterfaceMarshaller<ICorDebugProcess>.ConvertToManaged(__pProcess_native);
                
                // Forward to the actual implementation
                __retVal = ComInterfaceDispatch.GetInstance<ICorDebugManagedCallback>(__this_native).ExitAppDomain(__pProcess_managed, __pAppDomain_managed);
            }
            catch (Exception __exception)
            {
                __retVal = (HRESULT)__exception.HResult;
            }
            return __retVal;
        }

        /// <summary>
        /// Assembly-load entry point. It converts an assembly pointer and an app domain pointer and
        /// passes both to the handler.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
        internal static HRESULT ABI_LoadAssembly(ComInterfaceDispatch* __this_native, void* __pAppDomain_native, void* __pAssembly_native)
        {
            ICorDebugAppDomain __pAppDomain_managed = default;
            ICorDebugAssembly __pAssembly_managed = default;
            HRESULT __retVal = HRESULT.S_OK;
            try
            {
                // The assembly converts before the app domain.
                __pAssembly_managed = ComInterfaceMarshaller<ICorDebugAssembly>.ConvertToManaged(__pAssembly_native);
                __pAppDomain_managed = ComInterfaceMarshaller<ICorDebugAppDomain>.ConvertToManaged(__pAppDomain_native);
                
                // Forward to the actual implementation
                __retVal = ComInterfaceDispatch.GetInstance<ICorDebugManagedCallback>(__this_native).LoadAssembly(__pAppDomain_managed, __pAssembly_managed);
            }
            catch (Exception __exception)
            {
                __retVal = (HRESULT)__exception.HResult;
            }
            return __retVal;
        }

        /// <summary>
        /// Assembly-unload entry point, identical in shape to ABI_LoadAssembly apart from the
        /// handler method called.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
        internal static HRESULT ABI_UnloadAssembly(ComInterfaceDispatch* __this_native, void* __pAppDomain_native, void* __pAssembly_native)
        {
            ICorDebugAppDomain __pAppDomain_managed = default;
            ICorDebugAssembly __pAssembly_managed = default;
            HRESULT __retVal = HRESULT.S_OK;
            try
            {
                // Assembly first, then app domain, as in ABI_LoadAssembly.
                __pAssembly_managed = ComInterfaceMarshaller<ICorDebugAssembly>.ConvertToManaged(__pAssembly_native);
                __pAppDomain_managed = ComInterfaceMarshaller<ICorDebugAppDomain>.ConvertToManaged(__pAppDomain_native);
                
                // Forward to the actual implementation
                __retVal = ComInterfaceDispatch.GetInstance<ICorDebugManagedCallback>(__this_native).UnloadAssembly(__pAppDomain_managed, __pAssembly_managed);
            }
            catch (Exception __exception)
            {
                __retVal = (HRESULT)__exception.HResult;
            }
            return __retVal;
        }

        /// <summary>
        /// Control-C trap entry point, another single-pointer event, with the same shape as
        /// ABI_CreateProcess.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
        internal static HRESULT ABI_ControlCTrap(ComInterfaceDispatch* __this_native, void* __pProcess_native)
        {
            ICorDebugProcess __pProcess_managed = default;
            HRESULT __retVal = HRESULT.S_OK;
            try
            {
                // Only the process pointer is converted before the handler is reached.
                __pProcess_managed = ComInterfaceMarshaller<ICorDebugProcess>.ConvertToManaged(__pProcess_native);
                
                // Forward to the actual implementation
                __retVal = ComInterfaceDispatch.GetInstance<ICorDebugManagedCallback>(__this_native).ControlCTrap(__pProcess_managed);
            }
            catch (Exception __exception)
            {
                __retVal = (HRESULT)__exception.HResult;
            }
            return __retVal;
        }

        /// <summary>
        /// Name-change entry point carrying an app domain and a thread, converted in the same way
        /// as in ABI_Break.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
        internal static HRESULT ABI_NameChange(ComInterfaceDispatch* __this_native, void* __pAppDomain_native, void* __pThread_native)
        {
            ICorDebugAppDomain __pAppDomain_managed = default;
            ICorDebugThread __pThread_managed = default;
            HRESULT __retVal = HRESULT.S_OK;
            try
            {
                // The thread converts before the app domain.
                __pThread_managed = ComInterfaceMarshaller<ICorDebugThread>.ConvertToManaged(__pThread_native);
                __pAppDomain_managed = ComInterfaceMarshaller<ICorDebugAppDomain>.ConvertToManaged(__pAppDomain_native);
                
                // Forward to the actual implementation
                __retVal = ComInterfaceDispatch.GetInstance<ICorDebugManagedCallback>(__this_native).NameChange(__pAppDomain_managed, __pThread_managed);
            }
            catch (Exception __exception)
            {
                __retVal = (HRESULT)__exception.HResult;
            }
            return __retVal;
        }

        /// <summary>
        /// Module-symbol update entry point. The symbol stream is marshalled as a COM IStream
        /// through the same ComInterfaceMarshaller as the debugger interfaces, then handed to the
        /// handler together with the module and app domain.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
        internal static HRESULT ABI_UpdateModuleSymbols(ComInterfaceDispatch* __this_native, void* __pAppDomain_native, void* __pModule_native, void* __pSymbolStream_native)
        {
            ICorDebugAppDomain __pAppDomain_managed = default;
            ICorDebugModule __pModule_managed = default;
            IStream __pSymbolStream_managed = default;
            HRESULT __retVal = HRESULT.S_OK;
            try
            {
                // The stream converts first, so a failure here skips both the module and app
                // domain conversions.
                __pSymbolStream_managed = ComInterfaceMarshaller<IStream>.ConvertToManaged(__pSymbolStream_native);
                __pModule_managed = ComInterfaceMarshaller<ICorDebugModule>.ConvertToManaged(__pModule_native);
                __pAppDomain_managed = ComInterfaceMarshaller<ICorDebugAppDomain>.ConvertToManaged(__pAppDomain_native);
                
                // Forward to the actual implementation
                __retVal = ComInterfaceDispatch.GetInstance<ICorDebugManagedCallback>(__this_native).UpdateModuleSymbols(__pAppDomain_managed, __pModule_managed, __pSymbolStream_managed);
            }
            catch (Exception __exception)
            {
                __retVal = (HRESULT)__exception.HResult;
            }
            return __retVal;
        }

        /// <summary>
        /// Edit-and-continue remap entry point. It is the only entry point here that turns an int
        /// argument into a bool before calling the handler.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
        internal static HRESULT ABI_EditAndContinueRemap(ComInterfaceDispatch* __this_native, void* __pAppDomain_native, void* __pThread_native, void* __pFunction_native, int __fAccurate_native)
        {
            ICorDebugAppDomain __pAppDomain_managed = default;
            ICorDebugThread __pThread_managed = default;
            ICorDebugFunction __pFunction_managed = default;
            bool __fAccurate_managed = default;
            HRESULT __retVal = HRESULT.S_OK;
            try
            {
                // Any nonzero value counts as true, so 1 becomes true, 0 becomes false, and values
                // such as 2 or -1 also become true. This comparison cannot throw, so running it
                // first changes no failure behaviour.
                __fAccurate_managed = __fAccurate_native != 0;
                // After the flag, the function, thread and app domain pointers convert in
                // last-parameter-first order.
                __pFunction_managed = ComInterfaceMarshaller<ICorDebugFunction>.ConvertToManaged(__pFunction_native);
                __pThread_managed = ComInterfaceMarshaller<ICorDebugThread>.ConvertToManaged(__pThread_native);
                __pAppDomain_managed = ComInterfaceMarshaller<ICorDebugAppDomain>.ConvertToManaged(__pAppDomain_native);
                
                // Forward to the actual implementation
                __retVal = ComInterfaceDispatch.GetInstance<ICorDebugManagedCallback>(__this_native).EditAndContinueRemap(__pAppDomain_managed, __pThread_managed, __pFunction_managed, __fAccurate_managed);
            }
            catch (Exception __exception)
            {
                __retVal = (HRESULT)__exception.HResult;
            }
            return __retVal;
        }

        /// <summary>
        /// Breakpoint-set-error entry point. dwError is a plain int passed through unchanged, and
        /// the breakpoint, thread and app domain pointers are converted as in ABI_Breakpoint.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
        internal static HRESULT ABI_BreakpointSetError(ComInterfaceDispatch* __this_native, void* __pAppDomain_native, void* __pThread_native, void* __pBreakpoint_native, int dwError)
        {
            ICorDebugAppDomain __pAppDomain_managed = default;
            ICorDebugThread __pThread_managed = default;
            ICorDebugBreakpoint __pBreakpoint_managed = default;
            HRESULT __retVal = HRESULT.S_OK;
            try
            {
                // Breakpoint first, then thread, then app domain, exactly as in ABI_Breakpoint.
                __pBreakpoint_managed = ComInterfaceMarshaller<ICorDebugBreakpoint>.ConvertToManaged(__pBreakpoint_native);
                __pThread_managed = ComInterfaceMarshaller<ICorDebugThread>.ConvertToManaged(__pThread_native);
                __pAppDomain_managed = ComInterfaceMarshaller<ICorDebugAppDomain>.ConvertToManaged(__pAppDomain_native);
                
                // Forward to the actual implementation
                __retVal = ComInterfaceDispatch.GetInstance<ICorDebugManagedCallback>(__this_native).BreakpointSetError(__pAppDomain_managed, __pThread_managed, __pBreakpoint_managed, dwError);
            }
            catch (Exception __exception)
            {
                __retVal = (HRESULT)__exception.HResult;
            }
            // The handler's HRESULT, or the caught exception's HResult, is what the native caller
            // receives for this event.
            return __retVal;
        }
    }
}

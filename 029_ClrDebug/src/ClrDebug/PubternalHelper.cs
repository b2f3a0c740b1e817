/*
 * Exposes a managed profiler callback object to native COM callers. ProfilerCallbackComMarshaller
 * supplies the interface ID and a virtual method table, built on first request by
 * ProfilerCallbackDefaults.CreateManagedVirtualFunctionTable and cached in a static field.
 * IProfilerCallbackDefaults2 is a dynamic-interface-castable implementation: its
 * ICorProfilerCallback and ICorProfilerCallback2 members only throw, and its ICorProfilerCallback3
 * members are static native entry points. Each entry point finds the managed object behind the
 * native this pointer, forwards the call to it, and turns any exception into an HRESULT so that no
 * exception crosses back into native code.
 */
using System;
using ClrDebug;
using System.Runtime.InteropServices.Marshalling;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using static System.Runtime.InteropServices.ComWrappers;

namespace ClrDebug
{
    /// <summary>
    /// Implements IIUnknownInterfaceType, the contract through which the
    /// System.Runtime.InteropServices.Marshalling COM support asks a type for its interface ID and
    /// the native-callable method table to hand out with its COM pointers.
    /// </summary>
    internal class ProfilerCallbackComMarshaller : IIUnknownInterfaceType
    {
        /// <summary>
        /// The Guid(byte[]) constructor reads the first four bytes and the next two pairs as
        /// little-endian fields, so this array is not the textual GUID form read left to right. The
        /// property initializer runs once, so every caller sees the same value.
        /// </summary>
        public static Guid Iid { get; } = new Guid(new byte[] { 0xE3, 0xB2, 0x63, 0x7B, 0x7D, 0x10, 0x48, 0x4D, 0xB2, 0xF6, 0xF6, 0x1E, 0x22, 0x94, 0x70, 0xD2 });
        /// <summary>
        /// Holds the table pointer once it has been built. It stays null until
        /// ManagedVirtualMethodTable is first read.
        /// </summary>
        static unsafe void** _vtable;
    
        /// <summary>
        /// On the first read the field is null, so the table is created and stored by the
        /// assignment expression, which also yields the value returned. Later reads find a non-null
        /// field and return the cached pointer without building a new table.
        /// </summary>
        public static unsafe void** ManagedVirtualMethodTable => _vtable == null ? _vtable = ProfilerCallbackDefaults.CreateManagedVirtualFunctionTable() : _vtable;
    }
    
    /// <summary>
    /// The attribute lets this interface supply implementations when an object is cast to these
    /// callback interfaces through IDynamicInterfaceCastable. Every explicit ICorProfilerCallback
    /// and ICorProfilerCallback2 member throws UnreachableException, so a call that reached one
    /// would fail at once instead of returning a made-up HRESULT.
    /// </summary>
    [DynamicInterfaceCastableImplementation]
    interface IProfilerCallbackDefaults2 : ICorProfilerCallback3, ICorProfilerCallback2, ICorProfilerCallback
    {
        #region ICorProfilerCallback
        /// <summary>
        /// Every member of this region has the same throwing body, because these slots are not
        /// meant to be served by managed calls through this interface.
        /// </summary>
        HRESULT ICorProfilerCallback.Initialize(object pICorProfilerInfoUnk) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.Shutdown() => throw new UnreachableException();
        HRESULT ICorProfilerCallback.AppDomainCreationStarted(AppDomainID appDomainId) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.AppDomainCreationFinished(AppDomainID appDomainId, HRESULT hrStatus) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.AppDomainShutdownStarted(AppDomainID appDomainId) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.AppDomainShutdownFinished(AppDomainID appDomainId, HRESULT hrStatus) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.AssemblyLoadStarted(AssemblyID assemblyId) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.AssemblyLoadFinished(AssemblyID assemblyId, HRESULT hrStatus) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.AssemblyUnloadStarted(AssemblyID assemblyId) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.AssemblyUnloadFinished(AssemblyID assemblyId, HRESULT hrStatus) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.ModuleLoadStarted(ModuleID moduleId) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.ModuleLoadFinished(ModuleID moduleId, HRESULT hrStatus) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.ModuleUnloadStarted(ModuleID moduleId) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.ModuleUnloadFinished(ModuleID moduleId, HRESULT hrStatus) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.ModuleAttachedToAssembly(ModuleID moduleId, AssemblyID assemblyId) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.ClassLoadStarted(ClassID classId) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.ClassLoadFinished(ClassID classId, HRESULT hrStatus) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.ClassUnloadStarted(ClassID classId) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.ClassUnloadFinished(ClassID classId, HRESULT hrStatus) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.FunctionUnloadStarted(FunctionID functionId) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.JITCompilationStarted(FunctionID functionId, bool fIsSafeToBlock) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.JITCompilationFinished(FunctionID functionId, HRESULT hrStatus, bool fIsSafeToBlock) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.JITCachedFunctionSearchStarted(FunctionID functionId, out bool pbUseCachedFunction) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.JITCachedFunctionSearchFinished(FunctionID functionId, COR_PRF_JIT_CACHE result) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.JITFunctionPitched(FunctionID functionId) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.JITInlining(FunctionID callerId, FunctionID calleeId, out bool pfShouldInline) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.ThreadCreated(ThreadID threadId) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.ThreadDestroyed(ThreadID threadId) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.ThreadAssignedToOSThread(ThreadID managedThreadId, int osThreadId) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.RemotingClientInvocationStarted() => throw new UnreachableException();
        HRESULT ICorProfilerCallback.RemotingClientSendingMessage(Guid pCookie, bool fIsAsync) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.RemotingClientReceivingReply(Guid pCookie, bool fIsAsync) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.RemotingClientInvocationFinished() => throw new UnreachableException();
        HRESULT ICorProfilerCallback.RemotingServerReceivingMessage(Guid pCookie, bool fIsAsync) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.RemotingServerInvocationStarted() => throw new UnreachableException();
        HRESULT ICorProfilerCallback.RemotingServerInvocationReturned() => throw new UnreachableException();
        HRESULT ICorProfilerCallback.RemotingServerSendingReply(Guid pCookie, bool fIsAsync) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.UnmanagedToManagedTransition(FunctionID functionId, COR_PRF_TRANSITION_REASON reason) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.ManagedToUnmanagedTransition(FunctionID functionId, COR_PRF_TRANSITION_REASON reason) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.RuntimeSuspendStarted(COR_PRF_SUSPEND_REASON suspendReason) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.RuntimeSuspendFinished() => throw new UnreachableException();
        HRESULT ICorProfilerCallback.RuntimeSuspendAborted() => throw new UnreachableException();
        HRESULT ICorProfilerCallback.RuntimeResumeStarted() => throw new UnreachableException();
        HRESULT ICorProfilerCallback.RuntimeResumeFinished() => throw new UnreachableException();
        HRESULT ICorProfilerCallback.RuntimeThreadSuspended(ThreadID threadId) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.RuntimeThreadResumed(ThreadID threadId) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.MovedReferences(int cMovedObjectIDRanges, ObjectID[] oldObjectIDRangeStart, ObjectID[] newObjectIDRangeStart, int[] cObjectIDRangeLength) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.ObjectAllocated(ObjectID objectId, ClassID classId) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.ObjectsAllocatedByClass(int cClassCount, ClassID[] classIds, int[] cObjects) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.ObjectReferences(ObjectID objectId, ClassID classId, int cObjectRefs, ObjectID[] objectRefIds) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.RootReferences(int cRootRefs, ObjectID[] rootRefIds) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.ExceptionThrown(ObjectID thrownObjectId) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.ExceptionSearchFunctionEnter(FunctionID functionId) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.ExceptionSearchFunctionLeave() => throw new UnreachableException();
        HRESULT ICorProfilerCallback.ExceptionSearchFilterEnter(FunctionID functionId) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.ExceptionSearchFilterLeave() => throw new UnreachableException();
        HRESULT ICorProfilerCallback.ExceptionSearchCatcherFound(FunctionID functionId) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.ExceptionOSHandlerEnter(nint __unused) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.ExceptionOSHandlerLeave(nint __unused) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.ExceptionUnwindFunctionEnter(FunctionID functionId) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.ExceptionUnwindFunctionLeave() => throw new UnreachableException();
        HRESULT ICorProfilerCallback.ExceptionUnwindFinallyEnter(FunctionID functionId) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.ExceptionUnwindFinallyLeave() => throw new UnreachableException();
        HRESULT ICorProfilerCallback.ExceptionCatcherEnter(FunctionID functionId, ObjectID objectId) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.ExceptionCatcherLeave() => throw new UnreachableException();
        HRESULT ICorProfilerCallback.COMClassicVTableCreated(ClassID wrappedClassId, Guid implementedIID, nint pVTable, int cSlots) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.COMClassicVTableDestroyed(ClassID wrappedClassId, Guid implementedIID, nint pVTable) => throw new UnreachableException();
        HRESULT ICorProfilerCallback.ExceptionCLRCatcherFound() => throw new UnreachableException();
        HRESULT ICorProfilerCallback.ExceptionCLRCatcherExecute() => throw new UnreachableException();
        #endregion
        
        #region ICorProfilerCallback2
        /// <summary>
        /// The ICorProfilerCallback2 members follow the same rule: each one throws
        /// UnreachableException if it is ever invoked.
        /// </summary>
        HRESULT ICorProfilerCallback2.ThreadNameChanged(ThreadID threadId, int cchName, string name) => throw new UnreachableException();
        HRESULT ICorProfilerCallback2.GarbageCollectionStarted(int cGenerations, bool[] generationCollected, COR_PRF_GC_REASON reason) => throw new UnreachableException();
        HRESULT ICorProfilerCallback2.SurvivingReferences(int cSurvivingObjectIDRanges, ObjectID[] objectIDRangeStart, int[] cObjectIDRangeLength) => throw new UnreachableException();
        HRESULT ICorProfilerCallback2.GarbageCollectionFinished() => throw new UnreachableException();
        HRESULT ICorProfilerCallback2.FinalizeableObjectQueued(COR_PRF_FINALIZER_FLAGS finalizerFlags, ObjectID objectID) => throw new UnreachableException();
        HRESULT ICorProfilerCallback2.RootReferences2(int cRootRefs, ObjectID[] rootRefIds, COR_PRF_GC_ROOT_KIND[] rootKinds, COR_PRF_GC_ROOT_FLAGS[] rootFlags, nint[] rootIds) => throw new UnreachableException();
        HRESULT ICorProfilerCallback2.HandleCreated(GCHandleID handleId, ObjectID initialObjectId) => throw new UnreachableException();
        HRESULT ICorProfilerCallback2.HandleDestroyed(GCHandleID handleId) => throw new UnreachableException();
        #endregion
        
        #region ICorProfilerCallback3
#pragma warning disable format
        /// <summary>
        /// UnmanagedCallersOnly means managed code cannot call this method directly; it can only be
        /// reached through a function pointer. CallConvMemberFunction makes it use the
        /// member-function calling convention, so the first argument is the COM this pointer, a
        /// ComInterfaceDispatch.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_InitializeForAttach(ComInterfaceDispatch* __this_native, void* __pCorProfilerInfoUnk_native, nint pvClientData, int cbClientData)
        {
            // Starts at null, so if the conversion below throws, the catch block runs without this
            // local ever being used.
            object __pCorProfilerInfoUnk = default;
            // Starts as S_OK, but the try block always overwrites it with the callee's result or
            // the catch block replaces it, so this starting value is never returned as it stands.
            HRESULT __retVal = HRESULT.S_OK;
            try
            {
                // Wraps the native IUnknown pointer from the runtime in a managed object of type
                // object, so the managed InitializeForAttach can query it for whatever
                // profiler-info interface it needs.
                __pCorProfilerInfoUnk = ComInterfaceMarshaller<object>.ConvertToManaged(__pCorProfilerInfoUnk_native);
                // GetInstance recovers the managed object that owns this dispatch pointer and
                // views it as ICorProfilerCallback3. pvClientData and cbClientData are passed
                // through untouched, as a raw pointer and its byte count.
                __retVal = ComInterfaceDispatch.GetInstance<ICorProfilerCallback3>(__this_native).InitializeForAttach(__pCorProfilerInfoUnk, pvClientData, cbClientData);
            }
            catch (Exception e)
            {
                // Letting an exception leave an UnmanagedCallersOnly method would bring down the
                // process, so it is reported as its HResult instead. For example, a callee
                // throwing NotImplementedException returns 0x80004001 (E_NOTIMPL) to the native
                // caller.
                __retVal = (HRESULT)e.HResult;
            }
            // Returns the managed callback's own HRESULT on success, or the exception's code on
            // failure.
            return __retVal;
        }
        
        /// <summary>
        /// Native entry point for ProfilerAttachComplete. It takes only the this pointer, since the
        /// callback has no other arguments.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_ProfilerAttachComplete(ComInterfaceDispatch* __this_native)
        {
            // Replaced by either the callee's result or the exception code before it is returned.
            HRESULT __retVal = HRESULT.S_OK;
            try
            {
                // Forwards to the managed object behind this dispatch pointer and returns its
                // HRESULT unchanged.
                __retVal = ComInterfaceDispatch.GetInstance<ICorProfilerCallback3>(__this_native).ProfilerAttachComplete();
            }
            catch (Exception e)
            {
                // Same exception barrier as in ABI_InitializeForAttach: any managed failure
                // becomes the exception's HResult rather than unwinding into the runtime's native
                // frame.
                __retVal = (HRESULT)e.HResult;
            }
            return __retVal;
        }
        
        /// <summary>
        /// Native entry point for ProfilerDetachSucceeded, with the same calling convention and
        /// structure as ABI_ProfilerAttachComplete.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_ProfilerDetachSucceeded(ComInterfaceDispatch* __this_native)
        {
            // Replaced by either the callee's result or the exception code before it is returned.
            HRESULT __retVal = HRESULT.S_OK;
            try
            {
                // The managed handler's HRESULT is returned unchanged. Any exception, including
                // one from GetInstance itself, is caught below.
                __retVal = ComInterfaceDispatch.GetInstance<ICorProfilerCallback3>(__this_native).ProfilerDetachSucceeded();
            }
            catch (Exception e)
            {
                // Converts the failure to the exception's HResult so the native caller gets an
                // error code instead of an unhandled exception.
                __retVal = (HRESULT)e.HResult;
            }
            // Returns whatever HRESULT the try or catch block left in the local.
            return __retVal;
        }
#pragma warning restore format
        #endregion

    }
}

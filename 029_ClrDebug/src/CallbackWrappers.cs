/*
 * Lets a managed object act as a CLR profiler callback through ComWrappers. The interface is a
 * dynamic-cast implementation of ICorProfilerCallback9: it gives every inherited callback from
 * ICorProfilerCallback through ICorProfilerCallback8 an explicit body that throws
 * UnreachableException, and it adds one native entry point for DynamicMethodUnloaded. Native code
 * reaches that static entry point through a function pointer. It recovers the managed object from
 * the COM dispatch pointer, forwards the call to that object's own DynamicMethodUnloaded, and
 * turns any exception into the HRESULT it returns, so no exception crosses back into native code.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.InteropServices.Marshalling;
using ClrDebug;
using static System.Runtime.InteropServices.ComWrappers;

#region callback wrappers
/// <summary>
/// With DynamicInterfaceCastableImplementation, the runtime can use these interface bodies for an
/// object whose class implements IDynamicInterfaceCastable and maps ICorProfilerCallback9 to this
/// interface, so that class does not have to implement the callbacks itself.
/// </summary>
[DynamicInterfaceCastableImplementation]
interface IProfilerCallbackAdapter : ICorProfilerCallback9
{       
    /// <summary>
    /// Each body is an explicit implementation of one inherited member, written as a throw
    /// expression. Any call routed to one of them, through whichever callback interface, throws
    /// UnreachableException instead of returning an HRESULT.
    /// </summary>
    unsafe HRESULT ICorProfilerCallback.Initialize(object pICorProfilerInfoUnk)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.Shutdown()
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.AppDomainCreationStarted(AppDomainID appDomainId)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.AppDomainCreationFinished(AppDomainID appDomainId, HRESULT hrStatus)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.AppDomainShutdownStarted(AppDomainID appDomainId)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.AppDomainShutdownFinished(AppDomainID appDomainId, HRESULT hrStatus)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.AssemblyLoadStarted(AssemblyID assemblyId)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.AssemblyLoadFinished(AssemblyID assemblyId, HRESULT hrStatus)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.AssemblyUnloadStarted(AssemblyID assemblyId)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.AssemblyUnloadFinished(AssemblyID assemblyId, HRESULT hrStatus)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.ModuleLoadStarted(ModuleID moduleId)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.ModuleLoadFinished(ModuleID moduleId, HRESULT hrStatus)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.ModuleUnloadStarted(ModuleID moduleId)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.ModuleUnloadFinished(ModuleID moduleId, HRESULT hrStatus)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.ModuleAttachedToAssembly(ModuleID moduleId, AssemblyID assemblyId)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.ClassLoadStarted(ClassID classId)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.ClassLoadFinished(ClassID classId, HRESULT hrStatus)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.ClassUnloadStarted(ClassID classId)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.ClassUnloadFinished(ClassID classId, HRESULT hrStatus)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.FunctionUnloadStarted(FunctionID functionId)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.JITCompilationStarted(FunctionID functionId, bool fIsSafeToBlock)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.JITCompilationFinished(FunctionID functionId, HRESULT hrStatus, bool fIsSafeToBlock)
        => throw new UnreachableException();
    /// <summary>
    /// Because the body is a throw expression, the out parameter pbUseCachedFunction never has to
    /// be assigned and stays unset when this throws. JITInlining's pfShouldInline below behaves the
    /// same way.
    /// </summary>
    unsafe HRESULT ICorProfilerCallback.JITCachedFunctionSearchStarted(FunctionID functionId, out bool pbUseCachedFunction) 
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.JITCachedFunctionSearchFinished(FunctionID functionId, COR_PRF_JIT_CACHE result)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.JITFunctionPitched(FunctionID functionId)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.JITInlining(FunctionID callerId, FunctionID calleeId, out bool pfShouldInline)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.ThreadCreated(ThreadID threadId)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.ThreadDestroyed(ThreadID threadId)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.ThreadAssignedToOSThread(ThreadID managedThreadId, int osThreadId)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.RemotingClientInvocationStarted()
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.RemotingClientSendingMessage(Guid pCookie, bool fIsAsync)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.RemotingClientReceivingReply(Guid pCookie, bool fIsAsync)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.RemotingClientInvocationFinished()
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.RemotingServerReceivingMessage(Guid pCookie, bool fIsAsync)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.RemotingServerInvocationStarted()
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.RemotingServerInvocationReturned()
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.RemotingServerSendingReply(Guid pCookie, bool fIsAsync)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.UnmanagedToManagedTransition(FunctionID functionId, COR_PRF_TRANSITION_REASON reason)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.ManagedToUnmanagedTransition(FunctionID functionId, COR_PRF_TRANSITION_REASON reason)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.RuntimeSuspendStarted(COR_PRF_SUSPEND_REASON suspendReason)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.RuntimeSuspendFinished()
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.RuntimeSuspendAborted()
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.RuntimeResumeStarted()
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.RuntimeResumeFinished()
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.RuntimeThreadSuspended(ThreadID threadId)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.RuntimeThreadResumed(ThreadID threadId)
        => throw new UnreachableException();
    /// <summary>
    /// MovedReferences receives parallel arrays whose count is cMovedObjectIDRanges, but this body
    /// reads none of them. It throws before any argument is used.
    /// </summary>
    unsafe HRESULT ICorProfilerCallback.MovedReferences(int cMovedObjectIDRanges, ObjectID[] oldObjectIDRangeStart, ObjectID[] newObjectIDRangeStart, int[] cObjectIDRangeLength)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.ObjectAllocated(ObjectID objectId, ClassID classId)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.ObjectsAllocatedByClass(int cClassCount, ClassID[] classIds, int[] cObjects)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.ObjectReferences(ObjectID objectId, ClassID classId, int cObjectRefs, ObjectID[] objectRefIds)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.RootReferences(int cRootRefs, ObjectID[] rootRefIds)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.ExceptionThrown(ObjectID thrownObjectId)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.ExceptionSearchFunctionEnter(FunctionID functionId)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.ExceptionSearchFunctionLeave()
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.ExceptionSearchFilterEnter(FunctionID functionId)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.ExceptionSearchFilterLeave()
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.ExceptionSearchCatcherFound(FunctionID functionId)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.ExceptionOSHandlerEnter(IntPtr __unused)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.ExceptionOSHandlerLeave(IntPtr __unused)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.ExceptionUnwindFunctionEnter(FunctionID functionId)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.ExceptionUnwindFunctionLeave()
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.ExceptionUnwindFinallyEnter(FunctionID functionId)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.ExceptionUnwindFinallyLeave()
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.ExceptionCatcherEnter(FunctionID functionId, ObjectID objectId)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.ExceptionCatcherLeave()
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.COMClassicVTableCreated(ClassID wrappedClassId, Guid implementedIID, IntPtr pVTable, int cSlots)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.COMClassicVTableDestroyed(ClassID wrappedClassId, Guid implementedIID, IntPtr pVTable)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.ExceptionCLRCatcherFound()
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback.ExceptionCLRCatcherExecute()
        => throw new UnreachableException();
    /// <summary>
    /// The bodies from here on are qualified by ICorProfilerCallback2 and later names. Explicit
    /// implementation through those names compiles only because ICorProfilerCallback9 inherits each
    /// of those interfaces.
    /// </summary>
    unsafe HRESULT ICorProfilerCallback2.ThreadNameChanged(ThreadID threadId, int cchName, string name)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback2.GarbageCollectionStarted(int cGenerations, bool[] generationCollected, COR_PRF_GC_REASON reason)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback2.SurvivingReferences(int cSurvivingObjectIDRanges, ObjectID[] objectIDRangeStart, int[] cObjectIDRangeLength)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback2.GarbageCollectionFinished()
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback2.FinalizeableObjectQueued(COR_PRF_FINALIZER_FLAGS finalizerFlags, ObjectID objectID)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback2.RootReferences2(int cRootRefs, ObjectID[] rootRefIds, COR_PRF_GC_ROOT_KIND[] rootKinds, COR_PRF_GC_ROOT_FLAGS[] rootFlags, IntPtr[] rootIds)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback2.HandleCreated(GCHandleID handleId, ObjectID initialObjectId)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback2.HandleDestroyed(GCHandleID handleId)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback3.InitializeForAttach(object pCorProfilerInfoUnk, IntPtr pvClientData, int cbClientData)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback3.ProfilerAttachComplete()
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback3.ProfilerDetachSucceeded()
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback4.ReJITCompilationStarted(FunctionID functionId, ReJITID reJitId, bool fIsSafeToBlock)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback4.GetReJITParameters(ModuleID moduleId, mdMethodDef methodId, ICorProfilerFunctionControl pFunctionControl)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback4.ReJITCompilationFinished(FunctionID functionId, ReJITID reJitId, HRESULT hrStatus, bool fIsSafeToBlock)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback4.ReJITError(ModuleID moduleId, mdMethodDef methodId, FunctionID functionId, HRESULT hrStatus)
        => throw new UnreachableException();
    /// <summary>
    /// MovedReferences2 and SurvivingReferences2 take their range lengths as nint arrays, unlike
    /// the int arrays of MovedReferences and SurvivingReferences. On a 64-bit process, a length
    /// above int.MaxValue therefore still fits.
    /// </summary>
    unsafe HRESULT ICorProfilerCallback4.MovedReferences2(int cMovedObjectIDRanges, ObjectID[] oldObjectIDRangeStart, ObjectID[] newObjectIDRangeStart, nint[] cObjectIDRangeLength)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback4.SurvivingReferences2(int cSurvivingObjectIDRanges, ObjectID[] objectIDRangeStart, nint[] cObjectIDRangeLength)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback5.ConditionalWeakTableElementReferences(int cRootRefs, ObjectID[] keyRefIds, ObjectID[] valueRefIds, GCHandleID[] rootIds)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback6.GetAssemblyReferences(string wszAssemblyPath, ICorProfilerAssemblyReferenceProvider pAsmRefProvider)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback7.ModuleInMemorySymbolsUpdated(ModuleID moduleId)
        => throw new UnreachableException();
    /// <summary>
    /// DynamicMethodUnloaded, the member ICorProfilerCallback9 adds, gets no body in this
    /// interface. Instead, the static entry point below calls it on the managed object.
    /// </summary>
    unsafe HRESULT ICorProfilerCallback8.DynamicMethodJITCompilationStarted(FunctionID functionId, bool fIsSafeToBlock, IntPtr pILHeader, int cbILHeader)
        => throw new UnreachableException();
    unsafe HRESULT ICorProfilerCallback8.DynamicMethodJITCompilationFinished(FunctionID functionId, HRESULT hrStatus, bool fIsSafeToBlock)
        => throw new UnreachableException();

    /// <summary>
    /// UnmanagedCallersOnly makes this method callable only from native code through its function
    /// pointer, not from C#. CallConvMemberFunction gives it the member-function convention that a
    /// COM vtable slot uses, with the dispatch pointer as the first argument.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvMemberFunction)])]
    internal static unsafe HRESULT ABI_DynamicMethodUnloaded(ComInterfaceDispatch* this_native, FunctionID functionId)
    {
        // This starts as S_OK, but the try block always replaces it, either with the callback's
        // result or with the caught exception's HResult.
        var hr = HRESULT.S_OK;
        try
        {
            // GetInstance follows the ComInterfaceDispatch pointer back to the managed object that
            // ComWrappers tied to this native interface pointer, typed as ICorProfilerCallback9.
            var this_managed = ComInterfaceDispatch.GetInstance<ICorProfilerCallback9>(this_native);
            // The call dispatches through the interface, so the object's own DynamicMethodUnloaded
            // runs and its HRESULT goes back to the runtime unchanged.
            hr = this_managed.DynamicMethodUnloaded(functionId);
        }
        catch (Exception e)
        {
            // An exception escaping an UnmanagedCallersOnly method would end the process, so it is
            // caught here and its HResult property is returned instead. For example, a
            // NotImplementedException comes back as E_NOTIMPL.
            hr = (HRESULT)e.HResult;
        }
        return hr;
    }
}
#endregion callback wrappers

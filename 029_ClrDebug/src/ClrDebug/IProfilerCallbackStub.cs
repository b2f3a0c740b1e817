/*
 * Gives objects that expose the profiler callback dynamically a default interface whose managed
 * members must not run and whose static methods bridge native calls. Each callback member it
 * implements, from the base interface through ICorProfilerCallback7, runs a debug assertion and
 * then throws UnreachableException, so such a call fails in any build. The two static ABI methods
 * take a ComInterfaceDispatch pointer from native code, turn integer flags into bools, look up the
 * managed ICorProfilerCallback8 instance and forward to its dynamic-method JIT callbacks. From
 * those bridges a managed exception never crosses back to native code; it becomes the returned
 * HRESULT.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices.Marshalling;
using static System.Runtime.InteropServices.ComWrappers;
using ClrDebug.DbgEng;
#nullable enable
namespace ClrDebug
{
    /// <summary>
    /// The attribute lets the runtime use this interface's default bodies when an object
    /// implementing IDynamicInterfaceCastable reports this interface type for a cast.
    /// </summary>
    [DynamicInterfaceCastableImplementation]
    unsafe internal interface IProfilerCallbackStub : ICorProfilerCallback8
    {
        /// <summary>
        /// The info object arrives typed as plain object and is never inspected, because the body
        /// only fails.
        /// </summary>
        HRESULT ICorProfilerCallback.Initialize(
            object pICorProfilerInfoUnk)
        {
            // Debug.Assert is compiled only into debug builds, where it reports this message
            // before the throw; in release builds only the next line runs.
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            // Throwing gives the method an exit without a return statement, so no HRESULT has to
            // be made up; the same two-line body is repeated in every explicit member below.
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.Shutdown()
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        /// <summary>
        /// Typed ID parameters such as AppDomainID are passed by value and never read; the body
        /// fails before any of them could matter.
        /// </summary>
        HRESULT ICorProfilerCallback.AppDomainCreationStarted(
            AppDomainID appDomainId)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        /// <summary>
        /// hrStatus is never read, so a failure status handed to this body is neither logged nor
        /// acted on.
        /// </summary>
        HRESULT ICorProfilerCallback.AppDomainCreationFinished(
            AppDomainID appDomainId,
            HRESULT hrStatus)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.AppDomainShutdownStarted(
            AppDomainID appDomainId)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.AppDomainShutdownFinished(
            AppDomainID appDomainId,
            HRESULT hrStatus)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.AssemblyLoadStarted(
            AssemblyID assemblyId)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.AssemblyLoadFinished(
            AssemblyID assemblyId,
            HRESULT hrStatus)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.AssemblyUnloadStarted(
            AssemblyID assemblyId)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.AssemblyUnloadFinished(
            AssemblyID assemblyId,
            HRESULT hrStatus)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        /// <summary>
        /// The load and unload members for assemblies, modules and classes each come as a
        /// Started/Finished pair, and both halves of every pair throw the same way.
        /// </summary>
        HRESULT ICorProfilerCallback.ModuleLoadStarted(
            ModuleID moduleId)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.ModuleLoadFinished(
            ModuleID moduleId,
            HRESULT hrStatus)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.ModuleUnloadStarted(
            ModuleID moduleId)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.ModuleUnloadFinished(
            ModuleID moduleId,
            HRESULT hrStatus)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        /// <summary>
        /// ModuleAttachedToAssembly takes two different ID kinds; neither is compared or checked
        /// for zero.
        /// </summary>
        HRESULT ICorProfilerCallback.ModuleAttachedToAssembly(
            ModuleID moduleId,
            AssemblyID assemblyId)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.ClassLoadStarted(
            ClassID classId)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.ClassLoadFinished(
            ClassID classId,
            HRESULT hrStatus)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.ClassUnloadStarted(
            ClassID classId)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.ClassUnloadFinished(
            ClassID classId,
            HRESULT hrStatus)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.FunctionUnloadStarted(
            FunctionID functionId)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        /// <summary>
        /// fIsSafeToBlock is already a managed bool in this signature, unlike the int form that the
        /// static entry points at the end of the interface convert themselves.
        /// </summary>
        HRESULT ICorProfilerCallback.JITCompilationStarted(
            FunctionID functionId,
            bool fIsSafeToBlock)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.JITCompilationFinished(
            FunctionID functionId,
            HRESULT hrStatus,
            bool fIsSafeToBlock)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        /// <summary>
        /// C# accepts the never-assigned out parameter pbUseCachedFunction because the method
        /// leaves only by throwing, so no caller ever receives a value in it.
        /// </summary>
        HRESULT ICorProfilerCallback.JITCachedFunctionSearchStarted(
            FunctionID functionId,
            out bool pbUseCachedFunction)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        /// <summary>
        /// No branch here inspects the COR_PRF_JIT_CACHE value, so every value, including undefined
        /// ones, ends in the same throw.
        /// </summary>
        HRESULT ICorProfilerCallback.JITCachedFunctionSearchFinished(
            FunctionID functionId,
            COR_PRF_JIT_CACHE result)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.JITFunctionPitched(
            FunctionID functionId)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        /// <summary>
        /// As with the cached-function search, pfShouldInline is left unassigned, which the
        /// language allows only because the body cannot return normally.
        /// </summary>
        HRESULT ICorProfilerCallback.JITInlining(
            FunctionID callerId,
            FunctionID calleeId,
            out bool pfShouldInline)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.ThreadCreated(
            ThreadID threadId)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.ThreadDestroyed(
            ThreadID threadId)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        /// <summary>
        /// osThreadId is a plain int rather than a typed ID, and is ignored like the managed thread
        /// ID.
        /// </summary>
        HRESULT ICorProfilerCallback.ThreadAssignedToOSThread(
            ThreadID managedThreadId,
            int osThreadId)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.RemotingClientInvocationStarted()
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        /// <summary>
        /// The Guid cookie is a value type passed by value, so it is a copy; this body does nothing
        /// with it either way.
        /// </summary>
        HRESULT ICorProfilerCallback.RemotingClientSendingMessage(
            Guid pCookie,
            bool fIsAsync)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.RemotingClientReceivingReply(
            Guid pCookie,
            bool fIsAsync)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.RemotingClientInvocationFinished()
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.RemotingServerReceivingMessage(
            Guid pCookie,
            bool fIsAsync)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.RemotingServerInvocationStarted()
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.RemotingServerInvocationReturned()
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.RemotingServerSendingReply(
            Guid pCookie,
            bool fIsAsync)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        /// <summary>
        /// COR_PRF_TRANSITION_REASON, like the other enum parameters in this interface, is never
        /// switched on.
        /// </summary>
        HRESULT ICorProfilerCallback.UnmanagedToManagedTransition(
            FunctionID functionId,
            COR_PRF_TRANSITION_REASON reason)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.ManagedToUnmanagedTransition(
            FunctionID functionId,
            COR_PRF_TRANSITION_REASON reason)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.RuntimeSuspendStarted(
            COR_PRF_SUSPEND_REASON suspendReason)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.RuntimeSuspendFinished()
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.RuntimeSuspendAborted()
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.RuntimeResumeStarted()
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.RuntimeResumeFinished()
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.RuntimeThreadSuspended(
            ThreadID threadId)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.RuntimeThreadResumed(
            ThreadID threadId)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        /// <summary>
        /// Nothing here compares cMovedObjectIDRanges with the lengths of the three arrays, and
        /// null arrays are not rejected, since the body reads no argument.
        /// </summary>
        HRESULT ICorProfilerCallback.MovedReferences(
            int cMovedObjectIDRanges,
            ObjectID[] oldObjectIDRangeStart,
            ObjectID[] newObjectIDRangeStart,
            int[] cObjectIDRangeLength)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.ObjectAllocated(
            ObjectID objectId,
            ClassID classId)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        /// <summary>
        /// cClassCount is not checked against the lengths of classIds or cObjects, for the same
        /// reason: no argument is read before the throw.
        /// </summary>
        HRESULT ICorProfilerCallback.ObjectsAllocatedByClass(
            int cClassCount,
            ClassID[] classIds,
            int[] cObjects)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.ObjectReferences(
            ObjectID objectId,
            ClassID classId,
            int cObjectRefs,
            ObjectID[] objectRefIds)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.RootReferences(
            int cRootRefs,
            ObjectID[] rootRefIds)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        /// <summary>
        /// ExceptionThrown and the exception search, unwind and catcher members that follow are
        /// stubbed alike; a call to any of them raises a new managed exception of its own.
        /// </summary>
        HRESULT ICorProfilerCallback.ExceptionThrown(
            ObjectID thrownObjectId)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.ExceptionSearchFunctionEnter(
            FunctionID functionId)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.ExceptionSearchFunctionLeave()
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.ExceptionSearchFilterEnter(
            FunctionID functionId)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.ExceptionSearchFilterLeave()
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.ExceptionSearchCatcherFound(
            FunctionID functionId)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        /// <summary>
        /// The nint parameter named __unused is, like every argument in these stubs, never read.
        /// </summary>
        HRESULT ICorProfilerCallback.ExceptionOSHandlerEnter(
            nint __unused)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.ExceptionOSHandlerLeave(
            nint __unused)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.ExceptionUnwindFunctionEnter(
            FunctionID functionId)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.ExceptionUnwindFunctionLeave()
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.ExceptionUnwindFinallyEnter(
            FunctionID functionId)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.ExceptionUnwindFinallyLeave()
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.ExceptionCatcherEnter(
            FunctionID functionId,
            ObjectID objectId)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.ExceptionCatcherLeave()
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        /// <summary>
        /// pVTable is a raw native address held in an nint and is never dereferenced here, so no
        /// pointer check is needed in this body.
        /// </summary>
        HRESULT ICorProfilerCallback.COMClassicVTableCreated(
            ClassID wrappedClassId,
            Guid implementedIID,
            nint pVTable,
            int cSlots)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.COMClassicVTableDestroyed(
            ClassID wrappedClassId,
            Guid implementedIID,
            nint pVTable)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.ExceptionCLRCatcherFound()
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback.ExceptionCLRCatcherExecute()
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        /// <summary>
        /// Members from ICorProfilerCallback2 onward are written the same way; each must name the
        /// interface that declares it, which works here because ICorProfilerCallback8 inherits all
        /// of them.
        /// </summary>
        HRESULT ICorProfilerCallback2.ThreadNameChanged(
            ThreadID threadId,
            int cchName,
            string name)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        /// <summary>
        /// generationCollected and cGenerations are never compared, so a mismatched or null array
        /// goes unnoticed in this stub.
        /// </summary>
        HRESULT ICorProfilerCallback2.GarbageCollectionStarted(
            int cGenerations,
            bool[] generationCollected,
            COR_PRF_GC_REASON reason)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback2.SurvivingReferences(
            int cSurvivingObjectIDRanges,
            ObjectID[] objectIDRangeStart,
            int[] cObjectIDRangeLength)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback2.GarbageCollectionFinished()
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback2.FinalizeableObjectQueued(
            COR_PRF_FINALIZER_FLAGS finalizerFlags,
            ObjectID objectID)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        /// <summary>
        /// RootReferences2 receives four arrays and one count; their lengths are not checked
        /// against cRootRefs because nothing is read.
        /// </summary>
        HRESULT ICorProfilerCallback2.RootReferences2(
            int cRootRefs,
            ObjectID[] rootRefIds,
            COR_PRF_GC_ROOT_KIND[] rootKinds,
            COR_PRF_GC_ROOT_FLAGS[] rootFlags,
            nint[] rootIds)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback2.HandleCreated(
            GCHandleID handleId,
            ObjectID initialObjectId)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback2.HandleDestroyed(
            GCHandleID handleId)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        /// <summary>
        /// pvClientData and cbClientData are an address and a byte count that are neither read nor
        /// copied here.
        /// </summary>
        HRESULT ICorProfilerCallback3.InitializeForAttach(
            object pCorProfilerInfoUnk,
            nint pvClientData,
            int cbClientData)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        /// <summary>
        /// ProfilerAttachComplete and ProfilerDetachSucceeded take no input and, like every
        /// explicit member here, never return S_OK.
        /// </summary>
        HRESULT ICorProfilerCallback3.ProfilerAttachComplete()
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback3.ProfilerDetachSucceeded()
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        /// <summary>
        /// The ICorProfilerCallback4 members add ReJITID and mdMethodDef parameters, whose values
        /// are ignored in the same way.
        /// </summary>
        HRESULT ICorProfilerCallback4.ReJITCompilationStarted(
            FunctionID functionId,
            ReJITID reJitId,
            bool fIsSafeToBlock)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        /// <summary>
        /// The pFunctionControl object is never called, so no rejit parameters are set through it
        /// when this body runs.
        /// </summary>
        HRESULT ICorProfilerCallback4.GetReJITParameters(
            ModuleID moduleId,
            mdMethodDef methodId,
            ICorProfilerFunctionControl pFunctionControl)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback4.ReJITCompilationFinished(
            FunctionID functionId,
            ReJITID reJitId,
            HRESULT hrStatus,
            bool fIsSafeToBlock)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback4.ReJITError(
            ModuleID moduleId,
            mdMethodDef methodId,
            FunctionID functionId,
            HRESULT hrStatus)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        /// <summary>
        /// MovedReferences2 differs from MovedReferences by taking nint range lengths instead of
        /// int; this stub treats both the same.
        /// </summary>
        HRESULT ICorProfilerCallback4.MovedReferences2(
            int cMovedObjectIDRanges,
            ObjectID[] oldObjectIDRangeStart,
            ObjectID[] newObjectIDRangeStart,
            nint[] cObjectIDRangeLength)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        HRESULT ICorProfilerCallback4.SurvivingReferences2(
            int cSurvivingObjectIDRanges,
            ObjectID[] objectIDRangeStart,
            nint[] cObjectIDRangeLength)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        /// <summary>
        /// This is the one ICorProfilerCallback5 member implemented here, and its GCHandleID array
        /// is unread like the rest.
        /// </summary>
        HRESULT ICorProfilerCallback5.ConditionalWeakTableElementReferences(
            int cRootRefs,
            ObjectID[] keyRefIds,
            ObjectID[] valueRefIds,
            GCHandleID[] rootIds)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        /// <summary>
        /// Neither the wszAssemblyPath string nor the reference-provider object is touched, so a
        /// null path would not be rejected here.
        /// </summary>
        HRESULT ICorProfilerCallback6.GetAssemblyReferences(
            string wszAssemblyPath,
            ICorProfilerAssemblyReferenceProvider pAsmRefProvider)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        /// <summary>
        /// This is the last explicit member; after it the interface holds only the two static
        /// native entry points.
        /// </summary>
        HRESULT ICorProfilerCallback7.ModuleInMemorySymbolsUpdated(
            ModuleID moduleId)
        {
            System.Diagnostics.Debug.Assert(false, "This default interface method should never be called");
            throw new System.Diagnostics.UnreachableException();
        }

        /// <summary>
        /// Native entry point for DynamicMethodJITCompilationStarted: UnmanagedCallersOnly with
        /// CallConvMemberFunction means it is reached only through a function pointer using the
        /// member-function convention, with the dispatch pointer as this, and cannot be called
        /// directly from managed code.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
        internal static HRESULT ABI_DynamicMethodJITCompilationStarted(ComInterfaceDispatch* __this_native, FunctionID functionId, int __fIsSafeToBlock_native, nint pILHeader, int cbILHeader)
        {
            // Both locals get values before the try so they are definitely assigned whether or not
            // the body throws; on the paths shown, the S_OK default is always overwritten.
            var fIsSafeToBlock = false;
            HRESULT __retVal = HRESULT.S_OK;
            try
            {
                // Converts a native integer flag: 0 gives false and any nonzero value, such as 1
                // or -1, gives true, so a caller passing 2 is not misread as false.
                fIsSafeToBlock = __fIsSafeToBlock_native != 0;
                // GetInstance recovers the managed object that ComWrappers tied to this dispatch
                // pointer, as ICorProfilerCallback8; pILHeader and cbILHeader go on as a raw
                // address and byte count, with no copying or validation here.
                __retVal = ComInterfaceDispatch.GetInstance<ICorProfilerCallback8>(__this_native).DynamicMethodJITCompilationStarted(functionId, fIsSafeToBlock, pILHeader, cbILHeader);
            }
            catch (Exception __exception__)
            {
                // Any managed exception is mapped to its HRESULT, because letting it unwind into
                // native runtime code is not allowed from an UnmanagedCallersOnly method.
                __retVal = (HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
            }
            // The result, whether the callee's own HRESULT or a mapped exception, reaches the
            // native caller as the return value.
            return __retVal;
        }

        /// <summary>
        /// Same bridge shape for the finished notification; hrStatus passes through unchanged, and
        /// the native flag is the third argument rather than the second.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
        internal static HRESULT ABI_DynamicMethodJITCompilationFinished(ComInterfaceDispatch* __this_native, FunctionID functionId, HRESULT hrStatus, int __fIsSafeToBlock_native)
        {
            var fIsSafeToBlock = false;
            HRESULT __retVal = HRESULT.S_OK;
            try
            {
                // Same rule as the started entry point: 0 becomes false and any nonzero value
                // becomes true.
                fIsSafeToBlock = __fIsSafeToBlock_native != 0;
                __retVal = ComInterfaceDispatch.GetInstance<ICorProfilerCallback8>(__this_native).DynamicMethodJITCompilationFinished(functionId, hrStatus, fIsSafeToBlock);
            }
            catch (Exception __exception__)
            {
                // Mirrors the mapping in the started entry point, so neither bridge lets a managed
                // exception reach native code.
                __retVal = (HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception__);
            }
            return __retVal;
        }
    }
}
#nullable restore

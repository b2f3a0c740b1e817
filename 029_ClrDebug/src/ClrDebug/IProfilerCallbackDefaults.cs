/*
 * Lets native profiler code call into a managed callback object. The interface is marked for
 * dynamic interface casting and gives throwing bodies for the ICorProfilerCallback members it
 * lists. Its static ABI_ methods are the entry points native code calls, with the native this
 * pointer first. Each one finds the managed ICorProfilerCallback2 object behind that pointer,
 * copies each pointer-plus-count argument into a new managed array or string, calls the matching
 * method and returns its HRESULT. Any exception from that marshalling or from the callee is caught
 * and turned into an HRESULT, so none of them reaches the native caller.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using static System.Runtime.InteropServices.ComWrappers;

namespace ClrDebug
{
    /// <summary>
    /// DynamicInterfaceCastableImplementation lets the runtime use these bodies for an object that
    /// implements IDynamicInterfaceCastable and reports ICorProfilerCallback2 or
    /// ICorProfilerCallback. Such an interface may only hold explicit implementations and static
    /// members, which is why each instance member here is written as ICorProfilerCallback.Member.
    /// </summary>
    [DynamicInterfaceCastableImplementation]
    interface IProfilerCallbackDefaults : ICorProfilerCallback2, ICorProfilerCallback
    {
        /// <summary>
        /// A call that reaches any of these ICorProfilerCallback bodies ends in
        /// UnreachableException instead of a result. The ABI_ entry points below dispatch only to
        /// ICorProfilerCallback2 members.
        /// </summary>
        HRESULT ICorProfilerCallback.Initialize(object pICorProfilerInfoUnk) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.Shutdown() { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.AppDomainCreationStarted(AppDomainID appDomainId) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.AppDomainCreationFinished(AppDomainID appDomainId, HRESULT hrStatus) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.AppDomainShutdownStarted(AppDomainID appDomainId) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.AppDomainShutdownFinished(AppDomainID appDomainId, HRESULT hrStatus) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.AssemblyLoadStarted(AssemblyID assemblyId) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.AssemblyLoadFinished(AssemblyID assemblyId, HRESULT hrStatus) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.AssemblyUnloadStarted(AssemblyID assemblyId) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.AssemblyUnloadFinished(AssemblyID assemblyId, HRESULT hrStatus) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.ModuleLoadStarted(ModuleID moduleId) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.ModuleLoadFinished(ModuleID moduleId, HRESULT hrStatus) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.ModuleUnloadStarted(ModuleID moduleId) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.ModuleUnloadFinished(ModuleID moduleId, HRESULT hrStatus) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.ModuleAttachedToAssembly(ModuleID moduleId, AssemblyID assemblyId) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.ClassLoadStarted(ClassID classId) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.ClassLoadFinished(ClassID classId, HRESULT hrStatus) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.ClassUnloadStarted(ClassID classId) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.ClassUnloadFinished(ClassID classId, HRESULT hrStatus) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.FunctionUnloadStarted(FunctionID functionId) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.JITCompilationStarted(FunctionID functionId, bool fIsSafeToBlock) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.JITCompilationFinished(FunctionID functionId, HRESULT hrStatus, bool fIsSafeToBlock) { throw new UnreachableException(); }
        /// <summary>
        /// The out parameter is never assigned, and the compiler accepts this only because the body
        /// always throws. The same holds for pfShouldInline below.
        /// </summary>
        HRESULT ICorProfilerCallback.JITCachedFunctionSearchStarted(FunctionID functionId, out bool pbUseCachedFunction) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.JITCachedFunctionSearchFinished(FunctionID functionId, COR_PRF_JIT_CACHE result) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.JITFunctionPitched(FunctionID functionId) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.JITInlining(FunctionID callerId, FunctionID calleeId, out bool pfShouldInline) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.ThreadCreated(ThreadID threadId) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.ThreadDestroyed(ThreadID threadId) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.ThreadAssignedToOSThread(ThreadID managedThreadId, int osThreadId) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.RemotingClientInvocationStarted() { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.RemotingClientSendingMessage(Guid pCookie, bool fIsAsync) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.RemotingClientReceivingReply(Guid pCookie, bool fIsAsync) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.RemotingClientInvocationFinished() { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.RemotingServerReceivingMessage(Guid pCookie, bool fIsAsync) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.RemotingServerInvocationStarted() { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.RemotingServerInvocationReturned() { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.RemotingServerSendingReply(Guid pCookie, bool fIsAsync) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.UnmanagedToManagedTransition(FunctionID functionId, COR_PRF_TRANSITION_REASON reason) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.ManagedToUnmanagedTransition(FunctionID functionId, COR_PRF_TRANSITION_REASON reason) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.RuntimeSuspendStarted(COR_PRF_SUSPEND_REASON suspendReason) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.RuntimeSuspendFinished() { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.RuntimeSuspendAborted() { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.RuntimeResumeStarted() { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.RuntimeResumeFinished() { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.RuntimeThreadSuspended(ThreadID threadId) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.RuntimeThreadResumed(ThreadID threadId) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.MovedReferences(int cMovedObjectIDRanges, ObjectID[] oldObjectIDRangeStart, ObjectID[] newObjectIDRangeStart, int[] cObjectIDRangeLength) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.ObjectAllocated(ObjectID objectId, ClassID classId) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.ObjectsAllocatedByClass(int cClassCount, ClassID[] classIds, int[] cObjects) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.ObjectReferences(ObjectID objectId, ClassID classId, int cObjectRefs, ObjectID[] objectRefIds) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.RootReferences(int cRootRefs, ObjectID[] rootRefIds) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.ExceptionThrown(ObjectID thrownObjectId) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.ExceptionSearchFunctionEnter(FunctionID functionId) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.ExceptionSearchFunctionLeave() { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.ExceptionSearchFilterEnter(FunctionID functionId) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.ExceptionSearchFilterLeave() { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.ExceptionSearchCatcherFound(FunctionID functionId) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.ExceptionOSHandlerEnter(nint __unused) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.ExceptionOSHandlerLeave(nint __unused) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.ExceptionUnwindFunctionEnter(FunctionID functionId) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.ExceptionUnwindFunctionLeave() { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.ExceptionUnwindFinallyEnter(FunctionID functionId) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.ExceptionUnwindFinallyLeave() { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.ExceptionCatcherEnter(FunctionID functionId, ObjectID objectId) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.ExceptionCatcherLeave() { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.COMClassicVTableCreated(ClassID wrappedClassId, Guid implementedIID, nint pVTable, int cSlots) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.COMClassicVTableDestroyed(ClassID wrappedClassId, Guid implementedIID, nint pVTable) { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.ExceptionCLRCatcherFound() { throw new UnreachableException(); }
        HRESULT ICorProfilerCallback.ExceptionCLRCatcherExecute() { throw new UnreachableException(); }

        /// <summary>
        /// UnmanagedCallersOnly means managed code cannot call this method directly; it is reached
        /// only through its address. CallConvMemberFunction matches a C++ member call, with
        /// __this_native as the interface pointer.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
        internal static unsafe HRESULT ABI_ThreadNameChanged(
            ComInterfaceDispatch* __this_native,

            ThreadID threadId,
            int cchName,
            ushort* __name_native
        )
        {
            // These locals are declared before the try so that the converted name and the result
            // stay in scope for both the call and the final return.
            string? name = default;
            HRESULT __retVal = default;

            try
            {
                // Utf16StringMarshaller reads UTF-16 code units up to the first null character,
                // and a null pointer gives a null string. cchName plays no part in the conversion
                // and is only forwarded, so a buffer holding "Worker" and a terminator yields
                // "Worker" whatever cchName says.
                name = global::System.Runtime.InteropServices.Marshalling.Utf16StringMarshaller.ConvertToManaged(__name_native);

                // GetInstance maps the native this pointer back to the managed object it was
                // created for. name! only silences the nullable warning, so the callee can still
                // receive null.
                __retVal = ComInterfaceDispatch.GetInstance<ICorProfilerCallback2>(__this_native).ThreadNameChanged(
                    threadId,
                    cchName,
                    name!);
            }
            catch (global::System.Exception __exception)
            {
                // An exception must not leave an UnmanagedCallersOnly method, because the runtime
                // would then end the process. ExceptionAsHResultMarshaller<int> returns the
                // exception's HResult instead, for example 0x80070057 for an ArgumentException.
                __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            // The native caller sees only this value: the callee's HRESULT on success, or the
            // exception's HRESULT on failure.
            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
        internal static unsafe HRESULT ABI_GarbageCollectionStarted(
            ComInterfaceDispatch* __this_native,

            int cGenerations,
            int* __generationCollected_native,
            COR_PRF_GC_REASON reason
        )
        {
            // generationCollected holds the managed copy of the per-generation flags, built inside
            // the try.
            bool[]? generationCollected = default;
            HRESULT __retVal = default;

            // SkipInit satisfies definite assignment without writing a value, because the count is
            // only assigned inside the try, before it is read.
            Unsafe.SkipInit(out int __generationCollected_native_numElements);

            try
            {
                // The native side passes one int per generation, and cGenerations gives how many
                // there are.
                __generationCollected_native_numElements = cGenerations;
                // This allocates a new bool[cGenerations]. A null native pointer gives a null
                // array instead, and a negative count makes the allocation throw, which the catch
                // reports as an HRESULT.
                generationCollected =global::System.Runtime.InteropServices.Marshalling.ArrayMarshaller<bool, int>.AllocateContainerForManagedElements(__generationCollected_native, __generationCollected_native_numElements);

                // The span over the native ints is only read, so the native buffer stays owned by
                // the caller and is never written back.
                global::System.ReadOnlySpan<int> __generationCollected_native_span =global::System.Runtime.InteropServices.Marshalling.ArrayMarshaller<bool, int>.GetUnmanagedValuesSource(__generationCollected_native, __generationCollected_native_numElements);
                    global::System.Span<bool> __generationCollected_managed_span =global::System.Runtime.InteropServices.Marshalling.ArrayMarshaller<bool, int>.GetManagedValuesDestination(generationCollected);

                    for (int i = 0; i < __generationCollected_native_numElements; ++i)
                    {
                        // bool and int differ in size, so the elements cannot be copied as one
                        // block and are converted one by one, with any nonzero int becoming true.
                        // With cGenerations 3 and native values {1, 0, 1}, generationCollected
                        // becomes {true, false, true}.
                        __generationCollected_managed_span[i] = __generationCollected_native_span[i] != 0;
                    }

                // The callee gets a managed copy, so it can keep the array after it returns
                // without touching native memory.
                __retVal = ComInterfaceDispatch.GetInstance<ICorProfilerCallback2>(__this_native).GarbageCollectionStarted(
                    cGenerations,
                    generationCollected!,
                    reason);
            }
            catch (global::System.Exception __exception)
            {
                __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        /// <summary>
        /// This receives two native arrays sized by the same count, cSurvivingObjectIDRanges, and
        /// passes them to the callee as two managed arrays of equal length.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
        internal static unsafe HRESULT ABI_SurvivingReferences(
            ComInterfaceDispatch* __this_native,

            int cSurvivingObjectIDRanges,
            global::ClrDebug.ObjectID* __objectIDRangeStart_native,
            int* __cObjectIDRangeLength_native
        )
        {
            global::ClrDebug.ObjectID[]? objectIDRangeStart = default;
            int[]? cObjectIDRangeLength = default;
            HRESULT __retVal = default;

            // Each marshalled array keeps its own element count, although both counts take the
            // same value.
            Unsafe.SkipInit(out int __cObjectIDRangeLength_native_numElements);
            Unsafe.SkipInit(out int __objectIDRangeStart_native_numElements);

            try
            {
                // The lengths are marshalled before the starts. With a count of 2 both managed
                // arrays get 2 elements. With 0 both are empty, unless a native pointer is null,
                // which gives a null array.
                __cObjectIDRangeLength_native_numElements = cSurvivingObjectIDRanges;
                cObjectIDRangeLength =global::System.Runtime.InteropServices.Marshalling.ArrayMarshaller<int, int>.AllocateContainerForManagedElements(__cObjectIDRangeLength_native, __cObjectIDRangeLength_native_numElements);

                // int has the same layout on both sides, so one span CopyTo moves the whole block
                // instead of the per-element loop the generation flags need.
                global::System.Runtime.InteropServices.Marshalling.ArrayMarshaller<int, int>.GetUnmanagedValuesSource(__cObjectIDRangeLength_native, __cObjectIDRangeLength_native_numElements).CopyTo(global::System.Runtime.InteropServices.Marshalling.ArrayMarshaller<int, int>.GetManagedValuesDestination(cObjectIDRangeLength));
                __objectIDRangeStart_native_numElements = cSurvivingObjectIDRanges;
                objectIDRangeStart =global::System.Runtime.InteropServices.Marshalling.ArrayMarshaller<global::ClrDebug.ObjectID, global::ClrDebug.ObjectID>.AllocateContainerForManagedElements(__objectIDRangeStart_native, __objectIDRangeStart_native_numElements);

                // ObjectID is copied in bulk the same way, because its managed and unmanaged
                // element types are identical.
                global::System.Runtime.InteropServices.Marshalling.ArrayMarshaller<global::ClrDebug.ObjectID, global::ClrDebug.ObjectID>.GetUnmanagedValuesSource(__objectIDRangeStart_native, __objectIDRangeStart_native_numElements).CopyTo(global::System.Runtime.InteropServices.Marshalling.ArrayMarshaller<global::ClrDebug.ObjectID, global::ClrDebug.ObjectID>.GetManagedValuesDestination(objectIDRangeStart));

                __retVal = ComInterfaceDispatch.GetInstance<ICorProfilerCallback2>(__this_native).SurvivingReferences(
                    cSurvivingObjectIDRanges,
                    objectIDRangeStart!,
                    cObjectIDRangeLength!);
            }
            catch (global::System.Exception __exception)
            {
                // If either allocation or copy throws, the callee is never called, and only the
                // resulting HRESULT reaches native code.
                __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        /// <summary>
        /// The only argument is the this pointer, so nothing is marshalled; only the dispatch and
        /// the exception conversion remain.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
        internal static unsafe HRESULT ABI_GarbageCollectionFinished(ComInterfaceDispatch* __this_native)
        {
            HRESULT __retVal = default;

            try
            {
                __retVal = ComInterfaceDispatch.GetInstance<ICorProfilerCallback2>(__this_native).GarbageCollectionFinished();
            }
            catch (global::System.Exception __exception)
            {
                __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        /// <summary>
        /// The flags and the ObjectID arrive by value with the same representation on both sides,
        /// so they go straight to the callee.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
        internal static unsafe HRESULT ABI_FinalizeableObjectQueued(
            ComInterfaceDispatch* __this_native,

            COR_PRF_FINALIZER_FLAGS finalizerFlags,
            global::ClrDebug.ObjectID objectID
        )
        {
            HRESULT __retVal = default;

            try
            {
                __retVal = ComInterfaceDispatch.GetInstance<ICorProfilerCallback2>(__this_native).FinalizeableObjectQueued(
                    finalizerFlags,
                    objectID);
            }
            catch (global::System.Exception __exception)
            {
                __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        /// <summary>
        /// Four native arrays share one count, cRootRefs, and each is copied into its own managed
        /// array before the callee runs. With cRootRefs 5 the callee receives four 5-element
        /// arrays.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
        internal static unsafe HRESULT ABI_RootReferences2(
            ComInterfaceDispatch* __this_native,

            int cRootRefs,
            global::ClrDebug.ObjectID* __rootRefIds_native,
            COR_PRF_GC_ROOT_KIND* __rootKinds_native,
            COR_PRF_GC_ROOT_FLAGS* __rootFlags_native,
            nint* __rootIds_native
        )
        {
            global::ClrDebug.ObjectID[]? rootRefIds = default;
            COR_PRF_GC_ROOT_KIND[]? rootKinds = default;
            COR_PRF_GC_ROOT_FLAGS[]? rootFlags = default;
            nint[]? rootIds = default;
            HRESULT __retVal = default;

            // There is one count per array, all set from cRootRefs inside the try before any of
            // them is read.
            Unsafe.SkipInit(out int __rootIds_native_numElements);
            Unsafe.SkipInit(out int __rootFlags_native_numElements);
            Unsafe.SkipInit(out int __rootKinds_native_numElements);
            Unsafe.SkipInit(out int __rootRefIds_native_numElements);

            try
            {
                // The arrays are marshalled in reverse parameter order: ids, then flags, then
                // kinds, then references. A failure partway through leaves the later arrays
                // unallocated, and the callee is not called at all.
                __rootIds_native_numElements = cRootRefs;
                rootIds =global::System.Runtime.InteropServices.Marshalling.ArrayMarshaller<nint, nint>.AllocateContainerForManagedElements(__rootIds_native, __rootIds_native_numElements);

                // nint copies at pointer size, so each element of rootIds matches one native
                // pointer-sized value in both 32-bit and 64-bit processes.
                global::System.Runtime.InteropServices.Marshalling.ArrayMarshaller<nint, nint>.GetUnmanagedValuesSource(__rootIds_native, __rootIds_native_numElements).CopyTo(global::System.Runtime.InteropServices.Marshalling.ArrayMarshaller<nint, nint>.GetManagedValuesDestination(rootIds));
                __rootFlags_native_numElements = cRootRefs;
                rootFlags =global::System.Runtime.InteropServices.Marshalling.ArrayMarshaller<COR_PRF_GC_ROOT_FLAGS, COR_PRF_GC_ROOT_FLAGS>.AllocateContainerForManagedElements(__rootFlags_native, __rootFlags_native_numElements);

                // The enum arrays copy as raw values, so a native value that matches no named enum
                // member arrives unchanged.
                global::System.Runtime.InteropServices.Marshalling.ArrayMarshaller<COR_PRF_GC_ROOT_FLAGS, COR_PRF_GC_ROOT_FLAGS>.GetUnmanagedValuesSource(__rootFlags_native, __rootFlags_native_numElements).CopyTo(global::System.Runtime.InteropServices.Marshalling.ArrayMarshaller<COR_PRF_GC_ROOT_FLAGS, COR_PRF_GC_ROOT_FLAGS>.GetManagedValuesDestination(rootFlags));
                __rootKinds_native_numElements = cRootRefs;
                rootKinds =global::System.Runtime.InteropServices.Marshalling.ArrayMarshaller<COR_PRF_GC_ROOT_KIND, COR_PRF_GC_ROOT_KIND>.AllocateContainerForManagedElements(__rootKinds_native, __rootKinds_native_numElements);

                global::System.Runtime.InteropServices.Marshalling.ArrayMarshaller<COR_PRF_GC_ROOT_KIND, COR_PRF_GC_ROOT_KIND>.GetUnmanagedValuesSource(__rootKinds_native, __rootKinds_native_numElements).CopyTo(global::System.Runtime.InteropServices.Marshalling.ArrayMarshaller<COR_PRF_GC_ROOT_KIND, COR_PRF_GC_ROOT_KIND>.GetManagedValuesDestination(rootKinds));
                __rootRefIds_native_numElements = cRootRefs;
                rootRefIds =global::System.Runtime.InteropServices.Marshalling.ArrayMarshaller<global::ClrDebug.ObjectID, global::ClrDebug.ObjectID>.AllocateContainerForManagedElements(__rootRefIds_native, __rootRefIds_native_numElements);

                global::System.Runtime.InteropServices.Marshalling.ArrayMarshaller<global::ClrDebug.ObjectID, global::ClrDebug.ObjectID>.GetUnmanagedValuesSource(__rootRefIds_native, __rootRefIds_native_numElements).CopyTo(global::System.Runtime.InteropServices.Marshalling.ArrayMarshaller<global::ClrDebug.ObjectID, global::ClrDebug.ObjectID>.GetManagedValuesDestination(rootRefIds));

                // The callee receives only managed copies, and nothing it writes to these arrays
                // flows back to the native buffers.
                __retVal = ComInterfaceDispatch.GetInstance<ICorProfilerCallback2>(__this_native).RootReferences2(
                    cRootRefs,
                    rootRefIds!,
                    rootKinds!,
                    rootFlags!,
                    rootIds!);
            }
            catch (global::System.Exception __exception)
            {
                __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        /// <summary>
        /// GCHandleID and ObjectID pass through unchanged, so the only work here is dispatch and
        /// exception conversion.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
        internal static unsafe HRESULT ABI_HandleCreated(
            ComInterfaceDispatch* __this_native,

            GCHandleID handleId,
            global::ClrDebug.ObjectID initialObjectId
        )
        {
            HRESULT __retVal = default;

            try
            {
                // The initial object id is the value the native side supplied for this call,
                // forwarded as is.
                __retVal = ComInterfaceDispatch.GetInstance<ICorProfilerCallback2>(__this_native).HandleCreated(
                    handleId,
                    initialObjectId);
            }
            catch (global::System.Exception __exception)
            {
                __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
        internal static unsafe HRESULT ABI_HandleDestroyed(
            ComInterfaceDispatch* __this_native,

            GCHandleID handleId
        )
        {
            HRESULT __retVal = default;

            try
            {
                // Only the handle id crosses the boundary here, passed by value.
                __retVal = ComInterfaceDispatch.GetInstance<ICorProfilerCallback2>(__this_native).HandleDestroyed(
                    handleId);
            }
            catch (global::System.Exception __exception)
            {
                __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            // The same HRESULT rule as the other entry points applies: the callee's result on
            // success, or the converted exception's HRESULT.
            return __retVal;
        }
    }
}

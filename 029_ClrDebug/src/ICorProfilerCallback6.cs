/*
 * Gives managed profiler-callback objects a COM face. The interface `IProfilerCallbacks` gathers
 * `ICorProfilerCallback` through `ICorProfilerCallback6` into one type whose explicit members all
 * throw `UnreachableException`, so any call that lands on these bodies fails loudly. The one
 * callback with a native entry point here is `ICorProfilerCallback6.GetAssemblyReferences`,
 * through `ABI_GetAssemblyReferences`. That entry turns the raw native arguments into managed
 * values, finds the managed object behind the COM `this` pointer, forwards the call and hands an
 * HRESULT back to native code. `ProfilerCallbackComMarshaller2` supplies the interface identifier
 * and a lazily built, cached virtual method table for the COM wrapper machinery.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using ClrDebug;

#nullable enable

/// <summary>
/// The attribute lets the runtime use this interface's members for an object implementing
/// `IDynamicInterfaceCastable` that returns this type from `GetInterfaceImplementation`. So a cast
/// to any of the six listed callback interfaces can be satisfied through this one declaration.
/// </summary>
[DynamicInterfaceCastableImplementation]
internal unsafe interface IProfilerCallbacks : ICorProfilerCallback6, ICorProfilerCallback5, ICorProfilerCallback4, ICorProfilerCallback3, ICorProfilerCallback2, ICorProfilerCallback
{
    /// <summary>
    /// Every `ICorProfilerCallback` member from here down is an explicit implementation whose body
    /// only throws `UnreachableException`, so no callback routed to these bodies ever returns an
    /// HRESULT. A new body added for one of them replaces the throw for that member alone.
    /// </summary>
    HRESULT ICorProfilerCallback.Initialize(
         object pICorProfilerInfoUnk
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.Shutdown(
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.AppDomainCreationStarted(AppDomainID appDomainId
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.AppDomainCreationFinished(AppDomainID appDomainId,
        HRESULT hrStatus
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.AppDomainShutdownStarted(AppDomainID appDomainId
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.AppDomainShutdownFinished(AppDomainID appDomainId,
        HRESULT hrStatus
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.AssemblyLoadStarted(AssemblyID assemblyId
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.AssemblyLoadFinished(AssemblyID assemblyId,
        HRESULT hrStatus
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.AssemblyUnloadStarted(AssemblyID assemblyId
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.AssemblyUnloadFinished(AssemblyID assemblyId,
        HRESULT hrStatus
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.ModuleLoadStarted(ModuleID moduleId
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.ModuleLoadFinished(ModuleID moduleId,
        HRESULT hrStatus
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.ModuleUnloadStarted(ModuleID moduleId
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.ModuleUnloadFinished(ModuleID moduleId,
        HRESULT hrStatus
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.ModuleAttachedToAssembly(ModuleID moduleId,
        AssemblyID assemblyId
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.ClassLoadStarted(ClassID classId
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.ClassLoadFinished(ClassID classId,
        HRESULT hrStatus
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.ClassUnloadStarted(ClassID classId
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.ClassUnloadFinished(ClassID classId,
        HRESULT hrStatus
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.FunctionUnloadStarted(FunctionID functionId
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.JITCompilationStarted(FunctionID functionId,
         bool fIsSafeToBlock
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.JITCompilationFinished(FunctionID functionId,
        HRESULT hrStatus,
         bool fIsSafeToBlock
    ) => throw new UnreachableException();

    /// <summary>
    /// Throwing satisfies the compiler's definite-assignment rule for the out parameter, so
    /// `pbUseCachedFunction` is never written on this path.
    /// </summary>
    HRESULT ICorProfilerCallback.JITCachedFunctionSearchStarted(FunctionID functionId,
        out bool pbUseCachedFunction
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.JITCachedFunctionSearchFinished(FunctionID functionId,
        COR_PRF_JIT_CACHE result
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.JITFunctionPitched(FunctionID functionId
    ) => throw new UnreachableException();

    /// <summary>
    /// As with `JITCachedFunctionSearchStarted`, the throw leaves `pfShouldInline` unassigned, and
    /// the caller receives an exception instead of an inlining decision.
    /// </summary>
    HRESULT ICorProfilerCallback.JITInlining(FunctionID callerId,
        FunctionID calleeId,
        out bool pfShouldInline
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.ThreadCreated(ThreadID threadId
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.ThreadDestroyed(ThreadID threadId
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.ThreadAssignedToOSThread(ThreadID managedThreadId,
         int osThreadId
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.RemotingClientInvocationStarted(
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.RemotingClientSendingMessage(
         Guid pCookie,
         bool fIsAsync
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.RemotingClientReceivingReply(
         Guid pCookie,
         bool fIsAsync
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.RemotingClientInvocationFinished(
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.RemotingServerReceivingMessage(
         Guid pCookie,
         bool fIsAsync
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.RemotingServerInvocationStarted(
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.RemotingServerInvocationReturned(
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.RemotingServerSendingReply(
         Guid pCookie,
         bool fIsAsync
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.UnmanagedToManagedTransition(FunctionID functionId,
        COR_PRF_TRANSITION_REASON reason
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.ManagedToUnmanagedTransition(FunctionID functionId,
        COR_PRF_TRANSITION_REASON reason
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.RuntimeSuspendStarted(
        COR_PRF_SUSPEND_REASON suspendReason
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.RuntimeSuspendFinished(
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.RuntimeSuspendAborted(
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.RuntimeResumeStarted(
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.RuntimeResumeFinished(
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.RuntimeThreadSuspended(ThreadID threadId
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.RuntimeThreadResumed(ThreadID threadId
    ) => throw new UnreachableException();

    /// <summary>
    /// The count and the three arrays arrive together; the signature carries no separate array
    /// lengths, so any body written here would need `cMovedObjectIDRanges` to bound its reads.
    /// </summary>
    HRESULT ICorProfilerCallback.MovedReferences(
         int cMovedObjectIDRanges,
         ObjectID[] oldObjectIDRangeStart,
         ObjectID[] newObjectIDRangeStart,
         int[] cObjectIDRangeLength
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.ObjectAllocated(ObjectID objectId,
        ClassID classId
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.ObjectsAllocatedByClass(
         int cClassCount,
         ClassID[] classIds,
         int[] cObjects
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.ObjectReferences(ObjectID objectId,
        ClassID classId,
         int cObjectRefs,
         ObjectID[] objectRefIds
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.RootReferences(
         int cRootRefs,
         ObjectID[] rootRefIds
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.ExceptionThrown(ObjectID thrownObjectId
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.ExceptionSearchFunctionEnter(FunctionID functionId
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.ExceptionSearchFunctionLeave(
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.ExceptionSearchFilterEnter(FunctionID functionId
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.ExceptionSearchFilterLeave(
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.ExceptionSearchCatcherFound(FunctionID functionId
    ) => throw new UnreachableException();

    /// <summary>
    /// The parameter keeps the name `__unused`, and the body never reads it.
    /// </summary>
    HRESULT ICorProfilerCallback.ExceptionOSHandlerEnter(
        nint __unused
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.ExceptionOSHandlerLeave(
        nint __unused
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.ExceptionUnwindFunctionEnter(FunctionID functionId
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.ExceptionUnwindFunctionLeave(
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.ExceptionUnwindFinallyEnter(FunctionID functionId
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.ExceptionUnwindFinallyLeave(
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.ExceptionCatcherEnter(FunctionID functionId,
        ObjectID objectId
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.ExceptionCatcherLeave(
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.COMClassicVTableCreated(ClassID wrappedClassId,
         Guid implementedIID,
         nint pVTable,
         int cSlots
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.COMClassicVTableDestroyed(ClassID wrappedClassId,
         Guid implementedIID,
         nint pVTable
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.ExceptionCLRCatcherFound(
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback.ExceptionCLRCatcherExecute(
    ) => throw new UnreachableException();

    /// <summary>
    /// The `ICorProfilerCallback2` members start here and follow the same pattern: every body
    /// throws `UnreachableException`.
    /// </summary>
    HRESULT ICorProfilerCallback2.ThreadNameChanged(ThreadID threadId,
         int cchName,
         string? name
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback2.GarbageCollectionStarted(
         int cGenerations,
         bool[] generationCollected,
        COR_PRF_GC_REASON reason
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback2.SurvivingReferences(
         int cSurvivingObjectIDRanges,
         ObjectID[] objectIDRangeStart,
         int[] cObjectIDRangeLength
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback2.GarbageCollectionFinished(
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback2.FinalizeableObjectQueued(
        COR_PRF_FINALIZER_FLAGS finalizerFlags,
        ObjectID objectID
    ) => throw new UnreachableException();

    /// <summary>
    /// `RootReferences2` passes four arrays next to the single count `cRootRefs`, one entry per
    /// root in each array.
    /// </summary>
    HRESULT ICorProfilerCallback2.RootReferences2(
         int cRootRefs,
         ObjectID[] rootRefIds,
         COR_PRF_GC_ROOT_KIND[] rootKinds,
         COR_PRF_GC_ROOT_FLAGS[] rootFlags,
         nint[] rootIds
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback2.HandleCreated(GCHandleID handleId,
        ObjectID initialObjectId
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback2.HandleDestroyed(GCHandleID handleId
    ) => throw new UnreachableException();

    /// <summary>
    /// The `ICorProfilerCallback3` attach and detach members also only throw, including
    /// `InitializeForAttach`, which takes the client data pointer and its byte count.
    /// </summary>
    HRESULT ICorProfilerCallback3.InitializeForAttach(object pCorProfilerInfoUnk,
        nint pvClientData,
         int cbClientData
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback3.ProfilerAttachComplete(
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback3.ProfilerDetachSucceeded(
    ) => throw new UnreachableException();

    /// <summary>
    /// The `ICorProfilerCallback4` ReJIT members follow; they too throw on every call.
    /// </summary>
    HRESULT ICorProfilerCallback4.ReJITCompilationStarted(FunctionID functionId,
        ReJITID reJitId,
         bool fIsSafeToBlock
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback4.GetReJITParameters(ModuleID moduleId,
        mdMethodDef methodId,
        ICorProfilerFunctionControl pFunctionControl
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback4.ReJITCompilationFinished(FunctionID functionId,
        ReJITID reJitId,
        HRESULT hrStatus,
         bool fIsSafeToBlock
    ) => throw new UnreachableException();

    HRESULT ICorProfilerCallback4.ReJITError(ModuleID moduleId,
        mdMethodDef methodId,
        FunctionID functionId,
        HRESULT hrStatus
    ) => throw new UnreachableException();

    /// <summary>
    /// Differs from `ICorProfilerCallback.MovedReferences` only in `cObjectIDRangeLength`, which is
    /// `nint[]` here instead of `int[]`, so range lengths are pointer-sized.
    /// </summary>
    HRESULT ICorProfilerCallback4.MovedReferences2(
         int cMovedObjectIDRanges,
         ObjectID[] oldObjectIDRangeStart,
         ObjectID[] newObjectIDRangeStart,
         nint[] cObjectIDRangeLength
    ) => throw new UnreachableException();

    /// <summary>
    /// Like `SurvivingReferences` in `ICorProfilerCallback2`, except that the range lengths are
    /// pointer-sized `nint` values.
    /// </summary>
    HRESULT ICorProfilerCallback4.SurvivingReferences2(
         int cSurvivingObjectIDRanges,
         ObjectID[] objectIDRangeStart,
         nint[] cObjectIDRangeLength
    ) => throw new UnreachableException();

    /// <summary>
    /// The last explicit member. No body for `ICorProfilerCallback6.GetAssemblyReferences` appears
    /// among these members; it is reached only through the static entry below.
    /// </summary>
    HRESULT ICorProfilerCallback5.ConditionalWeakTableElementReferences(
         int cRootRefs,
         ObjectID[] keyRefIds,
         ObjectID[] valueRefIds,
         GCHandleID[] rootIds
    ) => throw new UnreachableException();

    /// <summary>
    /// `UnmanagedCallersOnly` makes this method callable only from native code through a function
    /// pointer, with the member-function calling convention that passes the COM `this` pointer
    /// first. So every argument arrives as a raw pointer and must be converted before any managed
    /// code sees it.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static HRESULT ABI_GetAssemblyReferences(ComWrappers.ComInterfaceDispatch* __this_native,
        ushort* __wszAssemblyPath_native,
        void* __pAsmRefProvider_native
    )
    {
        // These locals are declared outside the `try` block, but they are only read inside it.
        string? wszAssemblyPath;
        ICorProfilerAssemblyReferenceProvider? pAsmRefProvider;

        // Both paths below overwrite this value, so the caller always gets either the forwarded
        // call's result or the code taken from the exception.
        var hr = HRESULT.S_OK;

        try
        {
            // The provider pointer is converted before the path string. If that conversion throws,
            // the string is never converted and the catch block supplies the result.
            pAsmRefProvider = ComInterfaceMarshaller<ICorProfilerAssemblyReferenceProvider>.ConvertToManaged(__pAsmRefProvider_native);
            wszAssemblyPath = Utf16StringMarshaller.ConvertToManaged(__wszAssemblyPath_native);
            // `GetInstance` recovers the managed object bound to the dispatch pointer and views it
            // as `ICorProfilerCallback6`. That object's `GetAssemblyReferences` result becomes
            // this method's return value unchanged.
            hr = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback6>(__this_native).GetAssemblyReferences(wszAssemblyPath, pAsmRefProvider);
        }
        catch (Exception e)
        {
            // An exception must not cross the unmanaged boundary from an UnmanagedCallersOnly
            // method, so every exception is mapped to the HRESULT carried by that exception and
            // returned as the result.
            hr = (HRESULT)e.HResult;
        }

        // The HRESULT is the only signal native code gets; no exception propagates past this
        // point.
        return hr;
    }
}

/// <summary>
/// Implements `IIUnknownInterfaceType`, whose static `Iid` and `ManagedVirtualMethodTable` members
/// tell the COM wrapper machinery which interface this is and which native-callable function
/// pointers back it.
/// </summary>
internal class ProfilerCallbackComMarshaller2 : IIUnknownInterfaceType
{
    /// <summary>
    /// Stays null until the first read of `ManagedVirtualMethodTable`, then holds the table
    /// returned by `IProfilerCallbackDefaults3.CreateManagedVirtualFunctionTable`.
    /// </summary>
    private static unsafe void** _vtable;

    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            // On the first read the table is created and stored; later reads skip creation and
            // return the stored pointer.
            if (_vtable == null)
            {
                // The assignment expression returns the value just stored, so the first caller
                // gets the same pointer that later callers will read.
                return _vtable = IProfilerCallbackDefaults3.CreateManagedVirtualFunctionTable();
            }

            return _vtable;
        }
    }

    /// <summary>
    /// Built once by a static initializer from 16 bytes with the `Guid(ReadOnlySpan&lt;byte&gt;)`
    /// constructor. That constructor reads the first four bytes and the next two pairs as
    /// little-endian fields and takes the last eight bytes in order, so the bytes are not the
    /// hyphenated text order. Any length other than 16 makes the constructor throw.
    /// </summary>
    public static Guid Iid { get; } = new Guid((ReadOnlySpan<byte>)new byte[]
    {
        0xBA, 0x2D, 0x6A, 0xF7,
        0x52, 0x1D,
        0x39, 0x45,
        0x86,
        0x6C,
        0x2A,
        0xA5,
        0x18,
        0xF9,
        0xEF,
        0xC3
    });
}

#nullable restore

using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using ClrDebug;

/// <summary>
/// The runtime uses this interface when an object implementing IDynamicInterfaceCastable is cast to
/// it, so every member the native side might reach needs a body here or on that object. The two
/// native entry points at the bottom call through ICorProfilerInfo4 on the wrapped object.
/// InitializeCurrentThread and RequestReJIT get no body in this interface, so that object has to
/// provide them.
/// </summary>
[DynamicInterfaceCastableImplementation]
internal interface IProfilerInfoStub :
    ClrDebug.ICorProfilerInfo4, // We need to only use the latest method definitions. ClrDebug supports ICorProfilerInfo4 interface inheritance, so any derived interfaces will properly inherit
    ClrDebug.ICorProfilerInfo // All actual implementations need to be in this base interface, because you can't implement downcasted interface methods in C# (i.e. ICorProfilerInfo::GetFoo needs to implemented when you implement ICorProfilerInfo4, not later on the "base" ICorProfilerInfo interface)
{
    #region ICorProfilerInfo

    /// <summary>
    /// Each stub throws UnreachableException instead of returning an HRESULT. Any test that reaches
    /// one fails at that call rather than carrying on with made-up profiler data. The same holds
    /// for the stubs in the ICorProfilerInfo2 and ICorProfilerInfo3 regions.
    /// </summary>
    ClrDebug.HRESULT ClrDebug.ICorProfilerInfo.GetClassFromObject(ClrDebug.ObjectID objectId, out ClrDebug.ClassID pClassId) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo.GetClassFromToken(ClrDebug.ModuleID moduleId, ClrDebug.mdTypeDef typeDef, out ClrDebug.ClassID pClassId) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo.GetCodeInfo(ClrDebug.FunctionID functionId, out nint pStart, out Int32 pcSize) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    ClrDebug.HRESULT ClrDebug.ICorProfilerInfo.GetEventMask(out ClrDebug.COR_PRF_MONITOR pdwEvents) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo.GetFunctionFromIP(nint ip, out ClrDebug.FunctionID pFunctionId) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo.GetFunctionFromToken(ClrDebug.ModuleID moduleId, ClrDebug.mdToken token, out ClrDebug.FunctionID pFunctionId) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    ClrDebug.HRESULT ClrDebug.ICorProfilerInfo.GetHandleFromThread(ClrDebug.ThreadID threadId, out nint phThread) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo.GetObjectSize(ClrDebug.ObjectID objectId, out Int32 pcSize) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo.IsArrayClass(ClrDebug.ClassID classId, out ClrDebug.CorElementType pBaseElemType, out ClrDebug.ClassID pBaseClassId, out Int32 pcRank) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo.GetThreadInfo(ClrDebug.ThreadID threadId, out Int32 pdwWin32ThreadId) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    ClrDebug.HRESULT ClrDebug.ICorProfilerInfo.GetCurrentThreadID(out ClrDebug.ThreadID pThreadId) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo.GetClassIDInfo(ClrDebug.ClassID classId, out ClrDebug.ModuleID pModuleId, out ClrDebug.mdTypeDef pTypeDefToken) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo.GetFunctionInfo(ClrDebug.FunctionID functionId, out ClrDebug.ClassID pClassId, out ClrDebug.ModuleID pModuleId, out ClrDebug.mdToken pToken) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    ClrDebug.HRESULT ClrDebug.ICorProfilerInfo.SetEventMask(ClrDebug.COR_PRF_MONITOR dwEvents) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo.SetEnterLeaveFunctionHooks(ClrDebug.FunctionEnter pFuncEnter, ClrDebug.FunctionLeave pFuncLeave, ClrDebug.FunctionTailcall pFuncTailcall) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo.SetFunctionIDMapper(ClrDebug.FunctionIDMapper pFunc) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo.GetTokenAndMetaDataFromFunction(ClrDebug.FunctionID functionId, Guid riid, out object ppImport, out ClrDebug.mdToken pToken) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    ClrDebug.HRESULT ClrDebug.ICorProfilerInfo.GetModuleInfo(ClrDebug.ModuleID moduleId, out nint ppBaseLoadAddress, Int32 cchName, out Int32 pcchName, char[] szName, out ClrDebug.AssemblyID pAssemblyId) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    ClrDebug.HRESULT ClrDebug.ICorProfilerInfo.GetModuleMetaData(ClrDebug.ModuleID moduleId, ClrDebug.CorOpenFlags dwOpenFlags, Guid riid, out object ppOut) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo.GetILFunctionBody(ClrDebug.ModuleID moduleId, ClrDebug.mdMethodDef methodId, out nint ppMethodHeader, out Int32 pcbMethodSize) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo.GetILFunctionBodyAllocator(ClrDebug.ModuleID moduleId, out ClrDebug.IMethodMalloc ppMalloc) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo.SetILFunctionBody(ClrDebug.ModuleID moduleId, ClrDebug.mdMethodDef methodId, nint pbNewILMethodHeader) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    ClrDebug.HRESULT ClrDebug.ICorProfilerInfo.GetAppDomainInfo(ClrDebug.AppDomainID appDomainId, Int32 cchName, out Int32 pcchName, char[] szName, out ClrDebug.ProcessID pProcessId) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    ClrDebug.HRESULT ClrDebug.ICorProfilerInfo.GetAssemblyInfo(ClrDebug.AssemblyID assemblyId, Int32 cchName, out Int32 pcchName, char[] szName, out ClrDebug.AppDomainID pAppDomainId, out ClrDebug.ModuleID pModuleId) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    ClrDebug.HRESULT ClrDebug.ICorProfilerInfo.SetFunctionReJIT(ClrDebug.FunctionID functionId) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    ClrDebug.HRESULT ClrDebug.ICorProfilerInfo.ForceGC() => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    ClrDebug.HRESULT ClrDebug.ICorProfilerInfo.SetILInstrumentedCodeMap(ClrDebug.FunctionID functionId, bool fStartJit, Int32 cILMapEntries, ClrDebug.COR_IL_MAP[] rgILMapEntries) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    ClrDebug.HRESULT ClrDebug.ICorProfilerInfo.GetInprocInspectionInterface(out object ppicd) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    ClrDebug.HRESULT ClrDebug.ICorProfilerInfo.GetInprocInspectionIThisThread(out object ppicd) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    ClrDebug.HRESULT ClrDebug.ICorProfilerInfo.GetThreadContext(ClrDebug.ThreadID threadId, out ClrDebug.ContextID pContextId) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    ClrDebug.HRESULT ClrDebug.ICorProfilerInfo.BeginInprocDebugging(bool fThisThreadOnly, out Int32 pdwProfilerContext) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    ClrDebug.HRESULT ClrDebug.ICorProfilerInfo.EndInprocDebugging(Int32 dwProfilerContext) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo.GetILToNativeMapping(ClrDebug.FunctionID functionId, Int32 cMap, out Int32 pcMap, ClrDebug.COR_DEBUG_IL_TO_NATIVE_MAP[] map) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    #endregion

    #region ICorProfilerInfo2

    /// <summary>
    /// These ICorProfilerInfo2 members are stubbed here for the same reason as the base ones: an
    /// explicit implementation has to name the interface that declares the member.
    /// </summary>
    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo2.DoStackSnapshot(ClrDebug.ThreadID thread, ClrDebug.StackSnapshotCallback callback, ClrDebug.COR_PRF_SNAPSHOT_INFO infoFlags, nint clientData, nint context, Int32 contextSize) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo2.SetEnterLeaveFunctionHooks2(ClrDebug.FunctionEnter2 pFuncEnter, ClrDebug.FunctionLeave2 pFuncLeave, ClrDebug.FunctionTailcall2 pFuncTailcall) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo2.GetFunctionInfo2(ClrDebug.FunctionID funcID, ClrDebug.COR_PRF_FRAME_INFO frameInfo, out ClrDebug.ClassID pClassId, out ClrDebug.ModuleID pModuleId, out ClrDebug.mdToken pToken, Int32 cTypeArgs, out Int32 pcTypeArgs, ClrDebug.ClassID[] typeArgs) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo2.GetStringLayout(out Int32 pBufferLengthOffset, out Int32 pStringLengthOffset, out Int32 pBufferOffset) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo2.GetClassLayout(ClrDebug.ClassID classId, ClrDebug.COR_FIELD_OFFSET[] rFieldOffset, Int32 cFieldOffset, out Int32 pcFieldOffset, out Int32 pulClassSize) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo2.GetClassIDInfo2(ClrDebug.ClassID classId, out ClrDebug.ModuleID pModuleId, out ClrDebug.mdTypeDef pTypeDefToken, out ClrDebug.ClassID pParentClassId, Int32 cNumTypeArgs, out Int32 pcNumTypeArgs, ClrDebug.ClassID[] typeArgs) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo2.GetCodeInfo2(ClrDebug.FunctionID functionId, Int32 cCodeInfos, out Int32 pcCodeInfos, ClrDebug.COR_PRF_CODE_INFO[] codeInfos) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo2.GetClassFromTokenAndTypeArgs(ClrDebug.ModuleID moduleId, ClrDebug.mdTypeDef typeDef, Int32 cTypeArgs, ClrDebug.ClassID[] typeArgs, out ClrDebug.ClassID pClassId) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo2.GetFunctionFromTokenAndTypeArgs(ClrDebug.ModuleID moduleId, ClrDebug.mdMethodDef funcDef, ClrDebug.ClassID classId, Int32 cTypeArgs, ClrDebug.ClassID[] typeArgs, out ClrDebug.FunctionID pFunctionId) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo2.EnumModuleFrozenObjects(ClrDebug.ModuleID moduleId, out ClrDebug.ICorProfilerObjectEnum ppEnum) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo2.GetArrayObjectInfo(ClrDebug.ObjectID objectId, Int32 cDimensions, Int32[] pDimensionSizes, out Int32 pDimensionLowerBounds, out nint ppData) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo2.GetBoxClassLayout(ClrDebug.ClassID classId, out Int32 pBufferOffset) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo2.GetThreadAppDomain(ClrDebug.ThreadID threadId, out ClrDebug.AppDomainID pAppDomainId) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo2.GetRVAStaticAddress(ClrDebug.ClassID classId, ClrDebug.mdFieldDef fieldToken, out nint ppAddress) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo2.GetAppDomainStaticAddress(ClrDebug.ClassID classId, ClrDebug.mdFieldDef fieldToken, ClrDebug.AppDomainID appDomainId, out nint ppAddress) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo2.GetThreadStaticAddress(ClrDebug.ClassID classId, ClrDebug.mdFieldDef fieldToken, ClrDebug.ThreadID threadId, out nint ppAddress) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo2.GetContextStaticAddress(ClrDebug.ClassID classId, ClrDebug.mdFieldDef fieldToken, ClrDebug.ContextID contextId, out nint ppAddress) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo2.GetStaticFieldInfo(ClrDebug.ClassID classId, ClrDebug.mdFieldDef fieldToken, out ClrDebug.COR_PRF_STATIC_TYPE pFieldInfo) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo2.GetGenerationBounds(Int32 cObjectRanges, out Int32 pcObjectRanges, ClrDebug.COR_PRF_GC_GENERATION_RANGE[] ranges) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo2.GetObjectGeneration(ClrDebug.ObjectID objectId, out ClrDebug.COR_PRF_GC_GENERATION_RANGE range) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo2.GetNotifiedExceptionClauseInfo(out ClrDebug.COR_PRF_EX_CLAUSE_INFO pinfo) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    #endregion

    #region ICorProfilerInfo3

    /// <summary>
    /// The ICorProfilerInfo3 members follow the same rule. The ICorProfilerInfo4 members that
    /// native code does call are wired up through the static entry points below, not through stubs.
    /// </summary>
    ClrDebug.HRESULT ClrDebug.ICorProfilerInfo3.EnumJITedFunctions(out ClrDebug.ICorProfilerFunctionEnum ppEnum) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    ClrDebug.HRESULT ClrDebug.ICorProfilerInfo3.RequestProfilerDetach(Int32 dwExpectedCompletionMilliseconds) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo3.SetFunctionIDMapper2(ClrDebug.FunctionIDMapper2 pFunc, nint clientData) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo3.GetStringLayout2(out Int32 pStringLengthOffset, out Int32 pBufferOffset) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo3.SetEnterLeaveFunctionHooks3(ClrDebug.FunctionEnter3 pFuncEnter3, ClrDebug.FunctionLeave3 pFuncLeave3, ClrDebug.FunctionTailcall3 pFuncTailcall3) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo3.SetEnterLeaveFunctionHooks3WithInfo(ClrDebug.FunctionEnter3WithInfo pFuncEnter3WithInfo, ClrDebug.FunctionLeave3WithInfo pFuncLeave3WithInfo, ClrDebug.FunctionTailcall3WithInfo pFuncTailcall3WithInfo) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo3.GetFunctionEnter3Info(ClrDebug.FunctionID functionId, ClrDebug.COR_PRF_ELT_INFO eltInfo, out ClrDebug.COR_PRF_FRAME_INFO pFrameInfo, ref Int32 pcbArgumentInfo, out ClrDebug.COR_PRF_FUNCTION_ARGUMENT_INFO pArgumentInfo) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo3.GetFunctionLeave3Info(ClrDebug.FunctionID functionId, ClrDebug.COR_PRF_ELT_INFO eltInfo, out ClrDebug.COR_PRF_FRAME_INFO pFrameInfo, out ClrDebug.COR_PRF_FUNCTION_ARGUMENT_RANGE pRetvalRange) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo3.GetFunctionTailcall3Info(ClrDebug.FunctionID functionId, ClrDebug.COR_PRF_ELT_INFO eltInfo, out ClrDebug.COR_PRF_FRAME_INFO pFrameInfo) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    ClrDebug.HRESULT ClrDebug.ICorProfilerInfo3.EnumModules(out ClrDebug.ICorProfilerModuleEnum ppEnum) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo3.GetRuntimeInformation(out ushort pClrInstanceId, out ClrDebug.COR_PRF_RUNTIME_TYPE pRuntimeType, out ushort pMajorVersion, out ushort pMinorVersion, out ushort pBuildNumber, out ushort pQFEVersion, Int32 cchVersionString, out Int32 pcchVersionString, char[] szVersionString) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo3.GetThreadStaticAddress2(ClrDebug.ClassID classId, ClrDebug.mdFieldDef fieldToken, ClrDebug.AppDomainID appDomainId, ClrDebug.ThreadID threadId, out nint ppAddress) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo3.GetAppDomainsContainingModule(ClrDebug.ModuleID moduleId, Int32 cAppDomainIds, out Int32 pcAppDomainIds, ClrDebug.AppDomainID[] appDomainIds) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    unsafe ClrDebug.HRESULT ClrDebug.ICorProfilerInfo3.GetModuleInfo2(ClrDebug.ModuleID moduleId, out nint ppBaseLoadAddress, Int32 cchName, out Int32 pcchName, char[] szName, out ClrDebug.AssemblyID pAssemblyId, out ClrDebug.COR_PRF_MODULE_FLAGS pdwModuleFlags) => throw new UnreachableException(); // not actually a partial method, but the stub goes here because you can't implement downcasted interface methods in C#

    #endregion

    // All UnmanagedCallersOnly methods need to be defined in the most derived interface
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static unsafe ClrDebug.HRESULT ABI_InitializeCurrentThread(ComWrappers.ComInterfaceDispatch* __this_native)
    {
        // This starts as S_OK but is only read after the catch has run, because the success path
        // returns from inside the try. The value returned at the end is therefore always the
        // converted exception.
        var __exception_native = ClrDebug.HRESULT.S_OK;
        try
        {
            // GetInstance recovers the managed object behind the dispatch pointer. The call then
            // runs whatever ICorProfilerInfo4 implementation that object has.
            return ComWrappers.ComInterfaceDispatch.GetInstance<ClrDebug.ICorProfilerInfo4>(__this_native)
                .InitializeCurrentThread();
        }
        catch (Exception __exception_managed)
        {
            // An exception must not leave an UnmanagedCallersOnly method, because the native
            // caller has no way to receive it. Anything thrown by the instance lookup or by
            // InitializeCurrentThread is turned into an HRESULT return value here instead.
            __exception_native = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_managed);
        }
        {
            // This is reached only after the catch has run, because the success path has already
            // returned.
            return __exception_native;
        }
    }

    /// <summary>
    /// CallConvMemberFunction matches the convention native code uses when it calls through a COM
    /// vtable slot. The first parameter is the interface pointer the caller called through, which
    /// GetInstance maps back to the managed object.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static unsafe ClrDebug.HRESULT ABI_RequestReJIT(ComWrappers.ComInterfaceDispatch* __this_native, System.Int32 cFunctions, ClrDebug.ModuleID* __moduleIds_native, ClrDebug.mdMethodDef* __methodIds_native)
    {
        // These are declared before the try so the catch and the final return can see them. Until
        // marshalling succeeds they hold null and zero.
        var __moduleIds_native_marshalled = default(ClrDebug.ModuleID[]);
        var __methodIds_native_marshalled = default(ClrDebug.mdMethodDef[]);
        var __retVal = ClrDebug.HRESULT.S_OK;
        var __abi_length_methodIds = default(int);
        var __abi_length_moduleIds = default(int);
        try
        {
            // Both arrays take their length from cFunctions, so the native caller must pass at
            // least cFunctions readable elements behind each pointer. The copy reads exactly that
            // many. A cFunctions of zero gives two empty arrays.
            __abi_length_methodIds = cFunctions;
            // A negative cFunctions makes the array allocation throw. The catch below reports that
            // as an HRESULT, and RequestReJIT is never called.
            __methodIds_native_marshalled = ArrayMarshaller<mdMethodDef, mdMethodDef>.AllocateContainerForManagedElements(__methodIds_native, __abi_length_methodIds);
            // The ids are copied into a newly allocated managed array. RequestReJIT therefore
            // works on its own copy and can hold on to it after this method returns without
            // referring to native memory.
            ArrayMarshaller<mdMethodDef, mdMethodDef>.GetUnmanagedValuesSource(__methodIds_native, __abi_length_methodIds).CopyTo(ArrayMarshaller<mdMethodDef, mdMethodDef>.GetManagedValuesDestination(__methodIds_native_marshalled));

            // The module ids follow the same length and copy rules as the method ids above. The
            // two copies are independent of each other, so the order in which they run carries no
            // meaning.
            __abi_length_moduleIds = cFunctions;
            __moduleIds_native_marshalled = ArrayMarshaller<ModuleID, ModuleID>.AllocateContainerForManagedElements(__moduleIds_native, __abi_length_moduleIds);
            ArrayMarshaller<ModuleID, ModuleID>.GetUnmanagedValuesSource(__moduleIds_native, __abi_length_moduleIds).CopyTo(ArrayMarshaller<ModuleID, ModuleID>.GetManagedValuesDestination(__moduleIds_native_marshalled));

            // Arguments follow RequestReJIT's order: count, module ids, then method ids. The count
            // passed on is the native one, which equals the length of both arrays.
            __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerInfo4>(__this_native)
                .RequestReJIT(cFunctions, __moduleIds_native_marshalled, __methodIds_native_marshalled);
        }
        catch (Exception __exception_marshalling)
        {
            // This catch covers failures while building the arrays as well as exceptions thrown by
            // RequestReJIT itself. Every failure reaches the native caller as a returned HRESULT,
            // never as an exception.
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_marshalling);
        }
        // This is the single exit for both paths. It returns the result of RequestReJIT on success
        // and the converted exception otherwise.
        return __retVal;
    }
}

/// <summary>
/// Supplies the two things a ComWrappers-based wrapper needs for one interface: its identifier and
/// the table of native entry points.
/// </summary>
internal class ProfilerInfoComInterface : IIUnknownInterfaceType
{
    /// <summary>
    /// This is shared by every object exposed through this type. Once built, it is never freed or
    /// rebuilt anywhere in the code here.
    /// </summary>
    private static unsafe void** _vtable;

    /// <summary>
    /// This VT is not a COM IUnknown VT. It only provides implementations for the methods in the ICorProfilerInfo4 interface hierarchy that are called by the CLR.
    /// </summary>
    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            // The table is built on first access, and the same pointer is returned afterwards.
            // Native callers holding an earlier pointer keep seeing the same slots.
            if (_vtable == null)
            {
                return _vtable = ManagedVtableFactory.CreateManagedVirtualFunctionTable();
            }
            else
            {
                return _vtable;
            }
        }
    }

    /// <summary>
    /// Native code asking for this identifier is given ManagedVirtualMethodTable. Changing the
    /// value changes which interface requests reach these entry points.
    /// </summary>
    public static Guid Iid { get; } = new Guid("07602928-CE38-4B83-81E7-74ADAF781214");
}

using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ClrDebug;
using Marshalling = System.Runtime.InteropServices.Marshalling;

#pragma warning disable 1591

namespace ClrDebug
{
    [DynamicInterfaceCastableImplementation]
    internal unsafe interface CorProfilerCallbackDispatch : ClrDebug.ICorProfilerCallback
    {
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_Initialize(ComWrappers.ComInterfaceDispatch* __this_native, void* __pICorProfilerInfoUnk_native)
        {
            object __pICorProfilerInfoUnk_managed = default;
            var __retVal = HRESULT.S_OK;
            try
            {
                __pICorProfilerInfoUnk_managed = Marshalling.ComInterfaceMarshaller<object>.ConvertToManaged(__pICorProfilerInfoUnk_native);
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).Initialize(__pICorProfilerInfoUnk_managed);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_Shutdown(ComWrappers.ComInterfaceDispatch* __this_native)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).Shutdown();
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_AppDomainCreationStarted(ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.AppDomainID appDomainId)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).AppDomainCreationStarted(appDomainId);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_AppDomainCreationFinished(ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.AppDomainID appDomainId, HRESULT hrStatus)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).AppDomainCreationFinished(appDomainId, hrStatus);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_AppDomainShutdownStarted(ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.AppDomainID appDomainId)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).AppDomainShutdownStarted(appDomainId);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_AppDomainShutdownFinished(ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.AppDomainID appDomainId, HRESULT hrStatus)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).AppDomainShutdownFinished(appDomainId, hrStatus);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_AssemblyLoadStarted(ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.AssemblyID assemblyId)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).AssemblyLoadStarted(assemblyId);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_AssemblyLoadFinished(ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.AssemblyID assemblyId, HRESULT hrStatus)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).AssemblyLoadFinished(assemblyId, hrStatus);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_AssemblyUnloadStarted(ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.AssemblyID assemblyId)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).AssemblyUnloadStarted(assemblyId);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_AssemblyUnloadFinished(ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.AssemblyID assemblyId, HRESULT hrStatus)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).AssemblyUnloadFinished(assemblyId, hrStatus);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_ModuleLoadStarted(ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.ModuleID moduleId)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).ModuleLoadStarted(moduleId);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_ModuleLoadFinished(ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.ModuleID moduleId, HRESULT hrStatus)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).ModuleLoadFinished(moduleId, hrStatus);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_ModuleUnloadStarted(ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.ModuleID moduleId)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).ModuleUnloadStarted(moduleId);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_ModuleUnloadFinished(ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.ModuleID moduleId, HRESULT hrStatus)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).ModuleUnloadFinished(moduleId, hrStatus);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_ModuleAttachedToAssembly(ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.ModuleID moduleId, ClrDebug.AssemblyID assemblyId)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).ModuleAttachedToAssembly(moduleId, assemblyId);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_ClassLoadStarted(ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.ClassID classId)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).ClassLoadStarted(classId);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_ClassLoadFinished(ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.ClassID classId, HRESULT hrStatus)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).ClassLoadFinished(classId, hrStatus);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_ClassUnloadStarted(ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.ClassID classId)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).ClassUnloadStarted(classId);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_ClassUnloadFinished(ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.ClassID classId, HRESULT hrStatus)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).ClassUnloadFinished(classId, hrStatus);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_FunctionUnloadStarted(ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.FunctionID functionId)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).FunctionUnloadStarted(functionId);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_JITCompilationStarted(ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.FunctionID functionId, int __fIsSafeToBlock_native)
        {
            var __fIsSafeToBlock_managed = default(bool);
            var __retVal = HRESULT.S_OK;
            try
            {
                __fIsSafeToBlock_managed = __fIsSafeToBlock_native != 0;
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).JITCompilationStarted(functionId, __fIsSafeToBlock_managed);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_JITCompilationFinished(ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.FunctionID functionId, HRESULT hrStatus, int __fIsSafeToBlock_native)
        {
            var __fIsSafeToBlock_managed = default(bool);
            var __retVal = HRESULT.S_OK;
            try
            {
                __fIsSafeToBlock_managed = __fIsSafeToBlock_native != 0;
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).JITCompilationFinished(functionId, hrStatus, __fIsSafeToBlock_managed);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_JITCachedFunctionSearchFinished(ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.FunctionID functionId, COR_PRF_JIT_CACHE result)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).JITCachedFunctionSearchFinished(functionId, result);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_JITFunctionPitched(ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.FunctionID functionId)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).JITFunctionPitched(functionId);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_ThreadCreated(ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.ThreadID threadId)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).ThreadCreated(threadId);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_ThreadDestroyed(ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.ThreadID threadId)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).ThreadDestroyed(threadId);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_ThreadAssignedToOSThread(ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.ThreadID managedThreadId, int osThreadId)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).ThreadAssignedToOSThread(managedThreadId, osThreadId);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_RemotingClientInvocationStarted(ComWrappers.ComInterfaceDispatch* __this_native)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).RemotingClientInvocationStarted();
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_RemotingClientSendingMessage(ComWrappers.ComInterfaceDispatch* __this_native, GuidMarshaller.GuidNative* __pCookie_native, int __fIsAsync_native)
        {
            var __pCookie_managed = default(Guid);
            var __fIsAsync_managed = default(bool);
            var __retVal = HRESULT.S_OK;
            try
            {
                __fIsAsync_managed = __fIsAsync_native != 0;
                __pCookie_managed = GuidMarshaller.ConvertToManaged(__pCookie_native);
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).RemotingClientSendingMessage(__pCookie_managed, __fIsAsync_managed);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_RemotingClientReceivingReply(ComWrappers.ComInterfaceDispatch* __this_native, GuidMarshaller.GuidNative* __pCookie_native, int __fIsAsync_native)
        {
            var __pCookie_managed = default(Guid);
            var __fIsAsync_managed = default(bool);
            var __retVal = HRESULT.S_OK;
            try
            {
                __fIsAsync_managed = __fIsAsync_native != 0;
                __pCookie_managed = GuidMarshaller.ConvertToManaged(__pCookie_native);
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).RemotingClientReceivingReply(__pCookie_managed, __fIsAsync_managed);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_RemotingClientInvocationFinished(ComWrappers.ComInterfaceDispatch* __this_native)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).RemotingClientInvocationFinished();
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_RemotingServerReceivingMessage(ComWrappers.ComInterfaceDispatch* __this_native, GuidMarshaller.GuidNative* __pCookie_native, int __fIsAsync_native)
        {
            var __pCookie_managed = default(Guid);
            var __fIsAsync_managed = default(bool);
            var __retVal = HRESULT.S_OK;
            try
            {
                __fIsAsync_managed = __fIsAsync_native != 0;
                __pCookie_managed = GuidMarshaller.ConvertToManaged(__pCookie_native);
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).RemotingServerReceivingMessage(__pCookie_managed, __fIsAsync_managed);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_RemotingServerInvocationStarted(ComWrappers.ComInterfaceDispatch* __this_native)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).RemotingServerInvocationStarted();
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_RemotingServerInvocationReturned(ComWrappers.ComInterfaceDispatch* __this_native)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).RemotingServerInvocationReturned();
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_RemotingServerSendingReply(ComWrappers.ComInterfaceDispatch* __this_native, GuidMarshaller.GuidNative* __pCookie_native, int __fIsAsync_native)
        {
            var __pCookie_managed = default(Guid);
            var __fIsAsync_managed = default(bool);
            var __retVal = HRESULT.S_OK;
            try
            {
                __fIsAsync_managed = __fIsAsync_native != 0;
                __pCookie_managed = GuidMarshaller.ConvertToManaged(__pCookie_native);
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).RemotingServerSendingReply(__pCookie_managed, __fIsAsync_managed);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_UnmanagedToManagedTransition(ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.FunctionID functionId, COR_PRF_TRANSITION_REASON reason)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).UnmanagedToManagedTransition(functionId, reason);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_ManagedToUnmanagedTransition(ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.FunctionID functionId, COR_PRF_TRANSITION_REASON reason)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).ManagedToUnmanagedTransition(functionId, reason);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_RuntimeSuspendStarted(ComWrappers.ComInterfaceDispatch* __this_native, COR_PRF_SUSPEND_REASON suspendReason)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).RuntimeSuspendStarted(suspendReason);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_RuntimeSuspendFinished(ComWrappers.ComInterfaceDispatch* __this_native)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).RuntimeSuspendFinished();
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_RuntimeSuspendAborted(ComWrappers.ComInterfaceDispatch* __this_native)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).RuntimeSuspendAborted();
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_RuntimeResumeStarted(ComWrappers.ComInterfaceDispatch* __this_native)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).RuntimeResumeStarted();
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_RuntimeResumeFinished(ComWrappers.ComInterfaceDispatch* __this_native)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).RuntimeResumeFinished();
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_RuntimeThreadSuspended(ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.ThreadID threadId)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).RuntimeThreadSuspended(threadId);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_RuntimeThreadResumed(ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.ThreadID threadId)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).RuntimeThreadResumed(threadId);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_MovedReferences(ComWrappers.ComInterfaceDispatch* __this_native, int cMovedObjectIDRanges, ClrDebug.ObjectID* __oldObjectIDRangeStart_native, ClrDebug.ObjectID* __newObjectIDRangeStart_native, int* __cObjectIDRangeLength_native)
        {
            var __oldObjectIDRangeStart_managed = default(ClrDebug.ObjectID[]);
            var __newObjectIDRangeStart_managed = default(ClrDebug.ObjectID[]);
            var __cObjectIDRangeLength_managed = default(int[]);
            var __retVal = HRESULT.S_OK;
            var __countElement_cMovedObjectIDRanges = default(int);
            Unsafe.SkipInit(out __countElement_cMovedObjectIDRanges);
            var __countElement_cMovedObjectIDRanges1 = default(int);
            Unsafe.SkipInit(out __countElement_cMovedObjectIDRanges1);
            var __countElement_cMovedObjectIDRanges2 = default(int);
            Unsafe.SkipInit(out __countElement_cMovedObjectIDRanges2);
            try
            {
                __countElement_cMovedObjectIDRanges = cMovedObjectIDRanges;
                __cObjectIDRangeLength_managed = Marshalling.ArrayMarshaller<int, int>.AllocateContainerForManagedElements(__cObjectIDRangeLength_native, __countElement_cMovedObjectIDRanges);
                Marshalling.ArrayMarshaller<int, int>.GetUnmanagedValuesSource(__cObjectIDRangeLength_native, __countElement_cMovedObjectIDRanges).CopyTo(Marshalling.ArrayMarshaller<int, int>.GetManagedValuesDestination(__cObjectIDRangeLength_managed));
                __countElement_cMovedObjectIDRanges1 = cMovedObjectIDRanges;
                __newObjectIDRangeStart_managed = Marshalling.ArrayMarshaller<ClrDebug.ObjectID, ClrDebug.ObjectID>.AllocateContainerForManagedElements(__newObjectIDRangeStart_native, __countElement_cMovedObjectIDRanges1);
                Marshalling.ArrayMarshaller<ClrDebug.ObjectID, ClrDebug.ObjectID>.GetUnmanagedValuesSource(__newObjectIDRangeStart_native, __countElement_cMovedObjectIDRanges1).CopyTo(Marshalling.ArrayMarshaller<ClrDebug.ObjectID, ClrDebug.ObjectID>.GetManagedValuesDestination(__newObjectIDRangeStart_managed));
                __countElement_cMovedObjectIDRanges2 = cMovedObjectIDRanges;
                __oldObjectIDRangeStart_managed = Marshalling.ArrayMarshaller<ClrDebug.ObjectID, ClrDebug.ObjectID>.AllocateContainerForManagedElements(__oldObjectIDRangeStart_native, __countElement_cMovedObjectIDRanges2);
                Marshalling.ArrayMarshaller<ClrDebug.ObjectID, ClrDebug.ObjectID>.GetUnmanagedValuesSource(__oldObjectIDRangeStart_native, __countElement_cMovedObjectIDRanges2).CopyTo(Marshalling.ArrayMarshaller<ClrDebug.ObjectID, ClrDebug.ObjectID>.GetManagedValuesDestination(__oldObjectIDRangeStart_managed));
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).MovedReferences(cMovedObjectIDRanges, __oldObjectIDRangeStart_managed, __newObjectIDRangeStart_managed, __cObjectIDRangeLength_managed);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_ObjectAllocated(ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.ObjectID objectId, ClrDebug.ClassID classId)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).ObjectAllocated(objectId, classId);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_ObjectsAllocatedByClass(ComWrappers.ComInterfaceDispatch* __this_native, int cClassCount, ClrDebug.ClassID* __classIds_native, int* __cObjects_native)
        {
            var __classIds_managed = default(ClrDebug.ClassID[]);
            var __cObjects_managed = default(int[]);
            var __retVal = HRESULT.S_OK;
            var __countElement_cClassCount = default(int);
            Unsafe.SkipInit(out __countElement_cClassCount);
            var __countElement_cClassCount1 = default(int);
            Unsafe.SkipInit(out __countElement_cClassCount1);
            try
            {
                __countElement_cClassCount = cClassCount;
                __cObjects_managed = Marshalling.ArrayMarshaller<int, int>.AllocateContainerForManagedElements(__cObjects_native, __countElement_cClassCount);
                Marshalling.ArrayMarshaller<int, int>.GetUnmanagedValuesSource(__cObjects_native, __countElement_cClassCount).CopyTo(Marshalling.ArrayMarshaller<int, int>.GetManagedValuesDestination(__cObjects_managed));
                __countElement_cClassCount1 = cClassCount;
                __classIds_managed = Marshalling.ArrayMarshaller<ClrDebug.ClassID, ClrDebug.ClassID>.AllocateContainerForManagedElements(__classIds_native, __countElement_cClassCount1);
                Marshalling.ArrayMarshaller<ClrDebug.ClassID, ClrDebug.ClassID>.GetUnmanagedValuesSource(__classIds_native, __countElement_cClassCount1).CopyTo(Marshalling.ArrayMarshaller<ClrDebug.ClassID, ClrDebug.ClassID>.GetManagedValuesDestination(__classIds_managed));
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).ObjectsAllocatedByClass(cClassCount, __classIds_managed, __cObjects_managed);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_ObjectReferences(ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.ObjectID objectId, ClrDebug.ClassID classId, int cObjectRefs, ClrDebug.ObjectID* __objectRefIds_native)
        {
            var __objectRefIds_managed = default(ClrDebug.ObjectID[]);
            var __retVal = HRESULT.S_OK;
            var __countElement_cObjectRefs = default(int);
            Unsafe.SkipInit(out __countElement_cObjectRefs);
            try
            {
                __countElement_cObjectRefs = cObjectRefs;
                __objectRefIds_managed = Marshalling.ArrayMarshaller<ClrDebug.ObjectID, ClrDebug.ObjectID>.AllocateContainerForManagedElements(__objectRefIds_native, __countElement_cObjectRefs);
                Marshalling.ArrayMarshaller<ClrDebug.ObjectID, ClrDebug.ObjectID>.GetUnmanagedValuesSource(__objectRefIds_native, __countElement_cObjectRefs).CopyTo(Marshalling.ArrayMarshaller<ClrDebug.ObjectID, ClrDebug.ObjectID>.GetManagedValuesDestination(__objectRefIds_managed));
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).ObjectReferences(objectId, classId, cObjectRefs, __objectRefIds_managed);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_RootReferences(ComWrappers.ComInterfaceDispatch* __this_native, int cRootRefs, ClrDebug.ObjectID* __rootRefIds_native)
        {
            var __rootRefIds_managed = default(ClrDebug.ObjectID[]);
            var __retVal = HRESULT.S_OK;
            var __countElement_cRootRefs = default(int);
            Unsafe.SkipInit(out __countElement_cRootRefs);
            try
            {
                __countElement_cRootRefs = cRootRefs;
                __rootRefIds_managed = Marshalling.ArrayMarshaller<ClrDebug.ObjectID, ClrDebug.ObjectID>.AllocateContainerForManagedElements(__rootRefIds_native, __countElement_cRootRefs);
                Marshalling.ArrayMarshaller<ClrDebug.ObjectID, ClrDebug.ObjectID>.GetUnmanagedValuesSource(__rootRefIds_native, __countElement_cRootRefs).CopyTo(Marshalling.ArrayMarshaller<ClrDebug.ObjectID, ClrDebug.ObjectID>.GetManagedValuesDestination(__rootRefIds_managed));
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).RootReferences(cRootRefs, __rootRefIds_managed);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_ExceptionThrown(ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.ObjectID thrownObjectId)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).ExceptionThrown(thrownObjectId);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_ExceptionSearchFunctionEnter(ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.FunctionID functionId)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).ExceptionSearchFunctionEnter(functionId);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_ExceptionSearchFunctionLeave(ComWrappers.ComInterfaceDispatch* __this_native)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).ExceptionSearchFunctionLeave();
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_ExceptionSearchFilterEnter(ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.FunctionID functionId)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).ExceptionSearchFilterEnter(functionId);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_ExceptionSearchFilterLeave(ComWrappers.ComInterfaceDispatch* __this_native)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).ExceptionSearchFilterLeave();
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_ExceptionSearchCatcherFound(ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.FunctionID functionId)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).ExceptionSearchCatcherFound(functionId);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_ExceptionOSHandlerEnter(ComWrappers.ComInterfaceDispatch* __this_native, nint __unused)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).ExceptionOSHandlerEnter(__unused);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_ExceptionOSHandlerLeave(ComWrappers.ComInterfaceDispatch* __this_native, nint __unused)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).ExceptionOSHandlerLeave(__unused);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_ExceptionUnwindFunctionEnter(ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.FunctionID functionId)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).ExceptionUnwindFunctionEnter(functionId);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_ExceptionUnwindFunctionLeave(ComWrappers.ComInterfaceDispatch* __this_native)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).ExceptionUnwindFunctionLeave();
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_ExceptionUnwindFinallyEnter(ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.FunctionID functionId)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).ExceptionUnwindFinallyEnter(functionId);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_ExceptionUnwindFinallyLeave(ComWrappers.ComInterfaceDispatch* __this_native)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).ExceptionUnwindFinallyLeave();
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_ExceptionCatcherEnter(ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.FunctionID functionId, ClrDebug.ObjectID objectId)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).ExceptionCatcherEnter(functionId, objectId);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_ExceptionCatcherLeave(ComWrappers.ComInterfaceDispatch* __this_native)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).ExceptionCatcherLeave();
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_COMClassicVTableCreated(ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.ClassID wrappedClassId, GuidMarshaller.GuidNative* __implementedIID_native, nint pVTable, int cSlots)
        {
            var __implementedIID_managed = default(Guid);
            var __retVal = HRESULT.S_OK;
            try
            {
                __implementedIID_managed = GuidMarshaller.ConvertToManaged(__implementedIID_native);
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).COMClassicVTableCreated(wrappedClassId, __implementedIID_managed, pVTable, cSlots);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_COMClassicVTableDestroyed(ComWrappers.ComInterfaceDispatch* __this_native, ClrDebug.ClassID wrappedClassId, GuidMarshaller.GuidNative* __implementedIID_native, nint pVTable)
        {
            var __implementedIID_managed = default(Guid);
            var __retVal = HRESULT.S_OK;
            try
            {
                __implementedIID_managed = GuidMarshaller.ConvertToManaged(__implementedIID_native);
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).COMClassicVTableDestroyed(wrappedClassId, __implementedIID_managed, pVTable);
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_ExceptionCLRCatcherFound(ComWrappers.ComInterfaceDispatch* __this_native)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).ExceptionCLRCatcherFound();
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_ExceptionCLRCatcherExecute(ComWrappers.ComInterfaceDispatch* __this_native)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<ICorProfilerCallback>(__this_native).ExceptionCLRCatcherExecute();
            }

            catch (Exception __exception)
            {
                __retVal = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
            }

            return __retVal;
        }
    }
}
#pragma warning restore 1591

/*
 * Exposes managed objects to native COM callers. Most of the *Native interfaces hold static entry
 * points that native code reaches through a dispatch pointer. Each entry point recovers the
 * managed object behind that pointer with ComInterfaceDispatch.GetInstance, forwards the arguments
 * and turns any exception into a return value, so no exception crosses back into native code. Each
 * *VTable class implements IIUnknownInterfaceType by pairing an interface ID with a virtual method
 * table pointer; the table is built on the first read of ManagedVirtualMethodTable and kept in a
 * static field. Some arguments are converted before forwarding: function pointers become
 * delegates, integer flags become bool and COM pointers become managed interfaces.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using ClrDebug;
using static System.Runtime.InteropServices.ComWrappers;

/// <summary>
/// Marked for dynamic interface casting, so its members can supply the implementation when a
/// managed object is cast to this interface. The static ABI_ methods are the native-callable side
/// of IHostTaskManager, and each one forwards to the same-named managed method.
/// </summary>
[DynamicInterfaceCastableImplementation]
interface IHostTaskManagerNative : IHostTaskManager
{
	/// <summary>
	/// UnmanagedCallersOnly means managed code cannot call this directly; native code invokes it
	/// through a function pointer, using the member-function convention with the dispatch pointer
	/// as the implicit this. Both ints are passed to Sleep unchanged.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_Sleep(ComInterfaceDispatch* __this_native, int dwMilliseconds, int option)
	{
		// Starts as S_OK, but the try block always overwrites it, either with the managed method's
		// own HRESULT or with the exception's HResult.
		var HResult = HRESULT.S_OK;
		try
		{
			// GetInstance maps the dispatch pointer back to the managed object it was created for,
			// so every call on that COM pointer reaches the same instance.
			HResult = ComInterfaceDispatch.GetInstance<IHostTaskManager>(__this_native).Sleep(dwMilliseconds, option);
		}
		catch (Exception __exception_native)
		{
			// The exception becomes its HRESULT, so nothing managed unwinds into the native frame
			// and the caller sees the failure.
			HResult = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
		}
		// The value returned is exactly what the managed method returned, so a failure HRESULT
		// that was returned rather than thrown also reaches the caller unchanged.
		return HResult;
	}

	/// <summary>
	/// Same forwarding shape as ABI_Sleep: one int argument passed through, and a result or
	/// exception code returned.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_SwitchToTask(ComInterfaceDispatch* __this_native, int option)
	{
		var HResult = HRESULT.S_OK;
		try
		{
			HResult = ComInterfaceDispatch.GetInstance<IHostTaskManager>(__this_native).SwitchToTask(option);
		}
		catch (Exception __exception_native)
		{
			// Same exception-to-HRESULT conversion as in ABI_Sleep; ConvertToUnmanaged yields the
			// exception's HResult property.
			HResult = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
		}
		return HResult;
	}

	/// <summary>
	/// Passes the locale identifier through as a plain int, without checking it, to SetUILocale.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_SetUILocale(ComInterfaceDispatch* __this_native, int lcid)
	{
		var HResult = HRESULT.S_OK;
		try
		{
			HResult = ComInterfaceDispatch.GetInstance<IHostTaskManager>(__this_native).SetUILocale(lcid);
		}
		catch (Exception __exception_native)
		{
			HResult = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
		}
		return HResult;
	}

	/// <summary>
	/// Twin of ABI_SetUILocale that forwards to SetLocale instead.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_SetLocale(ComInterfaceDispatch* __this_native, int lcid)
	{
		var HResult = HRESULT.S_OK;
		try
		{
			HResult = ComInterfaceDispatch.GetInstance<IHostTaskManager>(__this_native).SetLocale(lcid);
		}
		catch (Exception __exception_native)
		{
			HResult = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
		}
		return HResult;
	}

	/// <summary>
	/// Forwards the int target unchanged, with no conversion of its meaning on this side.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_LeaveRuntime(ComInterfaceDispatch* __this_native, int target)
	{
		var HResult = HRESULT.S_OK;
		try
		{
			HResult = ComInterfaceDispatch.GetInstance<IHostTaskManager>(__this_native).LeaveRuntime(target);
		}
		catch (Exception __exception_native)
		{
			HResult = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
		}
		return HResult;
	}

	/// <summary>
	/// Takes no arguments beyond the dispatch pointer; the HRESULT is the only data that flows
	/// back.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_EnterRuntime(ComInterfaceDispatch* __this_native)
	{
		var HResult = HRESULT.S_OK;
		try
		{
			HResult = ComInterfaceDispatch.GetInstance<IHostTaskManager>(__this_native).EnterRuntime();
		}
		catch (Exception __exception_native)
		{
			HResult = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
		}
		return HResult;
	}

	/// <summary>
	/// Same no-argument pattern as ABI_EnterRuntime, calling ReverseLeaveRuntime on the recovered
	/// instance.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_ReverseLeaveRuntime(ComInterfaceDispatch* __this_native)
	{
		var HResult = HRESULT.S_OK;
		try
		{
			HResult = ComInterfaceDispatch.GetInstance<IHostTaskManager>(__this_native).ReverseLeaveRuntime();
		}
		catch (Exception __exception_native)
		{
			HResult = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
		}
		return HResult;
	}

	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_ReverseEnterRuntime(ComInterfaceDispatch* __this_native)
	{
		var HResult = HRESULT.S_OK;
		try
		{
			HResult = ComInterfaceDispatch.GetInstance<IHostTaskManager>(__this_native).ReverseEnterRuntime();
		}
		catch (Exception __exception_native)
		{
			HResult = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
		}
		return HResult;
	}

	/// <summary>
	/// BeginDelayAbort and EndDelayAbort are separate entry points; any pairing between them is
	/// left to the managed implementation and the native caller.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_BeginDelayAbort(ComInterfaceDispatch* __this_native)
	{
		var HResult = HRESULT.S_OK;
		try
		{
			HResult = ComInterfaceDispatch.GetInstance<IHostTaskManager>(__this_native).BeginDelayAbort();
		}
		catch (Exception __exception_native)
		{
			HResult = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
		}
		return HResult;
	}

	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_EndDelayAbort(ComInterfaceDispatch* __this_native)
	{
		var HResult = HRESULT.S_OK;
		try
		{
			HResult = ComInterfaceDispatch.GetInstance<IHostTaskManager>(__this_native).EndDelayAbort();
		}
		catch (Exception __exception_native)
		{
			HResult = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
		}
		return HResult;
	}

	/// <summary>
	/// The thread-affinity pair follows the same shape, and nothing here tracks whether a Begin is
	/// matched by an End.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_BeginThreadAffinity(ComInterfaceDispatch* __this_native)
	{
		var HResult = HRESULT.S_OK;
		try
		{
			HResult = ComInterfaceDispatch.GetInstance<IHostTaskManager>(__this_native).BeginThreadAffinity();
		}
		catch (Exception __exception_native)
		{
			HResult = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
		}
		return HResult;
	}

	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_EndThreadAffinity(ComInterfaceDispatch* __this_native)
	{
		var HResult = HRESULT.S_OK;
		try
		{
			HResult = ComInterfaceDispatch.GetInstance<IHostTaskManager>(__this_native).EndThreadAffinity();
		}
		catch (Exception __exception_native)
		{
			HResult = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
		}
		return HResult;
	}

	/// <summary>
	/// Forwards the int guarantee argument directly, with no range check on this side.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_SetStackGuarantee(ComInterfaceDispatch* __this_native, int guarantee)
	{
		var HResult = HRESULT.S_OK;
		try
		{
			HResult = ComInterfaceDispatch.GetInstance<IHostTaskManager>(__this_native).SetStackGuarantee(guarantee);
		}
		catch (Exception __exception_native)
		{
			HResult = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
		}
		return HResult;
	}
}

/// <summary>
/// Pairs an interface ID with a table pointer for the wrappers. The table is obtained from
/// IHostThreadPoolManagerNative.CreateManagedVirtualFunctionTable, as written below.
/// </summary>
class HostTaskManagerVTable : IIUnknownInterfaceType
{
	/// <summary>
	/// Null until the first read of ManagedVirtualMethodTable, then holds the pointer for the life
	/// of the process.
	/// </summary>
	static unsafe void** _vtable;

	/// <summary>
	/// Lazy initialisation: the first read creates the table and stores it, and later reads return
	/// the stored pointer without calling the factory again.
	/// </summary>
	public static unsafe void** ManagedVirtualMethodTable => _vtable == null
		? _vtable = IHostThreadPoolManagerNative.CreateManagedVirtualFunctionTable()
		: _vtable;

	/// <summary>
	/// Set once by the static initialiser and returned unchanged on every read.
	/// </summary>
	public static Guid Iid { get; } = new Guid("983d50e2-cb15-466b-80fc-845dc6e8c5fd");
}

/// <summary>
/// Native-callable side of IHostThreadPoolManager, shaped like IHostTaskManagerNative but with
/// extra marshalling for the callback argument.
/// </summary>
[DynamicInterfaceCastableImplementation]
interface IHostThreadPoolManagerNative : IHostThreadPoolManager
{
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_QueueUserWorkItem(ComInterfaceDispatch* __this_native, nint __Function_native, nint Context, WT Flags)
	{
		// Declared outside the try block, so it stays null if the conversion below throws before
		// assignment.
		LPTHREAD_START_ROUTINE Function = null;
		var HResult = HRESULT.S_OK;
		try
		{
			// A zero pointer becomes a null delegate instead of being wrapped. Any other value is
			// wrapped as an LPTHREAD_START_ROUTINE, so the managed side receives something it can
			// invoke.
			Function = __Function_native == 0 ? null : Marshal.GetDelegateForFunctionPointer<LPTHREAD_START_ROUTINE>(__Function_native);
			// Context and Flags are passed through untouched; only the function pointer needed
			// conversion.
			HResult = ComInterfaceDispatch.GetInstance<IHostThreadPoolManager>(__this_native).QueueUserWorkItem(Function, Context, Flags);
		}
		catch (Exception __exception_native)
		{
			HResult = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
		}
		return HResult;
	}

	/// <summary>
	/// Forwards the worker-thread count unchanged to SetMaxThreads.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_SetMaxThreads(ComInterfaceDispatch* __this_native, int dwMaxWorkerThreads)
	{
		var HResult = HRESULT.S_OK;
		try
		{
			HResult = ComInterfaceDispatch.GetInstance<IHostThreadPoolManager>(__this_native).SetMaxThreads(dwMaxWorkerThreads);
		}
		catch (Exception __exception_native)
		{
			HResult = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
		}
		return HResult;
	}

	/// <summary>
	/// Forwards its single int to SetMinThreads, under the parameter name shown.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_SetMinThreads(ComInterfaceDispatch* __this_native, int dwMinIOCompletionThreads)
	{
		var HResult = HRESULT.S_OK;
		try
		{
			HResult = ComInterfaceDispatch.GetInstance<IHostThreadPoolManager>(__this_native).SetMinThreads(dwMinIOCompletionThreads);
		}
		catch (Exception __exception_native)
		{
			HResult = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
		}
		return HResult;
	}
}

/// <summary>
/// Same lazy caching as the other VTable classes, with the table obtained from
/// IActivationFactoryNative.
/// </summary>
class HostThreadPoolManagerVTable : IIUnknownInterfaceType
{
	static unsafe void** _vtable;

	public static unsafe void** ManagedVirtualMethodTable => _vtable == null
		? _vtable = IActivationFactoryNative.CreateManagedVirtualFunctionTable()
		: _vtable;

	public static Guid Iid { get; } = new Guid("00000035-0000-0000-C000-000000000046");
}

/// <summary>
/// Declares no entry points of its own. It only gives explicit bodies for the three IInspectable
/// members.
/// </summary>
[DynamicInterfaceCastableImplementation]
interface IActivationFactoryNative : IActivationFactory, IInspectable
{
	/// <summary>
	/// Any managed call that reaches these explicit IInspectable implementations throws
	/// UnreachableException, so these members are not meant to be called through this interface.
	/// </summary>
	HRESULT IInspectable.GetIids(out int iidCount, out nint iids) => throw new UnreachableException();
	HRESULT IInspectable.GetRuntimeClassName(out nint className) => throw new UnreachableException();
	HRESULT IInspectable.GetTrustLevel(out TrustLevel trustLevel) => throw new UnreachableException();
}

/// <summary>
/// Table obtained from IClassFactoryNative.CreateManagedVirtualFunctionTable on first read and
/// cached afterwards.
/// </summary>
class ActivationFactoryVTable : IIUnknownInterfaceType
{
	static unsafe void** _vtable;

	public static unsafe void** ManagedVirtualMethodTable => _vtable == null
		? _vtable = IClassFactoryNative.CreateManagedVirtualFunctionTable()
		: _vtable;

	public static Guid Iid { get; } = new Guid("00000001-0000-0000-C000-000000000046");
}

/// <summary>
/// Native-callable side of IClassFactory, adding a bool conversion for the lock flag.
/// </summary>
[DynamicInterfaceCastableImplementation]
interface IClassFactoryNative : IClassFactory
{
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_LockServer(ComInterfaceDispatch* __this_native, int __fLock_native)
	{
		bool fLock = default;
		var HResult = HRESULT.S_OK;
		try
		{
			// Any nonzero int becomes true: 1 gives true, -1 gives true, and only 0 gives false.
			fLock = __fLock_native != 0;
			HResult = ComInterfaceDispatch.GetInstance<IClassFactory>(__this_native).LockServer(fLock);
		}
		catch (Exception __exception_native)
		{
			HResult = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
		}
		return HResult;
	}
}

/// <summary>
/// Caches the table from IEnumStatStgNative on first access, with the interface ID noted beside it.
/// </summary>
class EnumStatStgVTable : IIUnknownInterfaceType
{
	static unsafe void** _vtable;

	public static unsafe void** ManagedVirtualMethodTable => _vtable == null
		? _vtable = IEnumStatStgNative.CreateManagedVirtualFunctionTable()
		: _vtable;

	public static Guid Iid { get; } = new Guid("0000000d-0000-0000-C000-000000000046"); //IID_IEnumSTATSTG
}

[DynamicInterfaceCastableImplementation]
interface IEnumStatStgNative : IEnumSTATSTG
{
	/// <summary>
	/// Forwards the element count celt unchanged; skipping past the end is left to the managed
	/// Skip.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_Skip(ComInterfaceDispatch* __this_native, int celt)
	{
		var HResult = HRESULT.S_OK;
		try
		{
			HResult = ComInterfaceDispatch.GetInstance<IEnumSTATSTG>(__this_native).Skip(celt);
		}
		catch (Exception __exception_native)
		{
			HResult = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
		}
		return HResult;
	}

	/// <summary>
	/// No arguments; returns whatever HRESULT the managed Reset produces.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_Reset(ComInterfaceDispatch* __this_native)
	{
		var HResult = HRESULT.S_OK;
		try
		{
			HResult = ComInterfaceDispatch.GetInstance<IEnumSTATSTG>(__this_native).Reset();
		}
		catch (Exception __exception_native)
		{
			HResult = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
		}
		return HResult;
	}
}

/// <summary>
/// Table obtained from IInspectableNative on first read, then served from the cached field.
/// </summary>
class ProxyInterfaceVTable : IIUnknownInterfaceType
{
	static unsafe void** _vtable;

	public static unsafe void** ManagedVirtualMethodTable => _vtable == null
		? _vtable = IInspectableNative.CreateManagedVirtualFunctionTable()
		: _vtable;

	public static Guid Iid { get; } = new Guid("af86e2e0-b12d-4c6a-9c5a-d7aa65101e90");
}

/// <summary>
/// Lazily caches the table from IRecordInfoNative.
/// </summary>
class RecordInfoVTable : IIUnknownInterfaceType
{
	static unsafe void** _vtable;

	public static unsafe void** ManagedVirtualMethodTable => _vtable == null
		? _vtable = IRecordInfoNative.CreateManagedVirtualFunctionTable()
		: _vtable;

	public static Guid Iid { get; } = new Guid("0000002F-0000-0000-C000-000000000046"); //IID_IRecordInfo
}

/// <summary>
/// Native-callable side of IRecordInfo. Raw record pointers pass through as nint, and one argument
/// is unwrapped into a managed interface.
/// </summary>
[DynamicInterfaceCastableImplementation]
interface IRecordInfoNative : IRecordInfo
{
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_RecordInit(ComInterfaceDispatch* __this_native, nint pvNew)
	{
		var HResult = HRESULT.S_OK;
		try
		{
			// pvNew is forwarded as a raw address; this wrapper neither reads nor validates the
			// memory it points to.
			HResult = ComInterfaceDispatch.GetInstance<IRecordInfo>(__this_native).RecordInit(pvNew);
		}
		catch (Exception __exception_native)
		{
			HResult = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
		}
		return HResult;
	}

	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_RecordClear(ComInterfaceDispatch* __this_native, nint pvExisting)
	{
		var HResult = HRESULT.S_OK;
		try
		{
			HResult = ComInterfaceDispatch.GetInstance<IRecordInfo>(__this_native).RecordClear(pvExisting);
		}
		catch (Exception __exception_native)
		{
			HResult = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
		}
		return HResult;
	}

	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_RecordCopy(ComInterfaceDispatch* __this_native, nint pvExisting, nint pvNew)
	{
		var HResult = HRESULT.S_OK;
		try
		{
			// Both addresses go through unchanged, with the existing record first and the new one
			// second.
			HResult = ComInterfaceDispatch.GetInstance<IRecordInfo>(__this_native).RecordCopy(pvExisting, pvNew);
		}
		catch (Exception __exception_native)
		{
			HResult = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
		}
		return HResult;
	}

	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_IsMatchingType(ComInterfaceDispatch* __this_native, void* __pRecordInfo_native)
	{
		IRecordInfo pRecordInfo = default;
		var HResult = HRESULT.S_OK;
		try
		{
			// The incoming COM pointer is turned into a managed IRecordInfo before the call, so
			// the managed method compares against an interface rather than a raw pointer.
			pRecordInfo = ComInterfaceMarshaller<IRecordInfo>.ConvertToManaged(__pRecordInfo_native);
			HResult = ComInterfaceDispatch.GetInstance<IRecordInfo>(__this_native).IsMatchingType(pRecordInfo);
		}
		catch (Exception __exception_native)
		{
			HResult = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
		}
		return HResult;
	}

	/// <summary>
	/// Unlike the other entry points, this returns the created record pointer directly instead of
	/// an HRESULT.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe nint ABI_RecordCreate(ComInterfaceDispatch* __this_native)
	{
		var __retVal_native = default(nint);
		try
		{
			__retVal_native = ComInterfaceDispatch.GetInstance<IRecordInfo>(__this_native).RecordCreate();
		}
		catch (Exception __exception_native)
		{
			// ExceptionAsDefaultMarshaller produces default(nint), so on failure the native caller
			// receives a zero pointer rather than an error code.
			__retVal_native = ExceptionAsDefaultMarshaller<nint>.ConvertToUnmanaged(__exception_native);
		}
		return __retVal_native;
	}

	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_RecordDestroy(ComInterfaceDispatch* __this_native, nint pvRecord)
	{
		var HResult = HRESULT.S_OK;
		try
		{
			// pvRecord is handed over as is, and what is freed is decided by the managed
			// RecordDestroy.
			HResult = ComInterfaceDispatch.GetInstance<IRecordInfo>(__this_native).RecordDestroy(pvRecord);
		}
		catch (Exception __exception_native)
		{
			HResult = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
		}
		return HResult;
	}
}

/// <summary>
/// Caches the table produced by IStorageComImplementation.CreateManagedVirtualFunctionTable on
/// first read.
/// </summary>
class SecondaryInterfaceVTable : IIUnknownInterfaceType
{
	static unsafe void** _vtable;

	public static unsafe void** ManagedVirtualMethodTable => _vtable == null
		? _vtable = IStorageComImplementation.CreateManagedVirtualFunctionTable()
		: _vtable;

	public static Guid Iid { get; } = new Guid("0000000b-0000-0000-C000-000000000046");
}

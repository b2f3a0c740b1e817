/*
 * Exposes managed implementations of debugger value and target-composition interfaces to native
 * COM callers. Each VTable class meets the IIUnknownInterfaceType contract by pairing an interface
 * ID with a native function-pointer table that is built on first use from a Castable interface's
 * CreateManagedVirtualFunctionTable. The Castable interfaces are marked for dynamic interface
 * casting and hold static UnmanagedCallersOnly entry points. When native code calls one, it passes
 * a ComInterfaceDispatch pointer; the entry point converts the arguments to managed objects, finds
 * the managed instance behind the dispatch, calls it, and returns its HRESULT or the HRESULT of
 * any exception it threw. Inherited members that these interfaces restate explicitly only throw
 * UnreachableException.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using ClrDebug;

[DynamicInterfaceCastableImplementation]
internal unsafe partial interface IHeapValueCastable : ClrDebug.ICorDebugHeapValue, ClrDebug.ICorDebugValue
{
	/// <summary>
	/// Restates ICorDebugValue.GetType as an explicit member so this interface supplies its own
	/// body for it; a call through this interface throws UnreachableException and never yields a
	/// type.
	/// </summary>
	unsafe HRESULT global::ClrDebug.ICorDebugValue.GetType(
		out CorElementType pType)
	{
		throw new UnreachableException();
	}

	/// <summary>
	/// The out parameter needs no assignment because the throw ends the method before any normal
	/// return; GetAddress and CreateBreakpoint below rely on the same rule.
	/// </summary>
	unsafe HRESULT global::ClrDebug.ICorDebugValue.GetSize(
		out int pSize)
	{
		throw new UnreachableException();
	}

	unsafe HRESULT global::ClrDebug.ICorDebugValue.GetAddress(
		out CORDB_ADDRESS pAddress)
	{
		throw new UnreachableException();
	}

	unsafe HRESULT global::ClrDebug.ICorDebugValue.CreateBreakpoint(
		out ICorDebugValueBreakpoint ppBreakpoint)
	{
		throw new UnreachableException();
	}
}

/// <summary>
/// Supplies the two static members IIUnknownInterfaceType asks for: the interface ID below and a
/// pointer to the native method table.
/// </summary>
class HeapValueVTable : IIUnknownInterfaceType
{
	/// <summary>
	/// Null until ManagedVirtualMethodTable is first read; after that it keeps the table pointer
	/// for the life of the process, and because it is static every caller shares it.
	/// </summary>
	private static unsafe void** _vtable;

	public static unsafe void** ManagedVirtualMethodTable
	{
		get
		{
			// The null check means the factory runs only on the first read, and the assignment
			// expression caches the new pointer and returns it in the same step.
			if (_vtable == null)
			{
				return _vtable = IHeapValue2Castable.CreateManagedVirtualFunctionTable();
			}
			// Later reads skip the factory, so every caller after the first gets the same table
			// address.
			return _vtable;
		}
	}

	/// <summary>
	/// Interface ID (IID) for the implemented interface.
	/// </summary>
	public static Guid Iid { get; } = new Guid(stackalloc byte[] { 108, 77, 172, 227, 183, 156, 230, 67, 150, 204, 178, 21, 64, 229, 8, 60 });
}
/// <summary>
/// Same build-on-first-read pattern, here with the table from IValueCastable's factory and a
/// 16-byte interface ID passed to the Guid span constructor at type initialization.
/// </summary>
class ValueVTable : IIUnknownInterfaceType
{
	/// <summary>
	/// Holds the cached table for this class only; each VTable class has its own static field, so
	/// building one table never fills in another.
	/// </summary>
	private static unsafe void** _vtable;

	public static unsafe void** ManagedVirtualMethodTable
	{
		get
		{
			if (_vtable == null)
			{
				return _vtable = IValueCastable.CreateManagedVirtualFunctionTable();
			}
			return _vtable;
		}
	}

	/// <summary>
	/// Interface ID (IID) for the implemented interface.
	/// </summary>
	public static Guid Iid { get; } = new Guid(stackalloc byte[] { 216, 202, 154, 166, 116, 35, 233, 70, 159, 248, 177, 241, 65, 32, 210, 150 });
}
/// <summary>
/// Pairs IBreakpointValueCastable's table with its interface ID; the stackalloc buffer exists only
/// while the initializer runs, and Guid copies the bytes into its own fields.
/// </summary>
class BreakpointValueVTable : IIUnknownInterfaceType
{
	private static unsafe void** _vtable;

	public static unsafe void** ManagedVirtualMethodTable
	{
		get
		{
			if (_vtable == null)
			{
				return _vtable = IBreakpointValueCastable.CreateManagedVirtualFunctionTable();
			}
			return _vtable;
		}
	}

	/// <summary>
	/// Interface ID (IID) for the implemented interface.
	/// </summary>
	public static Guid Iid { get; } = new Guid(stackalloc byte[] { 149, 212, 93, 179, 85, 165, 59, 70, 155, 233, 197, 83, 56, 72, 107, 184 });
}
/// <summary>
/// Provides the ID and table that expose the object-value interface, whose native entry point is
/// defined in IObjectValueCastable below.
/// </summary>
class ObjectValueVTable : IIUnknownInterfaceType
{
	private static unsafe void** _vtable;

	public static unsafe void** ManagedVirtualMethodTable
	{
		get
		{
			if (_vtable == null)
			{
				return _vtable = IObjectValueCastable.CreateManagedVirtualFunctionTable();
			}
			return _vtable;
		}
	}

	/// <summary>
	/// Interface ID (IID) for the implemented interface.
	/// </summary>
	public static Guid Iid { get; } = new Guid(stackalloc byte[] { 110, 61, 173, 24, 210, 183, 210, 17, 189, 4, 0, 0, 248, 8, 73, 189 });
}
[DynamicInterfaceCastableImplementation]
internal unsafe partial interface IObjectValueCastable : ClrDebug.ICorDebugObjectValue, ClrDebug.ICorDebugValue
{
	/// <summary>
	/// This interface also inherits ICorDebugValue, so its members are restated here with throwing
	/// bodies, just as in IHeapValueCastable.
	/// </summary>
	unsafe HRESULT global::ClrDebug.ICorDebugValue.GetType(
		out CorElementType pType)
	{
		throw new UnreachableException();
	}

	unsafe HRESULT global::ClrDebug.ICorDebugValue.GetSize(
		out int pSize)
	{
		throw new UnreachableException();
	}

	unsafe HRESULT global::ClrDebug.ICorDebugValue.GetAddress(
		out CORDB_ADDRESS pAddress)
	{
		throw new UnreachableException();
	}

	unsafe HRESULT global::ClrDebug.ICorDebugValue.CreateBreakpoint(
		out ICorDebugValueBreakpoint ppBreakpoint)
	{
		throw new UnreachableException();
	}
	/// <summary>
	/// Native entry for SetFromManagedCopy. CallConvMemberFunction gives it the calling convention
	/// that native vtable slots expect, and UnmanagedCallersOnly means it can be reached only
	/// through a function pointer, not called from managed code.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction)})]
	internal static unsafe HRESULT ABI_SetFromManagedCopy(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, void* __pObject_native)
	{
		// Each local starts at default before the try, so the catch path and the final return see
		// defined values even when a conversion throws partway.
		global::System.Object __pObject = default;
		global::ClrDebug.HRESULT @__retVal = default;
		try
		{
			// The native object pointer is wrapped as a managed object first because the managed
			// method takes System.Object, not a raw pointer; a failure here skips the call
			// entirely.
			__pObject = global::System.Runtime.InteropServices.Marshalling.ComInterfaceMarshaller<global::System.Object>.ConvertToManaged(__pObject_native);
			// GetInstance recovers the managed object that ComWrappers tied to this dispatch
			// pointer; on success its HRESULT passes through unchanged.
			@__retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::ClrDebug.ICorDebugObjectValue>(__this_native).SetFromManagedCopy((global::System.Object)__pObject);
		}
		catch (global::System.Exception __exception)
		{
			// The exception is replaced with its HRESULT, and that value is what the native caller
			// receives.
			@__retVal = (global::ClrDebug.HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
		}

		// Exactly one HRESULT reaches the native caller: either the managed method's own result or
		// the value converted from the exception.
		return @__retVal;
	}
}

/// <summary>
/// Exposes the thread-value interface with IThreadValueCastable's table and its own interface ID.
/// </summary>
class ThreadValueVTable : IIUnknownInterfaceType
{
	private static unsafe void** _vtable;

	public static unsafe void** ManagedVirtualMethodTable
	{
		get
		{
			if (_vtable == null)
			{
				return _vtable = IThreadValueCastable.CreateManagedVirtualFunctionTable();
			}
			return _vtable;
		}
	}

	/// <summary>
	/// Interface ID (IID) for the implemented interface.
	/// </summary>
	public static Guid Iid { get; } = new Guid(stackalloc byte[] { 32, 163, 228, 73, 155, 74, 202, 78, 177, 5, 34, 159, 183, 213, 0, 159 });
}
/// <summary>
/// Exposes the reference-value interface; the function pointers in its table come from
/// IReferenceValueCastable, including ABI_SetValue.
/// </summary>
class ReferenceValueVTable : IIUnknownInterfaceType
{
	private static unsafe void** _vtable;

	public static unsafe void** ManagedVirtualMethodTable
	{
		get
		{
			if (_vtable == null)
			{
				return _vtable = IReferenceValueCastable.CreateManagedVirtualFunctionTable();
			}
			return _vtable;
		}
	}

	/// <summary>
	/// Interface ID (IID) for the implemented interface.
	/// </summary>
	public static Guid Iid { get; } = new Guid(stackalloc byte[] { 249, 202, 123, 204, 104, 138, 210, 17, 152, 60, 0, 0, 248, 8, 52, 45 });
}
[DynamicInterfaceCastableImplementation]
internal unsafe partial interface IReferenceValueCastable : ClrDebug.ICorDebugReferenceValue, ClrDebug.ICorDebugValue
{
	/// <summary>
	/// As in the other value interfaces, the inherited ICorDebugValue members throw here rather
	/// than returning data.
	/// </summary>
	unsafe HRESULT global::ClrDebug.ICorDebugValue.GetType(
		out CorElementType pType)
	{
		throw new UnreachableException();
	}

	unsafe HRESULT global::ClrDebug.ICorDebugValue.GetSize(
		out int pSize)
	{
		throw new UnreachableException();
	}

	unsafe HRESULT global::ClrDebug.ICorDebugValue.GetAddress(
		out CORDB_ADDRESS pAddress)
	{
		throw new UnreachableException();
	}

	unsafe HRESULT global::ClrDebug.ICorDebugValue.CreateBreakpoint(
		out ICorDebugValueBreakpoint ppBreakpoint)
	{
		throw new UnreachableException();
	}
	/// <summary>
	/// Native entry for ICorDebugReferenceValue.SetValue, with the same calling convention and
	/// restrictions as the other ABI_ methods.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction)})]
	internal static unsafe HRESULT ABI_SetValue(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, CORDB_ADDRESS value)
	{
		// No argument conversion is needed here, so the only local is the result, which stays at
		// default if GetInstance throws.
		global::ClrDebug.HRESULT @__retVal = default;
		try
		{
			// CORDB_ADDRESS arrives by value and the cast is to its own type, so the address
			// reaches SetValue exactly as the native caller passed it.
			@__retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::ClrDebug.ICorDebugReferenceValue>(__this_native).SetValue((CORDB_ADDRESS)value);
		}
		catch (global::System.Exception __exception)
		{
			// An exception cannot be allowed to leave an UnmanagedCallersOnly method because no
			// managed caller frame exists to catch it, so every exception type is caught here.
			@__retVal = (global::ClrDebug.HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
		}

		// A failing HRESULT is sent back through the same return path as a success.
		return @__retVal;
	}
}

/// <summary>
/// Exposes the string-value interface from IStringValueCastable's table; its 16-byte ID shares most
/// bytes with the reference and array IDs, so edit these arrays byte for byte.
/// </summary>
class StringValueVTable : IIUnknownInterfaceType
{
	private static unsafe void** _vtable;

	public static unsafe void** ManagedVirtualMethodTable
	{
		get
		{
			if (_vtable == null)
			{
				return _vtable = IStringValueCastable.CreateManagedVirtualFunctionTable();
			}
			return _vtable;
		}
	}

	/// <summary>
	/// Interface ID (IID) for the implemented interface.
	/// </summary>
	public static Guid Iid { get; } = new Guid(stackalloc byte[] { 253, 202, 123, 204, 104, 138, 210, 17, 152, 60, 0, 0, 248, 8, 52, 45 });
}
[DynamicInterfaceCastableImplementation]
internal unsafe partial interface IStringValueCastable : ClrDebug.ICorDebugStringValue, ClrDebug.ICorDebugHeapValue, ClrDebug.ICorDebugValue
{
	/// <summary>
	/// This interface inherits both ICorDebugValue and ICorDebugHeapValue, so members from both are
	/// restated with throwing bodies.
	/// </summary>
	unsafe HRESULT global::ClrDebug.ICorDebugValue.GetType(
		out CorElementType pType)
	{
		throw new UnreachableException();
	}

	unsafe HRESULT global::ClrDebug.ICorDebugValue.GetSize(
		out int pSize)
	{
		throw new UnreachableException();
	}

	unsafe HRESULT global::ClrDebug.ICorDebugValue.GetAddress(
		out CORDB_ADDRESS pAddress)
	{
		throw new UnreachableException();
	}

	unsafe HRESULT global::ClrDebug.ICorDebugValue.CreateBreakpoint(
		out ICorDebugValueBreakpoint ppBreakpoint)
	{
		throw new UnreachableException();
	}

	/// <summary>
	/// IsValid and CreateRelocBreakpoint come from ICorDebugHeapValue; like the ICorDebugValue
	/// members above, they throw instead of reporting validity or creating a breakpoint.
	/// </summary>
	unsafe HRESULT global::ClrDebug.ICorDebugHeapValue.IsValid(
		out bool pbValid)
	{
		throw new UnreachableException();
	}

	unsafe HRESULT global::ClrDebug.ICorDebugHeapValue.CreateRelocBreakpoint(
		out ICorDebugValueBreakpoint ppBreakpoint)
	{
		throw new UnreachableException();
	}
}

/// <summary>
/// Exposes the array-value interface with IArrayValueCastable's table.
/// </summary>
class ArrayValueVTable : IIUnknownInterfaceType
{
	private static unsafe void** _vtable;

	public static unsafe void** ManagedVirtualMethodTable
	{
		get
		{
			if (_vtable == null)
			{
				return _vtable = IArrayValueCastable.CreateManagedVirtualFunctionTable();
			}
			return _vtable;
		}
	}

	/// <summary>
	/// Interface ID (IID) for the implemented interface.
	/// </summary>
	public static Guid Iid { get; } = new Guid(stackalloc byte[] { 247, 202, 123, 204, 104, 138, 210, 17, 152, 60, 0, 0, 248, 8, 52, 45 });
}
/// <summary>
/// Exposes the module-value interface with IModuleValueCastable's table and ID.
/// </summary>
class ModuleValueVTable : IIUnknownInterfaceType
{
	private static unsafe void** _vtable;

	public static unsafe void** ManagedVirtualMethodTable
	{
		get
		{
			if (_vtable == null)
			{
				return _vtable = IModuleValueCastable.CreateManagedVirtualFunctionTable();
			}
			return _vtable;
		}
	}

	/// <summary>
	/// Interface ID (IID) for the implemented interface.
	/// </summary>
	public static Guid Iid { get; } = new Guid(stackalloc byte[] { 231, 84, 11, 94, 138, 216, 38, 70, 148, 32, 166, 145, 224, 167, 139, 73 });
}
/// <summary>
/// Exposes the app-domain-value interface; the table is built once and then reused, as in the
/// classes above.
/// </summary>
class AppDomainValueVTable : IIUnknownInterfaceType
{
	private static unsafe void** _vtable;

	public static unsafe void** ManagedVirtualMethodTable
	{
		get
		{
			if (_vtable == null)
			{
				return _vtable = IAppDomainValueCastable.CreateManagedVirtualFunctionTable();
			}
			return _vtable;
		}
	}

	/// <summary>
	/// Interface ID (IID) for the implemented interface.
	/// </summary>
	public static Guid Iid { get; } = new Guid(stackalloc byte[] { 252, 5, 80, 86, 138, 15, 62, 79, 158, 219, 131, 16, 43, 21, 101, 149 });
}
/// <summary>
/// Exposes IDebugTargetCompositionBridge, whose two native entry points, for registering and
/// unregistering file activators, are defined in the interface below.
/// </summary>
class TargetCompositionBridgeVTable : IIUnknownInterfaceType
{
	private static unsafe void** _vtable;

	public static unsafe void** ManagedVirtualMethodTable
	{
		get
		{
			if (_vtable == null)
			{
				return _vtable = ITargetCompositionBridgeCastable.CreateManagedVirtualFunctionTable();
			}
			return _vtable;
		}
	}

	/// <summary>
	/// Interface ID (IID) for the implemented interface.
	/// </summary>
	public static Guid Iid { get; } = new Guid(stackalloc byte[] { 187, 56, 228, 231, 113, 231, 122, 69, 150, 201, 28, 88, 72, 44, 145, 116 });
}
[DynamicInterfaceCastableImplementation]
internal unsafe partial interface ITargetCompositionBridgeCastable : ClrDebug.DbgEng.IDebugTargetCompositionBridge
{
	/// <summary>
	/// Native entry for registering a file activator for an extension; the native caller passes a
	/// UTF-16 string pointer and a COM pointer to the activator.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction)})]
	internal static unsafe HRESULT ABI_RegisterFileActivatorForExtension(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, ushort* __pwszFileExtension_native, void* __pFileActivator_native)
	{
		// The string, the activator and the result all start at default so the return is well
		// defined if any step in the try fails.
		global::System.String __pwszFileExtension = default;
		global::ClrDebug.DbgEng.IDebugTargetCompositionFileActivator __pFileActivator = default;
		global::ClrDebug.HRESULT @__retVal = default;
		try
		{
			// Arguments are converted in reverse parameter order, the activator before the
			// extension; if the activator conversion throws, the string is never read.
			__pFileActivator = global::System.Runtime.InteropServices.Marshalling.ComInterfaceMarshaller<global::ClrDebug.DbgEng.IDebugTargetCompositionFileActivator>.ConvertToManaged(__pFileActivator_native);
			// Utf16StringMarshaller reads the native characters up to their null terminator and
			// copies them into a new managed string.
			__pwszFileExtension = global::System.Runtime.InteropServices.Marshalling.Utf16StringMarshaller.ConvertToManaged(__pwszFileExtension_native);
			// The managed RegisterFileActivatorForExtension receives the converted extension and
			// activator and decides the HRESULT.
			@__retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::ClrDebug.DbgEng.IDebugTargetCompositionBridge>(__this_native).RegisterFileActivatorForExtension((System.String)__pwszFileExtension, (global::ClrDebug.DbgEng.IDebugTargetCompositionFileActivator)__pFileActivator);
		}
		catch (global::System.Exception __exception)
		{
			// The HRESULT taken from the exception replaces the default result, so native code
			// never sees a success code after a managed failure.
			@__retVal = (global::ClrDebug.HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
		}

		// The native caller gets only this status value; the managed objects created above are not
		// passed back.
		return @__retVal;
	}
	/// <summary>
	/// Native entry for UnregisterFileActivatorForExtension; it handles its arguments exactly like
	/// the registration entry above, and only the managed method it calls differs.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction)})]
	internal static unsafe HRESULT ABI_UnregisterFileActivatorForExtension(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, ushort* __pwszFileExtension_native, void* __pFileActivator_native)
	{
		global::System.String __pwszFileExtension = default;
		global::ClrDebug.DbgEng.IDebugTargetCompositionFileActivator __pFileActivator = default;
		global::ClrDebug.HRESULT @__retVal = default;
		try
		{
			// As above, the activator is converted before the extension string, and both
			// conversions sit inside the try.
			__pFileActivator = global::System.Runtime.InteropServices.Marshalling.ComInterfaceMarshaller<global::ClrDebug.DbgEng.IDebugTargetCompositionFileActivator>.ConvertToManaged(__pFileActivator_native);
			__pwszFileExtension = global::System.Runtime.InteropServices.Marshalling.Utf16StringMarshaller.ConvertToManaged(__pwszFileExtension_native);
			@__retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::ClrDebug.DbgEng.IDebugTargetCompositionBridge>(__this_native).UnregisterFileActivatorForExtension((System.String)__pwszFileExtension, (global::ClrDebug.DbgEng.IDebugTargetCompositionFileActivator)__pFileActivator);
		}
		catch (global::System.Exception __exception)
		{
			// A failure in either conversion or in the managed unregister call ends here as an
			// HRESULT.
			@__retVal = (global::ClrDebug.HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
		}

		return @__retVal;
	}
}

/// <summary>
/// Exposes the process-composition interface with IProcessCompositionCastable's table and ID.
/// </summary>
class ProcessCompositionVTable : IIUnknownInterfaceType
{
	private static unsafe void** _vtable;

	public static unsafe void** ManagedVirtualMethodTable
	{
		get
		{
			if (_vtable == null)
			{
				return _vtable = IProcessCompositionCastable.CreateManagedVirtualFunctionTable();
			}
			return _vtable;
		}
	}

	/// <summary>
	/// Interface ID (IID) for the implemented interface.
	/// </summary>
	public static Guid Iid { get; } = new Guid(stackalloc byte[] { 159, 115, 162, 222, 30, 64, 182, 74, 188, 98, 42, 133, 69, 63, 140, 82 });
}
/// <summary>
/// Exposes the third bridge interface; its table comes from ITargetCompositionBridge3Castable,
/// which holds the ReparseActivation entry point.
/// </summary>
class TargetCompositionBridge3VTable : IIUnknownInterfaceType
{
	private static unsafe void** _vtable;

	public static unsafe void** ManagedVirtualMethodTable
	{
		get
		{
			if (_vtable == null)
			{
				return _vtable = ITargetCompositionBridge3Castable.CreateManagedVirtualFunctionTable();
			}
			return _vtable;
		}
	}

	/// <summary>
	/// Interface ID (IID) for the implemented interface.
	/// </summary>
	public static Guid Iid { get; } = new Guid(stackalloc byte[] { 178, 153, 8, 15, 153, 211, 225, 65, 169, 11, 73, 201, 192, 120, 191, 48 });
}
[DynamicInterfaceCastableImplementation]
internal unsafe partial interface ITargetCompositionBridge3Castable : ClrDebug.DbgEng.IDebugTargetCompositionBridge3, ClrDebug.DbgEng.IDebugTargetCompositionBridge2, ClrDebug.DbgEng.IDebugTargetCompositionBridge
{
	/// <summary>
	/// Each IDebugTargetCompositionBridge and IDebugTargetCompositionBridge2 member is restated
	/// with a throwing body, and only ReparseActivation gets a native entry point in this
	/// interface.
	/// </summary>
	unsafe HRESULT global::ClrDebug.DbgEng.IDebugTargetCompositionBridge.CreateStaticView(
		int systemId,
		global::ClrDebug.DbgEng.IDebugServiceLayer pInitialServices,
		out int newSystemId)
	{
		throw new UnreachableException();
	}

	unsafe HRESULT global::ClrDebug.DbgEng.IDebugTargetCompositionBridge.CreateFileView(
		System.String fileName,
		global::ClrDebug.DbgEng.IDebugServiceLayer pInitialServices,
		out int newSystemId)
	{
		throw new UnreachableException();
	}

	unsafe HRESULT global::ClrDebug.DbgEng.IDebugTargetCompositionBridge.GetCompositionManager(
		out global::ClrDebug.DbgEng.IDebugTargetComposition ppCompositionManager)
	{
		throw new UnreachableException();
	}

	unsafe HRESULT global::ClrDebug.DbgEng.IDebugTargetCompositionBridge.GetServiceManager(
		int systemId,
		out global::ClrDebug.DbgEng.IDebugServiceManager ppServiceManager)
	{
		throw new UnreachableException();
	}

	unsafe HRESULT global::ClrDebug.DbgEng.IDebugTargetCompositionBridge.RegisterFileActivatorForExtension(
		System.String pwszFileExtension,
		global::ClrDebug.DbgEng.IDebugTargetCompositionFileActivator pFileActivator)
	{
		throw new UnreachableException();
	}

	unsafe HRESULT global::ClrDebug.DbgEng.IDebugTargetCompositionBridge.UnregisterFileActivatorForExtension(
		System.String pwszFileExtension,
		global::ClrDebug.DbgEng.IDebugTargetCompositionFileActivator pFileActivator)
	{
		throw new UnreachableException();
	}

	/// <summary>
	/// The two protocol-activator members come from IDebugTargetCompositionBridge2 and throw like
	/// the bridge members above.
	/// </summary>
	unsafe HRESULT global::ClrDebug.DbgEng.IDebugTargetCompositionBridge2.RegisterProtocolActivatorForProtocolString(
		System.String pwszProtocolName,
		global::ClrDebug.DbgEng.IDebugTargetCompositionProtocolActivator pProtocolActivator)
	{
		throw new UnreachableException();
	}

	unsafe HRESULT global::ClrDebug.DbgEng.IDebugTargetCompositionBridge2.UnregisterProtocolActivatorForProtocolString(
		System.String pwszProtocolName,
		global::ClrDebug.DbgEng.IDebugTargetCompositionProtocolActivator pProtocolActivator)
	{
		throw new UnreachableException();
	}
	/// <summary>
	/// Native entry for IDebugTargetCompositionBridge3.ReparseActivation, which takes a single COM
	/// pointer to a service manager.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction)})]
	internal static unsafe HRESULT ABI_ReparseActivation(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, void* __pServiceManager_native)
	{
		// The service manager local is declared outside the try so it is in scope for the whole
		// method and starts at default.
		global::ClrDebug.DbgEng.IDebugServiceManager __pServiceManager = default;
		global::ClrDebug.HRESULT @__retVal = default;
		try
		{
			// The service manager pointer is wrapped as a managed interface object before the
			// call; a conversion failure is caught below.
			__pServiceManager = global::System.Runtime.InteropServices.Marshalling.ComInterfaceMarshaller<global::ClrDebug.DbgEng.IDebugServiceManager>.ConvertToManaged(__pServiceManager_native);
			// The dispatch pointer is resolved as IDebugTargetCompositionBridge3, the interface
			// that declares ReparseActivation.
			@__retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::ClrDebug.DbgEng.IDebugTargetCompositionBridge3>(__this_native).ReparseActivation((global::ClrDebug.DbgEng.IDebugServiceManager)__pServiceManager);
		}
		catch (global::System.Exception __exception)
		{
			// The exception's HRESULT becomes the return value, so native callers can tell the
			// failure apart from a successful reparse.
			@__retVal = (global::ClrDebug.HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
		}

		// One status code goes back, whether it came from the managed call or from a caught
		// exception.
		return @__retVal;
	}
}

/// <summary>
/// Exposes the fourth bridge interface; its table comes from ITargetCompositionBridge4Castable,
/// which holds the ReparseActivation2 entry point.
/// </summary>
class TargetCompositionBridge4VTable : IIUnknownInterfaceType
{
	private static unsafe void** _vtable;

	public static unsafe void** ManagedVirtualMethodTable
	{
		get
		{
			if (_vtable == null)
			{
				return _vtable = ITargetCompositionBridge4Castable.CreateManagedVirtualFunctionTable();
			}
			return _vtable;
		}
	}

	/// <summary>
	/// Interface ID (IID) for the implemented interface.
	/// </summary>
	public static Guid Iid { get; } = new Guid(stackalloc byte[] { 155, 197, 83, 228, 9, 237, 37, 76, 177, 85, 199, 1, 88, 206, 88, 55 });
}
[DynamicInterfaceCastableImplementation]
internal unsafe partial interface ITargetCompositionBridge4Castable : ClrDebug.DbgEng.IDebugTargetCompositionBridge4, ClrDebug.DbgEng.IDebugTargetCompositionBridge3, ClrDebug.DbgEng.IDebugTargetCompositionBridge2, ClrDebug.DbgEng.IDebugTargetCompositionBridge
{
	/// <summary>
	/// This interface inherits all four bridge versions, so every member from the first three is
	/// restated here with a throwing body.
	/// </summary>
	unsafe HRESULT global::ClrDebug.DbgEng.IDebugTargetCompositionBridge.CreateStaticView(
		int systemId,
		global::ClrDebug.DbgEng.IDebugServiceLayer pInitialServices,
		out int newSystemId)
	{
		throw new UnreachableException();
	}

	unsafe HRESULT global::ClrDebug.DbgEng.IDebugTargetCompositionBridge.CreateFileView(
		System.String fileName,
		global::ClrDebug.DbgEng.IDebugServiceLayer pInitialServices,
		out int newSystemId)
	{
		throw new UnreachableException();
	}

	unsafe HRESULT global::ClrDebug.DbgEng.IDebugTargetCompositionBridge.GetCompositionManager(
		out global::ClrDebug.DbgEng.IDebugTargetComposition ppCompositionManager)
	{
		throw new UnreachableException();
	}

	unsafe HRESULT global::ClrDebug.DbgEng.IDebugTargetCompositionBridge.GetServiceManager(
		int systemId,
		out global::ClrDebug.DbgEng.IDebugServiceManager ppServiceManager)
	{
		throw new UnreachableException();
	}

	unsafe HRESULT global::ClrDebug.DbgEng.IDebugTargetCompositionBridge.RegisterFileActivatorForExtension(
		System.String pwszFileExtension,
		global::ClrDebug.DbgEng.IDebugTargetCompositionFileActivator pFileActivator)
	{
		throw new UnreachableException();
	}

	unsafe HRESULT global::ClrDebug.DbgEng.IDebugTargetCompositionBridge.UnregisterFileActivatorForExtension(
		System.String pwszFileExtension,
		global::ClrDebug.DbgEng.IDebugTargetCompositionFileActivator pFileActivator)
	{
		throw new UnreachableException();
	}

	unsafe HRESULT global::ClrDebug.DbgEng.IDebugTargetCompositionBridge2.RegisterProtocolActivatorForProtocolString(
		System.String pwszProtocolName,
		global::ClrDebug.DbgEng.IDebugTargetCompositionProtocolActivator pProtocolActivator)
	{
		throw new UnreachableException();
	}

	unsafe HRESULT global::ClrDebug.DbgEng.IDebugTargetCompositionBridge2.UnregisterProtocolActivatorForProtocolString(
		System.String pwszProtocolName,
		global::ClrDebug.DbgEng.IDebugTargetCompositionProtocolActivator pProtocolActivator)
	{
		throw new UnreachableException();
	}

	/// <summary>
	/// ReparseActivation from version three is restated too, so a call through this interface to
	/// the older method throws instead of reparsing.
	/// </summary>
	unsafe HRESULT global::ClrDebug.DbgEng.IDebugTargetCompositionBridge3.ReparseActivation(
		global::ClrDebug.DbgEng.IDebugServiceManager pServiceManager)
	{
		throw new UnreachableException();
	}
	/// <summary>
	/// Native entry for ReparseActivation2, which takes a service manager, a completion callback
	/// and a pointer-sized data value from the native caller.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction)})]
	internal static unsafe HRESULT ABI_ReparseActivation2(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, void* __pServiceManager_native, void* __pCallback_native, nint pData)
	{
		// Both converted objects and the result start at default, so the return is defined even if
		// the first conversion throws.
		global::ClrDebug.DbgEng.IDebugServiceManager __pServiceManager = default;
		global::ClrDebug.DbgEng.IDebugTargetCompositionBridgeReparseCompletion __pCallback = default;
		global::ClrDebug.HRESULT @__retVal = default;
		try
		{
			// Conversion runs in reverse parameter order, the callback before the service manager;
			// if the callback fails to convert, the service manager is never converted.
			__pCallback = global::System.Runtime.InteropServices.Marshalling.ComInterfaceMarshaller<global::ClrDebug.DbgEng.IDebugTargetCompositionBridgeReparseCompletion>.ConvertToManaged(__pCallback_native);
			// The service manager is converted second, and both wrapped objects are then passed to
			// the managed method.
			__pServiceManager = global::System.Runtime.InteropServices.Marshalling.ComInterfaceMarshaller<global::ClrDebug.DbgEng.IDebugServiceManager>.ConvertToManaged(__pServiceManager_native);
			// nint and System.IntPtr are the same type, so the cast leaves pData unchanged and the
			// data value reaches ReparseActivation2 as the native caller supplied it.
			@__retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::ClrDebug.DbgEng.IDebugTargetCompositionBridge4>(__this_native).ReparseActivation2((global::ClrDebug.DbgEng.IDebugServiceManager)__pServiceManager, (global::ClrDebug.DbgEng.IDebugTargetCompositionBridgeReparseCompletion)__pCallback, (System.IntPtr)pData);
		}
		catch (global::System.Exception __exception)
		{
			// As in the other entry points, the exception becomes its HRESULT instead of crossing
			// into native code.
			@__retVal = (global::ClrDebug.HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
		}

		// The native caller receives this HRESULT, from the managed call or from a caught
		// exception, as the method's only result.
		return @__retVal;
	}
}

/*
 * Connects managed implementations of the debugger's service-manager, target-composition, service
 * and address-range COM interfaces to native callers through ComWrappers. Each marshaller class
 * supplies an interface ID and a virtual method table that is built lazily and then cached. The
 * native interfaces declare static UnmanagedCallersOnly entry points. Each entry point converts
 * raw native arguments into managed values, recovers the managed object from the dispatch pointer,
 * calls the matching interface method and returns its result. Exceptions are caught before they
 * reach native code and become an HRESULT, or the enum's default value where the method returns an
 * enum.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using ClrDebug;
using ClrDebug.DbgEng;
using Marshalling = System.Runtime.InteropServices.Marshalling;

// ReSharper disable InconsistentNaming
#pragma warning disable CS0169 // Field is never used

[DynamicInterfaceCastableImplementation]
internal unsafe interface IServiceManager3Native: IDebugServiceManager3, IDebugServiceManager2
{
	/// <summary>
	/// Each inherited member gets an explicit body that throws UnreachableException, so a call that
	/// lands on this interface's copy rather than the object's own implementation fails loudly
	/// instead of returning an invented HRESULT.
	/// </summary>
	HRESULT IDebugServiceManager.InitializeServices() => throw new UnreachableException();
	HRESULT IDebugServiceManager.QueryService(Guid serviceGuid, Guid serviceInterface, out object interfaceUnknown) => throw new UnreachableException();
	HRESULT IDebugServiceManager.LocateService(Guid serviceGuid, out IDebugServiceLayer service) => throw new UnreachableException();
	HRESULT IDebugServiceManager.RegisterService(Guid serviceGuid, IDebugServiceLayer service) => throw new UnreachableException();
	HRESULT IDebugServiceManager.RegisterEventNotification(Guid eventGuid, IDebugServiceLayer service) => throw new UnreachableException();
	HRESULT IDebugServiceManager.UnregisterEventNotification(Guid eventGuid, IDebugServiceLayer service) => throw new UnreachableException();
	HRESULT IDebugServiceManager.FireEventNotification(Guid eventGuid, object eventArgument, out HRESULT pSinkResult) => throw new UnreachableException();
	HRESULT IDebugServiceManager2.EnumerateServices(out IDebugServiceEnumerator enumerator) => throw new UnreachableException();
	/// <summary>
	/// UnmanagedCallersOnly lets native code call this method through a function pointer using the
	/// member-function calling convention that a COM vtable slot expects; managed code cannot call
	/// it directly.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static HRESULT ABI_UninitializeServices(ComWrappers.ComInterfaceDispatch* __this_native)
	{
		// S_OK is only a starting value: either the call or the catch overwrites it, so it is
		// never returned unchanged.
		var ret = HRESULT.S_OK;
		try
		{
			// GetInstance maps the native dispatch pointer back to the managed object that
			// ComWrappers exposed, so the call reaches the real IDebugServiceManager3
			// implementation and its HRESULT is passed back unchanged.
			ret = (ComWrappers.ComInterfaceDispatch.GetInstance<IDebugServiceManager3>((ComWrappers.ComInterfaceDispatch*)__this_native)).UninitializeServices();
		}
		catch (System.Exception e)
		{
			// No exception may unwind into the native caller. Any failure in the managed
			// implementation is replaced by the exception's HRESULT.
			ret = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(e);
		}
		return ret;
	}

}

/// <summary>
/// Describes one COM interface to the marshalling layer: the static Iid matched against interface
/// requests, and the table of native-callable function pointers handed out for that interface.
/// </summary>
internal class ServiceManager3Marshaller : Marshalling.IIUnknownInterfaceType
{
	/// <summary>
	/// Null until ManagedVirtualMethodTable is first read; after that it holds the table pointer
	/// that every later read returns.
	/// </summary>
	private static unsafe void** _vtable;
	public static unsafe void** ManagedVirtualMethodTable
	{
		// The first read compares against default (a null pointer), builds the table and stores it
		// in one expression; later reads return the stored pointer without rebuilding it.
		get => _vtable != default ? _vtable : (_vtable = IServiceManager4Native.CreateManagedVirtualFunctionTable());
	}
	/// <summary>
	/// The 16 bytes follow Guid's byte-array layout, so their order is not the order of the GUID's
	/// text form; changing any byte changes which interface ID this marshaller reports.
	/// </summary>
	public static Guid Iid { get; } = new Guid(new byte[] { 205, 159, 6, 132, 176, 232, 229, 72, 134, 17, 127, 10, 143, 161, 48, 210 });
}
/// <summary>
/// Follows the same pattern one level deeper: every member of the first three service-manager
/// interfaces, including UninitializeServices, is stubbed with UnreachableException, and no entry
/// point of its own is declared.
/// </summary>
[DynamicInterfaceCastableImplementation]
internal unsafe interface IServiceManager4Native: IDebugServiceManager4, IDebugServiceManager3, IDebugServiceManager2
{
	HRESULT IDebugServiceManager.InitializeServices() => throw new UnreachableException();
	HRESULT IDebugServiceManager.QueryService(Guid serviceGuid, Guid serviceInterface, out object interfaceUnknown) => throw new UnreachableException();
	HRESULT IDebugServiceManager.LocateService(Guid serviceGuid, out IDebugServiceLayer service) => throw new UnreachableException();
	HRESULT IDebugServiceManager.RegisterService(Guid serviceGuid, IDebugServiceLayer service) => throw new UnreachableException();
	HRESULT IDebugServiceManager.RegisterEventNotification(Guid eventGuid, IDebugServiceLayer service) => throw new UnreachableException();
	HRESULT IDebugServiceManager.UnregisterEventNotification(Guid eventGuid, IDebugServiceLayer service) => throw new UnreachableException();
	HRESULT IDebugServiceManager.FireEventNotification(Guid eventGuid, object eventArgument, out HRESULT pSinkResult) => throw new UnreachableException();
	HRESULT IDebugServiceManager2.EnumerateServices(out IDebugServiceEnumerator enumerator) => throw new UnreachableException();
	HRESULT IDebugServiceManager3.UninitializeServices() => throw new UnreachableException();
}

/// <summary>
/// Same layout as ServiceManager3Marshaller; only the native interface that builds the table and
/// the IID bytes differ.
/// </summary>
internal class ServiceManager4Marshaller : Marshalling.IIUnknownInterfaceType
{
	private static unsafe void** _vtable;
	public static unsafe void** ManagedVirtualMethodTable
	{
		get => _vtable != default ? _vtable : (_vtable = IServiceManager5Native.CreateManagedVirtualFunctionTable());
	}
	public static Guid Iid { get; } = new Guid(new byte[] { 222, 209, 55, 86, 4, 88, 238, 74, 169, 139, 155, 161, 233, 122, 138, 7 });
}
/// <summary>
/// Stubs every inherited member of the first four service-manager interfaces with
/// UnreachableException and adds a single native entry point, for AggregateService.
/// </summary>
[DynamicInterfaceCastableImplementation]
internal unsafe interface IServiceManager5Native: IDebugServiceManager5, IDebugServiceManager4, IDebugServiceManager3, IDebugServiceManager2
{
	HRESULT IDebugServiceManager.InitializeServices() => throw new UnreachableException();
	HRESULT IDebugServiceManager.QueryService(Guid serviceGuid, Guid serviceInterface, out object interfaceUnknown) => throw new UnreachableException();
	HRESULT IDebugServiceManager.LocateService(Guid serviceGuid, out IDebugServiceLayer service) => throw new UnreachableException();
	HRESULT IDebugServiceManager.RegisterService(Guid serviceGuid, IDebugServiceLayer service) => throw new UnreachableException();
	HRESULT IDebugServiceManager.RegisterEventNotification(Guid eventGuid, IDebugServiceLayer service) => throw new UnreachableException();
	HRESULT IDebugServiceManager.UnregisterEventNotification(Guid eventGuid, IDebugServiceLayer service) => throw new UnreachableException();
	HRESULT IDebugServiceManager.FireEventNotification(Guid eventGuid, object eventArgument, out HRESULT pSinkResult) => throw new UnreachableException();
	HRESULT IDebugServiceManager2.EnumerateServices(out IDebugServiceEnumerator enumerator) => throw new UnreachableException();
	HRESULT IDebugServiceManager3.UninitializeServices() => throw new UnreachableException();
	HRESULT IDebugServiceManager4.RegisterConditionalService(ref SvcConditionalServiceInformation conditionalServiceInfo, IDebugServiceLayer service) => throw new UnreachableException();
	HRESULT IDebugServiceManager4.QueryConditionalService(ref SvcConditionalServiceInformation conditionalServiceInfo, bool dynamicAdd, Guid serviceInterface, out object serviceUnknown) => throw new UnreachableException();
	HRESULT IDebugServiceManager4.LocateConditionalService(ref SvcConditionalServiceInformation conditionalServiceInfo, bool dynamicAdd, out IDebugServiceLayer service) => throw new UnreachableException();
	/// <summary>
	/// Native code passes a pointer to a GUID and a raw COM interface pointer for the service layer
	/// to aggregate; both are converted before the managed method runs.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_AggregateService(ComWrappers.ComInterfaceDispatch* __this_native, GuidMarshaller.GuidNative* __serviceGuid_native, void* __newAggregateService_native)
	{
		// The locals start at default values so they are definitely assigned before the try block;
		// if a conversion throws, the catch returns an error HRESULT and AggregateService is never
		// called.
		var __serviceGuid = default(Guid);
		IDebugServiceLayer __newAggregateService = default;
		var ret = HRESULT.S_OK;
		try
		{
			// The raw interface pointer is wrapped as a managed IDebugServiceLayer; the
			// null-forgiving operator only silences the nullable warning and adds no runtime
			// check.
			__newAggregateService = (Marshalling.ComInterfaceMarshaller<IDebugServiceLayer>.ConvertToManaged(__newAggregateService_native))!;
			// The GUID is converted after the service pointer, so a failure in the first
			// conversion skips this one.
			__serviceGuid = GuidMarshaller.ConvertToManaged(__serviceGuid_native);

			// The converted Guid and service go to the managed implementation recovered from the
			// dispatch pointer, and its HRESULT becomes the native return value.
			ret = (ComWrappers.ComInterfaceDispatch.GetInstance<IDebugServiceManager5>((ComWrappers.ComInterfaceDispatch*)__this_native)).AggregateService(__serviceGuid, __newAggregateService);
		}
		catch (System.Exception e)
		{
			// Any exception, whether from either conversion or from AggregateService itself,
			// becomes the exception's HResult value, so the native caller gets a failure code and
			// no exception unwinds into it.
			ret = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(e);
		}
		return ret;
	}

}

/// <summary>
/// Marshaller for IDebugTargetComposition; its table is built by ITargetCompositionNative, declared
/// just below.
/// </summary>
internal class TargetCompositionMarshaller : Marshalling.IIUnknownInterfaceType
{
	private static unsafe void** _vtable;
	public static unsafe void** ManagedVirtualMethodTable
	{
		get => _vtable != default ? _vtable : (_vtable = ITargetCompositionNative.CreateManagedVirtualFunctionTable());
	}
	public static Guid Iid { get; } = new Guid(new byte[] { 57, 95, 78, 109, 126, 101, 5, 73, 150, 112, 68, 137, 120, 247, 251, 39 });
}
/// <summary>
/// Native-side surface of IDebugTargetComposition. It has two entry points with the same shape: a
/// GUID pointer and a component interface pointer in, an HRESULT out.
/// </summary>
[DynamicInterfaceCastableImplementation]
internal unsafe interface ITargetCompositionNative: IDebugTargetComposition
{
	/// <summary>
	/// Converts the component pointer first and the GUID second, then calls the managed
	/// RegisterComponent; if either conversion fails, registration is never attempted.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_RegisterComponent(ComWrappers.ComInterfaceDispatch* __this_native, GuidMarshaller.GuidNative* __componentGuid_native, void* __component_native)
	{
		var __componentGuid = default(Guid);
		IDebugTargetCompositionComponent __component = default;
		var ret = HRESULT.S_OK;
		try
		{
			// The component wrapper is created before the GUID is read, in the same order as
			// ABI_AggregateService.
			__component = (Marshalling.ComInterfaceMarshaller<IDebugTargetCompositionComponent>.ConvertToManaged(__component_native))!;
			__componentGuid = GuidMarshaller.ConvertToManaged(__componentGuid_native);

			// The managed RegisterComponent result is returned to native code as it is.
			ret = (ComWrappers.ComInterfaceDispatch.GetInstance<IDebugTargetComposition>((ComWrappers.ComInterfaceDispatch*)__this_native)).RegisterComponent(__componentGuid, __component);
		}
		catch (System.Exception e)
		{
			ret = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(e);
		}
		return ret;
	}

	/// <summary>
	/// Mirrors ABI_RegisterComponent, with the same conversion order and error handling; only the
	/// managed method it calls differs.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_UnregisterComponent(ComWrappers.ComInterfaceDispatch* __this_native, GuidMarshaller.GuidNative* __componentGuid_native, void* __component_native)
	{
		var __componentGuid = default(Guid);
		IDebugTargetCompositionComponent __component = default;
		var ret = HRESULT.S_OK;
		try
		{
			__component = (Marshalling.ComInterfaceMarshaller<IDebugTargetCompositionComponent>.ConvertToManaged(__component_native))!;
			__componentGuid = GuidMarshaller.ConvertToManaged(__componentGuid_native);

			ret = (ComWrappers.ComInterfaceDispatch.GetInstance<IDebugTargetComposition>((ComWrappers.ComInterfaceDispatch*)__this_native)).UnregisterComponent(__componentGuid, __component);
		}
		catch (System.Exception e)
		{
			// An unregister failure is reported the same way, as the exception's HResult rather
			// than an unwinding exception.
			ret = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(e);
		}
		return ret;
	}

}

/// <summary>
/// Marshaller for IDebugTargetComposition2; its table comes from ITargetComposition2Native.
/// </summary>
internal class TargetComposition2Marshaller : Marshalling.IIUnknownInterfaceType
{
	private static unsafe void** _vtable;
	public static unsafe void** ManagedVirtualMethodTable
	{
		get => _vtable != default ? _vtable : (_vtable = ITargetComposition2Native.CreateManagedVirtualFunctionTable());
	}
	public static Guid Iid { get; } = new Guid(new byte[] { 6, 56, 64, 102, 136, 73, 10, 74, 165, 82, 241, 75, 27, 94, 51, 213 });
}
/// <summary>
/// Stubs all five IDebugTargetComposition members with UnreachableException and declares no
/// UnmanagedCallersOnly entry points of its own.
/// </summary>
[DynamicInterfaceCastableImplementation]
internal unsafe interface ITargetComposition2Native: IDebugTargetComposition2, IDebugTargetComposition
{
	HRESULT IDebugTargetComposition.CreateServiceManager(out IDebugServiceManager serviceManager) => throw new UnreachableException();
	HRESULT IDebugTargetComposition.RegisterComponent(Guid componentGuid, IDebugTargetCompositionComponent component) => throw new UnreachableException();
	HRESULT IDebugTargetComposition.CreateComponent(Guid componentGuid, out IDebugServiceLayer componentService) => throw new UnreachableException();
	HRESULT IDebugTargetComposition.CreateAndQueryComponent(Guid componentGuid, out IDebugServiceLayer componentService, Guid serviceInterface, out object interfaceUnknown) => throw new UnreachableException();
	HRESULT IDebugTargetComposition.UnregisterComponent(Guid componentGuid, IDebugTargetCompositionComponent component) => throw new UnreachableException();
}

/// <summary>
/// The marshallers from here on share the same two-member layout, each pairing its interface's IID
/// with the table built by the native interface it names.
/// </summary>
internal class TargetCompositionComponentMarshaller : Marshalling.IIUnknownInterfaceType
{
	private static unsafe void** _vtable;
	public static unsafe void** ManagedVirtualMethodTable
	{
		get => _vtable != default ? _vtable : (_vtable = ITargetCompositionComponentNative.CreateManagedVirtualFunctionTable());
	}
	public static Guid Iid { get; } = new Guid(new byte[] { 185, 65, 128, 110, 27, 203, 113, 64, 183, 137, 216, 168, 113, 18, 75, 87 });
}

/// <summary>
/// The cached table pointer belongs to this class alone and is built by IServiceLayerNative.
/// </summary>
internal class ServiceLayerMarshaller : Marshalling.IIUnknownInterfaceType
{
	private static unsafe void** _vtable;
	public static unsafe void** ManagedVirtualMethodTable
	{
		get => _vtable != default ? _vtable : (_vtable = IServiceLayerNative.CreateManagedVirtualFunctionTable());
	}
	public static Guid Iid { get; } = new Guid(new byte[] { 152, 239, 212, 253, 253, 147, 115, 71, 188, 223, 170, 207, 184, 114, 87, 166 });
}

/// <summary>
/// Because _vtable is static in each class, every marshaller caches its own table; sharing one
/// field would give callers of one interface another interface's function pointers.
/// </summary>
internal class ServiceEnumeratorMarshaller : Marshalling.IIUnknownInterfaceType
{
	private static unsafe void** _vtable;
	public static unsafe void** ManagedVirtualMethodTable
	{
		get => _vtable != default ? _vtable : (_vtable = IServiceEnumeratorNative.CreateManagedVirtualFunctionTable());
	}
	public static Guid Iid { get; } = new Guid(new byte[] { 201, 176, 151, 180, 114, 149, 87, 66, 161, 86, 121, 45, 58, 240, 61, 148 });
}

/// <summary>
/// Marshaller for the service event interface; its table is built by IServiceEventNative.
/// </summary>
internal class ServiceEventMarshaller : Marshalling.IIUnknownInterfaceType
{
	private static unsafe void** _vtable;
	public static unsafe void** ManagedVirtualMethodTable
	{
		get => _vtable != default ? _vtable : (_vtable = IServiceEventNative.CreateManagedVirtualFunctionTable());
	}
	public static Guid Iid { get; } = new Guid(new byte[] { 201, 176, 121, 21, 72, 168, 125, 68, 187, 101, 12, 255, 227, 249, 133, 251 });
}

/// <summary>
/// Marshaller for ISvcAddressContext; its table is built by ISvcAddressContextNative, declared just
/// below.
/// </summary>
internal class SvcAddressContextMarshaller : Marshalling.IIUnknownInterfaceType
{
	private static unsafe void** _vtable;
	public static unsafe void** ManagedVirtualMethodTable
	{
		get => _vtable != default ? _vtable : (_vtable = ISvcAddressContextNative.CreateManagedVirtualFunctionTable());
	}
	public static Guid Iid { get; } = new Guid(new byte[] { 192, 76, 223, 45, 168, 187, 176, 79, 189, 83, 95, 76, 146, 33, 130, 128 });
}
/// <summary>
/// Unlike the other entry points, GetAddressContextKind returns an enum value rather than an
/// HRESULT, so a failure has no error code to travel through.
/// </summary>
[DynamicInterfaceCastableImplementation]
internal unsafe interface ISvcAddressContextNative: ISvcAddressContext
{
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe AddressContextKind ABI_GetAddressContextKind(ComWrappers.ComInterfaceDispatch* __this_native)
	{
		// AddressContextHardware is only the initial value; the call or the catch replaces it
		// before the method returns.
		var ret = AddressContextKind.AddressContextHardware;
		try
		{
			// The kind reported by the managed implementation becomes the native return value
			// directly.
			ret = (ComWrappers.ComInterfaceDispatch.GetInstance<ISvcAddressContext>((ComWrappers.ComInterfaceDispatch*)__this_native)).GetAddressContextKind();
		}
		catch (System.Exception e)
		{
			// ExceptionAsDefaultMarshaller discards the exception and yields
			// default(AddressContextKind), the enum's zero value, so the native caller cannot tell
			// a failure from a real result equal to zero.
			ret = Marshalling.ExceptionAsDefaultMarshaller<AddressContextKind>.ConvertToUnmanaged(e);
		}
		return ret;
	}

}

/// <summary>
/// Marshaller for ISvcAddressRange; its table is built by ISvcAddressRangeNative.
/// </summary>
internal class SvcAddressRangeMarshaller : Marshalling.IIUnknownInterfaceType
{
	private static unsafe void** _vtable;
	public static unsafe void** ManagedVirtualMethodTable
	{
		get => _vtable != default ? _vtable : (_vtable = ISvcAddressRangeNative.CreateManagedVirtualFunctionTable());
	}
	public static Guid Iid { get; } = new Guid(new byte[] { 72, 245, 57, 26, 248, 236, 254, 79, 131, 13, 201, 35, 245, 30, 117, 45 });
}

/// <summary>
/// Marshaller for ISvcMemoryRange; its table is built by ISvcMemoryRangeNative.
/// </summary>
internal class SvcMemoryRangeMarshaller : Marshalling.IIUnknownInterfaceType
{
	private static unsafe void** _vtable;
	public static unsafe void** ManagedVirtualMethodTable
	{
		get => _vtable != default ? _vtable : (_vtable = ISvcMemoryRangeNative.CreateManagedVirtualFunctionTable());
	}
	public static Guid Iid { get; } = new Guid(new byte[] { 152, 215, 215, 164, 193, 164, 173, 64, 146, 53, 184, 15, 11, 248, 226, 173 });
}

/// <summary>
/// Marshaller for ISvcAddressRangeEnumerator; its table is built by
/// ISvcAddressRangeEnumeratorNative, declared just below.
/// </summary>
internal class SvcAddressRangeEnumeratorMarshaller : Marshalling.IIUnknownInterfaceType
{
	private static unsafe void** _vtable;
	public static unsafe void** ManagedVirtualMethodTable
	{
		get => _vtable != default ? _vtable : (_vtable = ISvcAddressRangeEnumeratorNative.CreateManagedVirtualFunctionTable());
	}
	public static Guid Iid { get; } = new Guid(new byte[] { 91, 24, 223, 167, 191, 203, 13, 75, 187, 166, 197, 141, 111, 146, 64, 192 });
}
/// <summary>
/// Declares Reset as its only native entry point.
/// </summary>
[DynamicInterfaceCastableImplementation]
internal unsafe interface ISvcAddressRangeEnumeratorNative: ISvcAddressRangeEnumerator
{
	/// <summary>
	/// Reset's result is passed through as is, and a thrown exception becomes its HRESULT.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_Reset(ComWrappers.ComInterfaceDispatch* __this_native)
	{
		// The starting S_OK is always replaced, either by Reset's result or by the exception's
		// HResult.
		var ret = HRESULT.S_OK;
		try
		{
			// Reset takes no argument besides the dispatch pointer, so nothing is converted first;
			// only the instance lookup or Reset itself can throw.
			ret = (ComWrappers.ComInterfaceDispatch.GetInstance<ISvcAddressRangeEnumerator>((ComWrappers.ComInterfaceDispatch*)__this_native)).Reset();
		}
		catch (System.Exception e)
		{
			ret = (HRESULT)Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(e);
		}
		return ret;
	}

}

/// <summary>
/// Marshaller for ISvcAddressEnumerator; its table is built by ISvcAddressEnumeratorNative.
/// </summary>
internal class SvcAddressEnumeratorMarshaller : Marshalling.IIUnknownInterfaceType
{
	private static unsafe void** _vtable;
	public static unsafe void** ManagedVirtualMethodTable
	{
		get => _vtable != default ? _vtable : (_vtable = ISvcAddressEnumeratorNative.CreateManagedVirtualFunctionTable());
	}
	public static Guid Iid { get; } = new Guid(new byte[] { 180, 164, 252, 250, 218, 102, 192, 74, 134, 182, 170, 197, 194, 73, 139, 198 });
}

/// <summary>
/// Marshaller for ISvcMemoryEnumerator; its table is built by ISvcMemoryEnumeratorNative.
/// </summary>
internal class SvcMemoryEnumeratorMarshaller : Marshalling.IIUnknownInterfaceType
{
	private static unsafe void** _vtable;
	public static unsafe void** ManagedVirtualMethodTable
	{
		get => _vtable != default ? _vtable : (_vtable = ISvcMemoryEnumeratorNative.CreateManagedVirtualFunctionTable());
	}
	/// <summary>
	/// As with the other marshallers, these bytes follow Guid's byte-array layout and must match
	/// the interface ID the native side asks for.
	/// </summary>
	public static Guid Iid { get; } = new Guid(new byte[] { 139, 2, 46, 134, 26, 163, 170, 74, 150, 97, 100, 112, 243, 213, 11, 37 });
}

// ReSharper restore InconsistentNaming
#pragma warning restore CS0169 // Field is never used

/*
 * Exposes managed IDebugSymbols implementations to native callers through ComWrappers. Each ABI_
 * entry point in ISymbolsNative is an unmanaged-callable static method. A native call arrives with
 * a ComInterfaceDispatch pointer, and the entry point recovers the managed object behind it. It
 * then converts pointer arguments such as ANSI strings and arrays into managed values, calls the
 * matching IDebugSymbols method and returns that method's HRESULT. The two marshaller classes pair
 * an interface ID with a lazily built vtable for the marshalling system. Any exception thrown
 * during an ABI_ call is turned into an HRESULT instead of crossing the native boundary.
 */
using ClrDebug;
using ClrDebug.DbgEng;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using static System.Runtime.InteropServices.ComWrappers;

/// <summary>
/// Describes one COM interface to the marshalling system: its IID, and the vtable returned by
/// ISymbolsNative.CreateManagedVirtualFunctionTable.
/// </summary>
internal unsafe class SymbolGroupComMarshaller2 : System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType
{
	/// <summary>
	/// Cached vtable pointer shared by every use of this type; it stays null until
	/// ManagedVirtualMethodTable is first read.
	/// </summary>
	static unsafe void** _vtable;

	public static unsafe void** ManagedVirtualMethodTable
	{
		get
		{
			// Builds the table on first access; later reads return the same pointer, so every use
			// of this type sees one shared vtable.
			if (_vtable == null)
				_vtable = ISymbolsNative.CreateManagedVirtualFunctionTable();

			return _vtable;
		}
	}

	/// <summary>
	/// The IID is built from 16 raw bytes; the Guid(byte[]) constructor reads the first three
	/// fields little-endian, so this byte order differs from the usual string form.
	/// </summary>
	public static Guid InterfaceId { get; } = new Guid(new byte[] { 0x8C, 0xE9, 0x31, 0x8C, 0x3A, 0x98, 0xA5, 0x48, 0x90, 0x16, 0x6F, 0xE5, 0xD6, 0x67, 0xA9, 0x50 });

	/// <summary>
	/// Explicit static implementation so the marshalling interface reports the same IID as
	/// InterfaceId.
	/// </summary>
	static Guid System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType.Iid => InterfaceId;
}

/// <summary>
/// Marked so the runtime can use this interface's members for an object implementing
/// IDynamicInterfaceCastable; its static ABI_ members are the native-facing entry points.
/// </summary>
[DynamicInterfaceCastableImplementation]
internal interface ISymbolsNative : IDebugSymbols
{
	/// <summary>
	/// UnmanagedCallersOnly means managed code cannot call this directly; native code reaches it
	/// through a function pointer using the member-function calling convention, with __this_native
	/// as the implicit this.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_AddSymbolOptions(ComInterfaceDispatch* __this_native, SYMOPT Options)
	{
		// Starts at S_OK but is always overwritten, either by the callee's result or by the
		// exception's HRESULT.
		HRESULT __GeneratedStatement_0 = HRESULT.S_OK;

		try
		{
			// GetInstance resolves the dispatch pointer back to the managed object it wraps; the
			// callee's HRESULT is passed through unchanged, so failure codes reach the native
			// caller as they are.
			__GeneratedStatement_0 = ComInterfaceDispatch.GetInstance<IDebugSymbols>(__this_native).AddSymbolOptions(Options);
		}
		catch (Exception __exception)
		{
			// An exception escaping an UnmanagedCallersOnly method would terminate the process, so
			// it is caught here and the exception's HResult is returned instead.
			__GeneratedStatement_0 = (HRESULT)System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
		}

		return __GeneratedStatement_0;
	}

	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_RemoveSymbolOptions(ComInterfaceDispatch* __this_native, SYMOPT Options)
	{
		HRESULT __GeneratedStatement_0 = HRESULT.S_OK;

		try
		{
			__GeneratedStatement_0 = ComInterfaceDispatch.GetInstance<IDebugSymbols>(__this_native).RemoveSymbolOptions(Options);
		}
		catch (Exception __exception)
		{
			__GeneratedStatement_0 = (HRESULT)System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
		}

		return __GeneratedStatement_0;
	}

	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_SetSymbolOptions(ComInterfaceDispatch* __this_native, SYMOPT Options)
	{
		HRESULT __GeneratedStatement_0 = HRESULT.S_OK;

		try
		{
			__GeneratedStatement_0 = ComInterfaceDispatch.GetInstance<IDebugSymbols>(__this_native).SetSymbolOptions(Options);
		}
		catch (Exception __exception)
		{
			__GeneratedStatement_0 = (HRESULT)System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
		}

		return __GeneratedStatement_0;
	}

	/// <summary>
	/// Count sizes both arrays: Bases is read from native memory before the call, while Params is
	/// filled by the callee and copied back afterwards. With Count = 3, three longs are copied in
	/// from __Bases_native, a fresh three-element Params array goes to the callee, and its three
	/// entries are written back over __Params_native.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_GetModuleParameters(ComInterfaceDispatch* __this_native, int Count, long* __Bases_native, int Start, DEBUG_MODULE_PARAMETERS* __Params_native)
	{
		long[] Bases = default;
		DEBUG_MODULE_PARAMETERS[] Params = default;
		HRESULT __GeneratedStatement_0 = HRESULT.S_OK;
		int __bases_native_Length = default;
		Unsafe.SkipInit(out __bases_native_Length);
		int __params_native_Length = default;
		Unsafe.SkipInit(out __params_native_Length);

		try
		{
			System.Span<DEBUG_MODULE_PARAMETERS> DestParams = System.Runtime.InteropServices.Marshalling.ArrayMarshaller<DEBUG_MODULE_PARAMETERS, DEBUG_MODULE_PARAMETERS>.GetManagedValuesDestination(Params);
			DestParams.Clear();
			// Params is created with Count default elements; the native buffer's prior contents
			// are never read, so the callee cannot see them.
			__params_native_Length = Count;
			Params = System.Runtime.InteropServices.Marshalling.ArrayMarshaller<DEBUG_MODULE_PARAMETERS, DEBUG_MODULE_PARAMETERS>.AllocateContainerForManagedElements(__Params_native, __params_native_Length);
			__bases_native_Length = Count;
			Bases = System.Runtime.InteropServices.Marshalling.ArrayMarshaller<long, long>.AllocateContainerForManagedElements(__Bases_native, __bases_native_Length);
			// Bases is an input: its Count values are copied from native memory into the managed
			// array before the callee runs.
			System.Runtime.InteropServices.Marshalling.ArrayMarshaller<long, long>.GetUnmanagedValuesSource(__Bases_native, __bases_native_Length).CopyTo(System.Runtime.InteropServices.Marshalling.ArrayMarshaller<long, long>.GetManagedValuesDestination(Bases));
			__GeneratedStatement_0 = ComInterfaceDispatch.GetInstance<IDebugSymbols>(__this_native).GetModuleParameters(Count, Bases, Start, Params);
			// Reached only if the callee returned without throwing, and whatever HRESULT it
			// returned; if anything threw, the native Params buffer is left untouched.
			DestParams = System.Runtime.InteropServices.Marshalling.ArrayMarshaller<DEBUG_MODULE_PARAMETERS, DEBUG_MODULE_PARAMETERS>.GetManagedValuesDestination(Params);
			// Copies all Count elements back over the caller's buffer, so that buffer must hold at
			// least Count entries.
			DestParams.CopyTo(MemoryMarshal.CreateSpan(ref MemoryMarshal.GetReference(System.Runtime.InteropServices.Marshalling.ArrayMarshaller<DEBUG_MODULE_PARAMETERS, DEBUG_MODULE_PARAMETERS>.GetUnmanagedValuesSource(__Params_native, __params_native_Length)), System.Runtime.InteropServices.Marshalling.ArrayMarshaller<DEBUG_MODULE_PARAMETERS, DEBUG_MODULE_PARAMETERS>.GetUnmanagedValuesSource(__Params_native, __params_native_Length).Length));
		}
		catch (Exception __exception)
		{
			__GeneratedStatement_0 = (HRESULT)System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
		}

		return __GeneratedStatement_0;
	}

	/// <summary>
	/// Forwards all five arguments unchanged; this entry point and the physical one below differ
	/// only in which IDebugSymbols method they call.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_OutputTypedDataVirtual(ComInterfaceDispatch* __this_native, DEBUG_OUTCTL OutputControl, long Offset, long Module, int TypeId, DEBUG_OUTTYPE Flags)
	{
		HRESULT __GeneratedStatement_0 = HRESULT.S_OK;

		try
		{
			__GeneratedStatement_0 = ComInterfaceDispatch.GetInstance<IDebugSymbols>(__this_native).OutputTypedDataVirtual(OutputControl, Offset, Module, TypeId, Flags);
		}
		catch (Exception __exception)
		{
			__GeneratedStatement_0 = (HRESULT)System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
		}

		return __GeneratedStatement_0;
	}

	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_OutputTypedDataPhysical(ComInterfaceDispatch* __this_native, DEBUG_OUTCTL OutputControl, long Offset, long Module, int TypeId, DEBUG_OUTTYPE Flags)
	{
		HRESULT __GeneratedStatement_0 = HRESULT.S_OK;

		try
		{
			__GeneratedStatement_0 = ComInterfaceDispatch.GetInstance<IDebugSymbols>(__this_native).OutputTypedDataPhysical(OutputControl, Offset, Module, TypeId, Flags);
		}
		catch (Exception __exception)
		{
			__GeneratedStatement_0 = (HRESULT)System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
		}

		return __GeneratedStatement_0;
	}

	/// <summary>
	/// Takes no arguments besides the dispatch pointer, so nothing is converted before the call.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_ResetScope(ComInterfaceDispatch* __this_native)
	{
		HRESULT __GeneratedStatement_0 = HRESULT.S_OK;

		try
		{
			__GeneratedStatement_0 = ComInterfaceDispatch.GetInstance<IDebugSymbols>(__this_native).ResetScope();
		}
		catch (Exception __exception)
		{
			__GeneratedStatement_0 = (HRESULT)System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
		}

		return __GeneratedStatement_0;
	}

	/// <summary>
	/// Handle is passed through as a plain 64-bit value; nothing on this side looks it up or
	/// validates it.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_EndSymbolMatch(ComInterfaceDispatch* __this_native, long Handle)
	{
		HRESULT __GeneratedStatement_0 = HRESULT.S_OK;

		try
		{
			__GeneratedStatement_0 = ComInterfaceDispatch.GetInstance<IDebugSymbols>(__this_native).EndSymbolMatch(Handle);
		}
		catch (Exception __exception)
		{
			__GeneratedStatement_0 = (HRESULT)System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
		}

		return __GeneratedStatement_0;
	}

	/// <summary>
	/// From here on, each entry point reads its native pointer as a null-terminated ANSI string
	/// before the managed call.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_Reload(ComInterfaceDispatch* __this_native, byte* __Module_native)
	{
		string Module = default;
		HRESULT __GeneratedStatement_0 = HRESULT.S_OK;

		try
		{
			// A null pointer becomes a null Module; a failed conversion is caught below in the
			// same way as an exception from the callee.
			Module = System.Runtime.InteropServices.Marshalling.AnsiStringMarshaller.ConvertToManaged(__Module_native);
			__GeneratedStatement_0 = ComInterfaceDispatch.GetInstance<IDebugSymbols>(__this_native).Reload(Module);
		}
		catch (Exception __exception)
		{
			__GeneratedStatement_0 = (HRESULT)System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
		}

		return __GeneratedStatement_0;
	}

	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_SetSymbolPath(ComInterfaceDispatch* __this_native, byte* __Path_native)
	{
		string Path = default;
		HRESULT __GeneratedStatement_0 = HRESULT.S_OK;

		try
		{
			Path = System.Runtime.InteropServices.Marshalling.AnsiStringMarshaller.ConvertToManaged(__Path_native);
			__GeneratedStatement_0 = ComInterfaceDispatch.GetInstance<IDebugSymbols>(__this_native).SetSymbolPath(Path);
		}
		catch (Exception __exception)
		{
			__GeneratedStatement_0 = (HRESULT)System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
		}

		return __GeneratedStatement_0;
	}

	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_AppendSymbolPath(ComInterfaceDispatch* __this_native, byte* __Addition_native)
	{
		string Addition = default;
		HRESULT __GeneratedStatement_0 = HRESULT.S_OK;

		try
		{
			Addition = System.Runtime.InteropServices.Marshalling.AnsiStringMarshaller.ConvertToManaged(__Addition_native);
			__GeneratedStatement_0 = ComInterfaceDispatch.GetInstance<IDebugSymbols>(__this_native).AppendSymbolPath(Addition);
		}
		catch (Exception __exception)
		{
			__GeneratedStatement_0 = (HRESULT)System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
		}

		return __GeneratedStatement_0;
	}

	/// <summary>
	/// Same conversion as the symbol path entry points above; only the target method differs.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_SetImagePath(ComInterfaceDispatch* __this_native, byte* __Path_native)
	{
		string Path = default;
		HRESULT __GeneratedStatement_0 = HRESULT.S_OK;

		try
		{
			Path = System.Runtime.InteropServices.Marshalling.AnsiStringMarshaller.ConvertToManaged(__Path_native);
			__GeneratedStatement_0 = ComInterfaceDispatch.GetInstance<IDebugSymbols>(__this_native).SetImagePath(Path);
		}
		catch (Exception __exception)
		{
			__GeneratedStatement_0 = (HRESULT)System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
		}

		return __GeneratedStatement_0;
	}

	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_AppendImagePath(ComInterfaceDispatch* __this_native, byte* __Addition_native)
	{
		string Addition = default;
		HRESULT __GeneratedStatement_0 = HRESULT.S_OK;

		try
		{
			Addition = System.Runtime.InteropServices.Marshalling.AnsiStringMarshaller.ConvertToManaged(__Addition_native);
			__GeneratedStatement_0 = ComInterfaceDispatch.GetInstance<IDebugSymbols>(__this_native).AppendImagePath(Addition);
		}
		catch (Exception __exception)
		{
			__GeneratedStatement_0 = (HRESULT)System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
		}

		return __GeneratedStatement_0;
	}

	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_SetSourcePath(ComInterfaceDispatch* __this_native, byte* __Path_native)
	{
		string Path = default;
		HRESULT __GeneratedStatement_0 = HRESULT.S_OK;

		try
		{
			Path = System.Runtime.InteropServices.Marshalling.AnsiStringMarshaller.ConvertToManaged(__Path_native);
			__GeneratedStatement_0 = ComInterfaceDispatch.GetInstance<IDebugSymbols>(__this_native).SetSourcePath(Path);
		}
		catch (Exception __exception)
		{
			__GeneratedStatement_0 = (HRESULT)System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
		}

		return __GeneratedStatement_0;
	}

	/// <summary>
	/// Like the other string entry points, this one only converts and forwards; __Addition_native
	/// is not freed here, so the native caller keeps it.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_AppendSourcePath(ComInterfaceDispatch* __this_native, byte* __Addition_native)
	{
		string Addition = default;
		HRESULT __GeneratedStatement_0 = HRESULT.S_OK;

		try
		{
			Addition = System.Runtime.InteropServices.Marshalling.AnsiStringMarshaller.ConvertToManaged(__Addition_native);
			__GeneratedStatement_0 = ComInterfaceDispatch.GetInstance<IDebugSymbols>(__this_native).AppendSourcePath(Addition);
		}
		catch (Exception __exception)
		{
			__GeneratedStatement_0 = (HRESULT)System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
		}

		return __GeneratedStatement_0;
	}
}

/// <summary>
/// Same shape as SymbolGroupComMarshaller2, but with a different IID and a vtable built by
/// IDebugSymbolsCastable.
/// </summary>
internal unsafe class SymbolsExComMarshaller : System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType
{
	static unsafe void** _vtable;

	public static unsafe void** ManagedVirtualMethodTable
	{
		get
		{
			// Built on first read and cached in this class's own _vtable, separate from the one
			// above.
			if (_vtable == null)
				_vtable = IDebugSymbolsCastable.CreateManagedVirtualFunctionTable();

			return _vtable;
		}
	}

	/// <summary>
	/// Uses the same Guid(byte[]) byte layout as the IID above.
	/// </summary>
	public static Guid InterfaceId { get; } = new Guid(new byte[] { 0x11, 0x72, 0x70, 0x3A, 0xDD, 0xAF, 0x95, 0x44, 0xAD, 0x4F, 0x56, 0xFE, 0xCD, 0xF8, 0x16, 0x3F });

	static Guid System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType.Iid => InterfaceId;
}

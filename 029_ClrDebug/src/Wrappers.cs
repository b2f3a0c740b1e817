/*
 * Exposes a managed ISymUnmanagedWriter implementation to native COM callers. Each static ABI_
 * method is a native-callable entry point. It takes the dispatch pointer native code holds, finds
 * the managed object behind it, converts raw pointers, ints and VARIANTs into managed values,
 * calls the matching interface method and returns that method's HRESULT. An exception thrown while
 * converting or calling becomes an HRESULT instead of escaping into native code.
 * ManagedVtableMarshaller supplies the interface ID and a function table built lazily by
 * ISymWriter2Dispatch, which are the two static members IIUnknownInterfaceType asks for.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using ClrDebug;
using static System.Runtime.InteropServices.ComWrappers;

/// <summary>
/// Lets an object implementing IDynamicInterfaceCastable be treated as ISymUnmanagedWriter at run
/// time; every member declared here is static, so the interface adds no instance behaviour of its
/// own.
/// </summary>
[DynamicInterfaceCastableImplementation]
internal unsafe interface SymUnmanagedWriterAbi : ISymUnmanagedWriter
{
	/// <summary>
	/// UnmanagedCallersOnly means the method can only be reached through a function pointer, and
	/// the member-function convention makes the dispatch pointer arrive as the implicit this
	/// argument. The try/catch shape repeats in every ABI_ method because an exception leaving an
	/// UnmanagedCallersOnly method would end the process.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static HRESULT ABI_SetUserEntryPoint(ComInterfaceDispatch* __this_native, int entryMethod)
	{
		// S_OK is only a starting value that the managed method's own HRESULT overwrites, so a
		// failure code that is returned rather than thrown reaches the native caller unchanged.
		var res = HRESULT.S_OK;
		try
		{
			// GetInstance recovers the managed object that ComWrappers wrapped when it handed this
			// dispatch pointer out to native code.
			res = ComInterfaceDispatch.GetInstance<ISymUnmanagedWriter>(__this_native).SetUserEntryPoint(entryMethod);
		}
		catch (Exception ex)
		{
			// ConvertToUnmanaged yields the exception's HResult, so a thrown ArgumentException,
			// for example, reaches the native caller as E_INVALIDARG.
			res = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(ex);
		}
		return res;
	}
	/// <summary>
	/// The method token is blittable, so it is forwarded as the same int with no conversion step.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static HRESULT ABI_OpenMethod(ComInterfaceDispatch* __this_native, int method)
	{
		var res = HRESULT.S_OK;
		try
		{
			res = ComInterfaceDispatch.GetInstance<ISymUnmanagedWriter>(__this_native).OpenMethod(method);
		}
		catch (Exception ex)
		{
			res = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(ex);
		}
		return res;
	}
	/// <summary>
	/// Takes no arguments besides the dispatch pointer, so it only forwards the call and maps
	/// exceptions.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static HRESULT ABI_CloseMethod(ComInterfaceDispatch* __this_native)
	{
		var res = HRESULT.S_OK;
		try
		{
			res = ComInterfaceDispatch.GetInstance<ISymUnmanagedWriter>(__this_native).CloseMethod();
		}
		catch (Exception ex)
		{
			res = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(ex);
		}
		return res;
	}
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static HRESULT ABI_CloseScope(ComInterfaceDispatch* __this_native, int endOffset)
	{
		var res = HRESULT.S_OK;
		try
		{
			res = ComInterfaceDispatch.GetInstance<ISymUnmanagedWriter>(__this_native).CloseScope(endOffset);
		}
		catch (Exception ex)
		{
			res = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(ex);
		}
		return res;
	}
	/// <summary>
	/// All three ints pass through untouched, and no check that startOffset is at most endOffset is
	/// made at this boundary.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static HRESULT ABI_SetScopeRange(ComInterfaceDispatch* __this_native, int scopeID, int startOffset, int endOffset)
	{
		var res = HRESULT.S_OK;
		try
		{
			res = ComInterfaceDispatch.GetInstance<ISymUnmanagedWriter>(__this_native).SetScopeRange(scopeID, startOffset, endOffset);
		}
		catch (Exception ex)
		{
			res = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(ex);
		}
		return res;
	}
	/// <summary>
	/// The signature stays a raw IntPtr with its byte count cSig, and both are forwarded as
	/// received without copying the bytes. Only the name is turned into a managed string.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static HRESULT ABI_DefineLocalVariable(ComInterfaceDispatch* __this_native, ushort* __name_native, int attributes, int cSig, IntPtr signature, int addrKind, int addr1, int addr2, int addr3, int startOffset, int endOffset)
	{
		string name = default;
		var res = HRESULT.S_OK;
		try
		{
			// Copies the NUL-terminated UTF-16 text into a new string; a null pointer gives a null
			// name, which is forwarded rather than rejected here.
			name = Utf16StringMarshaller.ConvertToManaged(__name_native);
			res = ComInterfaceDispatch.GetInstance<ISymUnmanagedWriter>(__this_native).DefineLocalVariable(name, attributes, cSig, signature, addrKind, addr1, addr2, addr3, startOffset, endOffset);
		}
		catch (Exception ex)
		{
			res = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(ex);
		}
		return res;
	}
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static HRESULT ABI_DefineParameter(ComInterfaceDispatch* __this_native, ushort* __name_native, int attributes, int sequence, int addrKind, int addr1, int addr2, int addr3)
	{
		string name = default;
		var res = HRESULT.S_OK;
		try
		{
			name = Utf16StringMarshaller.ConvertToManaged(__name_native);
			res = ComInterfaceDispatch.GetInstance<ISymUnmanagedWriter>(__this_native).DefineParameter(name, attributes, sequence, addrKind, addr1, addr2, addr3);
		}
		catch (Exception ex)
		{
			res = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(ex);
		}
		return res;
	}
	/// <summary>
	/// The parent token is passed through as an mdToken value with no conversion, ahead of the
	/// converted name.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static HRESULT ABI_DefineField(ComInterfaceDispatch* __this_native, mdToken parent, ushort* __name_native, int attributes, int cSig, IntPtr signature, int addrKind, int addr1, int addr2, int addr3)
	{
		string name = default;
		var res = HRESULT.S_OK;
		try
		{
			name = Utf16StringMarshaller.ConvertToManaged(__name_native);
			res = ComInterfaceDispatch.GetInstance<ISymUnmanagedWriter>(__this_native).DefineField(parent, name, attributes, cSig, signature, addrKind, addr1, addr2, addr3);
		}
		catch (Exception ex)
		{
			res = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(ex);
		}
		return res;
	}
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static HRESULT ABI_DefineGlobalVariable(ComInterfaceDispatch* __this_native, ushort* __name_native, int attributes, int cSig, IntPtr signature, int addrKind, int addr1, int addr2, int addr3)
	{
		string name = default;
		var res = HRESULT.S_OK;
		try
		{
			name = Utf16StringMarshaller.ConvertToManaged(__name_native);
			res = ComInterfaceDispatch.GetInstance<ISymUnmanagedWriter>(__this_native).DefineGlobalVariable(name, attributes, cSig, signature, addrKind, addr1, addr2, addr3);
		}
		catch (Exception ex)
		{
			res = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(ex);
		}
		return res;
	}
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static HRESULT ABI_Close(ComInterfaceDispatch* __this_native)
	{
		var res = HRESULT.S_OK;
		try
		{
			res = ComInterfaceDispatch.GetInstance<ISymUnmanagedWriter>(__this_native).Close();
		}
		catch (Exception ex)
		{
			res = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(ex);
		}
		return res;
	}
	/// <summary>
	/// The attribute payload is forwarded as a pointer plus its cData byte count, like the
	/// signatures elsewhere, and is not copied.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static HRESULT ABI_SetSymAttribute(ComInterfaceDispatch* __this_native, mdToken parent, ushort* __name_native, int cData, IntPtr data)
	{
		string name = default;
		var res = HRESULT.S_OK;
		try
		{
			name = Utf16StringMarshaller.ConvertToManaged(__name_native);
			res = ComInterfaceDispatch.GetInstance<ISymUnmanagedWriter>(__this_native).SetSymAttribute(parent, name, cData, data);
		}
		catch (Exception ex)
		{
			res = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(ex);
		}
		return res;
	}
	/// <summary>
	/// Namespace calls are forwarded one for one, so pairing each OpenNamespace with a
	/// CloseNamespace is left to the managed implementation and its caller.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static HRESULT ABI_OpenNamespace(ComInterfaceDispatch* __this_native, ushort* __name_native)
	{
		string name = default;
		var res = HRESULT.S_OK;
		try
		{
			name = Utf16StringMarshaller.ConvertToManaged(__name_native);
			res = ComInterfaceDispatch.GetInstance<ISymUnmanagedWriter>(__this_native).OpenNamespace(name);
		}
		catch (Exception ex)
		{
			res = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(ex);
		}
		return res;
	}
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static HRESULT ABI_CloseNamespace(ComInterfaceDispatch* __this_native)
	{
		var res = HRESULT.S_OK;
		try
		{
			res = ComInterfaceDispatch.GetInstance<ISymUnmanagedWriter>(__this_native).CloseNamespace();
		}
		catch (Exception ex)
		{
			res = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(ex);
		}
		return res;
	}
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static HRESULT ABI_UsingNamespace(ComInterfaceDispatch* __this_native, ushort* __fullName_native)
	{
		string fullName = default;
		var res = HRESULT.S_OK;
		try
		{
			fullName = Utf16StringMarshaller.ConvertToManaged(__fullName_native);
			res = ComInterfaceDispatch.GetInstance<ISymUnmanagedWriter>(__this_native).UsingNamespace(fullName);
		}
		catch (Exception ex)
		{
			res = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(ex);
		}
		return res;
	}
	/// <summary>
	/// Both document arguments are native interface pointers that must be wrapped as managed
	/// ISymUnmanagedDocumentWriter objects before the call.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static HRESULT ABI_SetMethodSourceRange(ComInterfaceDispatch* __this_native, void* __startDoc_native, int startLine, int startColumn, void* __endDoc_native, int endLine, int endColumn)
	{
		ISymUnmanagedDocumentWriter startDoc = default;
		ISymUnmanagedDocumentWriter endDoc = default;
		var res = HRESULT.S_OK;
		try
		{
			// Arguments are converted from last to first. Each conversion is independent, so the
			// order only decides which failure is reported when more than one would throw.
			endDoc = ComInterfaceMarshaller<ISymUnmanagedDocumentWriter>.ConvertToManaged(__endDoc_native);
			startDoc = ComInterfaceMarshaller<ISymUnmanagedDocumentWriter>.ConvertToManaged(__startDoc_native);
			res = ComInterfaceDispatch.GetInstance<ISymUnmanagedWriter>(__this_native).SetMethodSourceRange(startDoc, startLine, startColumn, endDoc, endLine, endColumn);
		}
		catch (Exception ex)
		{
			res = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(ex);
		}
		return res;
	}
	/// <summary>
	/// Converts four arguments, an interface pointer, a string, a stream pointer and a BOOL, before
	/// forwarding them to Initialize.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static HRESULT ABI_Initialize(ComInterfaceDispatch* __this_native, void* __emitter_native, ushort* __filename_native, void* __pIStream_native, int __fFullBuild_native)
	{
		object emitter = default;
		string filename = default;
		IStream pIStream = default;
		bool fFullBuild = default;
		var res = HRESULT.S_OK;
		try
		{
			// A native BOOL is a 4-byte int: any non-zero value, such as 1 or -1, becomes true,
			// and only 0 becomes false.
			fFullBuild = __fFullBuild_native != 0 ? true : false;
			pIStream = ComInterfaceMarshaller<IStream>.ConvertToManaged(__pIStream_native);
			filename = Utf16StringMarshaller.ConvertToManaged(__filename_native);
			// The emitter is marshalled as object, so no particular interface is required of it at
			// this boundary.
			emitter = ComInterfaceMarshaller<object>.ConvertToManaged(__emitter_native);
			res = ComInterfaceDispatch.GetInstance<ISymUnmanagedWriter>(__this_native).Initialize(emitter, filename, pIStream, fFullBuild);
		}
		catch (Exception ex)
		{
			res = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(ex);
		}
		return res;
	}
	/// <summary>
	/// Five parallel native arrays of spCount ints each are copied into new managed arrays before
	/// the call, so the managed side receives arrays independent of the native buffers.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static HRESULT ABI_DefineSequencePoints(ComInterfaceDispatch* __this_native, void* __document_native, int spCount, int* __offsets_native, int* __lines_native, int* __columns_native, int* __endLines_native, int* __endColumns_native)
	{
		ISymUnmanagedDocumentWriter document = default;
		int[] offsets;
		int[] lines;
		int[] columns;
		int[] endLines;
		int[] endColumns;
		var res = HRESULT.S_OK;
		try
		{
			// spCount sets the length of every array. For spCount 3, each of offsets, lines,
			// columns, endLines and endColumns receives three ints read from its own pointer. A
			// negative count makes the allocation throw, and the catch turns that into a failure
			// HRESULT.
			Unsafe.SkipInit(out int __endColumns_native_numElements);
			__endColumns_native_numElements = spCount;
			endColumns = ArrayMarshaller<int, int>.AllocateContainerForManagedElements(__endColumns_native, __endColumns_native_numElements);
			// Copies spCount ints from native memory into the new array, so the caller's buffer
			// must hold at least that many elements.
			ArrayMarshaller<int, int>.GetUnmanagedValuesSource(__endColumns_native, __endColumns_native_numElements).CopyTo(ArrayMarshaller<int, int>.GetManagedValuesDestination(endColumns));
			Unsafe.SkipInit(out int __endLines_native_numElements);
			__endLines_native_numElements = spCount;
			endLines = ArrayMarshaller<int, int>.AllocateContainerForManagedElements(__endLines_native, __endLines_native_numElements);
			ArrayMarshaller<int, int>.GetUnmanagedValuesSource(__endLines_native, __endLines_native_numElements).CopyTo(ArrayMarshaller<int, int>.GetManagedValuesDestination(endLines));
			Unsafe.SkipInit(out int __columns_native_numElements);
			__columns_native_numElements = spCount;
			columns = ArrayMarshaller<int, int>.AllocateContainerForManagedElements(__columns_native, __columns_native_numElements);
			ArrayMarshaller<int, int>.GetUnmanagedValuesSource(__columns_native, __columns_native_numElements).CopyTo(ArrayMarshaller<int, int>.GetManagedValuesDestination(columns));
			Unsafe.SkipInit(out int __lines_native_numElements);
			__lines_native_numElements = spCount;
			lines = ArrayMarshaller<int, int>.AllocateContainerForManagedElements(__lines_native, __lines_native_numElements);
			ArrayMarshaller<int, int>.GetUnmanagedValuesSource(__lines_native, __lines_native_numElements).CopyTo(ArrayMarshaller<int, int>.GetManagedValuesDestination(lines));
			Unsafe.SkipInit(out int __offsets_native_numElements);
			__offsets_native_numElements = spCount;
			offsets = ArrayMarshaller<int, int>.AllocateContainerForManagedElements(__offsets_native, __offsets_native_numElements);
			ArrayMarshaller<int, int>.GetUnmanagedValuesSource(__offsets_native, __offsets_native_numElements).CopyTo(ArrayMarshaller<int, int>.GetManagedValuesDestination(offsets));
			// The document pointer is converted only after all five arrays have been copied,
			// following the last-to-first order.
			document = ComInterfaceMarshaller<ISymUnmanagedDocumentWriter>.ConvertToManaged(__document_native);
			res = ComInterfaceDispatch.GetInstance<ISymUnmanagedWriter>(__this_native).DefineSequencePoints(document, spCount, offsets, lines, columns, endLines, endColumns);
		}
		catch (Exception ex)
		{
			res = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(ex);
		}
		return res;
	}
	/// <summary>
	/// Both tokens are forwarded as mdToken values unchanged.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static HRESULT ABI_RemapToken(ComInterfaceDispatch* __this_native, mdToken oldToken, mdToken newToken)
	{
		var res = HRESULT.S_OK;
		try
		{
			res = ComInterfaceDispatch.GetInstance<ISymUnmanagedWriter>(__this_native).RemapToken(oldToken, newToken);
		}
		catch (Exception ex)
		{
			res = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(ex);
		}
		return res;
	}
	/// <summary>
	/// Uses the same conversions as ABI_Initialize with one extra string, finalfilename. That
	/// string is converted first because the parameters are processed from last to first.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static HRESULT ABI_Initialize2(ComInterfaceDispatch* __this_native, void* __emitter_native, ushort* __tempfilename_native, void* __pIStream_native, int __fFullBuild_native, ushort* __finalfilename_native)
	{
		object emitter = default;
		string tempfilename = default;
		IStream pIStream = default;
		bool fFullBuild = default;
		string finalfilename = default;
		var res = HRESULT.S_OK;
		try
		{
			// A null pointer for either file name gives a null string, which is passed on rather
			// than rejected here.
			finalfilename = Utf16StringMarshaller.ConvertToManaged(__finalfilename_native);
			fFullBuild = __fFullBuild_native != 0 ? true : false;
			pIStream = ComInterfaceMarshaller<IStream>.ConvertToManaged(__pIStream_native);
			tempfilename = Utf16StringMarshaller.ConvertToManaged(__tempfilename_native);
			emitter = ComInterfaceMarshaller<object>.ConvertToManaged(__emitter_native);
			res = ComInterfaceDispatch.GetInstance<ISymUnmanagedWriter>(__this_native).Initialize2(emitter, tempfilename, pIStream, fFullBuild, finalfilename);
		}
		catch (Exception ex)
		{
			res = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(ex);
		}
		return res;
	}
	/// <summary>
	/// The VARIANT arrives by value, not through a pointer, and VariantMarshaller turns it into a
	/// managed object before the call.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static HRESULT ABI_DefineConstant(ComInterfaceDispatch* __this_native, ushort* __name_native, VariantMarshaller.VARIANT __value_native, int cSig, IntPtr signature)
	{
		string name = default;
		object value = default;
		var res = HRESULT.S_OK;
		try
		{
			value = VariantMarshaller.ConvertToManaged(__value_native);
			name = Utf16StringMarshaller.ConvertToManaged(__name_native);
			res = ComInterfaceDispatch.GetInstance<ISymUnmanagedWriter>(__this_native).DefineConstant(name, value, cSig, signature);
		}
		catch (Exception ex)
		{
			res = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(ex);
		}
		return res;
	}
	/// <summary>
	/// Abort is forwarded like Close; any exception either one throws still comes back as an
	/// HRESULT.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static HRESULT ABI_Abort(ComInterfaceDispatch* __this_native)
	{
		var res = HRESULT.S_OK;
		try
		{
			res = ComInterfaceDispatch.GetInstance<ISymUnmanagedWriter>(__this_native).Abort();
		}
		catch (Exception ex)
		{
			res = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(ex);
		}
		return res;
	}
}

/// <summary>
/// Supplies the two static members IIUnknownInterfaceType requires: the interface ID that native
/// callers query for and the table of function pointers handed back for it.
/// </summary>
internal class ManagedVtableMarshaller : IIUnknownInterfaceType
{
	/// <summary>
	/// Cached table pointer that stays null until ManagedVirtualMethodTable is first read.
	/// </summary>
	private static unsafe void** _vtable;
	/// <summary>
	/// Builds the table on the first read and returns the cached pointer on every later read.
	/// </summary>
	public static unsafe void** ManagedVirtualMethodTable =>
		_vtable == null ? _vtable = ISymWriter2Dispatch.CreateManagedVirtualFunctionTable() : _vtable;

	/// <summary>
	/// Guid(byte[]) reads the first three fields little-endian, so the textual form of this GUID
	/// does not match the byte order written here.
	/// </summary>
	public static Guid Iid { get; } = new Guid(new byte[] { 0x6e, 0x72, 0x97, 0x0b, 0x6d, 0x9e, 0x05, 0x4f, 0x9a, 0x26, 0x42, 0x40, 0x22, 0x09, 0x3c, 0xaa });
}

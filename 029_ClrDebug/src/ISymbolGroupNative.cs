/*
 * Bridges native calls on the wide-string methods of IDebugSymbolGroup2 to a managed
 * implementation. Each ABI_ entry point recovers the managed object from its dispatch pointer,
 * reads the UTF-16 string argument, calls the matching method and returns its HRESULT. Exceptions
 * are turned into HRESULTs instead. The inherited IDebugSymbolGroup members get bodies that throw,
 * so on an object cast through this interface they fail instead of running.
 */
using ClrDebug;
using ClrDebug.DbgEng;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using static System.Runtime.InteropServices.ComWrappers;

[DynamicInterfaceCastableImplementation]
internal interface ISymbolGroupNative : IDebugSymbolGroup2
{
	/// <summary>
	/// Each inherited IDebugSymbolGroup member here throws UnreachableException when invoked
	/// through this interface; none of them forwards to a managed implementation.
	/// </summary>
	HRESULT IDebugSymbolGroup.GetNumberSymbols(out int Number) => throw new UnreachableException();

	HRESULT IDebugSymbolGroup.AddSymbol(string Name, ref int Index) => throw new UnreachableException();

	HRESULT IDebugSymbolGroup.RemoveSymbolByName(string Name) => throw new UnreachableException();

	HRESULT IDebugSymbolGroup.RemoveSymbolsByIndex(int Index) => throw new UnreachableException();

	HRESULT IDebugSymbolGroup.GetSymbolName(int Index, byte[] Buffer, int BufferSize, out int NameSize) => throw new UnreachableException();

	HRESULT IDebugSymbolGroup.GetSymbolParameters(int Start, int Count, DEBUG_SYMBOL_PARAMETERS[] Params) => throw new UnreachableException();

	HRESULT IDebugSymbolGroup.ExpandSymbol(int Index, bool Expand) => throw new UnreachableException();

	HRESULT IDebugSymbolGroup.OutputSymbols(DEBUG_OUTCTL OutputControl, DEBUG_OUTPUT_SYMBOLS Flags, int Start, int Count) => throw new UnreachableException();

	HRESULT IDebugSymbolGroup.WriteSymbol(int Index, string Value) => throw new UnreachableException();

	HRESULT IDebugSymbolGroup.OutputAsType(int Index, string Type) => throw new UnreachableException();

	/// <summary>
	/// Follows the same call shape as the ANSI entry points, except that the name arrives as a
	/// null-terminated UTF-16 string; a null pointer becomes a null Name.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_RemoveSymbolByNameWide(ComInterfaceDispatch* __this_native, ushort* __Name_native)
	{
		string Name = default;
		HRESULT __GeneratedStatement_0 = HRESULT.S_OK;

		try
		{
			Name = System.Runtime.InteropServices.Marshalling.Utf16StringMarshaller.ConvertToManaged(__Name_native);
			__GeneratedStatement_0 = ComInterfaceDispatch.GetInstance<IDebugSymbolGroup2>(__this_native).RemoveSymbolByNameWide(Name);
		}
		catch (Exception __exception)
		{
			__GeneratedStatement_0 = (HRESULT)System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
		}

		return __GeneratedStatement_0;
	}

	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_WriteSymbolWide(ComInterfaceDispatch* __this_native, int Index, ushort* __Value_native)
	{
		string Value = default;
		HRESULT __GeneratedStatement_0 = HRESULT.S_OK;

		try
		{
			Value = System.Runtime.InteropServices.Marshalling.Utf16StringMarshaller.ConvertToManaged(__Value_native);
			// Index is passed through unchanged; no range check happens before the managed call.
			__GeneratedStatement_0 = ComInterfaceDispatch.GetInstance<IDebugSymbolGroup2>(__this_native).WriteSymbolWide(Index, Value);
		}
		catch (Exception __exception)
		{
			__GeneratedStatement_0 = (HRESULT)System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
		}

		return __GeneratedStatement_0;
	}

	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_OutputAsTypeWide(ComInterfaceDispatch* __this_native, int Index, ushort* __Type_native)
	{
		string Type = default;
		HRESULT __GeneratedStatement_0 = HRESULT.S_OK;

		try
		{
			Type = System.Runtime.InteropServices.Marshalling.Utf16StringMarshaller.ConvertToManaged(__Type_native);
			// The callee's HRESULT is returned as is, even when it reports failure.
			__GeneratedStatement_0 = ComInterfaceDispatch.GetInstance<IDebugSymbolGroup2>(__this_native).OutputAsTypeWide(Index, Type);
		}
		catch (Exception __exception)
		{
			__GeneratedStatement_0 = (HRESULT)System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
		}

		return __GeneratedStatement_0;
	}
}

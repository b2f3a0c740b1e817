/*
 * Extends the module binding with one more vtable slot, placed after every IDebugHostModule
 * method.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using System.Runtime.CompilerServices;
using ClrDebug;
using static ClrDebug.Extensions;

namespace ClrDebug.DbgEng
{
	[Guid("B51887E8-BCD0-4E8F-A8C7-434398B78C37")]
	[GeneratedComInterface(StringMarshalling = StringMarshalling.Utf16)]
	public partial interface IDebugHostModule2 : IDebugHostModule
	{
		/// <summary>
		/// Unlike FindSymbolByRVA, this call also returns an offset through a second out parameter.
		/// </summary>
		[PreserveSig]
		HRESULT FindContainingSymbolByRVA(
			   [In] long rva,
			   [Out] out IDebugHostSymbol symbol,
			   [Out] out long offset);
		
	}
}

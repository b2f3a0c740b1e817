using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using System.Runtime.CompilerServices;
using ClrDebug;
using static ClrDebug.Extensions;

namespace ClrDebug.DbgEng
{
	[Guid("1F91180F-DE87-4E96-8277-E05CD441FB22")]
	[GeneratedComInterface(StringMarshalling = StringMarshalling.Utf16)]
	public partial interface IDebugHostModule2 : IDebugHostModule
	{
		/// <summary>
		/// PreserveSig hands failure HRESULTs back instead of throwing; check the result before
		/// trusting symbol or offset.
		/// </summary>
		[PreserveSig]
		HRESULT FindContainingSymbolByRVA(
			   [In] long rva,
			   [Out] out IDebugHostSymbol symbol,
			   [Out] out long offset);
		
	}
}

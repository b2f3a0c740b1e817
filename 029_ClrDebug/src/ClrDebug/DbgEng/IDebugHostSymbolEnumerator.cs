/*
 * Binds the enumerator type that IDebugHostSymbol.EnumerateChildren returns. As declared here, its
 * only slot is Reset, which reports its result through an HRESULT.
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
	[Guid("28D96C86-10A3-4976-B14E-EAEF4790AA1F")]
	[GeneratedComInterface(StringMarshalling = StringMarshalling.Utf16)]
	internal partial interface IDebugHostSymbolEnumerator
	{
		[PreserveSig]
		HRESULT Reset();
	}
}

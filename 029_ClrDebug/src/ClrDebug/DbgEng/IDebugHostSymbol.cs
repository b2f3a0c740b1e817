/*
 * Base COM binding for debug host symbols, from which the module and other symbol interfaces
 * derive. Its method order fixes the first vtable slots of every derived interface.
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
	[Guid("B7C10445-C654-4CCD-9E44-B85213B71F3B")]
	[GeneratedComInterface(StringMarshalling = StringMarshalling.Utf16)]
	internal partial interface IDebugHostSymbol
	{
		[PreserveSig]HRESULT GetContext([Out] out IDebugHostContext context);

		/// <summary>
		/// name may be null and is passed as a BSTR. The enumerator comes back as a COM interface.
		/// </summary>
		[PreserveSig]
		HRESULT EnumerateChildren([In] SymbolKind kind,
					  [In, MarshalUsing(typeof(BStrStringMarshaller))] string? name,
					  [Out] out IDebugHostSymbolEnumerator ppEnum);

		[PreserveSig]
		HRESULT GetSymbolKind([Out] out SymbolKind kind);

		/// <summary>
		/// The name arrives as a BSTR and is converted to a managed string.
		/// </summary>
		[PreserveSig]
		HRESULT GetName([Out, MarshalUsing(typeof(BStrStringMarshaller))]
				out string symbolName);

		[PreserveSig]
		HRESULT GetType([Out] out IDebugHostType type);

		[PreserveSig]
		HRESULT GetContainingModule([Out] out IDebugHostModule containingModule);

		/// <summary>
		/// comparisonFlags is a raw int, and the match result is a 4-byte Win32 BOOL.
		/// </summary>
		[PreserveSig]
		HRESULT CompareAgainst([In] IDebugHostSymbol pComparisonSymbol,
				   [In] int comparisonFlags,
				   [Out, MarshalAs(UnmanagedType.Bool)]
				   out bool pMatches);
	}
}

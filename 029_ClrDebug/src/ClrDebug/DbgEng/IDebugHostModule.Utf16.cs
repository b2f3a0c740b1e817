/*
 * Declares a source-generated COM binding for a debug host module. Its slots come after those
 * inherited from IDebugHostSymbol. Each method returns its HRESULT directly and delivers results
 * through out parameters.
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
	[Guid("C9BA3E18-D070-4378-BBD0-34613B346E1E")]
	[GeneratedComInterface(StringMarshalling = StringMarshalling.Utf16)]
	public partial interface IDebugHostModule : IDebugHostSymbol
	{
		/// <summary>
		/// allowPath is passed as a 4-byte Win32 BOOL. The name comes back as a BSTR that is
		/// converted to a managed string.
		/// </summary>
		[PreserveSig]
		HRESULT GetImageName([In, MarshalAs(UnmanagedType.Bool)] bool allowPath,
					 [Out, MarshalUsing(typeof(BStrStringMarshaller))]
					 out string imageName);
		[PreserveSig]
		HRESULT GetBaseLocation([Out] out Location moduleBaseLocation);

		[PreserveSig]
		HRESULT GetVersion([Out] out long fileVersion,
				   [Out] out long productVersion);
		/// <summary>
		/// The order of these declarations fixes the vtable slots, so reordering them breaks calls.
		/// </summary>
		[PreserveSig]
		HRESULT FindTypeByName([In, MarshalUsing(typeof(BStrStringMarshaller))] string typeName,
					 [Out] out IDebugHostType type);
		[PreserveSig]
		HRESULT FindSymbolByRVA([In] long rva,
					 [Out] out IDebugHostSymbol symbol);
		[PreserveSig]
		HRESULT FindSymbolByName([In, MarshalUsing(typeof(BStrStringMarshaller))] string symbolName,
					 [Out] out IDebugHostSymbol symbol);
	}
}

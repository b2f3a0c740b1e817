/*
 * Adds a module range query as the next slot after IDebugHostModule2. This interface is internal,
 * while its bases are public.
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
	[Guid("ED5801C3-4B7B-46FE-87B7-9088DFC53188")]
	[GeneratedComInterface(StringMarshalling = StringMarshalling.Utf16)]
	internal partial interface IDebugHostModule3 : IDebugHostModule2
	{
		/// <summary>
		/// Both bounds are returned as Location values through out parameters.
		/// </summary>
		[PreserveSig]
		HRESULT GetRange(out Location moduleStart,
					 out Location moduleEnd);
		
	}
}

/*
 * Declares a source-generated COM interface extending IDebugHostModule with one call that maps a
 * relative virtual address in the module to its containing symbol and the offset into it.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using ClrDebug;
using static ClrDebug.HRESULT;

#pragma warning disable CS0108, CS0162, CS1591, CS1734

namespace ClrDebug.DbgEng
{
	[GeneratedComInterface]
	[Guid("B51887E8-BCD0-4E8F-A8C7-434398B78C37")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public partial interface IDebugHostModule2 : IDebugHostModule
	{
		/// <summary>
		/// PreserveSig returns the HRESULT instead of throwing, so callers check it before using
		/// the out values.
		/// </summary>
		[PreserveSig]
		HRESULT FindContainingSymbolByRVA([In] long rva, [MarshalAs(UnmanagedType.Interface), Out] out IDebugHostSymbol symbol, [Out] out long offset);
	}
}

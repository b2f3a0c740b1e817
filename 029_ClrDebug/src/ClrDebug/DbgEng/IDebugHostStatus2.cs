/*
 * Extends the polling interface with calls that set and clear the interrupt. They are placed after
 * PollUserInterrupt in the vtable.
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
	[Guid("4A168D3F-04D0-49C4-8F9A-7B5B3108C6C6")]
	[GeneratedComInterface(StringMarshalling = StringMarshalling.Utf16)]
	internal partial interface IDebugHostStatus2 : IDebugHostStatus
	{
		/// <summary>
		/// Takes no arguments, and success or failure is reported only through the HRESULT.
		/// </summary>
		[PreserveSig]
		HRESULT SetUserInterrupt();
		/// <summary>
		/// Follows the same calling pattern as SetUserInterrupt.
		/// </summary>
		[PreserveSig]
		HRESULT ClearUserInterrupt();
	}
}

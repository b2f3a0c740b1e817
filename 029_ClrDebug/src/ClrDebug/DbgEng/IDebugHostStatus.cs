/*
 * Binds a single-method COM interface that a caller polls to learn whether the user requested an
 * interrupt.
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
	[Guid("3109F1B3-D0DE-43E0-8EB0-9AA4BAA21EDB")]
	[GeneratedComInterface(StringMarshalling = StringMarshalling.Utf16)]
	internal partial interface IDebugHostStatus
	{
		/// <summary>
		/// The flag is marshalled as a 4-byte Win32 BOOL, not a one-byte bool.
		/// </summary>
		[PreserveSig]
		HRESULT PollUserInterrupt([Out, MarshalAs(UnmanagedType.Bool)] out bool interruptRequested); //Poll for a user requested interrupt
	}
}

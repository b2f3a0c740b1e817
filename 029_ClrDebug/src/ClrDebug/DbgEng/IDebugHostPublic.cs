using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using System.Runtime.CompilerServices;
using ClrDebug;
using static ClrDebug.Extensions;

namespace ClrDebug.DbgEng
{
	[Guid("6C597AC9-FB4D-4F6D-9F39-22488539F8F4")]
	[GeneratedComInterface(StringMarshalling = StringMarshalling.Utf16)]
	internal partial interface IDebugHostPublic : IDebugHostSymbol
	{
	}
}

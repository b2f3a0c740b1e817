using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using System.Runtime.CompilerServices;
using ClrDebug;
using static ClrDebug.Extensions;

namespace ClrDebug.DbgEng
{
	[Guid("482FC11F-F4AF-476B-B3AF-10C7F21D38B2")]
	[GeneratedComInterface]
	internal partial interface IDebugHostTypedData
	{
	}
}

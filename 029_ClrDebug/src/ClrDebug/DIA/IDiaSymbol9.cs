using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;

#pragma warning disable CS0169, CS8654

namespace ClrDebug.DIA;

[Guid("A89E5969-92A1-4F8A-B704-00121C37ABBB")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[GeneratedComInterface]
public partial interface IDiaSymbol9 : IDiaSymbol8
{
	/// <param name="pRetVal">[Out]</param>
	[PreserveSig]
	HRESULT get_framePadSize([Out] out int pRetVal);
	/// <param name="pRetVal">[Out]</param>
	[PreserveSig]
	HRESULT get_framePadOffset([Out] out int pRetVal);
	/// <param name="pRetVal">[Out]</param>
	[PreserveSig]
	HRESULT get_isRTCs([Out, MarshalAs(UnmanagedType.Bool)] out bool pRetVal);
}

#pragma warning disable CA1401,CS8981,CA2101,CS0649,CS1591,IDE0060,CA1069,CS8600,CS8625
namespace ClrDebug.DIA;
[System.Runtime.InteropServices.DynamicInterfaceCastableImplementation]
internal unsafe interface IStackWalkFrameCastable : IDiaStackWalkFrame
{
	[System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
	internal unsafe static HRESULT ABI_put_registerValue(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, CV_HREG_e index, long NewVal)
	{
		HRESULT retVal = HRESULT.S_OK;
		try
		{
			retVal = System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<ClrDebug.DIA.IDiaStackWalkFrame>(__this_native).put_registerValue(index, NewVal);
		}
		catch (System.Exception __exception)
		{
			retVal = (ClrDebug.HRESULT)System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
		}
		return retVal;
	}
}
internal unsafe class StackWalkHelperMarshaller : System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType
{
	private static void** _vtable;
	public static void** ManagedVirtualMethodTable
	{
		get
		{
			if (_vtable == null)
			{
				var ptr = IStackWalkHelperCastable.CreateManagedVirtualFunctionTable();
				return _vtable = ptr;
			}
			return _vtable;
		}
	}
	/// <summary>
	/// {21F81B1B-C5BB-42A3-BC4F-CCBAA75B9F19}
	/// </summary>
	public static System.Guid Iid { get; } = new System.Guid(0x21F81B1B, 0xC5BB, 0x42A3, 0xBC, 0x4F, 0xCC, 0xBA, 0xA7, 0x5B, 0x9F, 0x19);
}
[System.Runtime.InteropServices.DynamicInterfaceCastableImplementation]
internal unsafe partial interface IStackWalkHelperCastable : IDiaStackWalkHelper
{
	[System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(System.Runtime.CompilerServices.CallConvMemberFunction) })]
	internal unsafe static HRESULT ABI_put_registerValue(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, CV_HREG_e index, long NewVal)
	{
		HRESULT retVal = HRESULT.S_OK;
		try
		{
			retVal = System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<ClrDebug.DIA.IDiaStackWalkHelper>(__this_native).put_registerValue(index, NewVal);
		}
		catch (System.Exception __exception)
		{
			retVal = (ClrDebug.HRESULT)System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
		}
		return retVal;
	}
}
internal unsafe class StackWalkHelper2Marshaller : System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType
{
	private static void** _vtable;
	public static void** ManagedVirtualMethodTable
	{
		get
		{
			if (_vtable == null)
			{
				var ptr = IStackWalkHelper2Castable.CreateManagedVirtualFunctionTable();
				return _vtable = ptr;
			}
			return _vtable;
		}
	}
	/// <summary>
	/// {8222C490-507B-4BEF-B3BD-41DCA7B5934C}
	/// </summary>
	public static System.Guid Iid { get; } = new System.Guid(0x8222C490, 0x507B, 0x4BEF, 0xB3, 0xBD, 0x41, 0xDC, 0xA7, 0xB5, 0x93, 0x4C);
}
[System.Runtime.InteropServices.DynamicInterfaceCastableImplementation]
internal unsafe partial interface IStackWalkHelper2Castable : IDiaStackWalkHelper2, IDiaStackWalkHelper
{
	HRESULT IDiaStackWalkHelper.get_registerValue(CV_HREG_e index, out long pRetVal)
	{
		throw new System.Diagnostics.UnreachableException();
	}
	HRESULT IDiaStackWalkHelper.put_registerValue(CV_HREG_e index, long NewVal)
	{
		throw new System.Diagnostics.UnreachableException();
	}
	HRESULT IDiaStackWalkHelper.readMemory(MemoryTypeEnum type, long va, int cbData, out int pcbData, byte[] pbData)
	{
		throw new System.Diagnostics.UnreachableException();
	}
	HRESULT IDiaStackWalkHelper.searchForReturnAddress(IDiaFrameData frame, out long returnAddress)
	{
		throw new System.Diagnostics.UnreachableException();
	}
	HRESULT IDiaStackWalkHelper.searchForReturnAddressStart(IDiaFrameData frame, long startAddress, out long returnAddress)
	{
		throw new System.Diagnostics.UnreachableException();
	}
	HRESULT IDiaStackWalkHelper.frameForVA(long va, out IDiaFrameData ppFrame)
	{
		throw new System.Diagnostics.UnreachableException();
	}
	HRESULT IDiaStackWalkHelper.symbolForVA(long va, out IDiaSymbol ppSymbol)
	{
		throw new System.Diagnostics.UnreachableException();
	}
	HRESULT IDiaStackWalkHelper.pdataForVA(long va, int cbData, out int pcbData, byte[] pbData)
	{
		throw new System.Diagnostics.UnreachableException();
	}
	HRESULT IDiaStackWalkHelper.imageForVA(long vaContext, out long pvaImageStart)
	{
		throw new System.Diagnostics.UnreachableException();
	}
	HRESULT IDiaStackWalkHelper.addressForVA(long va, out int pISect, out int pOffset)
	{
		throw new System.Diagnostics.UnreachableException();
	}
	HRESULT IDiaStackWalkHelper.numberOfFunctionFragmentsForVA(long vaFunc, int cbFunc, out int pNumFragments)
	{
		throw new System.Diagnostics.UnreachableException();
	}
	HRESULT IDiaStackWalkHelper.functionFragmentsForVA(long vaFunc, int cbFunc, int cFragments, out long pVaFragment, out int pLenFragment)
	{
		throw new System.Diagnostics.UnreachableException();
	}
}
internal unsafe class StackWalkFrameMarshaller : System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType
{
	private static void** _vtable;
	public static void** ManagedVirtualMethodTable
	{
		get
		{
			if (_vtable == null)
			{
				var ptr = IStackWalkFrameCastable.CreateManagedVirtualFunctionTable();
				return _vtable = ptr;
			}
			return _vtable;
		}
	}
	/// <summary>
	/// {07C590C1-438D-4F47-BDCD-4397BC81AD75}
	/// </summary>
	public static System.Guid Iid { get; } = new System.Guid(0x07C590C1, 0x438D, 0x4F47, 0xBD, 0xCD, 0x43, 0x97, 0xBC, 0x81, 0xAD, 0x75);
}
internal unsafe class StackWalkSymbolMarshaller : System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType
{
	private static void** _vtable;
	public static void** ManagedVirtualMethodTable
	{
		get
		{
			if (_vtable == null)
			{
				var ptr = IDiaSymbolCastable.CreateManagedVirtualFunctionTable();
				return _vtable = ptr;
			}
			return _vtable;
		}
	}
	/// <summary>
	/// {9034A70B-B0B7-4605-8A97-33772F3A7B8C}
	/// </summary>
	public static System.Guid Iid { get; } = new System.Guid(0x9034A70B, 0xB0B7, 0x4605, 0x8A, 0x97, 0x33, 0x77, 0x2F, 0x3A, 0x7B, 0x8C);
}

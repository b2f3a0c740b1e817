/*
 * Native entry points that forward IMetaDataValidate calls to the managed object behind a
 * ComInterfaceDispatch pointer. They turn any exception into a returned HRESULT through
 * ExceptionAsHResultMarshaller.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using ClrDebug;
using static ClrDebug.HRESULT;

[DynamicInterfaceCastableImplementation]
interface IMetaDataValidateFallback : IMetaDataValidate
{
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_ValidatorInit(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, Int32 dwModuleType, void* __pUnk_native)
    {
        // __pUnk is declared before the try so that the conversion of the native pointer runs
        // inside it, and a conversion failure is caught like a failure of the call.
        object? __pUnk = default;
        var __retVal = S_OK;
        try
        {
            __pUnk = ComInterfaceMarshaller<System.Object?>.ConvertToManaged(__pUnk_native);
            __retVal = System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<IMetaDataValidate>(__this_native).ValidatorInit(dwModuleType, __pUnk);
        }
        catch (System.Exception __exception)
        {
            // The function-enum entry points cast Exception.HResult directly, whereas this goes
            // through the marshaller, so both methods here report failures the same way.
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }

        return __retVal;
    }


    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_ValidateMetaData(System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native)
    {
        var __retVal = S_OK;
        try
        {
            __retVal = System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<IMetaDataValidate>(__this_native).ValidateMetaData();
        }
        catch (System.Exception __exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }

        return __retVal;
    }
}

/*
 * Lets native code call Reset on a managed IActionEnumerator. ActionEnumeratorInterfaceType
 * supplies the IID and a method table that is built once and then cached. IActionEnumeratorExports
 * holds the native entry point.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using ClrDebug;
using ClrDebug.DbgEng;
using static System.Runtime.InteropServices.ComWrappers;

class ActionEnumeratorInterfaceType : IIUnknownInterfaceType
{
    public new static unsafe void** ManagedVirtualMethodTable => _vtable == null 
        ? _vtable = IActionEnumeratorExports.CreateManagedVirtualFunctionTable() 
        : _vtable;
    
    private static unsafe void** _vtable;

    //IID_IActionEnumerator
    public static Guid Iid => new Guid("3dec5c44-f63a-4ca6-90f0-fd5c269fda59");
}

[DynamicInterfaceCastableImplementation]
interface IActionEnumeratorExports : IActionEnumerator
{
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    static unsafe HRESULT ABI_Reset(ComInterfaceDispatch* __this_native)
    {
        var __retVal = HRESULT.S_OK;
    
        try
        {
            // The dispatch pointer leads back to the managed object, and its HRESULT is returned
            // as is. Any exception becomes its HResult, so it never escapes into native code.
            __retVal = ComInterfaceDispatch.GetInstance<IActionEnumerator>(__this_native).Reset();
        }
        catch (Exception __exception_native)
        {
            __retVal = (HRESULT)__exception_native.HResult;
        }
    
        return __retVal;
    }
}

/*
 * Lets native code call IDataModelManager members on a managed implementation.
 * DataModelManagerInterfaceType supplies the interface ID and a method table built on first use
 * from IDataModelManagerExports, whose ABI_ methods are the native entry points. Each entry point
 * converts raw COM pointers and UTF-16 strings into managed objects and finds the managed instance
 * behind the dispatch pointer. It then forwards the call and returns its HRESULT. Exceptions,
 * including failed argument conversions, become HRESULTs, so none cross back into native code.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using ClrDebug;
using ClrDebug.DbgEng;
using static System.Runtime.InteropServices.ComWrappers;

class DataModelManagerInterfaceType : IIUnknownInterfaceType
{
    /// <summary>
    /// Built on the first read and kept in _vtable, so later reads return the same pointer. 'new'
    /// hides the member of the same name on IIUnknownInterfaceType.
    /// </summary>
    public new static unsafe void** ManagedVirtualMethodTable => _vtable == null 
        ? _vtable = IDataModelManagerExports.CreateManagedVirtualFunctionTable() 
        : _vtable;
    
    /// <summary>
    /// Null until ManagedVirtualMethodTable is first read.
    /// </summary>
    private static unsafe void** _vtable;

    //IID_IDataModelManager
    public static Guid Iid => new Guid("73fe19f4-a110-4500-8ed9-3c28896f508c");
}

/// <summary>
/// Marked as an implementation interface for IDynamicInterfaceCastable. Its static ABI_ methods are
/// the unmanaged entry points and hold no instance state.
/// </summary>
[DynamicInterfaceCastableImplementation]
interface IDataModelManagerExports : IDataModelManager
{
    /// <summary>
    /// Uses the member-function calling convention with the dispatch pointer first. The result
    /// starts as S_OK and is replaced by Close's HRESULT or by the HResult of any exception thrown.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    static unsafe HRESULT ABI_Close(ComInterfaceDispatch* __this_native)
    {
        var __retVal = HRESULT.S_OK;
    
        try
        {
            __retVal = ComInterfaceDispatch.GetInstance<IDataModelManager>(__this_native).Close();
        }
        catch (Exception __exception_native)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
        }
    
        return __retVal;
    }
    
    /// <summary>
    /// The native argument order, type signature then data model, matches the managed call, so the
    /// two pointers are forwarded in the same order.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    static unsafe HRESULT ABI_RegisterModelForTypeSignature(
        ComInterfaceDispatch* __this_native,
        void* __typeSignature_native,
        void* __dataModel_native)
    {
        ClrDebug.DbgEng.IDebugHostTypeSignature typeSignature_managed = default;
        ClrDebug.DbgEng.IModelObject dataModel_managed = default;
        
        var __retVal = HRESULT.S_OK;
    
        try
        {
            // Both pointers are converted before the call, and a null pointer yields a null
            // managed reference. If a conversion fails, control goes to the catch below and no
            // call is made.
            dataModel_managed = ComInterfaceMarshaller<IModelObject>.ConvertToManaged(__dataModel_native);
            typeSignature_managed = ComInterfaceMarshaller<global::ClrDebug.DbgEng.IDebugHostTypeSignature>.ConvertToManaged(__typeSignature_native);
            
            __retVal = ComInterfaceDispatch.GetInstance<IDataModelManager>(__this_native).RegisterModelForTypeSignature(
                typeSignature_managed,
                dataModel_managed);
        }
        catch (Exception __exception_native)
        {
            // The exception's HResult goes back to the native caller, because an exception
            // escaping an UnmanagedCallersOnly method would end the process.
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
        }
    
        return __retVal;
    }
    /// <summary>
    /// Unlike registration, the native order here is data model first, then type signature. The
    /// managed call takes the same order, and swapping either end would hand each parameter the
    /// wrong interface.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    static unsafe HRESULT ABI_UnregisterModelForTypeSignature(
        ComInterfaceDispatch* __this_native,
        void* __dataModel_native,
        void* __typeSignature_native)
    {
        ClrDebug.DbgEng.IModelObject dataModel_managed = default;
        global::ClrDebug.DbgEng.IDebugHostTypeSignature typeSignature_managed = default;
        
        var __retVal = HRESULT.S_OK;
        try
        {
            // The conversions run in a different order from the parameters, but each result goes
            // into its own local. The order only decides which exception is reported when both
            // conversions fail.
            typeSignature_managed = ComInterfaceMarshaller<global::ClrDebug.DbgEng.IDebugHostTypeSignature>.ConvertToManaged(__typeSignature_native);
            dataModel_managed = ComInterfaceMarshaller<IModelObject>.ConvertToManaged(__dataModel_native);
            
            __retVal = ComInterfaceDispatch.GetInstance<IDataModelManager>(__this_native)
                .UnregisterModelForTypeSignature(
                    dataModel_managed, typeSignature_managed);
        }
        catch (Exception __exception_native)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
        }
    
        return __retVal;
    }
    
    /// <summary>
    /// Same shape as ABI_RegisterModelForTypeSignature, with the type signature first, forwarding
    /// to RegisterExtensionForTypeSignature.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    static unsafe HRESULT ABI_RegisterExtensionForTypeSignature(
        ComInterfaceDispatch* __this_native,
        void* __typeSignature_native, 
        void* __dataModel_native)
    {
        ClrDebug.DbgEng.IDebugHostTypeSignature typeSignature_managed = default;
        ClrDebug.DbgEng.IModelObject dataModel_managed = default;
        
        var __retVal = HRESULT.S_OK;
        
        try
        {
            dataModel_managed = ComInterfaceMarshaller<IModelObject>.ConvertToManaged(__dataModel_native);
            typeSignature_managed = ComInterfaceMarshaller<IDebugHostTypeSignature>.ConvertToManaged(__typeSignature_native);
            
            __retVal = ComInterfaceDispatch.GetInstance<IDataModelManager>(__this_native)
                .RegisterExtensionForTypeSignature(typeSignature_managed, dataModel_managed);
        }
        catch (Exception __exception_native)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
        }
    
        return __retVal;
    }
    /// <summary>
    /// Mirrors ABI_UnregisterModelForTypeSignature, taking the data model then the type signature
    /// in both the native and the managed call.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    static unsafe HRESULT ABI_UnregisterExtensionForTypeSignature(
        ComInterfaceDispatch* __this_native,
        void* __dataModel_native,
        void* __typeSignature_native)
    {
        ClrDebug.DbgEng.IModelObject dataModel_managed = default;
        ClrDebug.DbgEng.IDebugHostTypeSignature typeSignature_managed = default;
        
        var __retVal = HRESULT.S_OK;
        try
        {
            typeSignature_managed = ComInterfaceMarshaller<IDebugHostTypeSignature>.ConvertToManaged(__typeSignature_native);
            dataModel_managed = ComInterfaceMarshaller<IModelObject>.ConvertToManaged(__dataModel_native);
            
            __retVal = ComInterfaceDispatch.GetInstance<IDataModelManager>(__this_native)
                .UnregisterExtensionForTypeSignature(
                    dataModel_managed, typeSignature_managed);
        }
        catch (Exception __exception_native)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
        }
    
        return __retVal;
    }

    /// <summary>
    /// The name arrives as a null-terminated UTF-16 pointer and the model as a COM pointer. Both
    /// are converted before RegisterNamedModel is called.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    static unsafe HRESULT ABI_RegisterNamedModel(ComInterfaceDispatch* __this_native, ushort* __modelName_native,
        void* __modeObject_native)
    {
        string modelName_managed = default;
        ClrDebug.DbgEng.IModelObject modeObject_managed = default;

        var __retVal = HRESULT.S_OK;

        try
        {
            modeObject_managed = ComInterfaceMarshaller<IModelObject>.ConvertToManaged(__modeObject_native);
            // Copies the characters up to the terminator into a new string. A null pointer gives a
            // null string.
            modelName_managed = Utf16StringMarshaller.ConvertToManaged(__modelName_native);

            __retVal = ComInterfaceDispatch.GetInstance<IDataModelManager>(__this_native).RegisterNamedModel(
                modelName_managed,
                modeObject_managed);
        }
        catch (Exception __exception_native)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
        }
        return __retVal;
    }

    /// <summary>
    /// Only the name is marshalled here. The result is UnregisterNamedModel's HRESULT or the
    /// HResult of any exception.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    static unsafe HRESULT ABI_UnregisterNamedModel(ComInterfaceDispatch* __this_native, ushort* __modelName_native)
    {
        string modelName_managed = default;

        var __retVal = HRESULT.S_OK;

        try
        {
            modelName_managed = Utf16StringMarshaller.ConvertToManaged(__modelName_native);

            __retVal = ComInterfaceDispatch
                .GetInstance<IDataModelManager>(__this_native)
                .UnregisterNamedModel(modelName_managed);
        }
        catch (Exception __exception_native)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
        }

        return __retVal;
    }
}

/*
 * Lets native COM code call a managed ICreateTypeInfo implementation. Each static ABI_ method is a
 * native entry point that receives the ComInterfaceDispatch pointer the caller invoked through. It
 * converts any GUID, UTF-16 string, BSTR or string array argument into a managed value, finds the
 * managed object with ComInterfaceDispatch.GetInstance, forwards the call and returns that
 * object's HRESULT. Struct pointers and plain numbers pass through unchanged, and nothing is
 * written back to the caller. An exception raised while converting or calling is caught and
 * returned as an HRESULT instead of unwinding into native frames; CreateTypeInfoUnknownMarshaller
 * supplies the vtable pointer, built on first use, and the interface ID.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using System.Security;
using ClrDebug;
using ClrDebug.TypeLib;
using static System.Runtime.InteropServices.ComWrappers;
#pragma warning disable CS0282

/// <summary>
/// The attribute lets the runtime use this interface's members as the ICreateTypeInfo
/// implementation for objects that implement IDynamicInterfaceCastable, while the static ABI_
/// methods are reachable only through native function pointers.
/// </summary>
[DynamicInterfaceCastableImplementation]
internal interface ICreateTypeInfoDispatch : ICreateTypeInfo
{
    /// <summary>
    /// UnmanagedCallersOnly means the method can be called only from native code through a function
    /// pointer, and CallConvMemberFunction matches the convention used for interface methods, whose
    /// first argument is the object pointer, here the ComInterfaceDispatch the managed target is
    /// recovered from.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new []{typeof(CallConvMemberFunction)})]
    internal static unsafe HRESULT ABI_SetGuid(ComInterfaceDispatch* __this_native, GuidMarshaller.GuidNative* __guid_native)
    {
        var __guid = default(global::System.Guid);
        // The S_OK start value is replaced on every path, either by the managed method's result or
        // by the caught exception's code, so it never reaches the caller by itself.
        var __retVal = HRESULT.S_OK;
        try
        {
            // The conversion runs inside the try, so a failure while reading the caller's GUID is
            // reported as an HRESULT like any failure of the managed SetGuid.
            __guid = GuidMarshaller.ConvertToManaged(__guid_native);
            // NOTE: We're not marshalling back any [out]-only or [in,out] parameters.
            __retVal = ComInterfaceDispatch.GetInstance<ICreateTypeInfo>(__this_native).SetGuid(__guid);
        }
        catch (global::System.Exception __exception)
        {
            // ExceptionAsHResultMarshaller yields the exception's HResult property, so, for
            // example, an ArgumentException thrown by the implementation reaches the native caller
            // as E_INVALIDARG (0x80070057) rather than crossing the native boundary as an
            // exception.
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }
        // The caller gets the same kind of result whether the implementation reported failure
        // through its HRESULT or threw.
        return __retVal;
    }
    
    /// <summary>
    /// TYPEFLAGS is an enum passed by value, so it is forwarded as received with no conversion step
    /// and no check of which flag bits are set.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new []{typeof(CallConvMemberFunction)})]
    internal static unsafe HRESULT ABI_SetTypeFlags(ComInterfaceDispatch* __this_native, TYPEFLAGS uTypeFlags)
    {
        var __retVal = HRESULT.S_OK;
        try
        {
            // NOTE: We're not marshalling back any [out]-only or [in,out] parameters.
            __retVal = ComInterfaceDispatch.GetInstance<ICreateTypeInfo>(__this_native).SetTypeFlags(uTypeFlags);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }
    
    /// <summary>
    /// The documentation string arrives as a pointer to NUL-terminated UTF-16 characters owned by
    /// the caller.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new []{typeof(CallConvMemberFunction)})]
    internal static unsafe HRESULT ABI_SetDocString(ComInterfaceDispatch* __this_native, ushort* __pStrDoc_native)
    {
        var __pStrDoc = default(global::System.String);
        var __retVal = HRESULT.S_OK;
        try
        {
            // Utf16StringMarshaller reads characters up to the terminating NUL and turns a null
            // pointer into a null string, so SetDocString may receive null.
            __pStrDoc = Utf16StringMarshaller.ConvertToManaged(__pStrDoc_native);
            // NOTE: We're not marshalling back any [out]-only or [in,out] parameters.
            __retVal = ComInterfaceDispatch.GetInstance<ICreateTypeInfo>(__this_native).SetDocString(__pStrDoc);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }
    
    /// <summary>
    /// The help context is a plain int and crosses unchanged, including zero and negative values.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new []{typeof(CallConvMemberFunction)})]
    internal static unsafe HRESULT ABI_SetHelpContext(ComInterfaceDispatch* __this_native, int dwHelpContext)
    {
        var __retVal = HRESULT.S_OK;
        try
        {
            // NOTE: We're not marshalling back any [out]-only or [in,out] parameters.
            __retVal = ComInterfaceDispatch.GetInstance<ICreateTypeInfo>(__this_native).SetHelpContext(dwHelpContext);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }
    
    /// <summary>
    /// Both version halves are forwarded as signed 16-bit values in the order received, major
    /// first, with no range check here.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new []{typeof(CallConvMemberFunction)})]
    internal static unsafe HRESULT ABI_SetVersion(ComInterfaceDispatch* __this_native, short wMajorVerNum, short wMinorVerNum)
    {
        var __retVal = HRESULT.S_OK;
        try
        {
            // NOTE: We're not marshalling back any [out]-only or [in,out] parameters.
            __retVal = ComInterfaceDispatch.GetInstance<ICreateTypeInfo>(__this_native).SetVersion(wMajorVerNum, wMinorVerNum);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }
    
    /// <summary>
    /// The FUNCDESC pointer is handed to the implementation as is, so the implementation reads the
    /// caller's memory directly; the index is forwarded without validation.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new []{typeof(CallConvMemberFunction)})]
    internal static unsafe HRESULT ABI_AddFuncDesc(ComInterfaceDispatch* __this_native, int index, FUNCDESC* pFuncDesc)
    {
        var __retVal = HRESULT.S_OK;
        try
        {
            // NOTE: We're not marshalling back any [out]-only or [in,out] parameters.
            __retVal = ComInterfaceDispatch.GetInstance<ICreateTypeInfo>(__this_native).AddFuncDesc(index, pFuncDesc);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }
    
    /// <summary>
    /// Both the index and the hRefType handle are forwarded unchecked; deciding whether they are
    /// valid is left to the implementation's returned HRESULT.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new []{typeof(CallConvMemberFunction)})]
    internal static unsafe HRESULT ABI_AddImplType(ComInterfaceDispatch* __this_native, int index, int hRefType)
    {
        var __retVal = HRESULT.S_OK;
        try
        {
            // NOTE: We're not marshalling back any [out]-only or [in,out] parameters.
            __retVal = ComInterfaceDispatch.GetInstance<ICreateTypeInfo>(__this_native).AddImplType(index, hRefType);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }
    
    /// <summary>
    /// IMPLTYPEFLAGS, like TYPEFLAGS, is a by-value enum that needs no conversion before
    /// forwarding.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new []{typeof(CallConvMemberFunction)})]
    internal static unsafe HRESULT ABI_SetImplTypeFlags(ComInterfaceDispatch* __this_native, int index, IMPLTYPEFLAGS implTypeFlags)
    {
        var __retVal = HRESULT.S_OK;
        try
        {
            // NOTE: We're not marshalling back any [out]-only or [in,out] parameters.
            __retVal = ComInterfaceDispatch.GetInstance<ICreateTypeInfo>(__this_native).SetImplTypeFlags(index, implTypeFlags);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }
    
    /// <summary>
    /// The alignment crosses as a signed 16-bit value; nothing here rejects zero or negative input.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new []{typeof(CallConvMemberFunction)})]
    internal static unsafe HRESULT ABI_SetAlignment(ComInterfaceDispatch* __this_native, short cbAlignment)
    {
        var __retVal = HRESULT.S_OK;
        try
        {
            // NOTE: We're not marshalling back any [out]-only or [in,out] parameters.
            __retVal = ComInterfaceDispatch.GetInstance<ICreateTypeInfo>(__this_native).SetAlignment(cbAlignment);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }
    
    [UnmanagedCallersOnly(CallConvs = new []{typeof(CallConvMemberFunction)})]
    internal static unsafe HRESULT ABI_SetSchema(ComInterfaceDispatch* __this_native, ushort* __pStrSchema_native)
    {
        var __pStrSchema = default(global::System.String);
        var __retVal = HRESULT.S_OK;
        try
        {
            // Same UTF-16 conversion as SetDocString: a null pointer becomes a null schema string.
            __pStrSchema = Utf16StringMarshaller.ConvertToManaged(__pStrSchema_native);
            // NOTE: We're not marshalling back any [out]-only or [in,out] parameters.
            __retVal = ComInterfaceDispatch.GetInstance<ICreateTypeInfo>(__this_native).SetSchema(__pStrSchema);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }
    
    /// <summary>
    /// Same pass-through as AddFuncDesc, with a VARDESC pointer into caller memory instead of a
    /// FUNCDESC.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new []{typeof(CallConvMemberFunction)})]
    internal static unsafe HRESULT ABI_AddVarDesc(ComInterfaceDispatch* __this_native, int index, VARDESC* pVarDesc)
    {
        var __retVal = HRESULT.S_OK;
        try
        {
            // NOTE: We're not marshalling back any [out]-only or [in,out] parameters.
            __retVal = ComInterfaceDispatch.GetInstance<ICreateTypeInfo>(__this_native).AddVarDesc(index, pVarDesc);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }
    
    /// <summary>
    /// Converts a native array of cNames string pointers into a managed string array before
    /// forwarding; under OLE Automation the first name belongs to the function and the rest to its
    /// parameters.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new []{typeof(CallConvMemberFunction)})]
    internal static unsafe HRESULT ABI_SetFuncAndParamNames(ComInterfaceDispatch* __this_native, int index, nint* __rgszNames_native, int cNames)
    {
        var __rgszNames = default(global::System.String[]);
        var __retVal = HRESULT.S_OK;
        int __cNames;
        // SkipInit avoids a redundant zero store, since the count is assigned at the start of the
        // try before any read.
        Unsafe.SkipInit(out __cNames);
        try
        {
            __cNames = cNames;
            // ArrayMarshaller returns null when the native array pointer is null and otherwise
            // allocates a managed string array with __cNames entries.
            __rgszNames = ArrayMarshaller<global::System.String, nint>.AllocateContainerForManagedElements(__rgszNames_native, __cNames);
            // The native side is viewed as a span of __cNames pointer-sized entries over the
            // caller's array; no element is copied at this point.
            var __rgszNames_native_span = ArrayMarshaller<global::System.String, nint>.GetUnmanagedValuesSource(__rgszNames_native, __cNames);
            var __rgszNames_managed_span = ArrayMarshaller<global::System.String, nint>.GetManagedValuesDestination(__rgszNames);
            // Each element pointer is converted on its own: with cNames 3, native entries 0, 1 and
            // 2 become managed entries 0, 1 and 2, and a null element pointer becomes a null
            // string rather than an error.
            for (int i = 0; i < __cNames; i++)
            {
                __rgszNames_managed_span[i] = Utf16StringMarshaller.ConvertToManaged((ushort*)__rgszNames_native_span[i]);
            }
            // NOTE: We're not marshalling back any [out]-only or [in,out] parameters.
            __retVal = ComInterfaceDispatch.GetInstance<ICreateTypeInfo>(__this_native).SetFuncAndParamNames(index, __rgszNames, cNames);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }
    
    [UnmanagedCallersOnly(CallConvs = new []{typeof(CallConvMemberFunction)})]
    internal static unsafe HRESULT ABI_SetVarName(ComInterfaceDispatch* __this_native, int index, ushort* __szName_native)
    {
        var __szName = default(global::System.String);
        var __retVal = HRESULT.S_OK;
        try
        {
            // The variable name goes through the UTF-16 conversion, so a null pointer reaches
            // SetVarName as a null string.
            __szName = Utf16StringMarshaller.ConvertToManaged(__szName_native);
            // NOTE: We're not marshalling back any [out]-only or [in,out] parameters.
            __retVal = ComInterfaceDispatch.GetInstance<ICreateTypeInfo>(__this_native).SetVarName(index, __szName);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }
    
    /// <summary>
    /// The TYPEDESC pointer is forwarded without copying; any nested type description it refers to
    /// is read by the implementation from caller memory.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new []{typeof(CallConvMemberFunction)})]
    internal static unsafe HRESULT ABI_SetTypeDescAlias(ComInterfaceDispatch* __this_native, TYPEDESC* pTDescAlias)
    {
        var __retVal = HRESULT.S_OK;
        try
        {
            // NOTE: We're not marshalling back any [out]-only or [in,out] parameters.
            __retVal = ComInterfaceDispatch.GetInstance<ICreateTypeInfo>(__this_native).SetTypeDescAlias(pTDescAlias);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }
    
    [UnmanagedCallersOnly(CallConvs = new []{typeof(CallConvMemberFunction)})]
    internal static unsafe HRESULT ABI_DefineFuncAsDllEntry(ComInterfaceDispatch* __this_native, int index, ushort* __szDllName_native, ushort* __szProcName_native)
    {
        var __szDllName = default(global::System.String);
        var __szProcName = default(global::System.String);
        var __retVal = HRESULT.S_OK;
        try
        {
            // The procedure name is converted before the DLL name, the reverse of the parameter
            // order; both conversions only read caller memory, so the order has no visible effect,
            // and a failure in either is caught below.
            __szProcName = Utf16StringMarshaller.ConvertToManaged(__szProcName_native);
            __szDllName = Utf16StringMarshaller.ConvertToManaged(__szDllName_native);
            // NOTE: We're not marshalling back any [out]-only or [in,out] parameters.
            __retVal = ComInterfaceDispatch.GetInstance<ICreateTypeInfo>(__this_native).DefineFuncAsDllEntry(index, __szDllName, __szProcName);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }
    
    [UnmanagedCallersOnly(CallConvs = new []{typeof(CallConvMemberFunction)})]
    internal static unsafe HRESULT ABI_SetFuncDocString(ComInterfaceDispatch* __this_native, int index, ushort* __szDocString_native)
    {
        var __szDocString = default(global::System.String);
        var __retVal = HRESULT.S_OK;
        try
        {
            // The index picks which function the documentation string belongs to; a null string
            // pointer reaches the implementation as null.
            __szDocString = Utf16StringMarshaller.ConvertToManaged(__szDocString_native);
            // NOTE: We're not marshalling back any [out]-only or [in,out] parameters.
            __retVal = ComInterfaceDispatch.GetInstance<ICreateTypeInfo>(__this_native).SetFuncDocString(index, __szDocString);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }
    
    [UnmanagedCallersOnly(CallConvs = new []{typeof(CallConvMemberFunction)})]
    internal static unsafe HRESULT ABI_SetVarDocString(ComInterfaceDispatch* __this_native, int index, ushort* __szDocString_native)
    {
        var __szDocString = default(global::System.String);
        var __retVal = HRESULT.S_OK;
        try
        {
            // Mirrors SetFuncDocString, with the index selecting a variable instead of a function.
            __szDocString = Utf16StringMarshaller.ConvertToManaged(__szDocString_native);
            // NOTE: We're not marshalling back any [out]-only or [in,out] parameters.
            __retVal = ComInterfaceDispatch.GetInstance<ICreateTypeInfo>(__this_native).SetVarDocString(index, __szDocString);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }
    
    [UnmanagedCallersOnly(CallConvs = new []{typeof(CallConvMemberFunction)})]
    internal static unsafe HRESULT ABI_SetFuncHelpContext(ComInterfaceDispatch* __this_native, int index, int dwHelpContext)
    {
        // Both the index and the help context value cross as plain ints with no conversion.
        var __retVal = HRESULT.S_OK;
        try
        {
            // NOTE: We're not marshalling back any [out]-only or [in,out] parameters.
            __retVal = ComInterfaceDispatch.GetInstance<ICreateTypeInfo>(__this_native).SetFuncHelpContext(index, dwHelpContext);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }
    
    [UnmanagedCallersOnly(CallConvs = new []{typeof(CallConvMemberFunction)})]
    internal static unsafe HRESULT ABI_SetVarHelpContext(ComInterfaceDispatch* __this_native, int index, int dwHelpContext)
    {
        // Same shape as SetFuncHelpContext, applied to the variable at the given index.
        var __retVal = HRESULT.S_OK;
        try
        {
            // NOTE: We're not marshalling back any [out]-only or [in,out] parameters.
            __retVal = ComInterfaceDispatch.GetInstance<ICreateTypeInfo>(__this_native).SetVarHelpContext(index, dwHelpContext);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }
    
    /// <summary>
    /// Unlike the other string parameters, this one is a BSTR, whose length is stored in front of
    /// its characters.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new []{typeof(CallConvMemberFunction)})]
    internal static unsafe HRESULT ABI_SetMops(ComInterfaceDispatch* __this_native, int index, ushort* __bstrMops_native)
    {
        var __bstrMops = default(global::System.String);
        var __retVal = HRESULT.S_OK;
        try
        {
            // BStrStringMarshaller uses the stored length instead of scanning for a NUL, so
            // embedded NUL characters survive, and a null BSTR becomes a null string; the BSTR is
            // not freed here and stays owned by the caller.
            __bstrMops = BStrStringMarshaller.ConvertToManaged(__bstrMops_native);
            // NOTE: We're not marshalling back any [out]-only or [in,out] parameters.
            __retVal = ComInterfaceDispatch.GetInstance<ICreateTypeInfo>(__this_native).SetMops(index, __bstrMops);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }
    
    [UnmanagedCallersOnly(CallConvs = new []{typeof(CallConvMemberFunction)})]
    internal static unsafe HRESULT ABI_SetTypeIdldesc(ComInterfaceDispatch* __this_native, IDLDESC* pIdlDesc)
    {
        // The IDLDESC pointer is forwarded unchanged, so the implementation reads the caller's
        // structure directly.
        var __retVal = HRESULT.S_OK;
        try
        {
            // NOTE: We're not marshalling back any [out]-only or [in,out] parameters.
            __retVal = ComInterfaceDispatch.GetInstance<ICreateTypeInfo>(__this_native).SetTypeIdldesc(pIdlDesc);
        }
        catch (global::System.Exception __exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }
    
    [UnmanagedCallersOnly(CallConvs = new []{typeof(CallConvMemberFunction)})]
    internal static unsafe HRESULT ABI_LayOut(ComInterfaceDispatch* __this_native)
    {
        var __retVal = HRESULT.S_OK;
        try
        {
            // LayOut takes no arguments, so the forwarded call and the exception handling make up
            // the whole method.
            __retVal = ComInterfaceDispatch.GetInstance<ICreateTypeInfo>(__this_native).LayOut();
        }
        catch (global::System.Exception __exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception);
        }
        return __retVal;
    }
}

/// <summary>
/// Supplies the two static members IIUnknownInterfaceType requires: the managed vtable that native
/// callers dispatch through and the interface identifier it answers to.
/// </summary>
internal class CreateTypeInfoUnknownMarshaller : IIUnknownInterfaceType
{
    /// <summary>
    /// Cached vtable pointer; it stays null until the ManagedVirtualMethodTable getter first runs.
    /// </summary>
    private static unsafe void** _vtable;

    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            // The first access builds the table and stores it, and later accesses return the
            // cached pointer without rebuilding.
            if (_vtable == null)
            {
                // The table comes from ICreateTypeInfo2Dispatch.CreateManagedVirtualFunctionTable,
                // and the assignment both caches it and returns it.
                return _vtable = ICreateTypeInfo2Dispatch.CreateManagedVirtualFunctionTable();
            }
            return _vtable;
        }
    }

    /// <summary>
    /// The identifier is built once from 16 bytes; the Guid byte-array constructor reads the first
    /// three fields in little-endian order and the last eight bytes as given.
    /// </summary>
    public static global::System.Guid Iid { get; } = new global::System.Guid(new byte[] { 14, 4, 2, 0, 0, 0, 0, 0, 192, 0, 0, 0, 0, 0, 0, 70 });
}

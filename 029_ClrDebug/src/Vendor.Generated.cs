using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using ClrDebug;
using ClrDebug.DbgEng;

/// <summary>
/// Supplies ComWrappers with the interface identifier and native method table for the stack unwind
/// context type, whose table is built by IStackUnwindContext2Proxy. The Iid bytes must stay exactly
/// as given, because native callers match this identifier bit for bit.
/// </summary>
internal class StackUnwindContextInterfaceType : System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType
{
    private static unsafe void** _vtable;

    ///<inheritdoc />
    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            // ComWrappers requires a non-null pointer for a user defined vtable. This requirement means that
            // the first time this property is used, it can't be read from multiple threads safely. This means
            // that several threads can race to get the value of this property and each will get a different result,
            // but only one will be saved and given to future callers.

            if (_vtable == null)
            {
                // The assignment and the return are one expression, so the table built on this
                // call is the one handed back, even if another thread stores a different table at
                // the same moment.
                return _vtable = IStackUnwindContext2Proxy.CreateManagedVirtualFunctionTable();
            }

            // Once the field is set, every later caller gets the same pointer, so its slots must
            // stay valid for the life of the process.
            return _vtable;
        }
    }

    ///<inheritdoc />
    public static Guid Iid { get; } = new Guid(new byte[] { 52, 37, 116, 45, 32, 252, 114, 68, 165, 221, 58, 102, 191, 237, 88, 50 });
}

[System.Runtime.InteropServices.DynamicInterfaceCastableImplementation]
partial interface IStackUnwindContext2Proxy : ISvcStackUnwindContext2
{
    /// <summary>
    /// These explicit base-interface members only satisfy the compiler for the proxy interface.
    /// Native calls reach the ABI_ stubs through the vtable instead, so these bodies throw
    /// UnreachableException if ever run.
    /// </summary>
    HRESULT ISvcStackUnwindContext.GetProcess(out ISvcProcess process)
    {
        throw new UnreachableException();
    }

    HRESULT ISvcStackUnwindContext.GetThread(out ISvcThread thread)
    {
        throw new UnreachableException();
    }

    HRESULT ISvcStackUnwindContext.SetContextData(object component, object contextData)
    {
        throw new UnreachableException();
    }

    HRESULT ISvcStackUnwindContext.GetContextData(object component, out object contextData)
    {
        throw new UnreachableException();
    }
}

/// <summary>
/// Same pattern as the context type above, with IStackUnwindContext3Proxy building the table. The
/// Iid is a separate identifier, so it must not be shared with the earlier type.
/// </summary>
internal class StackUnwindContext3InterfaceType : System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType
{
    private static unsafe void** _vtable;

    ///<inheritdoc />
    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            // ComWrappers requires a non-null pointer for a user defined vtable. This requirement means that
            // the first time this property is used, it can't be read from multiple threads safely. This means
            // that several threads can race to get the value of this property and each will get a different result,
            // but only one will be saved and given to future callers.

            if (_vtable == null)
            {
                return _vtable = IStackUnwindContext3Proxy.CreateManagedVirtualFunctionTable();
            }

            return _vtable;
        }
    }

    ///<inheritdoc />
    public static Guid Iid { get; } = new Guid(new byte[] { 238, 203, 207, 229, 61, 232, 31, 69, 162, 107, 214, 135, 199, 33, 89, 221 });
}

[System.Runtime.InteropServices.DynamicInterfaceCastableImplementation]
partial interface IStackUnwindContext3Proxy : ISvcStackUnwindContext3
{
    HRESULT ISvcStackUnwindContext.GetProcess(out ISvcProcess process)
    {
        throw new UnreachableException();
    }

    HRESULT ISvcStackUnwindContext.GetThread(out ISvcThread thread)
    {
        throw new UnreachableException();
    }

    HRESULT ISvcStackUnwindContext.SetContextData(object component, object contextData)
    {
        throw new UnreachableException();
    }

    HRESULT ISvcStackUnwindContext.GetContextData(object component, out object contextData)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// The third-level proxy must also stub members inherited through ISvcStackUnwindContext2, or
    /// the interface would not compile.
    /// </summary>
    HRESULT ISvcStackUnwindContext2.GetExecutionUnit(out ISvcExecutionUnit execUnit)
    {
        throw new UnreachableException();
    }
}

/// <summary>
/// Describes the step controller to ComWrappers. The table from IStepControllerProxy points its
/// slots at the ABI_ stubs below, so slot order there must match the native interface.
/// </summary>
internal class StepControllerInterfaceType : System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType
{
    private static unsafe void** _vtable;

    ///<inheritdoc />
    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            // ComWrappers requires a non-null pointer for a user defined vtable. This requirement means that
            // the first time this property is used, it can't be read from multiple threads safely. This means
            // that several threads can race to get the value of this property and each will get a different result,
            // but only one will be saved and given to future callers.

            if (_vtable == null)
            {
                return _vtable = IStepControllerProxy.CreateManagedVirtualFunctionTable();
            }

            return _vtable;
        }
    }

    ///<inheritdoc />
    public static Guid Iid { get; } = new Guid(new byte[] { 124, 51, 160, 92, 173, 128, 29, 71, 155, 79, 55, 128, 62, 64, 135, 204 });
}

[System.Runtime.InteropServices.DynamicInterfaceCastableImplementation]
partial interface IStepControllerProxy : ISvcStepController
{
    /// <summary>
    /// UnmanagedCallersOnly stubs are entered straight from native code, and a managed exception
    /// must not cross that boundary. Every failure is therefore turned into a return value inside
    /// the method.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_NotifyOnChange(ComWrappers.ComInterfaceDispatch* __this_native, void* __pNotify_native)
    {
        // This is declared outside the try so it is in scope for the whole call. Its default is
        // never handed to the managed controller, because a conversion failure goes straight to
        // the catch.
        ISvcTargetStateChangeNotification __pNotify_managed = default;
        var __retVal_managed = HRESULT.S_OK;

        // Converting the native pointer happens inside the try, so a marshalling failure also
        // comes back as an HRESULT rather than an unhandled exception.
        try
        {
            __pNotify_managed = ComInterfaceMarshaller<ISvcTargetStateChangeNotification>.ConvertToManaged(__pNotify_native);
            // GetInstance recovers the managed object that ComWrappers wrapped for this native
            // pointer. The controller's own HRESULT is passed back unchanged.
            __retVal_managed = ComWrappers.ComInterfaceDispatch.GetInstance<ISvcStepController>(__this_native).NotifyOnChange(__pNotify_managed);
        }
        catch (Exception e)
        {
            // Any exception from conversion or from the controller becomes that exception's
            // HRESULT, so native callers only ever see an error code.
            __retVal_managed = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(e);
        }

        return __retVal_managed;
    }

    /// <summary>
    /// Mirrors ABI_NotifyOnChange. The notification pointer is converted the same way, so the
    /// managed controller gets a wrapper for the same native sink it registered.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_RemoveOnChange(ComWrappers.ComInterfaceDispatch* __this_native, void* __pNotify_native)
    {
        ISvcTargetStateChangeNotification __pNotify_managed = default;
        var __retVal_managed = HRESULT.S_OK;

        try
        {
            __pNotify_managed = ComInterfaceMarshaller<ISvcTargetStateChangeNotification>.ConvertToManaged(__pNotify_native);
            __retVal_managed = ComWrappers.ComInterfaceDispatch.GetInstance<ISvcStepController>(__this_native).RemoveOnChange(__pNotify_managed);
        }
        catch (Exception e)
        {
            __retVal_managed = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(e);
        }

        return __retVal_managed;
    }

    /// <summary>
    /// Returns an enum rather than an HRESULT, so a failure cannot be told apart from a real status
    /// by the return type alone.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static unsafe TargetStatus ABI_GetStatus(ComWrappers.ComInterfaceDispatch* __this_native)
    {
        // This initial value is always replaced, either in the try or in the catch. It only
        // satisfies definite assignment.
        var __retVal_managed = TargetStatus.TargetRunPending;

        try
        {
            __retVal_managed = ComWrappers.ComInterfaceDispatch.GetInstance<ISvcStepController>(__this_native).GetStatus();
        }
        catch (Exception e)
        {
            // On an exception, the returned TargetStatus is whatever ExceptionAsDefaultMarshaller
            // produces for that enum, not the initial value above.
            __retVal_managed = ExceptionAsDefaultMarshaller<TargetStatus>.ConvertToUnmanaged(e);
        }

        return __retVal_managed;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HaltReason ABI_GetHaltReason(ComWrappers.ComInterfaceDispatch* __this_native)
    {
        // As in ABI_GetStatus, this is overwritten on both paths and only satisfies definite
        // assignment.
        var __retVal_managed = HaltReason.HaltUnknown;

        try
        {
            __retVal_managed = ComWrappers.ComInterfaceDispatch.GetInstance<ISvcStepController>(__this_native).GetHaltReason();
        }
        catch (Exception e)
        {
            // A failing controller yields the marshaller's default HaltReason, which native
            // callers receive as an ordinary halt reason.
            __retVal_managed = ExceptionAsDefaultMarshaller<HaltReason>.ConvertToUnmanaged(e);
        }

        return __retVal_managed;
    }
}

/// <summary>
/// Each ComInterfaceType class that follows pairs one Iid with the table built by its own Vtable
/// type. The pairing must stay one to one, or native QueryInterface would hand out a table that
/// does not fit the interface.
/// </summary>
internal class ComInterfaceTypeOne : System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType
{
    private static unsafe void** _vtable;

    ///<inheritdoc />
    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            // ComWrappers requires a non-null pointer for a user defined vtable. This requirement means that
            // the first time this property is used, it can't be read from multiple threads safely. This means
            // that several threads can race to get the value of this property and each will get a different result,
            // but only one will be saved and given to future callers.

            if (_vtable == null)
            {
                return _vtable = ComInterfaceTypeOneVtable.CreateManagedVirtualFunctionTable();
            }

            return _vtable;
        }
    }

    ///<inheritdoc />
    public static Guid Iid { get; } = new Guid(new byte[] { 95, 73, 71, 121, 59, 56, 199, 73, 177, 197, 31, 149, 157, 217, 157, 9 });
}

internal class ComInterfaceTypeTwo : System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType
{
    private static unsafe void** _vtable;

    ///<inheritdoc />
    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            // ComWrappers requires a non-null pointer for a user defined vtable. This requirement means that
            // the first time this property is used, it can't be read from multiple threads safely. This means
            // that several threads can race to get the value of this property and each will get a different result,
            // but only one will be saved and given to future callers.

            if (_vtable == null)
            {
                return _vtable = ComInterfaceTypeTwoVtable.CreateManagedVirtualFunctionTable();
            }

            return _vtable;
        }
    }

    ///<inheritdoc />
    public static Guid Iid { get; } = new Guid(new byte[] { 56, 52, 81, 210, 218, 24, 96, 67, 130, 66, 73, 224, 99, 143, 178, 164 });
}

internal class ComInterfaceTypeThree : System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType
{
    private static unsafe void** _vtable;

    ///<inheritdoc />
    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            // ComWrappers requires a non-null pointer for a user defined vtable. This requirement means that
            // the first time this property is used, it can't be read from multiple threads safely. This means
            // that several threads can race to get the value of this property and each will get a different result,
            // but only one will be saved and given to future callers.

            if (_vtable == null)
            {
                return _vtable = ComInterfaceTypeThreeVtable.CreateManagedVirtualFunctionTable();
            }

            return _vtable;
        }
    }

    ///<inheritdoc />
    public static Guid Iid { get; } = new Guid(new byte[] { 184, 248, 79, 27, 135, 189, 162, 67, 141, 83, 199, 71, 199, 119, 22, 224 });
}

internal class ComInterfaceTypeFour : System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType
{
    private static unsafe void** _vtable;

    ///<inheritdoc />
    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            // ComWrappers requires a non-null pointer for a user defined vtable. This requirement means that
            // the first time this property is used, it can't be read from multiple threads safely. This means
            // that several threads can race to get the value of this property and each will get a different result,
            // but only one will be saved and given to future callers.

            if (_vtable == null)
            {
                return _vtable = ComInterfaceTypeFourVtable.CreateManagedVirtualFunctionTable();
            }

            return _vtable;
        }
    }

    ///<inheritdoc />
    public static Guid Iid { get; } = new Guid(new byte[] { 93, 200, 225, 146, 251, 192, 55, 79, 137, 97, 246, 239, 72, 107, 223, 9 });
}

internal class ComInterfaceTypeFive : System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType
{
    private static unsafe void** _vtable;

    ///<inheritdoc />
    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            // ComWrappers requires a non-null pointer for a user defined vtable. This requirement means that
            // the first time this property is used, it can't be read from multiple threads safely. This means
            // that several threads can race to get the value of this property and each will get a different result,
            // but only one will be saved and given to future callers.

            if (_vtable == null)
            {
                return _vtable = ComInterfaceTypeFiveVtable.CreateManagedVirtualFunctionTable();
            }

            return _vtable;
        }
    }

    ///<inheritdoc />
    public static Guid Iid { get; } = new Guid(new byte[] { 172, 124, 195, 20, 109, 73, 22, 73, 175, 117, 2, 52, 94, 39, 218, 62 });
}

internal class ComInterfaceTypeSix : System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType
{
    private static unsafe void** _vtable;

    ///<inheritdoc />
    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            // ComWrappers requires a non-null pointer for a user defined vtable. This requirement means that
            // the first time this property is used, it can't be read from multiple threads safely. This means
            // that several threads can race to get the value of this property and each will get a different result,
            // but only one will be saved and given to future callers.

            if (_vtable == null)
            {
                return _vtable = ComInterfaceTypeSixVtable.CreateManagedVirtualFunctionTable();
            }

            return _vtable;
        }
    }

    ///<inheritdoc />
    public static Guid Iid { get; } = new Guid(new byte[] { 205, 41, 220, 145, 110, 240, 254, 70, 140, 95, 172, 103, 135, 183, 156, 110 });
}

/// <summary>
/// Describes the symbol discriminator values enumerator. Its table is built by
/// ISymbolDiscriminatorValuesEnumeratorProxy, which supplies ABI_Reset.
/// </summary>
internal class SymbolDiscriminatorValuesEnumeratorInterfaceType : System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType
{
    private static unsafe void** _vtable;

    ///<inheritdoc />
    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            // ComWrappers requires a non-null pointer for a user defined vtable. This requirement means that
            // the first time this property is used, it can't be read from multiple threads safely. This means
            // that several threads can race to get the value of this property and each will get a different result,
            // but only one will be saved and given to future callers.

            if (_vtable == null)
            {
                return _vtable = ISymbolDiscriminatorValuesEnumeratorProxy.CreateManagedVirtualFunctionTable();
            }

            return _vtable;
        }
    }

    ///<inheritdoc />
    public static Guid Iid { get; } = new Guid(new byte[] { 66, 7, 69, 128, 165, 192, 96, 65, 132, 48, 144, 178, 33, 46, 19, 44 });
}

[System.Runtime.InteropServices.DynamicInterfaceCastableImplementation]
partial interface ISymbolDiscriminatorValuesEnumeratorProxy : ISvcSymbolDiscriminatorValuesEnumerator
{
    /// <summary>
    /// Reset has no arguments to marshal, so the only failure source is the managed enumerator
    /// itself.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_Reset(ComWrappers.ComInterfaceDispatch* __this_native)
    {
        // This is replaced on both paths. S_OK is never returned merely because of this
        // initializer.
        var __retVal_managed = HRESULT.S_OK;

        try
        {
            __retVal_managed = ComWrappers.ComInterfaceDispatch.GetInstance<ISvcSymbolDiscriminatorValuesEnumerator>(__this_native).Reset();
        }
        catch (Exception e)
        {
            // Exceptions from Reset become an HRESULT here, since none may escape into the native
            // caller.
            __retVal_managed = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(e);
        }

        return __retVal_managed;
    }
}

internal class ComInterfaceTypeSeven : System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType
{
    private static unsafe void** _vtable;

    ///<inheritdoc />
    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            // ComWrappers requires a non-null pointer for a user defined vtable. This requirement means that
            // the first time this property is used, it can't be read from multiple threads safely. This means
            // that several threads can race to get the value of this property and each will get a different result,
            // but only one will be saved and given to future callers.

            if (_vtable == null)
            {
                return _vtable = ComInterfaceTypeSevenVtable.CreateManagedVirtualFunctionTable();
            }

            return _vtable;
        }
    }

    ///<inheritdoc />
    public static Guid Iid { get; } = new Guid(new byte[] { 228, 141, 154, 148, 249, 191, 132, 79, 163, 239, 121, 178, 241, 84, 65, 90 });
}

internal class ComInterfaceTypeEight : System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType
{
    private static unsafe void** _vtable;

    ///<inheritdoc />
    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            // ComWrappers requires a non-null pointer for a user defined vtable. This requirement means that
            // the first time this property is used, it can't be read from multiple threads safely. This means
            // that several threads can race to get the value of this property and each will get a different result,
            // but only one will be saved and given to future callers.

            if (_vtable == null)
            {
                return _vtable = ComInterfaceTypeEightVtable.CreateManagedVirtualFunctionTable();
            }

            return _vtable;
        }
    }

    ///<inheritdoc />
    public static Guid Iid { get; } = new Guid(new byte[] { 62, 57, 127, 250, 147, 154, 222, 66, 191, 65, 78, 217, 200, 228, 104, 130 });
}

internal class ComInterfaceTypeNine : System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType
{
    private static unsafe void** _vtable;

    ///<inheritdoc />
    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            // ComWrappers requires a non-null pointer for a user defined vtable. This requirement means that
            // the first time this property is used, it can't be read from multiple threads safely. This means
            // that several threads can race to get the value of this property and each will get a different result,
            // but only one will be saved and given to future callers.

            if (_vtable == null)
            {
                return _vtable = ComInterfaceTypeNineVtable.CreateManagedVirtualFunctionTable();
            }

            return _vtable;
        }
    }

    ///<inheritdoc />
    public static Guid Iid { get; } = new Guid(new byte[] { 226, 21, 110, 183, 46, 19, 237, 66, 158, 250, 215, 152, 237, 110, 166, 165 });
}

internal class ComInterfaceTypeTen : System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType
{
    private static unsafe void** _vtable;

    ///<inheritdoc />
    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            // ComWrappers requires a non-null pointer for a user defined vtable. This requirement means that
            // the first time this property is used, it can't be read from multiple threads safely. This means
            // that several threads can race to get the value of this property and each will get a different result,
            // but only one will be saved and given to future callers.

            if (_vtable == null)
            {
                return _vtable = ComInterfaceTypeTenVtable.CreateManagedVirtualFunctionTable();
            }

            return _vtable;
        }
    }

    ///<inheritdoc />
    public static Guid Iid { get; } = new Guid(new byte[] { 56, 93, 181, 209, 21, 155, 135, 66, 188, 243, 96, 50, 236, 52, 128, 194 });
}

internal class ComInterfaceTypeEleven : System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType
{
    private static unsafe void** _vtable;

    ///<inheritdoc />
    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            // ComWrappers requires a non-null pointer for a user defined vtable. This requirement means that
            // the first time this property is used, it can't be read from multiple threads safely. This means
            // that several threads can race to get the value of this property and each will get a different result,
            // but only one will be saved and given to future callers.

            if (_vtable == null)
            {
                return _vtable = ComInterfaceTypeElevenVtable.CreateManagedVirtualFunctionTable();
            }

            return _vtable;
        }
    }

    ///<inheritdoc />
    public static Guid Iid { get; } = new Guid(new byte[] { 68, 16, 237, 35, 108, 22, 98, 76, 145, 252, 181, 101, 110, 74, 116, 239 });
}

/*
 * Connects managed implementations of debugger-service interfaces to native callers through
 * ComWrappers method tables. Each vtable class pairs an interface identifier with a table of entry
 * points, built on its first read and then reused from a static field. Native code calls the
 * static ABI_ entry points through those tables: each one recovers the managed object behind the
 * dispatch pointer, converts any interface or Guid argument to managed form, forwards the call and
 * returns the result. Every entry point catches all exceptions and maps them either to the
 * exception's HRESULT or to the return type's default value. The interfaces that list a second
 * base implement that base's members explicitly with bodies that throw UnreachableException.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using static System.Runtime.InteropServices.ComWrappers;
using static ClrDebug.Extensions;

//WARNING: Generated code below
//vvvvvvvvvvvvvvvvvvvvvvvvvvvvvv

//--------------------------------------------
// Interface: ISvcMachineArchitecture
//--------------------------------------------
[DynamicInterfaceCastableImplementation]
unsafe partial interface IMachineArchitecture : global::ClrDebug.DbgEng.ISvcMachineArchitecture
{
    /// <summary>
    /// Native code reaches this through a function pointer in the interface's method table, using
    /// the member-function calling convention; managed code cannot call it directly. On success the
    /// int comes straight from GetArchitecture, so only the exception path gives it HRESULT
    /// meaning.
    /// </summary>
    [UnmanagedCallersOnlyAttribute(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static int ABI_GetArchitecture(ComInterfaceDispatch* __this_native)
    {
        // Starts at zero and is always overwritten, either by the managed result or by the mapped
        // exception.
        int __retVal = default;


        // The call sits in a try block because an exception escaping an UnmanagedCallersOnly
        // method cannot be caught by the native caller and ends the process.
        try
        {
            // GetInstance recovers the managed object this dispatch pointer was created for, and
            // the call goes through its ISvcMachineArchitecture implementation.
            __retVal = ComInterfaceDispatch.GetInstance<global::ClrDebug.DbgEng.ISvcMachineArchitecture>(__this_native).GetArchitecture();
        }
        catch (Exception e)
        {
            // The exception's HResult becomes the return value; for example, an exception whose
            // HResult is 0x80004005 comes back as the int -2147467259.
            __retVal = ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(e);
        }
        return __retVal;
    }

    /// <summary>
    /// Returns the bitness as a plain long with no separate status, so a failure can only show up
    /// in the value itself.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static long ABI_GetBitness(ComInterfaceDispatch* __this_native)
    {
        long __retVal = default;


        try
        {
            __retVal = ComInterfaceDispatch.GetInstance<global::ClrDebug.DbgEng.ISvcMachineArchitecture>(__this_native).GetBitness();
        }
        catch (Exception e)
        {
            // ExceptionAsDefaultMarshaller discards the exception and returns default(long), so a
            // throwing GetBitness reaches native code as 0.
            __retVal = ExceptionAsDefaultMarshaller<long>.ConvertToUnmanaged(e);
        }
        return __retVal;
    }

    /// <summary>
    /// Same shape as ABI_GetBitness: the page size comes straight from the managed object, and a
    /// throw yields 0.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static long ABI_GetPageSize(ComInterfaceDispatch* __this_native)
    {
        long __retVal = default;


        try
        {
            __retVal = ComInterfaceDispatch.GetInstance<global::ClrDebug.DbgEng.ISvcMachineArchitecture>(__this_native).GetPageSize();
        }
        catch (Exception e)
        {
            __retVal = ExceptionAsDefaultMarshaller<long>.ConvertToUnmanaged(e);
        }
        return __retVal;
    }

    /// <summary>
    /// Fetched independently of GetPageSize; this method does not compare the two values, and a
    /// throw again yields 0.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static long ABI_GetPageShift(ComInterfaceDispatch* __this_native)
    {
        long __retVal = default;


        try
        {
            __retVal = ComInterfaceDispatch.GetInstance<global::ClrDebug.DbgEng.ISvcMachineArchitecture>(__this_native).GetPageShift();
        }
        catch (Exception e)
        {
            __retVal = ExceptionAsDefaultMarshaller<long>.ConvertToUnmanaged(e);
        }
        return __retVal;
    }

    /// <summary>
    /// dirKind is an enum passed by value, while the register context arrives as a native interface
    /// pointer that must be wrapped before the managed call.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static long ABI_GetDirectoryBase(ComInterfaceDispatch* __this_native, global::ClrDebug.DbgEng.DirectoryBaseKind dirKind, void* __pSpecialContext_native)
    {
        global::ClrDebug.DbgEng.ISvcRegisterContext __pSpecialContext = default;
        long __retVal = default;


        try
        {
            // The wrap happens inside the try, so if converting the native pointer throws, the
            // caller gets 0 instead of an exception crossing the boundary.
            __pSpecialContext = ComInterfaceMarshaller<global::ClrDebug.DbgEng.ISvcRegisterContext>.ConvertToManaged(__pSpecialContext_native);

            // The wrapped context goes to GetDirectoryBase together with the unchanged dirKind.
            __retVal = ComInterfaceDispatch.GetInstance<global::ClrDebug.DbgEng.ISvcMachineArchitecture>(__this_native).GetDirectoryBase(dirKind, __pSpecialContext);
        }
        catch (Exception e)
        {
            // Any failure, in the wrap or in GetDirectoryBase, becomes 0.
            __retVal = ExceptionAsDefaultMarshaller<long>.ConvertToUnmanaged(e);
        }
        return __retVal;
    }

    /// <summary>
    /// Unlike ABI_GetDirectoryBase, this returns an int and maps failures to the exception's
    /// HRESULT rather than to 0.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static int ABI_GetPagingLevels(ComInterfaceDispatch* __this_native, void* __pSpecialContext_native)
    {
        global::ClrDebug.DbgEng.ISvcRegisterContext __pSpecialContext = default;
        int __retVal = default;


        try
        {
            // Converted inside the try for the same reason as in ABI_GetDirectoryBase.
            __pSpecialContext = ComInterfaceMarshaller<global::ClrDebug.DbgEng.ISvcRegisterContext>.ConvertToManaged(__pSpecialContext_native);

            __retVal = ComInterfaceDispatch.GetInstance<global::ClrDebug.DbgEng.ISvcMachineArchitecture>(__this_native).GetPagingLevels(__pSpecialContext);
        }
        catch (Exception e)
        {
            __retVal = ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(e);
        }
        return __retVal;
    }
}


//--------------------------------------------
// Interface: ISvcMachineConfiguration
//--------------------------------------------
class MachineConfigurationVtable : IIUnknownInterfaceType
{
    /// <summary>
    /// Holds the built method table; null until ManagedVirtualMethodTable is first read.
    /// </summary>
    static unsafe void** _vtable;

    /// <summary>
    /// Required by IIUnknownInterfaceType; supplies the entry-point table used for managed objects
    /// exposed as this interface.
    /// </summary>
    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            // The first read builds the table and each later read returns the same pointer, so
            // every object exposed through this interface shares one table.
            if (_vtable == null)
            {
                _vtable = IMachineConfiguration.CreateManagedVirtualFunctionTable();
            }
            return _vtable;
        }
    }

    /// <summary>
    /// The identifier native callers request this interface by; the array must stay exactly sixteen
    /// bytes, since the Guid(byte[]) constructor throws ArgumentException for any other length.
    /// </summary>
    public static Guid Iid { get; } = new Guid(new byte[] {
        111, 110, 90, 47, 241, 35, 217, 71, 157, 207, 163, 89, 181, 26, 170, 176
    });
}

[DynamicInterfaceCastableImplementation]
unsafe partial interface IMachineConfiguration : global::ClrDebug.DbgEng.ISvcMachineConfiguration
{
    /// <summary>
    /// Forwards to the ISvcMachineConfiguration implementation and, like the architecture query
    /// above, maps an exception to its HRESULT.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static int ABI_GetArchitecture(ComInterfaceDispatch* __this_native)
    {
        int __retVal = default;


        try
        {
            // The object is fetched through ISvcMachineConfiguration, so its implementation of
            // that interface is the one called.
            __retVal = ComInterfaceDispatch.GetInstance<global::ClrDebug.DbgEng.ISvcMachineConfiguration>(__this_native).GetArchitecture();
        }
        catch (Exception e)
        {
            __retVal = ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(e);
        }
        return __retVal;
    }
}


//--------------------------------------------
// Interface: ISvcMachineConfiguration2
//--------------------------------------------
class MachineConfigurationExtendedVtable : IIUnknownInterfaceType
{
    /// <summary>
    /// Same lazy caching as the other vtable classes; here the table comes from
    /// IMachineConfigurationExtended.
    /// </summary>
    static unsafe void** _vtable;

    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            if (_vtable == null)
            {
                _vtable = IMachineConfigurationExtended.CreateManagedVirtualFunctionTable();
            }
            return _vtable;
        }
    }

    /// <summary>
    /// Sixteen bytes, as the Guid constructor requires; a different identifier from the base
    /// configuration interface, so both can be requested separately.
    /// </summary>
    public static Guid Iid { get; } = new Guid(new byte[] {
        223, 120, 55, 214, 79, 254, 184, 74, 144, 78, 14, 51, 78, 90, 124, 211
    });
}

[DynamicInterfaceCastableImplementation]
unsafe partial interface IMachineConfigurationExtended : global::ClrDebug.DbgEng.ISvcMachineConfiguration2, global::ClrDebug.DbgEng.ISvcMachineConfiguration
{
    /// <summary>
    /// Explicit implementation of the base interface's GetArchitecture; calling it through
    /// ISvcMachineConfiguration on this interface throws UnreachableException instead of returning
    /// a value.
    /// </summary>
    int global::ClrDebug.DbgEng.ISvcMachineConfiguration.GetArchitecture()
    {
        throw new UnreachableException();
    }
}


//--------------------------------------------
// Interface: ISvcMachineDebug
//--------------------------------------------
class MachineDebugVtable : IIUnknownInterfaceType
{
    static unsafe void** _vtable;

    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            if (_vtable == null)
            {
                // Built from IMachineDebug, whose only entry point here is
                // ABI_GetNumberOfProcessors.
                _vtable = IMachineDebug.CreateManagedVirtualFunctionTable();
            }
            return _vtable;
        }
    }

    public static Guid Iid { get; } = new Guid(new byte[] {
        78, 186, 192, 89, 232, 132, 46, 74, 136, 116, 131, 223, 3, 227, 207, 245
    });
}

[DynamicInterfaceCastableImplementation]
unsafe partial interface IMachineDebug : global::ClrDebug.DbgEng.ISvcMachineDebug
{
    /// <summary>
    /// The processor count is a long with no status, so on failure native code receives 0.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static long ABI_GetNumberOfProcessors(ComInterfaceDispatch* __this_native)
    {
        long __retVal = default;


        try
        {
            __retVal = ComInterfaceDispatch.GetInstance<global::ClrDebug.DbgEng.ISvcMachineDebug>(__this_native).GetNumberOfProcessors();
        }
        catch (Exception e)
        {
            // A count of 0 is what a throwing GetNumberOfProcessors produces.
            __retVal = ExceptionAsDefaultMarshaller<long>.ConvertToUnmanaged(e);
        }
        return __retVal;
    }
}


//--------------------------------------------
// Interface: ISvcMappingInformation
//--------------------------------------------
class MappingInformationVtable : IIUnknownInterfaceType
{
    static unsafe void** _vtable;

    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            if (_vtable == null)
            {
                _vtable = IMappingInformation.CreateManagedVirtualFunctionTable();
            }
            return _vtable;
        }
    }

    public static Guid Iid { get; } = new Guid(new byte[] {
        46, 148, 163, 49, 69, 225, 18, 65, 144, 20, 136, 220, 117, 147, 2, 142
    });
}

[DynamicInterfaceCastableImplementation]
unsafe partial interface IMappingInformation : global::ClrDebug.DbgEng.ISvcMappingInformation
{
    /// <summary>
    /// Returns an enum value directly; the native side gets the enum's underlying integer.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static global::ClrDebug.DbgEng.SvcMappingForm ABI_GetMappingForm(ComInterfaceDispatch* __this_native)
    {
        // Starts at SvcMappingUnknown, but both paths overwrite it: the try with the managed
        // result, the catch with the enum's default.
        global::ClrDebug.DbgEng.SvcMappingForm __retVal = global::ClrDebug.DbgEng.SvcMappingForm.SvcMappingUnknown;


        try
        {
            __retVal = ComInterfaceDispatch.GetInstance<global::ClrDebug.DbgEng.ISvcMappingInformation>(__this_native).GetMappingForm();
        }
        catch (Exception e)
        {
            // On failure the native caller receives default(SvcMappingForm), the member whose
            // underlying value is zero.
            __retVal = ExceptionAsDefaultMarshaller<global::ClrDebug.DbgEng.SvcMappingForm>.ConvertToUnmanaged(e);
        }
        return __retVal;
    }
}

/// <summary>
/// Pairs an identifier with the table from IMappingInformationExtended; the table is built only
/// once.
/// </summary>
class MappingInformationExtendedVtable : IIUnknownInterfaceType
{
    static unsafe void** _vtable;

    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            if (_vtable == null)
            {
                _vtable = IMappingInformationExtended.CreateManagedVirtualFunctionTable();
            }
            return _vtable;
        }
    }

    public static Guid Iid { get; } = new Guid(new byte[] {
        209, 199, 66, 125, 211, 185, 223, 77, 185, 249, 5, 105, 79, 1, 59, 134
    });
}

/// <summary>
/// Caches the table built by IMachineDebugExtended under its own identifier.
/// </summary>
class MachineDebugExtendedVtable : IIUnknownInterfaceType
{
    static unsafe void** _vtable;

    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            if (_vtable == null)
            {
                _vtable = IMachineDebugExtended.CreateManagedVirtualFunctionTable();
            }
            return _vtable;
        }
    }

    public static Guid Iid { get; } = new Guid(new byte[] {
        61, 242, 6, 37, 179, 196, 72, 66, 156, 55, 127, 128, 187, 126, 72, 147
    });
}

/// <summary>
/// Caches the table built by IMemoryRegionEnumeratorExtended under its own identifier.
/// </summary>
class MemoryRegionEnumeratorVtable : IIUnknownInterfaceType
{
    static unsafe void** _vtable;

    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            if (_vtable == null)
            {
                _vtable = IMemoryRegionEnumeratorExtended.CreateManagedVirtualFunctionTable();
            }
            return _vtable;
        }
    }

    public static Guid Iid { get; } = new Guid(new byte[] {
        42, 167, 39, 227, 217, 101, 69, 69, 147, 4, 9, 240, 16, 75, 177, 56
    });
}


//--------------------------------------------
// Interface: ISvcMemoryRegionEnumerator
//--------------------------------------------
class ModuleEnumeratorVtable : IIUnknownInterfaceType
{
    static unsafe void** _vtable;

    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            if (_vtable == null)
            {
                // The table for this class comes from IMemoryRegionEnumerator, whose entry point
                // is ABI_Reset.
                _vtable = IMemoryRegionEnumerator.CreateManagedVirtualFunctionTable();
            }
            return _vtable;
        }
    }

    public static Guid Iid { get; } = new Guid(new byte[] {
        159, 91, 255, 102, 209, 168, 120, 74, 173, 169, 77, 254, 220, 193, 44, 58
    });
}

[DynamicInterfaceCastableImplementation]
unsafe partial interface IMemoryRegionEnumerator : global::ClrDebug.DbgEng.ISvcMemoryRegionEnumerator
{
    /// <summary>
    /// Forwards the reset and returns the HRESULT the managed Reset chose.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static global::ClrDebug.HRESULT ABI_Reset(ComInterfaceDispatch* __this_native)
    {
        // S_OK is only the starting value; the managed Reset's own HRESULT replaces it, so a
        // failure code it returns passes through unchanged.
        global::ClrDebug.HRESULT __retVal = global::ClrDebug.HRESULT.S_OK;


        try
        {
            // The object is reached through ISvcMemoryRegionEnumerator, and its Reset result is
            // returned as is.
            __retVal = ComInterfaceDispatch.GetInstance<global::ClrDebug.DbgEng.ISvcMemoryRegionEnumerator>(__this_native).Reset();
        }
        catch (Exception e)
        {
            // An exception maps to its own HRESULT, so a throwing Reset reports a failure to the
            // native caller.
            __retVal = (global::ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(e);
        }
        return __retVal;
    }
}

/// <summary>
/// Caches the table from IModuleWithTimestampExtended under its own identifier.
/// </summary>
class ModuleWithTimestampVtable : IIUnknownInterfaceType
{
    static unsafe void** _vtable;

    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            if (_vtable == null)
            {
                _vtable = IModuleWithTimestampExtended.CreateManagedVirtualFunctionTable();
            }
            return _vtable;
        }
    }

    public static Guid Iid { get; } = new Guid(new byte[] {
        15, 62, 55, 86, 21, 214, 127, 72, 149, 185, 55, 147, 30, 42, 154, 144
    });
}

/// <summary>
/// Caches the table from IOSPlatformInformation under its own identifier.
/// </summary>
class OSPlatformInformationVtable : IIUnknownInterfaceType
{
    static unsafe void** _vtable;

    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            if (_vtable == null)
            {
                _vtable = IOSPlatformInformation.CreateManagedVirtualFunctionTable();
            }
            return _vtable;
        }
    }

    public static Guid Iid { get; } = new Guid(new byte[] {
        4, 231, 13, 54, 85, 208, 58, 72, 142, 59, 189, 103, 210, 218, 1, 51
    });
}

/// <summary>
/// Caches the table from IPageFileReaderExtended under its own identifier.
/// </summary>
class PageFileReaderVtable : IIUnknownInterfaceType
{
    static unsafe void** _vtable;

    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            if (_vtable == null)
            {
                _vtable = IPageFileReaderExtended.CreateManagedVirtualFunctionTable();
            }
            return _vtable;
        }
    }

    public static Guid Iid { get; } = new Guid(new byte[] {
        29, 186, 212, 32, 55, 190, 196, 77, 159, 106, 144, 227, 195, 115, 32, 14
    });
}


//--------------------------------------------
// Interface: ISvcModuleEnumerator
//--------------------------------------------
class ModuleEnumeratorAltVtable : IIUnknownInterfaceType
{
    static unsafe void** _vtable;

    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            if (_vtable == null)
            {
                // The table for this class comes from IModuleEnumerator.
                _vtable = IModuleEnumerator.CreateManagedVirtualFunctionTable();
            }
            return _vtable;
        }
    }

    public static Guid Iid { get; } = new Guid(new byte[] {
        75, 74, 232, 171, 163, 30, 88, 64, 184, 117, 161, 214, 154, 123, 179, 254
    });
}

[DynamicInterfaceCastableImplementation]
unsafe partial interface IModuleEnumerator : global::ClrDebug.DbgEng.ISvcModuleEnumerator
{
    /// <summary>
    /// Same pattern as the memory-region Reset: the managed HRESULT is passed back, and an
    /// exception becomes its HResult.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static global::ClrDebug.HRESULT ABI_Reset(ComInterfaceDispatch* __this_native)
    {
        // Overwritten on both paths, so S_OK reaches the caller only when Reset returns S_OK.
        global::ClrDebug.HRESULT __retVal = global::ClrDebug.HRESULT.S_OK;


        try
        {
            __retVal = ComInterfaceDispatch.GetInstance<global::ClrDebug.DbgEng.ISvcModuleEnumerator>(__this_native).Reset();
        }
        catch (Exception e)
        {
            // As above, an exception maps to its HRESULT, and the native caller sees a failure.
            __retVal = (global::ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(e);
        }
        return __retVal;
    }
}

/// <summary>
/// Caches the table from IModuleWithChecksum under its own identifier.
/// </summary>
class ModuleWithChecksumVtable : IIUnknownInterfaceType
{
    static unsafe void** _vtable;

    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            if (_vtable == null)
            {
                _vtable = IModuleWithChecksum.CreateManagedVirtualFunctionTable();
            }
            return _vtable;
        }
    }

    public static Guid Iid { get; } = new Guid(new byte[] {
        138, 58, 194, 90, 140, 109, 146, 76, 172, 27, 129, 62, 110, 241, 180, 138
    });
}


//--------------------------------------------
// Interface: ISvcModuleWithTimestampAndChecksum
//--------------------------------------------
class ModuleWithTimestampAndChecksumVtable : IIUnknownInterfaceType
{
    static unsafe void** _vtable;

    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            if (_vtable == null)
            {
                // Built from IModuleWithTimestampAndChecksum, which adds no entry points here
                // beyond its inherited members.
                _vtable = IModuleWithTimestampAndChecksum.CreateManagedVirtualFunctionTable();
            }
            return _vtable;
        }
    }

    public static Guid Iid { get; } = new Guid(new byte[] {
        241, 19, 71, 255, 221, 116, 188, 76, 131, 12, 127, 19, 215, 227, 26, 163
    });
}

[DynamicInterfaceCastableImplementation]
unsafe partial interface IModuleWithTimestampAndChecksum : global::ClrDebug.DbgEng.ISvcModuleWithTimestampAndChecksum, global::ClrDebug.DbgEng.ISvcModule
{
    /// <summary>
    /// This and the five members below implement ISvcModule explicitly and throw
    /// UnreachableException; their out parameters are never assigned because the throw comes first.
    /// </summary>
    global::ClrDebug.HRESULT global::ClrDebug.DbgEng.ISvcModule.GetContainingProcessKey(out long containingProcessKey)
    {
        throw new UnreachableException();
    }

    global::ClrDebug.HRESULT global::ClrDebug.DbgEng.ISvcModule.GetKey(out long moduleKey)
    {
        throw new UnreachableException();
    }

    global::ClrDebug.HRESULT global::ClrDebug.DbgEng.ISvcModule.GetBaseAddress(out long moduleBaseAddress)
    {
        throw new UnreachableException();
    }

    global::ClrDebug.HRESULT global::ClrDebug.DbgEng.ISvcModule.GetSize(out long moduleSize)
    {
        throw new UnreachableException();
    }

    global::ClrDebug.HRESULT global::ClrDebug.DbgEng.ISvcModule.GetName(out string moduleName)
    {
        throw new UnreachableException();
    }

    global::ClrDebug.HRESULT global::ClrDebug.DbgEng.ISvcModule.GetPath(out string modulePath)
    {
        throw new UnreachableException();
    }
}

/// <summary>
/// Caches the table from IModule under its own identifier.
/// </summary>
class ModuleVtable : IIUnknownInterfaceType
{
    static unsafe void** _vtable;

    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            if (_vtable == null)
            {
                _vtable = IModule.CreateManagedVirtualFunctionTable();
            }
            return _vtable;
        }
    }

    public static Guid Iid { get; } = new Guid(new byte[] {
        53, 32, 192, 49, 20, 212, 224, 75, 159, 233, 207, 168, 200, 139, 51, 233
    });
}

/// <summary>
/// Caches the table from IPrivatePropertiesExtended under its own identifier.
/// </summary>
class PrivatePropertiesVtable : IIUnknownInterfaceType
{
    static unsafe void** _vtable;

    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            if (_vtable == null)
            {
                _vtable = IPrivatePropertiesExtended.CreateManagedVirtualFunctionTable();
            }
            return _vtable;
        }
    }

    public static Guid Iid { get; } = new Guid(new byte[] {
        245, 201, 243, 146, 123, 91, 2, 66, 129, 99, 68, 216, 110, 76, 5, 30
    });
}

/// <summary>
/// Caches the table from IProcess under its own identifier.
/// </summary>
class ProcessVtable : IIUnknownInterfaceType
{
    static unsafe void** _vtable;

    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            if (_vtable == null)
            {
                _vtable = IProcess.CreateManagedVirtualFunctionTable();
            }
            return _vtable;
        }
    }

    public static Guid Iid { get; } = new Guid(new byte[] {
        239, 81, 95, 153, 34, 254, 30, 68, 188, 230, 15, 111, 236, 251, 154, 10
    });
}

/// <summary>
/// Caches the table from IThread under its own identifier.
/// </summary>
class ThreadVtable : IIUnknownInterfaceType
{
    static unsafe void** _vtable;

    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            if (_vtable == null)
            {
                _vtable = IThread.CreateManagedVirtualFunctionTable();
            }
            return _vtable;
        }
    }

    public static Guid Iid { get; } = new Guid(new byte[] {
        88, 83, 78, 225, 221, 86, 113, 76, 152, 248, 237, 237, 17, 57, 132, 38
    });
}

/// <summary>
/// Caches the table from IRegisterContext under its own identifier.
/// </summary>
class RegisterContextVtable2 : IIUnknownInterfaceType
{
    static unsafe void** _vtable;

    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            if (_vtable == null)
            {
                _vtable = IRegisterContext.CreateManagedVirtualFunctionTable();
            }
            return _vtable;
        }
    }

    public static Guid Iid { get; } = new Guid(new byte[] {
        199, 203, 24, 142, 10, 184, 66, 76, 161, 13, 165, 110, 23, 165, 85, 206
    });
}

/// <summary>
/// Caches the table from IAddressContext under its own identifier.
/// </summary>
class AddressContextVtable : IIUnknownInterfaceType
{
    static unsafe void** _vtable;

    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            if (_vtable == null)
            {
                _vtable = IAddressContext.CreateManagedVirtualFunctionTable();
            }
            return _vtable;
        }
    }

    public static Guid Iid { get; } = new Guid(new byte[] {
        177, 208, 9, 200, 99, 69, 119, 69, 191, 220, 175, 149, 31, 206, 83, 8
    });
}

/// <summary>
/// Caches the table from ISystemInformation under its own identifier.
/// </summary>
class SystemInformationVtable : IIUnknownInterfaceType
{
    static unsafe void** _vtable;

    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            if (_vtable == null)
            {
                _vtable = ISystemInformation.CreateManagedVirtualFunctionTable();
            }
            return _vtable;
        }
    }

    public static Guid Iid { get; } = new Guid(new byte[] {
        172, 62, 178, 64, 3, 245, 252, 70, 156, 149, 9, 56, 77, 5, 10, 17
    });
}


//--------------------------------------------
// Interface: ISvcOSPlatformInformation2
//--------------------------------------------
class OSPlatformInformationExtendedVtable : IIUnknownInterfaceType
{
    static unsafe void** _vtable;

    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            if (_vtable == null)
            {
                // Built from IOSPlatformInformationExtended, which also lists
                // ISvcOSPlatformInformation as a base.
                _vtable = IOSPlatformInformationExtended.CreateManagedVirtualFunctionTable();
            }
            return _vtable;
        }
    }

    public static Guid Iid { get; } = new Guid(new byte[] {
        212, 171, 111, 123, 113, 210, 58, 65, 132, 117, 49, 248, 72, 49, 121, 253
    });
}

[DynamicInterfaceCastableImplementation]
unsafe partial interface IOSPlatformInformationExtended : global::ClrDebug.DbgEng.ISvcOSPlatformInformation2, global::ClrDebug.DbgEng.ISvcOSPlatformInformation
{
    /// <summary>
    /// Calling GetOSPlatform through the base interface on this type throws UnreachableException,
    /// leaving pOSPlatform unset.
    /// </summary>
    global::ClrDebug.HRESULT global::ClrDebug.DbgEng.ISvcOSPlatformInformation.GetOSPlatform(out global::ClrDebug.DbgEng.SvcOSPlatform pOSPlatform)
    {
        throw new UnreachableException();
    }
}


//--------------------------------------------
// Interface: ISvcPageFileReader
//--------------------------------------------
class PageFileReaderExtendedVtable : IIUnknownInterfaceType
{
    static unsafe void** _vtable;

    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            if (_vtable == null)
            {
                // The table for this class comes from IPageFileReader, whose entry point is
                // ABI_ReadPage.
                _vtable = IPageFileReader.CreateManagedVirtualFunctionTable();
            }
            return _vtable;
        }
    }

    public static Guid Iid { get; } = new Guid(new byte[] {
        238, 167, 3, 54, 150, 233, 224, 70, 133, 186, 156, 234, 72, 238, 246, 225
    });
}

[DynamicInterfaceCastableImplementation]
unsafe partial interface IPageFileReader : global::ClrDebug.DbgEng.ISvcPageFileReader
{
    /// <summary>
    /// Buffer arrives as a raw nint and is handed on unchanged together with ByteCount and
    /// TranslationEntry; nothing here checks the buffer against ByteCount.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static global::ClrDebug.HRESULT ABI_ReadPage(ComInterfaceDispatch* __this_native, void* __AddressContext_native, long TranslationEntry, long ByteCount, nint Buffer)
    {
        global::ClrDebug.DbgEng.ISvcAddressContext __AddressContext = default;
        // S_OK is replaced by either ReadPage's HRESULT or the mapped exception.
        global::ClrDebug.HRESULT __retVal = global::ClrDebug.HRESULT.S_OK;


        try
        {
            // The native address context is wrapped first, inside the try, so a failed conversion
            // is reported as an HRESULT rather than escaping.
            __AddressContext = ComInterfaceMarshaller<global::ClrDebug.DbgEng.ISvcAddressContext>.ConvertToManaged(__AddressContext_native);

            // ReadPage decides what to write into Buffer; its returned HRESULT goes back to the
            // caller unchanged.
            __retVal = ComInterfaceDispatch.GetInstance<global::ClrDebug.DbgEng.ISvcPageFileReader>(__this_native).ReadPage(__AddressContext, TranslationEntry, ByteCount, Buffer);
        }
        catch (Exception e)
        {
            // A failed read maps to the exception's HRESULT, so the caller does not go on to use a
            // buffer that was never filled.
            __retVal = (global::ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(e);
        }
        return __retVal;
    }
}

class PrivatePropertiesExtendedVtable : IIUnknownInterfaceType
{
    static unsafe void** _vtable;

    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            if (_vtable == null)
            {
                // The table for this class comes from IPrivatePropertiesAlt.
                _vtable = IPrivatePropertiesAlt.CreateManagedVirtualFunctionTable();
            }
            return _vtable;
        }
    }

    public static Guid Iid { get; } = new Guid(new byte[] {
        0, 230, 227, 4, 16, 154, 223, 72, 166, 24, 119, 91, 62, 54, 167, 64
    });
}


//--------------------------------------------
// Interface: ISvcPrivateProperties
//--------------------------------------------
class PageFileVtable : IIUnknownInterfaceType
{
    static unsafe void** _vtable;

    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            if (_vtable == null)
            {
                // The table for this class comes from IPrivateProperties, which supplies the get
                // and set entry points.
                _vtable = IPrivateProperties.CreateManagedVirtualFunctionTable();
            }
            return _vtable;
        }
    }

    public static Guid Iid { get; } = new Guid(new byte[] {
        122, 185, 222, 80, 204, 37, 193, 65, 180, 103, 150, 197, 227, 244, 84, 202
    });
}

[DynamicInterfaceCastableImplementation]
unsafe partial interface IPrivateProperties : global::ClrDebug.DbgEng.ISvcPrivateProperties
{
    /// <summary>
    /// The property set arrives as a pointer to a native Guid and is copied into a managed Guid;
    /// id, bufferSize and the raw buffer pass through unchanged.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static global::ClrDebug.HRESULT ABI_GetProperty(ComInterfaceDispatch* __this_native, global::ClrDebug.GuidMarshaller.GuidNative* __set_native, int id, int bufferSize, nint buffer)
    {
        global::System.Guid __set = default;
        // Holds S_OK only until the managed GetProperty result or the mapped exception replaces
        // it.
        global::ClrDebug.HRESULT __retVal = global::ClrDebug.HRESULT.S_OK;


        try
        {
            // Converted inside the try, so a failure reading the Guid is reported as an HRESULT.
            __set = global::ClrDebug.GuidMarshaller.ConvertToManaged(__set_native);

            // The managed GetProperty fills buffer and reports through its HRESULT; bufferSize is
            // passed on as is.
            __retVal = ComInterfaceDispatch.GetInstance<global::ClrDebug.DbgEng.ISvcPrivateProperties>(__this_native).GetProperty(__set, id, bufferSize, buffer);
        }
        catch (Exception e)
        {
            // An exception maps to its HRESULT, so a failed get reports a failure.
            __retVal = (global::ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(e);
        }
        return __retVal;
    }

    /// <summary>
    /// Mirrors ABI_GetProperty: the Guid is converted, then valueSize and valueBuffer go to
    /// SetProperty unchanged.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static global::ClrDebug.HRESULT ABI_SetProperty(ComInterfaceDispatch* __this_native, global::ClrDebug.GuidMarshaller.GuidNative* __set_native, int id, int valueSize, nint valueBuffer)
    {
        global::System.Guid __set = default;
        global::ClrDebug.HRESULT __retVal = global::ClrDebug.HRESULT.S_OK;


        try
        {
            // As in ABI_GetProperty, the Guid conversion runs inside the try.
            __set = global::ClrDebug.GuidMarshaller.ConvertToManaged(__set_native);

            // SetProperty's HRESULT is returned unchanged on success.
            __retVal = ComInterfaceDispatch.GetInstance<global::ClrDebug.DbgEng.ISvcPrivateProperties>(__this_native).SetProperty(__set, id, valueSize, valueBuffer);
        }
        catch (Exception e)
        {
            // An exception maps to its HRESULT, so a failed set reports a failure.
            __retVal = (global::ClrDebug.HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(e);
        }
        return __retVal;
    }
}
//^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^
//End of generated code

using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;

namespace ClrDebug.DbgEng;

[DynamicInterfaceCastableImplementation]
internal interface IDebugEventCallbacksWideAbi : IDebugEventCallbacksWide
{

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static unsafe DEBUG_STATUS ABI_Breakpoint(ComWrappers.ComInterfaceDispatch* __this_native, /*void* -> IDebugBreakpoint2*/ void* __bp_native)
    {
        IDebugBreakpoint2 bp = default;
        DEBUG_STATUS __retVal = DEBUG_STATUS.NO_CHANGE;
        try
        {
            bp = ComInterfaceMarshaller<IDebugBreakpoint2>.ConvertToManaged(__bp_native);
            __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<IDebugEventCallbacksWide>(__this_native).Breakpoint(bp);
        }
        catch (Exception exception)
        {
            __retVal = ExceptionAsDefaultMarshaller<DEBUG_STATUS>.ConvertToUnmanaged(exception);
        }
        return __retVal;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static unsafe DEBUG_STATUS ABI_CreateThread(ComWrappers.ComInterfaceDispatch* __this_native, long handle, long dataOffset, long startOffset)
    {
        DEBUG_STATUS __retVal = DEBUG_STATUS.NO_CHANGE;
        try
        {
            __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<IDebugEventCallbacksWide>(__this_native).CreateThread(handle, dataOffset, startOffset);
        }
        catch (Exception exception)
        {
            __retVal = ExceptionAsDefaultMarshaller<DEBUG_STATUS>.ConvertToUnmanaged(exception);
        }
        return __retVal;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static unsafe DEBUG_STATUS ABI_ExitThread(ComWrappers.ComInterfaceDispatch* __this_native, int exitCode)
    {
        DEBUG_STATUS __retVal = DEBUG_STATUS.NO_CHANGE;
        try
        {
            __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<IDebugEventCallbacksWide>(__this_native).ExitThread(exitCode);
        }
        catch (Exception exception)
        {
            __retVal = ExceptionAsDefaultMarshaller<DEBUG_STATUS>.ConvertToUnmanaged(exception);
        }
        return __retVal;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static unsafe DEBUG_STATUS ABI_CreateProcess(ComWrappers.ComInterfaceDispatch* __this_native, long imageFileHandle, long handle, long baseOffset, int moduleSize, ushort* __moduleName_native, ushort* __imageName_native, int checkSum, int timeDateStamp, long initialThreadHandle, long threadDataOffset, long startOffset)
    {
        string imageName = default;
        string moduleName = default;
        DEBUG_STATUS __retVal = DEBUG_STATUS.NO_CHANGE;
        try
        {
            imageName = Utf16StringMarshaller.ConvertToManaged(__imageName_native);
            moduleName = Utf16StringMarshaller.ConvertToManaged(__moduleName_native);
            __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<IDebugEventCallbacksWide>(__this_native).CreateProcess(imageFileHandle, handle, baseOffset, moduleSize, moduleName, imageName, checkSum, timeDateStamp, initialThreadHandle, threadDataOffset, startOffset);
        }
        catch (Exception exception)
        {
            __retVal = ExceptionAsDefaultMarshaller<DEBUG_STATUS>.ConvertToUnmanaged(exception);
        }
        return __retVal;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static unsafe DEBUG_STATUS ABI_ExitProcess(ComWrappers.ComInterfaceDispatch* __this_native, int exitCode)
    {
        DEBUG_STATUS __retVal = DEBUG_STATUS.NO_CHANGE;
        try
        {
            __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<IDebugEventCallbacksWide>(__this_native).ExitProcess(exitCode);
        }
        catch (Exception exception)
        {
            __retVal = ExceptionAsDefaultMarshaller<DEBUG_STATUS>.ConvertToUnmanaged(exception);
        }
        return __retVal;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static unsafe DEBUG_STATUS ABI_LoadModule(ComWrappers.ComInterfaceDispatch* __this_native, long imageFileHandle, long baseOffset, int moduleSize, ushort* __moduleName_native, ushort* __imageName_native, int checkSum, int timeDateStamp)
    {
        string imageName = default;
        string moduleName = default;
        DEBUG_STATUS __retVal = DEBUG_STATUS.NO_CHANGE;
        try
        {
            imageName = Utf16StringMarshaller.ConvertToManaged(__imageName_native);
            moduleName = Utf16StringMarshaller.ConvertToManaged(__moduleName_native);
            __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<IDebugEventCallbacksWide>(__this_native).LoadModule(imageFileHandle, baseOffset, moduleSize, moduleName, imageName, checkSum, timeDateStamp);
        }
        catch (Exception exception)
        {
            __retVal = ExceptionAsDefaultMarshaller<DEBUG_STATUS>.ConvertToUnmanaged(exception);
        }
        return __retVal;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static unsafe DEBUG_STATUS ABI_UnloadModule(ComWrappers.ComInterfaceDispatch* __this_native, ushort* __imageBaseName_native, long baseOffset)
    {
        string imageBaseName = default;
        DEBUG_STATUS __retVal = DEBUG_STATUS.NO_CHANGE;
        try
        {
            imageBaseName = Utf16StringMarshaller.ConvertToManaged(__imageBaseName_native);
            __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<IDebugEventCallbacksWide>(__this_native).UnloadModule(imageBaseName, baseOffset);
        }
        catch (Exception exception)
        {
            __retVal = ExceptionAsDefaultMarshaller<DEBUG_STATUS>.ConvertToUnmanaged(exception);
        }
        return __retVal;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static unsafe DEBUG_STATUS ABI_SystemError(ComWrappers.ComInterfaceDispatch* __this_native, int error, int level)
    {
        DEBUG_STATUS __retVal = DEBUG_STATUS.NO_CHANGE;
        try
        {
            __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<IDebugEventCallbacksWide>(__this_native).SystemError(error, level);
        }
        catch (Exception exception)
        {
            __retVal = ExceptionAsDefaultMarshaller<DEBUG_STATUS>.ConvertToUnmanaged(exception);
        }
        return __retVal;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_SessionStatus(ComWrappers.ComInterfaceDispatch* __this_native, DEBUG_SESSION status)
    {
        HRESULT __retVal = HRESULT.S_OK;
        try
        {
            __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<IDebugEventCallbacksWide>(__this_native).SessionStatus(status);
        }
        catch (Exception exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(exception);
        }
        return __retVal;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_ChangeDebuggeeState(ComWrappers.ComInterfaceDispatch* __this_native, DEBUG_CDS flags, long argument)
    {
        HRESULT __retVal = HRESULT.S_OK;
        try
        {
            __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<IDebugEventCallbacksWide>(__this_native).ChangeDebuggeeState(flags, argument);
        }
        catch (Exception exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(exception);
        }
        return __retVal;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_ChangeEngineState(ComWrappers.ComInterfaceDispatch* __this_native, DEBUG_CES flags, long argument)
    {
        HRESULT __retVal = HRESULT.S_OK;
        try
        {
            __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<IDebugEventCallbacksWide>(__this_native).ChangeEngineState(flags, argument);
        }
        catch (Exception exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(exception);
        }
        return __retVal;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_ChangeSymbolState(ComWrappers.ComInterfaceDispatch* __this_native, DEBUG_CSS flags, long argument)
    {
        HRESULT __retVal = HRESULT.S_OK;
        try
        {
            __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<IDebugEventCallbacksWide>(__this_native).ChangeSymbolState(flags, argument);
        }
        catch (Exception exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(exception);
        }
        return __retVal;
    }

}
internal class DebugEventCallbacksWideComType : IIUnknownInterfaceType
{
    private static unsafe void** _vtable;

    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            if ((nint)_vtable is 0)
            {
                return _vtable = IDebugEventContextCallbacksAbi.CreateManagedVirtualFunctionTable();
            }
            return _vtable;
        }
    }

    public static Guid Iid { get; } = new Guid([91, 144, 164, 97, 249, 35, 71, 66, 179, 197, 83, 208, 135, 82, 154, 183]);
}
[DynamicInterfaceCastableImplementation]
internal interface IDebugEventContextCallbacksAbi : IDebugEventContextCallbacks
{

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_SessionStatus(ComWrappers.ComInterfaceDispatch* __this_native, DEBUG_SESSION status)
    {
        HRESULT __retVal = HRESULT.S_OK;
        try
        {
            __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<IDebugEventContextCallbacks>(__this_native).SessionStatus(status);
        }
        catch (Exception exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(exception);
        }
        return __retVal;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_ChangeSymbolState(ComWrappers.ComInterfaceDispatch* __this_native, DEBUG_CSS flags, long argument)
    {
        HRESULT __retVal = HRESULT.S_OK;
        try
        {
            __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<IDebugEventContextCallbacks>(__this_native).ChangeSymbolState(flags, argument);
        }
        catch (Exception exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(exception);
        }
        return __retVal;
    }

}
internal class DebugInputCallbacksComType : IIUnknownInterfaceType
{
    private static unsafe void** _vtable;

    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            if ((nint)_vtable is 0)
            {
                return _vtable = IDebugInputCallbacksAbi.CreateManagedVirtualFunctionTable();
            }
            return _vtable;
        }
    }

    public static Guid Iid { get; } = new Guid([44, 228, 80, 159, 54, 241, 158, 73, 154, 151, 115, 3, 108, 148, 237, 45]);
}
[DynamicInterfaceCastableImplementation]
internal interface IDebugInputCallbacksAbi : IDebugInputCallbacks
{

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_StartInput(ComWrappers.ComInterfaceDispatch* __this_native, int bufferSize)
    {
        HRESULT __retVal = HRESULT.S_OK;
        try
        {
            __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<IDebugInputCallbacks>(__this_native).StartInput(bufferSize);
        }
        catch (Exception exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(exception);
        }
        return __retVal;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_EndInput(ComWrappers.ComInterfaceDispatch* __this_native)
    {
        HRESULT __retVal = HRESULT.S_OK;
        try
        {
            __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<IDebugInputCallbacks>(__this_native).EndInput();
        }
        catch (Exception exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(exception);
        }
        return __retVal;
    }

}
internal class DebugUnresolvedComTypeOne : IIUnknownInterfaceType
{
    private static unsafe void** _vtable;

    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            if ((nint)_vtable is 0)
            {
                return _vtable = IDebugUnresolvedAbiOne.CreateManagedVirtualFunctionTable();
            }
            return _vtable;
        }
    }

    public static Guid Iid { get; } = new Guid([118, 168, 233, 77, 197, 211, 19, 67, 157, 143, 102, 12, 41, 203, 235, 154]);
}
internal class DebugModelQueryComType : IIUnknownInterfaceType
{
    private static unsafe void** _vtable;

    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            if ((nint)_vtable is 0)
            {
                return _vtable = IDebugModelQueryAbi.CreateManagedVirtualFunctionTable();
            }
            return _vtable;
        }
    }

    public static Guid Iid { get; } = new Guid([158, 28, 123, 78, 145, 157, 84, 64, 155, 159, 218, 190, 66, 119, 209, 236]);
}
[DynamicInterfaceCastableImplementation]
internal interface IDebugModelQueryAbi : IDebugModelQuery
{

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_QueryModel(ComWrappers.ComInterfaceDispatch* __this_native, ushort* __queryString_native, MODEL_QUERY flags, int recursionDepth, /*void* -> IDebugOutputStream*/ void* __stream_native)
    {
        string queryString = default;
        IDebugOutputStream stream = default;
        HRESULT __retVal = HRESULT.S_OK;
        try
        {
            stream = ComInterfaceMarshaller<IDebugOutputStream>.ConvertToManaged(__stream_native);
            queryString = Utf16StringMarshaller.ConvertToManaged(__queryString_native);
            __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<IDebugModelQuery>(__this_native).QueryModel(queryString, flags, recursionDepth, stream);
        }
        catch (Exception exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(exception);
        }
        return __retVal;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_QueryModelForCompletion(ComWrappers.ComInterfaceDispatch* __this_native, ushort* __queryString_native, /*void* -> IDebugOutputStream*/ void* __stream_native)
    {
        string queryString = default;
        IDebugOutputStream stream = default;
        HRESULT __retVal = HRESULT.S_OK;
        try
        {
            stream = ComInterfaceMarshaller<IDebugOutputStream>.ConvertToManaged(__stream_native);
            queryString = Utf16StringMarshaller.ConvertToManaged(__queryString_native);
            __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<IDebugModelQuery>(__this_native).QueryModelForCompletion(queryString, stream);
        }
        catch (Exception exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(exception);
        }
        return __retVal;
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_WriteModel(ComWrappers.ComInterfaceDispatch* __this_native, ushort* __lvalueExpression_native, ushort* __rvalueExpression_native, MODEL_QUERY flags, int recursionDepth, /*void* -> IDebugOutputStream*/ void* __stream_native)
    {
        string lvalueExpression = default;
        string rvalueExpression = default;
        IDebugOutputStream stream = default;
        HRESULT __retVal = HRESULT.S_OK;
        try
        {
            stream = ComInterfaceMarshaller<IDebugOutputStream>.ConvertToManaged(__stream_native);
            rvalueExpression = Utf16StringMarshaller.ConvertToManaged(__rvalueExpression_native);
            lvalueExpression = Utf16StringMarshaller.ConvertToManaged(__lvalueExpression_native);
            __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<IDebugModelQuery>(__this_native).WriteModel(lvalueExpression, rvalueExpression, flags, recursionDepth, stream);
        }
        catch (Exception exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(exception);
        }
        return __retVal;
    }

}
internal class DebugOutputCallbacksComType : IIUnknownInterfaceType
{
    private static unsafe void** _vtable;

    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            if ((nint)_vtable is 0)
            {
                return _vtable = IDebugOutputCallbacksAbi.CreateManagedVirtualFunctionTable();
            }
            return _vtable;
        }
    }

    public static Guid Iid { get; } = new Guid([69, 128, 245, 75, 84, 214, 64, 76, 176, 175, 104, 48, 144, 243, 86, 220]);
}
[DynamicInterfaceCastableImplementation]
internal interface IDebugOutputCallbacksAbi : IDebugOutputCallbacks
{

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_Output(ComWrappers.ComInterfaceDispatch* __this_native, DEBUG_OUTPUT mask, byte* __text_native)
    {
        string text = default;
        HRESULT __retVal = HRESULT.S_OK;
        try
        {
            text = AnsiStringMarshaller.ConvertToManaged(__text_native);
            __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<IDebugOutputCallbacks>(__this_native).Output(mask, text);
        }
        catch (Exception exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(exception);
        }
        return __retVal;
    }

}
internal class DebugOutputCallbacks2ComType : IIUnknownInterfaceType
{
    private static unsafe void** _vtable;

    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            if ((nint)_vtable is 0)
            {
                return _vtable = IDebugOutputCallbacks2Abi.CreateManagedVirtualFunctionTable();
            }
            return _vtable;
        }
    }

    public static Guid Iid { get; } = new Guid([233, 31, 114, 103, 210, 86, 68, 74, 163, 37, 43, 101, 81, 60, 230, 235]);
}
[DynamicInterfaceCastableImplementation]
internal interface IDebugOutputCallbacks2Abi : IDebugOutputCallbacks2, IDebugOutputCallbacks
{
    HRESULT global::ClrDebug.DbgEng.IDebugOutputCallbacks.Output(DEBUG_OUTPUT mask, string text)
        => throw new UnreachableException();

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_Output2(ComWrappers.ComInterfaceDispatch* __this_native, DEBUG_OUTCB which, DEBUG_OUTCBF flags, long arg, ushort* __text_native)
    {
        string text = default;
        HRESULT __retVal = HRESULT.S_OK;
        try
        {
            text = Utf16StringMarshaller.ConvertToManaged(__text_native);
            __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<IDebugOutputCallbacks2>(__this_native).Output2(which, flags, arg, text);
        }
        catch (Exception exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(exception);
        }
        return __retVal;
    }

}
internal class DebugOutputCallbacksWideComType : IIUnknownInterfaceType
{
    private static unsafe void** _vtable;

    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            if ((nint)_vtable is 0)
            {
                return _vtable = IDebugOutputCallbacksWideAbi.CreateManagedVirtualFunctionTable();
            }
            return _vtable;
        }
    }

    public static Guid Iid { get; } = new Guid([99, 214, 127, 76, 148, 195, 38, 78, 142, 241, 52, 173, 94, 211, 118, 76]);
}
[DynamicInterfaceCastableImplementation]
internal interface IDebugOutputCallbacksWideAbi : IDebugOutputCallbacksWide
{

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static unsafe HRESULT ABI_Output(ComWrappers.ComInterfaceDispatch* __this_native, DEBUG_OUTPUT mask, ushort* __text_native)
    {
        string text = default;
        HRESULT __retVal = HRESULT.S_OK;
        try
        {
            text = Utf16StringMarshaller.ConvertToManaged(__text_native);
            __retVal = ComWrappers.ComInterfaceDispatch.GetInstance<IDebugOutputCallbacksWide>(__this_native).Output(mask, text);
        }
        catch (Exception exception)
        {
            __retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(exception);
        }
        return __retVal;
    }

}
internal class DebugUnresolvedComTypeTwo : IIUnknownInterfaceType
{
    private static unsafe void** _vtable;

    public static unsafe void** ManagedVirtualMethodTable
    {
        get
        {
            if ((nint)_vtable is 0)
            {
                return _vtable = IOutputStreamShim.CreateManagedVirtualFunctionTable();
            }
            return _vtable;
        }
    }

    public static Guid Iid { get; } = new Guid([242, 216, 130, 119, 133, 43, 89, 64, 171, 136, 40, 206, 221, 202, 28, 128]);
}

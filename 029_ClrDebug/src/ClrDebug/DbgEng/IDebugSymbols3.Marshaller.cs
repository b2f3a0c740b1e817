#if !CLRDEBUG_ENABLE_PREVIEW_SOURCE_GENERATOR
namespace ClrDebug.DbgEng;

using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using static System.Runtime.InteropServices.ComWrappers;

[DynamicInterfaceCastableImplementation]
internal interface IDebugSymbolsDispatch : IDebugSymbols3
{
    HRESULT IDebugSymbols.GetSymbolOptions(out SYMOPT Options) => throw new UnreachableException();
    HRESULT IDebugSymbols.AddSymbolOptions(SYMOPT Options) => throw new UnreachableException();
    HRESULT IDebugSymbols.RemoveSymbolOptions(SYMOPT Options) => throw new UnreachableException();
    HRESULT IDebugSymbols.SetSymbolOptions(SYMOPT Options) => throw new UnreachableException();
    HRESULT IDebugSymbols.GetNameByOffset(long Offset, byte[] NameBuffer, int NameBufferSize, out int NameSize, out long Displacement) => throw new UnreachableException();
    HRESULT IDebugSymbols.GetOffsetByName(string Symbol, out long Offset) => throw new UnreachableException();
    HRESULT IDebugSymbols.GetNearNameByOffset(long Offset, int Delta, byte[] NameBuffer, int NameBufferSize, out int NameSize, out long Displacement) => throw new UnreachableException();
    HRESULT IDebugSymbols.GetLineByOffset(long Offset, out int Line, byte[] FileBuffer, int FileBufferSize, out int FileSize, out long Displacement) => throw new UnreachableException();
    HRESULT IDebugSymbols.GetOffsetByLine(int Line, string File, out long Offset) => throw new UnreachableException();
    HRESULT IDebugSymbols.GetNumberModules(out int Loaded, out int Unloaded) => throw new UnreachableException();
    HRESULT IDebugSymbols.GetModuleByIndex(int Index, out long Base) => throw new UnreachableException();
    HRESULT IDebugSymbols.GetModuleByModuleName(string Name, int StartIndex, out int Index, out long Base) => throw new UnreachableException();
    HRESULT IDebugSymbols.GetModuleByOffset(long Offset, int StartIndex, out int Index, out long Base) => throw new UnreachableException();
    HRESULT IDebugSymbols.GetModuleNames(int Index, long Base, byte[] ImageNameBuffer, int ImageNameBufferSize, out int ImageNameSize, byte[] ModuleNameBuffer, int ModuleNameBufferSize, out int ModuleNameSize, byte[] LoadedImageNameBuffer, int LoadedImageNameBufferSize, out int LoadedImageNameSize) => throw new UnreachableException();
    HRESULT IDebugSymbols.GetModuleParameters(int Count, long[] Bases, int Start, DEBUG_MODULE_PARAMETERS[] Params) => throw new UnreachableException();
    HRESULT IDebugSymbols.GetSymbolModule(string Symbol, out long Base) => throw new UnreachableException();
    HRESULT IDebugSymbols.GetTypeName(long Module, int TypeId, byte[] NameBuffer, int NameBufferSize, out int NameSize) => throw new UnreachableException();
    HRESULT IDebugSymbols.GetTypeId(long Module, string Name, out int TypeId) => throw new UnreachableException();
    HRESULT IDebugSymbols.GetTypeSize(long Module, int TypeId, out int Size) => throw new UnreachableException();
    HRESULT IDebugSymbols.GetFieldOffset(long Module, int TypeId, string Field, out int Offset) => throw new UnreachableException();
    HRESULT IDebugSymbols.GetSymbolTypeId(string Symbol, out int TypeId, out long Module) => throw new UnreachableException();
    HRESULT IDebugSymbols.GetOffsetTypeId(long Offset, out int TypeId, out long Module) => throw new UnreachableException();
    HRESULT IDebugSymbols.ReadTypedDataVirtual(long Offset, long Module, int TypeId, IntPtr Buffer, int BufferSize, out int BytesRead) => throw new UnreachableException();
    HRESULT IDebugSymbols.WriteTypedDataVirtual(long Offset, long Module, int TypeId, IntPtr Buffer, int BufferSize, out int BytesWritten) => throw new UnreachableException();
    HRESULT IDebugSymbols.OutputTypedDataVirtual(DEBUG_OUTCTL OutputControl, long Offset, long Module, int TypeId, DEBUG_OUTTYPE Flags) => throw new UnreachableException();
    HRESULT IDebugSymbols.ReadTypedDataPhysical(long Offset, long Module, int TypeId, IntPtr Buffer, int BufferSize, out int BytesRead) => throw new UnreachableException();
    HRESULT IDebugSymbols.WriteTypedDataPhysical(long Offset, long Module, int TypeId, IntPtr Buffer, int BufferSize, out int BytesWritten) => throw new UnreachableException();
    HRESULT IDebugSymbols.OutputTypedDataPhysical(DEBUG_OUTCTL OutputControl, long Offset, long Module, int TypeId, DEBUG_OUTTYPE Flags) => throw new UnreachableException();
    HRESULT IDebugSymbols.GetScope(out long InstructionOffset, out DEBUG_STACK_FRAME ScopeFrame, IntPtr ScopeContext, int ScopeContextSize) => throw new UnreachableException();
    HRESULT IDebugSymbols.SetScope(long InstructionOffset, ref DEBUG_STACK_FRAME ScopeFrame, IntPtr ScopeContext, int ScopeContextSize) => throw new UnreachableException();
    HRESULT IDebugSymbols.ResetScope() => throw new UnreachableException();
    HRESULT IDebugSymbols.GetScopeSymbolGroup(DEBUG_SCOPE_GROUP Flags, IDebugSymbolGroup Update, out IDebugSymbolGroup Symbols) => throw new UnreachableException();
    HRESULT IDebugSymbols.CreateSymbolGroup(out IDebugSymbolGroup Group) => throw new UnreachableException();
    HRESULT IDebugSymbols.StartSymbolMatch(string Pattern, out long Handle) => throw new UnreachableException();
    HRESULT IDebugSymbols.GetNextSymbolMatch(long Handle, byte[] Buffer, int BufferSize, out int MatchSize, out long Offset) => throw new UnreachableException();
    HRESULT IDebugSymbols.EndSymbolMatch(long Handle) => throw new UnreachableException();
    HRESULT IDebugSymbols.Reload(string Module) => throw new UnreachableException();
    HRESULT IDebugSymbols.GetSymbolPath(byte[] Buffer, int BufferSize, out int PathSize) => throw new UnreachableException();
    HRESULT IDebugSymbols.SetSymbolPath(string Path) => throw new UnreachableException();
    HRESULT IDebugSymbols.AppendSymbolPath(string Addition) => throw new UnreachableException();
    HRESULT IDebugSymbols.GetImagePath(byte[] Buffer, int BufferSize, out int PathSize) => throw new UnreachableException();
    HRESULT IDebugSymbols.SetImagePath(string Path) => throw new UnreachableException();
    HRESULT IDebugSymbols.AppendImagePath(string Addition) => throw new UnreachableException();
    HRESULT IDebugSymbols.GetSourcePath(byte[] Buffer, int BufferSize, out int PathSize) => throw new UnreachableException();
    HRESULT IDebugSymbols.GetSourcePathElement(int Index, byte[] Buffer, int BufferSize, out int ElementSize) => throw new UnreachableException();
    HRESULT IDebugSymbols.SetSourcePath(string Path) => throw new UnreachableException();
    HRESULT IDebugSymbols.AppendSourcePath(string Addition) => throw new UnreachableException();
    HRESULT IDebugSymbols.FindSourceFile(int StartElement, string File, DEBUG_FIND_SOURCE Flags, out int FoundElement, byte[] Buffer, int BufferSize, out int FoundSize) => throw new UnreachableException();
    HRESULT IDebugSymbols.GetSourceFileLineOffsets(string File, long[] Buffer, int BufferLines, out int FileLines) => throw new UnreachableException();
    HRESULT IDebugSymbols2.GetModuleVersionInformation(int Index, long Base, string Item, IntPtr Buffer, int BufferSize, out int VerInfoSize) => throw new UnreachableException();
    HRESULT IDebugSymbols2.GetModuleNameString(DEBUG_MODNAME Which, int Index, long Base, byte[] Buffer, int BufferSize, out int NameSize) => throw new UnreachableException();
    HRESULT IDebugSymbols2.GetConstantName(long Module, int TypeId, long Value, byte[] Buffer, int BufferSize, out int NameSize) => throw new UnreachableException();
    HRESULT IDebugSymbols2.GetFieldName(long Module, int TypeId, int FieldIndex, byte[] Buffer, int BufferSize, out int NameSize) => throw new UnreachableException();
    HRESULT IDebugSymbols2.GetTypeOptions(out DEBUG_TYPEOPTS Options) => throw new UnreachableException();
    HRESULT IDebugSymbols2.AddTypeOptions(DEBUG_TYPEOPTS Options) => throw new UnreachableException();
    HRESULT IDebugSymbols2.RemoveTypeOptions(DEBUG_TYPEOPTS Options) => throw new UnreachableException();
    HRESULT IDebugSymbols2.SetTypeOptions(DEBUG_TYPEOPTS Options) => throw new UnreachableException();

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static unsafe HRESULT ABI_ReloadWide(ComInterfaceDispatch* __this_native, /* [MarshalUsing<Utf16StringMarshaller>] string */ ushort* Module)
    {
        string __Module_native_managed = default;
        HRESULT __retVal_native = HRESULT.S_OK;
        try
        {
            __Module_native_managed = Utf16StringMarshaller.ConvertToManaged(Module);
            __retVal_native = ComInterfaceDispatch.GetInstance<IDebugSymbols3>(__this_native).ReloadWide(
                /* __Module_native_managed */ __Module_native_managed);
        }
        catch (Exception __ex)
        {
            __retVal_native = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__ex);
        }
        return __retVal_native;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static unsafe HRESULT ABI_SetSymbolPathWide(ComInterfaceDispatch* __this_native, /* [MarshalUsing<Utf16StringMarshaller>] string */ ushort* Path)
    {
        string __Path_native_managed = default;
        HRESULT __retVal_native = HRESULT.S_OK;
        try
        {
            __Path_native_managed = Utf16StringMarshaller.ConvertToManaged(Path);
            __retVal_native = ComInterfaceDispatch.GetInstance<IDebugSymbols3>(__this_native).SetSymbolPathWide(
                /* __Path_native_managed */ __Path_native_managed);
        }
        catch (Exception __ex)
        {
            __retVal_native = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__ex);
        }
        return __retVal_native;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static unsafe HRESULT ABI_AppendSymbolPathWide(ComInterfaceDispatch* __this_native, /* [MarshalUsing<Utf16StringMarshaller>] string */ ushort* Addition)
    {
        string __Addition_native_managed = default;
        HRESULT __retVal_native = HRESULT.S_OK;
        try
        {
            __Addition_native_managed = Utf16StringMarshaller.ConvertToManaged(Addition);
            __retVal_native = ComInterfaceDispatch.GetInstance<IDebugSymbols3>(__this_native).AppendSymbolPathWide(
                /* __Addition_native_managed */ __Addition_native_managed);
        }
        catch (Exception __ex)
        {
            __retVal_native = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__ex);
        }
        return __retVal_native;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static unsafe HRESULT ABI_SetImagePathWide(ComInterfaceDispatch* __this_native, /* [MarshalUsing<Utf16StringMarshaller>] string */ ushort* Path)
    {
        string __Path_native_managed = default;
        HRESULT __retVal_native = HRESULT.S_OK;
        try
        {
            __Path_native_managed = Utf16StringMarshaller.ConvertToManaged(Path);
            __retVal_native = ComInterfaceDispatch.GetInstance<IDebugSymbols3>(__this_native).SetImagePathWide(
                /* __Path_native_managed */ __Path_native_managed);
        }
        catch (Exception __ex)
        {
            __retVal_native = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__ex);
        }
        return __retVal_native;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static unsafe HRESULT ABI_AppendImagePathWide(ComInterfaceDispatch* __this_native, /* [MarshalUsing<Utf16StringMarshaller>] string */ ushort* Addition)
    {
        string __Addition_native_managed = default;
        HRESULT __retVal_native = HRESULT.S_OK;
        try
        {
            __Addition_native_managed = Utf16StringMarshaller.ConvertToManaged(Addition);
            __retVal_native = ComInterfaceDispatch.GetInstance<IDebugSymbols3>(__this_native).AppendImagePathWide(
                /* __Addition_native_managed */ __Addition_native_managed);
        }
        catch (Exception __ex)
        {
            __retVal_native = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__ex);
        }
        return __retVal_native;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static unsafe HRESULT ABI_SetSourcePathWide(ComInterfaceDispatch* __this_native, /* [MarshalUsing<Utf16StringMarshaller>] string */ ushort* Path)
    {
        string __Path_native_managed = default;
        HRESULT __retVal_native = HRESULT.S_OK;
        try
        {
            __Path_native_managed = Utf16StringMarshaller.ConvertToManaged(Path);
            __retVal_native = ComInterfaceDispatch.GetInstance<IDebugSymbols3>(__this_native).SetSourcePathWide(
                /* __Path_native_managed */ __Path_native_managed);
        }
        catch (Exception __ex)
        {
            __retVal_native = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__ex);
        }
        return __retVal_native;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static unsafe HRESULT ABI_AppendSourcePathWide(ComInterfaceDispatch* __this_native, /* [MarshalUsing<Utf16StringMarshaller>] string */ ushort* Addition)
    {
        string __Addition_native_managed = default;
        HRESULT __retVal_native = HRESULT.S_OK;
        try
        {
            __Addition_native_managed = Utf16StringMarshaller.ConvertToManaged(Addition);
            __retVal_native = ComInterfaceDispatch.GetInstance<IDebugSymbols3>(__this_native).AppendSourcePathWide(
                /* __Addition_native_managed */ __Addition_native_managed);
        }
        catch (Exception __ex)
        {
            __retVal_native = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__ex);
        }
        return __retVal_native;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static unsafe HRESULT ABI_IsManagedModule(ComInterfaceDispatch* __this_native, int Index, long Base)
    {
        HRESULT __retVal_native = HRESULT.S_OK;
        try
        {
            __retVal_native = ComInterfaceDispatch.GetInstance<IDebugSymbols3>(__this_native).IsManagedModule(
                /* Index */ Index,
                /* Base */ Base);
        }
        catch (Exception __ex)
        {
            __retVal_native = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__ex);
        }
        return __retVal_native;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static unsafe HRESULT ABI_AddSyntheticModule(ComInterfaceDispatch* __this_native, long Base, int Size, /* [MarshalUsing<AnsiStringMarshaller>] string */ byte* ImagePath, /* [MarshalUsing<AnsiStringMarshaller>] string */ byte* ModuleName, DEBUG_ADDSYNTHMOD Flags)
    {
        string __ImagePath_native_managed = default;
        string __ModuleName_native_managed = default;
        HRESULT __retVal_native = HRESULT.S_OK;
        try
        {
            __ModuleName_native_managed = AnsiStringMarshaller.ConvertToManaged(ModuleName);
            __ImagePath_native_managed = AnsiStringMarshaller.ConvertToManaged(ImagePath);
            __retVal_native = ComInterfaceDispatch.GetInstance<IDebugSymbols3>(__this_native).AddSyntheticModule(
                /* Base */ Base,
                /* Size */ Size,
                /* __ImagePath_native_managed */ __ImagePath_native_managed,
                /* __ModuleName_native_managed */ __ModuleName_native_managed,
                /* Flags */ Flags);
        }
        catch (Exception __ex)
        {
            __retVal_native = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__ex);
        }
        return __retVal_native;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static unsafe HRESULT ABI_AddSyntheticModuleWide(ComInterfaceDispatch* __this_native, long Base, int Size, /* [MarshalUsing<Utf16StringMarshaller>] string */ ushort* ImagePath, /* [MarshalUsing<Utf16StringMarshaller>] string */ ushort* ModuleName, DEBUG_ADDSYNTHMOD Flags)
    {
        string __ImagePath_native_managed = default;
        string __ModuleName_native_managed = default;
        HRESULT __retVal_native = HRESULT.S_OK;
        try
        {
            __ModuleName_native_managed = Utf16StringMarshaller.ConvertToManaged(ModuleName);
            __ImagePath_native_managed = Utf16StringMarshaller.ConvertToManaged(ImagePath);
            __retVal_native = ComInterfaceDispatch.GetInstance<IDebugSymbols3>(__this_native).AddSyntheticModuleWide(
                /* Base */ Base,
                /* Size */ Size,
                /* __ImagePath_native_managed */ __ImagePath_native_managed,
                /* __ModuleName_native_managed */ __ModuleName_native_managed,
                /* Flags */ Flags);
        }
        catch (Exception __ex)
        {
            __retVal_native = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__ex);
        }
        return __retVal_native;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static unsafe HRESULT ABI_RemoveSyntheticModule(ComInterfaceDispatch* __this_native, long Base)
    {
        HRESULT __retVal_native = HRESULT.S_OK;
        try
        {
            __retVal_native = ComInterfaceDispatch.GetInstance<IDebugSymbols3>(__this_native).RemoveSyntheticModule(
                /* Base */ Base);
        }
        catch (Exception __ex)
        {
            __retVal_native = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__ex);
        }
        return __retVal_native;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static unsafe HRESULT ABI_SetScopeFrameByIndex(ComInterfaceDispatch* __this_native, int Index)
    {
        HRESULT __retVal_native = HRESULT.S_OK;
        try
        {
            __retVal_native = ComInterfaceDispatch.GetInstance<IDebugSymbols3>(__this_native).SetScopeFrameByIndex(
                /* Index */ Index);
        }
        catch (Exception __ex)
        {
            __retVal_native = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__ex);
        }
        return __retVal_native;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static unsafe HRESULT ABI_SetScopeFromJitDebugInfo(ComInterfaceDispatch* __this_native, int OutputControl, long InfoOffset)
    {
        HRESULT __retVal_native = HRESULT.S_OK;
        try
        {
            __retVal_native = ComInterfaceDispatch.GetInstance<IDebugSymbols3>(__this_native).SetScopeFromJitDebugInfo(
                /* OutputControl */ OutputControl,
                /* InfoOffset */ InfoOffset);
        }
        catch (Exception __ex)
        {
            __retVal_native = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__ex);
        }
        return __retVal_native;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static unsafe HRESULT ABI_SetScopeFromStoredEvent(ComInterfaceDispatch* __this_native)
    {
        HRESULT __retVal_native = HRESULT.S_OK;
        try
        {
            __retVal_native = ComInterfaceDispatch.GetInstance<IDebugSymbols3>(__this_native).SetScopeFromStoredEvent();
        }
        catch (Exception __ex)
        {
            __retVal_native = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__ex);
        }
        return __retVal_native;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvMemberFunction)])]
    internal static unsafe HRESULT ABI_OutputSymbolByOffset(ComInterfaceDispatch* __this_native, int OutputControl, DEBUG_OUTSYM Flags, long Offset)
    {
        HRESULT __retVal_native = HRESULT.S_OK;
        try
        {
            __retVal_native = ComInterfaceDispatch.GetInstance<IDebugSymbols3>(__this_native).OutputSymbolByOffset(
                /* OutputControl */ OutputControl,
                /* Flags */ Flags,
                /* Offset */ Offset);
        }
        catch (Exception __ex)
        {
            __retVal_native = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__ex);
        }
        return __retVal_native;
    }
}
internal class DebugSymbols3Marshaller : IIUnknownInterfaceType
{
    static unsafe void** _vtable;
    public static unsafe void** ManagedVirtualMethodTable => _vtable != null
        ? _vtable
        : _vtable = IDebugSymbolsDynamic.CreateManagedVirtualFunctionTable();

    public static Guid Iid { get; } = new(new byte[] { 204, 190, 47, 240, 172, 80, 54, 79, 154, 217, 201, 117, 232, 243, 47, 248 });
}
#endif

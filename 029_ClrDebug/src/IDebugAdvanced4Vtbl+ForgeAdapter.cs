/*
 * Declares the IDebugAdvanced4 marshalling type and the matching dynamically castable interface.
 * Advanced4Marshaller hands out an interface ID and a vtable pointer that is built once through
 * IAdvanced4ComCallable.CreateManagedVirtualFunctionTable and then cached in a static field.
 * IAdvanced4ComCallable covers the ten members inherited from IDebugAdvanced, IDebugAdvanced2 and
 * IDebugAdvanced3 with bodies that throw UnreachableException, so every inherited method has an
 * implementation on the interface.
 */
using static System.Runtime.InteropServices.ComWrappers;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using ClrDebug;
using ClrDebug.DbgEng;

unsafe internal class Advanced4Marshaller : System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType
{
    private static void** _vtable;

    public static void** ManagedVirtualMethodTable
    {
        get
        {
            // _vtable is static, so all callers share one table, and the null test is what decides
            // whether it still has to be created.
            return _vtable is not (null) ? _vtable : _vtable = IAdvanced4ComCallable.CreateManagedVirtualFunctionTable();
        }
    }

    /// <summary>
    /// Guid(byte[]) takes exactly 16 bytes and reads the first three GUID fields little-endian, so
    /// the array order is not the order of the usual hyphenated text form.
    /// </summary>
    public static System.Guid Iid { get; } = new System.Guid(new byte[] { 103, 144, 6, 209, 101, 42, 240, 75, 174, 151, 118, 24, 75, 103, 133, 107 });
}

[DynamicInterfaceCastableImplementation]
unsafe internal interface IAdvanced4ComCallable : global::ClrDebug.DbgEng.IDebugAdvanced4
{
    HRESULT IDebugAdvanced.GetThreadContext(nint Context, int ContextSize) =>
        throw new System.Diagnostics.UnreachableException();

    HRESULT IDebugAdvanced.SetThreadContext(nint Context, int ContextSize) =>
        throw new System.Diagnostics.UnreachableException();

    HRESULT IDebugAdvanced2.Request(DEBUG_REQUEST Request, nint InBuffer, int InBufferSize, nint OutBuffer, int OutBufferSize, out int OutSize) =>
        throw new System.Diagnostics.UnreachableException();

    HRESULT IDebugAdvanced2.GetSourceFileInformation(DEBUG_SRCFILE Which, string SourceFile, long Arg64, int Arg32, nint Buffer, int BufferSize, out int InfoSize) =>
        throw new System.Diagnostics.UnreachableException();

    HRESULT IDebugAdvanced2.FindSourceFileAndToken(int StartElement, long ModAddr, string File, DEBUG_FIND_SOURCE Flags, nint FileToken, int FileTokenSize, out int FoundElement, byte[] Buffer, int BufferSize, out int FoundSize) =>
        throw new System.Diagnostics.UnreachableException();

    HRESULT IDebugAdvanced2.GetSymbolInformation(DEBUG_SYMINFO Which, long Arg64, int Arg32, nint Buffer, int BufferSize, out int InfoSize, byte[] StringBuffer, int StringBufferSize, out int StringSize) =>
        throw new System.Diagnostics.UnreachableException();

    HRESULT IDebugAdvanced2.GetSystemObjectInformation(DEBUG_SYSOBJINFO Which, long Arg64, int Arg32, nint Buffer, int BufferSize, out int InfoSize) =>
        throw new System.Diagnostics.UnreachableException();

    /// <summary>
    /// The wide variants from IDebugAdvanced3 take char[] buffers where the IDebugAdvanced2 ones
    /// take byte[], but here they throw just the same.
    /// </summary>
    HRESULT IDebugAdvanced3.GetSourceFileInformationWide(DEBUG_SRCFILE Which, string SourceFile, long Arg64, int Arg32, nint Buffer, int BufferSize, out int InfoSize) =>
        throw new System.Diagnostics.UnreachableException();

    HRESULT IDebugAdvanced3.FindSourceFileAndTokenWide(int StartElement, long ModAddr, string File, DEBUG_FIND_SOURCE Flags, nint FileToken, int FileTokenSize, out int FoundElement, char[] Buffer, int BufferSize, out int FoundSize) =>
        throw new System.Diagnostics.UnreachableException();

    HRESULT IDebugAdvanced3.GetSymbolInformationWide(DEBUG_SYMINFO Which, long Arg64, int Arg32, nint Buffer, int BufferSize, out int InfoSize, char[] StringBuffer, int StringBufferSize, out int StringSize) =>
        throw new System.Diagnostics.UnreachableException();
}

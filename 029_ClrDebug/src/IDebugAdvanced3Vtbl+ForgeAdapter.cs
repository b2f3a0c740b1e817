/*
 * Declares the IDebugAdvanced3 marshalling type and a dynamically castable interface over
 * IDebugAdvanced3. The marshaller exposes the interface ID and a vtable pointer that is created on
 * first read and then reused. The interface gives each member inherited from IDebugAdvanced and
 * IDebugAdvanced2 a body that throws UnreachableException, so none of them does real work through
 * this interface.
 */
using static System.Runtime.InteropServices.ComWrappers;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using ClrDebug;
using ClrDebug.DbgEng;

unsafe internal class Advanced3Marshaller : System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType
{
    private static void** _vtable;

    public static void** ManagedVirtualMethodTable
    {
        get
        {
            // The first read calls CreateManagedVirtualFunctionTable and stores the pointer in
            // _vtable; every later read, while _vtable is non-null, returns that same pointer
            // without building another.
            return _vtable is not (null) ? _vtable : _vtable = IAdvanced3ComCallable.CreateManagedVirtualFunctionTable();
        }
    }

    public static System.Guid Iid { get; } = new System.Guid(new byte[] { 180, 171, 164, 203, 196, 132, 77, 68, 135, 202, 160, 78, 19, 40, 103, 57 });
}

[DynamicInterfaceCastableImplementation]
unsafe internal interface IAdvanced3ComCallable : global::ClrDebug.DbgEng.IDebugAdvanced3
{
    HRESULT IDebugAdvanced.GetThreadContext(nint Context, int ContextSize) =>
        throw new System.Diagnostics.UnreachableException();

    HRESULT IDebugAdvanced.SetThreadContext(nint Context, int ContextSize) =>
        throw new System.Diagnostics.UnreachableException();

    /// <summary>
    /// The IDebugAdvanced2 members below follow the same pattern as the IDebugAdvanced ones above,
    /// giving seven inherited members in all, each throwing on entry.
    /// </summary>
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
}

/*
 * Supplies the IDebugAdvanced2 marshalling type, with its interface ID and a vtable pointer built
 * once and then cached, plus a dynamically castable interface that gives the two members inherited
 * from IDebugAdvanced bodies that throw if reached.
 */
using static System.Runtime.InteropServices.ComWrappers;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using ClrDebug;
using ClrDebug.DbgEng;

unsafe internal class Advanced2Marshaller : System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType
{
    private static void** _vtable;

    public static void** ManagedVirtualMethodTable
    {
        get
        {
            return _vtable is not (null) ? _vtable : _vtable = IAdvanced2ComCallable.CreateManagedVirtualFunctionTable();
        }
    }

    public static System.Guid Iid { get; } = new System.Guid(new byte[] { 201, 20, 109, 113, 155, 17, 165, 75, 175, 31, 8, 144, 230, 114, 65, 106 });
}

[DynamicInterfaceCastableImplementation]
unsafe internal interface IAdvanced2ComCallable : global::ClrDebug.DbgEng.IDebugAdvanced2
{
    /// <summary>
    /// Both bodies exist only to complete the inherited interface; a managed call that lands here
    /// throws UnreachableException instead of returning an HRESULT.
    /// </summary>
    HRESULT IDebugAdvanced.GetThreadContext(nint Context, int ContextSize) =>
        throw new System.Diagnostics.UnreachableException();

    HRESULT IDebugAdvanced.SetThreadContext(nint Context, int ContextSize) =>
        throw new System.Diagnostics.UnreachableException();
}

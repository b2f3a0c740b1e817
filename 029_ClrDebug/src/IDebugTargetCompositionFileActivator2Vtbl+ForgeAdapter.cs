/*
 * Declares the IDebugTargetCompositionFileActivator2 marshalling type, with its interface ID and a
 * vtable pointer built once and then cached, and a dynamically castable interface whose bodies for
 * the two members inherited from IDebugTargetCompositionFileActivator throw UnreachableException.
 */
using static System.Runtime.InteropServices.ComWrappers;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using ClrDebug;
using ClrDebug.DbgEng;

unsafe internal class FileActivator2Marshaller : System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType
{
    private static void** _vtable;

    public static void** ManagedVirtualMethodTable
    {
        get
        {
            return _vtable is not (null) ? _vtable : _vtable = IFileActivator2ComCallable.CreateManagedVirtualFunctionTable();
        }
    }

    public static System.Guid Iid { get; } = new System.Guid(new byte[] { 176, 213, 218, 111, 181, 109, 184, 65, 169, 181, 162, 155, 131, 15, 192, 86 });
}

[DynamicInterfaceCastableImplementation]
unsafe internal interface IFileActivator2ComCallable : global::ClrDebug.DbgEng.IDebugTargetCompositionFileActivator2
{
    /// <summary>
    /// IsRecognizedFile and InitializeServices get bodies here only to complete the inherited
    /// interface; neither returns normally.
    /// </summary>
    HRESULT IDebugTargetCompositionFileActivator.IsRecognizedFile(IDebugServiceManager pServiceManager, ISvcDebugSourceFile pFile, out bool pIsRecognized) =>
        throw new System.Diagnostics.UnreachableException();

    HRESULT IDebugTargetCompositionFileActivator.InitializeServices(IDebugServiceManager pServiceManager) =>
        throw new System.Diagnostics.UnreachableException();
}

/*
 * Declares the interface type and the exports interface for IDataModelManager3.
 * DataModelManager3InterfaceType supplies the IID and a method table built from
 * IDataModelManager3Exports on first read and then cached. The exports interface inherits
 * IDataModelManager3, IDataModelManager2 and IDataModelManager. It gives the listed members of the
 * two older interfaces explicit bodies that throw UnreachableException, so none of them does any
 * work, and no native entry points are declared.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using ClrDebug;
using ClrDebug.DbgEng;

class DataModelManager3InterfaceType : IIUnknownInterfaceType
{
    /// <summary>
    /// Built once on the first read, then returned from _vtable. 'new' hides the inherited member
    /// of the same name.
    /// </summary>
    public new static unsafe void** ManagedVirtualMethodTable => _vtable == null 
        ? _vtable = IDataModelManager3Exports.CreateManagedVirtualFunctionTable() 
        : _vtable;

    /// <summary>
    /// Stays null until ManagedVirtualMethodTable is first read.
    /// </summary>
    private static unsafe void** _vtable;

    //IID_IDataModelManager3
    public static Guid Iid => new Guid("8642daf8-6ef5-4753-b53f-d83a5cee8100");
}

/// <summary>
/// All three interfaces are listed, so the members below may be qualified with either
/// IDataModelManager or IDataModelManager2.
/// </summary>
[DynamicInterfaceCastableImplementation]
interface IDataModelManager3Exports : IDataModelManager3, IDataModelManager2, IDataModelManager
{
    /// <summary>
    /// This block repeats the one in IDataModelManager2Exports, so a signature change in
    /// IDataModelManager breaks both files until each is updated.
    /// </summary>
    HRESULT IDataModelManager.Close() => throw new UnreachableException();

    HRESULT IDataModelManager.CreateNoValue(out IModelObject @object) => throw new UnreachableException();

    HRESULT IDataModelManager.CreateErrorObject(HRESULT hrError, string pwszMessage, out IModelObject @object) =>
        throw new UnreachableException();

    HRESULT IDataModelManager.CreateTypedObject(IDebugHostContext context, Location objectLocation, IDebugHostType objectType,
        out IModelObject @object) =>
        throw new UnreachableException();

    HRESULT IDataModelManager.CreateTypedObjectReference(IDebugHostContext context, Location objectLocation, IDebugHostType objectType,
        out IModelObject @object) =>
        throw new UnreachableException();

    HRESULT IDataModelManager.CreateSyntheticObject(IDebugHostContext context, out IModelObject @object) =>
        throw new UnreachableException();

    HRESULT IDataModelManager.CreateDataModelObject(IDataModelConcept dataModel, out IModelObject @object) =>
        throw new UnreachableException();

    HRESULT IDataModelManager.CreateIntrinsicObject(ModelObjectKind objectKind, nint intrinsicData, out IModelObject @object) =>
        throw new UnreachableException();

    HRESULT IDataModelManager.CreateTypedIntrinsicObject(nint intrinsicData, IDebugHostType type, out IModelObject @object) =>
        throw new UnreachableException();

    /// <summary>
    /// Out parameters need no assignment because the throw ends the method first.
    /// </summary>
    HRESULT IDataModelManager.GetModelForTypeSignature(IDebugHostTypeSignature typeSignature, out IModelObject dataModel) =>
        throw new UnreachableException();

    HRESULT IDataModelManager.GetModelForType(IDebugHostType type, out IModelObject dataModel,
        out IDebugHostTypeSignature typeSignature,
        out IDebugHostSymbolEnumerator wildcardMatches) =>
        throw new UnreachableException();

    HRESULT IDataModelManager.RegisterModelForTypeSignature(IDebugHostTypeSignature typeSignature, IModelObject dataModel) =>
        throw new UnreachableException();

    /// <summary>
    /// The data model comes before the type signature, matching the interface, as an explicit
    /// implementation requires.
    /// </summary>
    HRESULT IDataModelManager.UnregisterModelForTypeSignature(IModelObject dataModel, IDebugHostTypeSignature typeSignature) =>
        throw new UnreachableException();

    HRESULT IDataModelManager.RegisterExtensionForTypeSignature(IDebugHostTypeSignature typeSignature, IModelObject dataModel) =>
        throw new UnreachableException();

    HRESULT IDataModelManager.UnregisterExtensionForTypeSignature(IModelObject dataModel, IDebugHostTypeSignature typeSignature) =>
        throw new UnreachableException();

    HRESULT IDataModelManager.CreateMetadataStore(IKeyStore parentStore, out IKeyStore metadataStore) =>
        throw new UnreachableException();

    HRESULT IDataModelManager.GetRootNamespace(out IModelObject rootNamespace) =>
        throw new UnreachableException();

    HRESULT IDataModelManager.RegisterNamedModel(string modelName, IModelObject modeObject) =>
        throw new UnreachableException();

    HRESULT IDataModelManager.UnregisterNamedModel(string modelName) =>
        throw new UnreachableException();

    HRESULT IDataModelManager.AcquireNamedModel(string modelName, out IModelObject modelObject) =>
        throw new UnreachableException();

    /// <summary>
    /// Unlike IDataModelManager2Exports, this type also covers IDataModelManager2's own members, so
    /// AcquireSubNamespace throws too.
    /// </summary>
    HRESULT IDataModelManager2.AcquireSubNamespace(string modelName, string subNamespaceModelName, string accessName, IKeyStore metadata, out IModelObject namespaceModelObject) =>
        throw new UnreachableException();

    /// <summary>
    /// The last member listed, and a call reaching it throws before any out value is set.
    /// </summary>
    HRESULT IDataModelManager2.CreateTypedIntrinsicObjectEx(IDebugHostContext context, nint intrinsicData, IDebugHostType type,
        out IModelObject @object) =>
        throw new UnreachableException();
}

/*
 * Declares the interface type and the exports interface for IDataModelManager2.
 * DataModelManager2InterfaceType gives the IID and caches a method table built from
 * IDataModelManager2Exports on first read. The exports interface also inherits IDataModelManager
 * and gives the IDataModelManager members it lists explicit bodies that throw
 * UnreachableException. A call reaching one of them through this type fails at once and does no
 * work. No native entry points are declared here.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using ClrDebug;
using ClrDebug.DbgEng;

class DataModelManager2InterfaceType : IIUnknownInterfaceType
{
    /// <summary>
    /// Filled on the first read and returned from _vtable afterwards. 'new' hides the base type's
    /// member of the same name.
    /// </summary>
    public new static unsafe void** ManagedVirtualMethodTable => _vtable == null 
        ? _vtable = IDataModelManager2Exports.CreateManagedVirtualFunctionTable() 
        : _vtable;

    private static unsafe void** _vtable;

    //IID_IDataModelManager2
    public static Guid Iid => new Guid("f412c5ea-2284-4622-a660-a697160d3312");
}

/// <summary>
/// As an IDynamicInterfaceCastable implementation type it holds no state, and each member below is
/// an expression-bodied throw.
/// </summary>
[DynamicInterfaceCastableImplementation]
interface IDataModelManager2Exports : IDataModelManager2, IDataModelManager
{
    /// <summary>
    /// Close throws UnreachableException on any call and never returns an HRESULT.
    /// </summary>
    HRESULT IDataModelManager.Close() => throw new UnreachableException();

    /// <summary>
    /// The out parameter is never assigned, because the throw expression ends the method first,
    /// which the compiler accepts.
    /// </summary>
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
    /// The type-lookup members take the same form, so no model is ever returned through this type.
    /// </summary>
    HRESULT IDataModelManager.GetModelForTypeSignature(IDebugHostTypeSignature typeSignature, out IModelObject dataModel) =>
        throw new UnreachableException();

    HRESULT IDataModelManager.GetModelForType(IDebugHostType type, out IModelObject dataModel,
        out IDebugHostTypeSignature typeSignature,
        out IDebugHostSymbolEnumerator wildcardMatches) =>
        throw new UnreachableException();

    /// <summary>
    /// Registration and unregistration also throw here, so registering through this type records
    /// nothing.
    /// </summary>
    HRESULT IDataModelManager.RegisterModelForTypeSignature(IDebugHostTypeSignature typeSignature, IModelObject dataModel) =>
        throw new UnreachableException();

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

    /// <summary>
    /// These signatures must match IDataModelManager exactly, parameter order included. Otherwise
    /// they stop being explicit implementations and the build fails.
    /// </summary>
    HRESULT IDataModelManager.RegisterNamedModel(string modelName, IModelObject modeObject) =>
        throw new UnreachableException();

    HRESULT IDataModelManager.UnregisterNamedModel(string modelName) =>
        throw new UnreachableException();

    HRESULT IDataModelManager.AcquireNamedModel(string modelName, out IModelObject modelObject) =>
        throw new UnreachableException();
}

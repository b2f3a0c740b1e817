using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;

namespace ClrDebug.DbgEng;

/// <summary>
/// This is the root of all information in the host and represents a module loaded into a target process.
/// </summary>
/// <remarks>
/// <para>Declaration: <code>IID_IDebugHostModule = { 0xc9ba3e18, 0xd070, 0x4378, { 0xbb, 0xd0, 0x34, 0x61, 0x3b, 0x34, 0x6e, 0x1e } }</code></para>
/// </remarks>
[GeneratedComInterface, Guid("c9ba3e18-d070-4378-bbd0-34613b346e1e"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public partial interface IDebugHostModule : IDebugHostSymbol
{
    //HRESULT QueryInterface([in] IID_IDebugHostModule); //This is provided implicitly
    //ULONG __stdcall AddRef(); //This is provided implicitly
    //ULONG __stdcall Release(); //This is provided implicitly
    //HRESULT GetContext([out] IDebugHostContext** context); //This is provided implicitly
    //HRESULT EnumerateChildren([in] SymbolKind kind, [optional] [string, in] BSTR name, [out] IDebugHostSymbolEnumerator** ppEnum); //This is provided implicitly
    //HRESULT GetSymbolKind([out] SymbolKind* kind); //This is provided implicitly
    //HRESULT GetName([out] BSTR* symbolName); //This is provided implicitly
    //HRESULT GetType([out] IDebugHostType** type); //This is provided implicitly
    //HRESULT GetContainingModule([out] IDebugHostModule** containingModule); //This is provided implicitly
    //HRESULT CompareAgainst([in] IDebugHostSymbol* pComparisonSymbol, [in] int comparisonFlags, [out] BOOL* pMatches); //This is provided implicitly

    /// <summary>
    /// Gets the image name of the module.
    /// </summary>
    /// <remarks>
    /// 	<para>The image name is the short name of the module. The user is unlikely to want the full file path unless explicitly specified.</para>
    /// </remarks>
    /// <param name="allowPath">A value indicating whether the path can be included or not.</param>
    /// <param name="imageName">The name of the module (may include the path if requested)</param>
    [PreserveSig]
    HRESULT GetImageName([MarshalAs(UnmanagedType.Bool)] bool allowPath, [MarshalUsing(typeof(BStrStringMarshaller))] out string imageName);

    /// <summary>
    /// Gets the base location of this module instance.
    /// </summary>
    /// <param name="moduleBaseLocation">The base address of the module. May return null in the case of having an invalid module limit. This, and the module limit must always both be
    /// valid.</param>
    [PreserveSig]
    HRESULT GetBaseLocation(out Location moduleBaseLocation);

    /// <summary>
    /// Gets the image and product version of the module.
    /// </summary>
    /// <param name="fileVersion">A packed representation of the file version of the module</param>
    /// <param name="productVersion">A packed representation of the product version of the module</param>
    [PreserveSig]
    HRESULT GetVersion(out long fileVersion, out long productVersion);

    /// <summary>
    /// Finds a type in a module by name
    /// </summary>
    /// <param name="typeName">The name of the type to find. Can be namespace qualified or have template parameters.</param>
    /// <param name="type">Out value. The type with the given name.</param>
    [PreserveSig]
    HRESULT FindTypeByName([MarshalUsing(typeof(BStrStringMarshaller))] string typeName, out IDebugHostType type);

    /// <summary>
    /// Finds (a) symbol in a module from an RVA
    /// </summary>
    /// <param name="rva">The RVA to be searched.</param>
    /// <param name="symbol">Out value. The found symbol.</param>
    [PreserveSig]
    HRESULT FindSymbolByRVA(long rva, out IDebugHostSymbol symbol);

    /// <summary>
    /// Finds a symbol in a module by name
    /// </summary>
    /// <param name="symbolName">The name of the symbol to find. This is a symbol name -- somewhat more complex than an IDebugHostModule::FindTypeByName where only types are supported.</param>
    /// <param name="symbol">Out value. The symbol having the specified name.</param>
    [PreserveSig]
    HRESULT FindSymbolByName([MarshalUsing(typeof(BStrStringMarshaller))] string symbolName, out IDebugHostSymbol symbol);
}

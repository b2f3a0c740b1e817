using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;

namespace ClrDebug.DbgEng;

/// <summary>
/// No documentation exists for this class.
/// </summary>
/// <remarks>
/// <para>Declaration: <code>IID_IDebugHostModule2 = { 0xb51887e8, 0xbcd0, 0x4e8f, { 0xa8, 0xc7, 0x43, 0x43, 0x98, 0xb7, 0x8c, 0x37 } }</code></para>
/// </remarks>
[GeneratedComInterface, Guid("b51887e8-bcd0-4e8f-a8c7-434398b78c37"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public partial interface IDebugHostModule2 : IDebugHostModule
{
    //HRESULT QueryInterface([in] IID_IDebugHostModule); //This is provided implicitly
    //ULONG __stdcall AddRef(); //This is provided implicitly
    //ULONG __stdcall Release(); //This is provided implicitly
    //HRESULT GetImageName([in] BOOL allowPath, [optional] [out] bstr* imageName); //This is provided implicitly
    //HRESULT GetBaseLocation([out] Location* moduleBaseLocation); //This is provided implicitly
    //HRESULT GetVersion([out] ulonglong* fileVersion, [out] ulonglong* productVersion); //This is provided implicitly
    //HRESULT FindTypeByName([in] BSTR typeName, [out] IDebugHostType** type); //This is provided implicitly
    //HRESULT FindSymbolByRVA([in] ulonglong rva, [out] IDebugHostSymbol** symbol); //This is provided implicitly
    //HRESULT FindSymbolByName([in] BSTR symbolName, [out] IDebugHostSymbol** symbol); //This is provided implicitly
}

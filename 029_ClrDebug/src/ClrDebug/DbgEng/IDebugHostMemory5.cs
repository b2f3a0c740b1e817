using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;

namespace ClrDebug.DbgEng;

/// <summary>
/// The interface through which one reads / writes memory values.  This is an update to IDebugHostMemory that adds code for obtaining a display string for a memory location. In
/// order to hide locations remote to another operating system, callers should use IDebugHostMemory2::LinearizeLocation to ensure they operate on a locations with a valid
/// displayable address.
/// </summary>
/// <remarks>
/// <para>Declaration: <code>IID_IDebugHostMemory5 = { 0xdf033400, 0x4912, 0x46e9, { 0xba, 0x62, 0x6e, 0xf2, 0xeb, 0x4d, 0x87, 0xd4 } }</code></para>
/// </remarks>
[GeneratedComInterface, Guid("df033400-4912-46e9-ba62-6ef2eb4d87d4"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public partial interface IDebugHostMemory5 : IDebugHostMemory4
{
    //HRESULT QueryInterface([in] IID_IDebugHostMemory); //This is provided implicitly
    //ULONG __stdcall AddRef(); //This is provided implicitly
    //ULONG __stdcall Release(); //This is provided implicitly
    //HRESULT ReadBytes([in] IDebugHostContext* context, [in] Location location, [in] pt buffer, [in] ulonglong bufferSize, [optional] [out] ulonglong* bytesRead); //This is provided implicitly
    //HRESULT WriteBytes([in] IDebugHostContext* context, [in] Location location, [in] pt buffer, [in] ulonglong bufferSize, [optional] [out] ulonglong* bytesWritten); //This is provided implicitly
    //HRESULT ReadPointers([in] IDebugHostContext* context, [in] Location location, [in] ulonglong count, [size_is(count)] [out] ulonglong* pointers); //This is provided implicitly
    //HRESULT WritePointers([in] IDebugHostContext* context, [in] Location location, [in] ulonglong count, [size_is(count)] [in] ulonglong* pointers); //This is provided implicitly
    //HRESULT GetDisplayStringForLocation([in] IDebugHostContext* context, [in] Location location, [in] BOOL verbose, [optional] [out] bstr* locationName); //This is provided implicitly
    //HRESULT LinearizeLocation([in] IDebugHostContext* context, [in] Location location, [out] Location* pLinearizedLocation); //This is provided implicitly
    //HRESULT CanonicalizeLocation([in] IDebugHostContext* context, [in] Location location, [out] Location* pCanonicalizedLocation); //This is provided implicitly
    //HRESULT GetPhysicalAddressLocation([in] ulonglong physAddr, [out] Location* pPhysicalAddressLocation); //This is provided implicitly
    //BOOL IsPhysicalAddressLocation([in] Location* pLocation); //This is provided implicitly
}

using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;

namespace ClrDebug.DbgEng;

/// <summary>
/// The interface through which one reads / writes memory values.  This is an update to IDebugHostMemory that adds code for obtaining a display string for a memory location. In
/// order to hide locations remote to another operating system, callers should use IDebugHostMemory2::LinearizeLocation to ensure they operate on a locations with a valid
/// displayable address.
/// </summary>
/// <remarks>
/// <para>Declaration: <code>IID_IDebugHostMemory2 = { 0xeea033de, 0x38f6, 0x416b, { 0xa2, 0x51, 0x1d, 0x37, 0x71, 0x00, 0x12, 0x70 } }</code></para>
/// </remarks>
[GeneratedComInterface, Guid("eea033de-38f6-416b-a251-1d3771001270"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public partial interface IDebugHostMemory2 : IDebugHostMemory
{
    //HRESULT QueryInterface([in] IID_IDebugHostMemory); //This is provided implicitly
    //ULONG __stdcall AddRef(); //This is provided implicitly
    //ULONG __stdcall Release(); //This is provided implicitly
    //HRESULT ReadBytes([in] IDebugHostContext* context, [in] Location location, [in] pt buffer, [in] ulonglong bufferSize, [optional] [out] ulonglong* bytesRead); //This is provided implicitly
    //HRESULT WriteBytes([in] IDebugHostContext* context, [in] Location location, [in] pt buffer, [in] ulonglong bufferSize, [optional] [out] ulonglong* bytesWritten); //This is provided implicitly
    //HRESULT ReadPointers([in] IDebugHostContext* context, [in] Location location, [in] ulonglong count, [size_is(count)] [out] ulonglong* pointers); //This is provided implicitly
    //HRESULT WritePointers([in] IDebugHostContext* context, [in] Location location, [in] ulonglong count, [size_is(count)] [in] ulonglong* pointers); //This is provided implicitly
    //HRESULT GetDisplayStringForLocation([in] IDebugHostContext* context, [in] Location location, [in] BOOL verbose, [optional] [out] bstr* locationName); //This is provided implicitly

    /// <summary>
    /// Linearizes a location such that the location is a simple, valid target location. In general this cannot fail. It's the lowest level representation (or at least a valid
    /// starting point) for other lowest level representations.
    /// </summary>
    /// <param name="context">The context of the expression evaluation.</param>
    /// <param name="location">The location to be linearized. May not be null.</param>
    /// <param name="pLinearizedLocation">Out value. This is the canonical location that the "location" is for, and is always a valid location.</param>
    [PreserveSig]
    HRESULT LinearizeLocation(IDebugHostContext context, Location location, out Location pLinearizedLocation);
}

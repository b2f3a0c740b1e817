using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;

namespace ClrDebug.DbgEng;

/// <summary>
/// The interface through which one reads / writes memory values.  This is an update to IDebugHostMemory that adds code for obtaining a display string for a memory location. In
/// order to hide locations remote to another operating system, callers should use IDebugHostMemory2::LinearizeLocation to ensure they operate on a locations with a valid
/// displayable address.
/// </summary>
/// <remarks>
/// <para>Declaration: <code>IID_IDebugHostMemory4 = { 0xfe6b3658, 0xda4b, 0x44e3, { 0x8a, 0x58, 0x62, 0x01, 0x32, 0x22, 0x80, 0xe6 } }</code></para>
/// </remarks>
[GeneratedComInterface, Guid("fe6b3658-da4b-44e3-8a58-6201322280e6"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public partial interface IDebugHostMemory4 : IDebugHostMemory3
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

    /// <summary>
    /// Gets a location for a physical address location. This is the only way that one should ever get a physical address location.
    /// </summary>
    /// <param name="physAddr">The physical address.</param>
    /// <param name="pPhysicalAddressLocation">Out value. A physical address location.</param>
    [PreserveSig]
    HRESULT GetPhysicalAddressLocation(long physAddr, out Location pPhysicalAddressLocation);

    /// <summary>
    /// Gets whether or not a location is a physical address location.
    /// </summary>
    /// <param name="pLocation">The location.</param>
    [PreserveSig]
    [return: MarshalAs(UnmanagedType.Bool)] bool IsPhysicalAddressLocation(ref Location pLocation);
}

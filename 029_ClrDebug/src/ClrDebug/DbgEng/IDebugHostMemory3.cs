using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;

namespace ClrDebug.DbgEng;

/// <summary>
/// The interface through which one reads / writes memory values.  This is an update to IDebugHostMemory that adds code for obtaining a display string for a memory location. In
/// order to hide locations remote to another operating system, callers should use IDebugHostMemory2::LinearizeLocation to ensure they operate on a locations with a valid
/// displayable address.
/// </summary>
/// <remarks>
/// <para>Declaration: <code>IID_IDebugHostMemory3 = { 0xa515ed09, 0x2bf3, 0x4499, { 0xbb, 0x03, 0x55, 0x37, 0x90, 0x07, 0x9f, 0x84 } }</code></para>
/// </remarks>
[GeneratedComInterface, Guid("a515ed09-2bf3-4499-bb03-553790079f84"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public partial interface IDebugHostMemory3 : IDebugHostMemory2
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

    /// <summary>
    /// Canonicalizes a location such that the location has no operators or other artificat of dbgeng expression evaluation. In general this cannot fail.  This is an additional
    /// location manipulation function over IDebugHostMemory2. LinearizeLocation will not perform this function. This provides another flavor of "canonicalized" location
    /// (LCF_CANONICALIZE_LOCATION) that is similar to LCF_LINEARIZE_LOCATION in that you will receive a location with no operators or other artififact of an expression written in
    /// dbgeng if you pass the location through this routine.  This does not resolve any validity problems for a location nor does it perform the same function as
    /// LCF_LINEARIZE_LOCATION.
    /// </summary>
    /// <param name="context">The context of the expression evaluation.</param>
    /// <param name="location">The location to be canonicalized. May not be null.</param>
    /// <param name="pCanonicalizedLocation">Out value. This is the canonical location that the "location" is for, and is always a valid location of the same location kind (i.e. canonicalizing a form of a location will not "monotonically decrease" you to a physical address) but will not be "linearized" to only use target locations DbgEng can display. For example, if you give the canonicalize function a location of (eax + 0x10) where EAX is an undefined register, the location of a register and its value are still "EAX" even if dbgeng does not know what the value of EAX is. Similarly, if you give this canonicalize function a location of <c>*ebp</c>, it will return a "target memory" location, even if <c>EBP</c> may not be a valid frame yet.</param>
    [PreserveSig]
    HRESULT CanonicalizeLocation(IDebugHostContext context, Location location, out Location pCanonicalizedLocation);
}

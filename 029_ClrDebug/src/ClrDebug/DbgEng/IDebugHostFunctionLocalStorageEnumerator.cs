using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;

namespace ClrDebug.DbgEng;

/// <summary>
/// The enumerator through which one can enumerate all the storage locations of a variable
/// </summary>
/// <remarks>
/// <para>Declaration: <code>IID_IDebugHostFunctionLocalStorageEnumerator = { 0x026c9e81, 0x8b9f, 0x4d32, { 0x96, 0x06, 0xa3, 0x94, 0xec, 0x62, 0xb0, 0x45 } }</code></para>
/// </remarks>
[GeneratedComInterface, Guid("026c9e81-8b9f-4d32-9606-a394ec62b045"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public partial interface IDebugHostFunctionLocalStorageEnumerator
{
    //HRESULT QueryInterface([in] IID_IDebugHostFunctionLocalStorageEnumerator); //This is provided implicitly
    //ULONG __stdcall AddRef(); //This is provided implicitly
    //ULONG __stdcall Release(); //This is provided implicitly

    /// <summary>
    /// Gets the next storage location or null if there are no more storage locations
    /// </summary>
    /// <param name="location">The location at which the variable lives or null if the enumeration is complete</param>
    [PreserveSig]
    HRESULT GetNext(out Location location);

    /// <summary>
    /// Resets the enumeration state to the beginning
    /// </summary>
    [PreserveSig]
    HRESULT Reset();
}

using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;

namespace ClrDebug.DbgEng;

/// <summary>
/// The interface through which one can enumerate the locals of a function.
/// </summary>
/// <remarks>
/// <para>Declaration: <code>IID_IDebugHostFunctionLocalDetailsEnumerator = { 0xa61adc36, 0x1ed5, 0x40fe, { 0xa9, 0x76, 0x6a, 0x21, 0xcd, 0x81, 0xe8, 0x11 } }</code></para>
/// </remarks>
[GeneratedComInterface, Guid("a61adc36-1ed5-40fe-a976-6a21cd81e811"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public partial interface IDebugHostFunctionLocalDetailsEnumerator
{
    //HRESULT QueryInterface([in] IID_IDebugHostFunctionLocalDetailsEnumerator); //This is provided implicitly
    //ULONG __stdcall AddRef(); //This is provided implicitly
    //ULONG __stdcall Release(); //This is provided implicitly

    /// <summary>
    /// Gets the next variable or null if there are no more variables
    /// </summary>
    /// <param name="localDetails">Details of the element of this enumerator. Null if this is the end of the enumeration</param>
    [PreserveSig]
    HRESULT GetNext(out IDebugHostFunctionLocalDetails localDetails);

    /// <summary>
    /// Resets the enumeration state to the beginning.
    /// </summary>
    [PreserveSig]
    HRESULT Reset();
}

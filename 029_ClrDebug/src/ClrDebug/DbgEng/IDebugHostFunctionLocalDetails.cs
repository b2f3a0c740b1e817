using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;

namespace ClrDebug.DbgEng;

/// <summary>
/// The interface through which you get information about a local variable or function argument.
/// </summary>
/// <remarks>
/// <para>Declaration: <code>IID_IDebugHostFunctionLocalDetails = { 0x9801b9b0, 0x1967, 0x19ee, { 0xa2, 0x21, 0x14, 0xee, 0xf6, 0x52, 0xfa, 0x66 } }</code></para>
/// </remarks>
[GeneratedComInterface, Guid("9801b9b0-1967-19ee-a221-14eef652fa66"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public partial interface IDebugHostFunctionLocalDetails
{
    //HRESULT QueryInterface([in] IID_IDebugHostFunctionLocalDetails); //This is provided implicitly
    //ULONG __stdcall AddRef(); //This is provided implicitly
    //ULONG __stdcall Release(); //This is provided implicitly

    /// <summary>
    /// Gets the name of this variable
    /// </summary>
    /// <param name="name">The name of this variable</param>
    [PreserveSig]
    HRESULT GetName([MarshalUsing(typeof(BStrStringMarshaller))] out string name);

    /// <summary>
    /// Gets the type of this variable
    /// </summary>
    /// <param name="localType">The type of the local symbol</param>
    [PreserveSig]
    HRESULT GetType(out IDebugHostType localType);

    /// <summary>
    /// Enumerates the instances of this variable. This is most applicable when there are code optimizations. Since the EE only retains the most tracked instance of a variable,
    /// code optimizations between the function entry and the current instruction may result in the variable having moved around or been possibly optimized into a registers. In
    /// this case, this method will return an enumerator that can be used to get a list of all the possible "storage" locations for this variable.
    /// </summary>
    /// <param name="storageEnum">The storage enumerator</param>
    [PreserveSig]
    HRESULT EnumerateStorage(out IDebugHostFunctionLocalStorageEnumerator storageEnum);

    /// <summary>
    /// Gets the kind of this variable - local or argument
    /// </summary>
    /// <param name="kind">The kind of local</param>
    [PreserveSig]
    HRESULT GetLocalKind(out LocalKind kind);

    /// <summary>
    /// Gets the position of the local as passed to the function
    /// </summary>
    /// <param name="argPosition">The 0-based argument position</param>
    [PreserveSig]
    HRESULT GetArgumentPosition(out long argPosition);
}

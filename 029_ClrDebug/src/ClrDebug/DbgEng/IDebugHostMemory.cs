using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;

namespace ClrDebug.DbgEng;

/// <summary>
/// The interface through which one reads / writes memory values.
/// </summary>
/// <remarks>
/// <para>Declaration: <code>IID_IDebugHostMemory = { 0x212149c9, 0x9183, 0x4a3e, { 0xb0, 0x0e, 0x4f, 0xd1, 0xdc, 0x95, 0x33, 0x9b } }</code></para>
/// </remarks>
[GeneratedComInterface, Guid("212149c9-9183-4a3e-b00e-4fd1dc95339b"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public partial interface IDebugHostMemory
{
    //HRESULT QueryInterface([in] IID_IDebugHostMemory); //This is provided implicitly
    //ULONG __stdcall AddRef(); //This is provided implicitly
    //ULONG __stdcall Release(); //This is provided implicitly

    /// <summary>
    /// Read bytes of memory at some location.
    /// </summary>
    /// <param name="context">The context of the expression evaluation</param>
    /// <param name="location">The location to be read. May not be null</param>
    /// <param name="buffer">The buffer into which the retrieved data should be written. May not be null</param>
    /// <param name="bufferSize">Size of the buffer in bytes. May be zero in which case S_OK will be returned</param>
    /// <param name="bytesRead">On successful completion, the number of bytes placed into the buffer</param>
    [PreserveSig]
    HRESULT ReadBytes(IDebugHostContext context, Location location, nint buffer, long bufferSize, out long bytesRead);

    /// <summary>
    /// Write bytes of memory to some location.
    /// </summary>
    /// <param name="context">The context of the expression evaluation</param>
    /// <param name="location">The location to which the value should be written. May not be null.</param>
    /// <param name="buffer">The buffer containing the values to be written to the target. May not be null.</param>
    /// <param name="bufferSize">Size of the buffer in bytes. May be zero in which case S_OK will be returned.</param>
    /// <param name="bytesWritten">On successful completion, the number of bytes written.</param>
    [PreserveSig]
    HRESULT WriteBytes(IDebugHostContext context, Location location, nint buffer, long bufferSize, out long bytesWritten);

    /// <summary>
    /// Read pointers from memory (indirect values)
    /// </summary>
    /// <remarks>
    /// 	<para>This is a special function anticipating that a pointer may not necessarily be the host's pointer size. This function will size extend / truncate / whatever is
    ///          necessary to convert between target pointer sizes and host pointer sizes for you.</para>
    /// </remarks>
    /// <param name="context">The context of the expression evaluation</param>
    /// <param name="location">The location to be read. May not be null. Must be pointer-sized.</param>
    /// <param name="count">The number of pointers to be read.</param>
    /// <param name="pointers">The pointer values themselves. The size will match the size of pointers on the host.</param>
    [PreserveSig]
    HRESULT ReadPointers(IDebugHostContext context, Location location, long count, [MarshalUsing(CountElementName = "count"), Out] long[] pointers);

    /// <summary>
    /// Write pointers to memory.
    /// </summary>
    /// <remarks>
    /// 	<para>This is a special function anticipating that a pointer may not necessarily be the host's pointer size. This function will size extend / truncate / whatever is
    ///          necessary to convert between target pointer sizes and host pointer sizes for you.</para>
    /// </remarks>
    /// <param name="context">The context of the expression evaluation</param>
    /// <param name="location">The location to be read. May not be null. Must be pointer-sized.</param>
    /// <param name="count">The number of pointers to be written.</param>
    /// <param name="pointers">The pointer values to be written to memory. The size of the array is assumed to match the size of pointers on the host.</param>
    [PreserveSig]
    HRESULT WritePointers(IDebugHostContext context, Location location, long count, [MarshalUsing(CountElementName = "count")] long[] pointers);

    /// <summary>
    /// Obtain a display string for a location.
    /// </summary>
    /// <param name="context">The context of the expression evaluation.</param>
    /// <param name="location">The location.</param>
    /// <param name="verbose">True if the display string should be verbose.</param>
    /// <param name="locationName">On success, contains the name of the location.</param>
    [PreserveSig]
    HRESULT GetDisplayStringForLocation(IDebugHostContext context, Location location, [MarshalAs(UnmanagedType.Bool)] bool verbose, [MarshalUsing(typeof(BStrStringMarshaller))] out string locationName);
}

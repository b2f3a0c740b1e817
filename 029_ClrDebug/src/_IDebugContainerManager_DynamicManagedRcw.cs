/*
 * Native-to-managed entry points for the container manager COM interface. Native code calls each
 * static method through a function pointer, passing a dispatch pointer. The method recovers the
 * managed IDebugContainerManager object from that pointer, converts UTF-16 string pointers to
 * strings and integer flags to bool, then calls the same-named managed method and returns its
 * HRESULT. Exceptions from the conversion or the call are caught and returned as HRESULTs, so
 * nothing unwinds into native code.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using System.Runtime.Versioning;
using static System.Runtime.InteropServices.ComWrappers;

using ClrDebug;
using ClrDebug.DbgEng;

#nullable enable

/// <summary>
/// Marked so that an object implementing IDynamicInterfaceCastable can hand out this interface as
/// its implementation of IDebugContainerManager.
/// </summary>
[DynamicInterfaceCastableImplementation]
internal interface ContainerManagerDispatch : IDebugContainerManager
{
	/// <summary>
	/// Only native code can call this, through a function pointer using the member-function calling
	/// convention; managed code cannot call it directly.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_CloseContainer(ComInterfaceDispatch* __this_native, long container)
	{
		// S_OK is only a starting value; either the managed method's result or the exception's
		// HRESULT replaces it.
		var __retVal = HRESULT.S_OK;
		try
		{
			__retVal = ComInterfaceDispatch.GetInstance<global::ClrDebug.DbgEng.IDebugContainerManager>(__this_native).CloseContainer(container);
		}
		catch (global::System.Exception exceptionAsNative)
		{
			// The exception is turned into its HRESULT, so the native caller gets a
			// failure code instead of an unwind.
			__retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(exceptionAsNative);
		}
		return __retVal;
	}


	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_StartProcessInContainer(ComInterfaceDispatch* __this_native, long activity, ushort* __commandLine_native, ushort* __username_native, int __useExistingLoginSession_native)
	{
		string __commandLine = default;
		string __username = default;
		// A native BOOL is true for any nonzero value: 1 and -1 both give true, and only 0 gives
		// false.
		var __useExistingLoginSession = (__useExistingLoginSession_native != 0) ? true : false;
		var __retVal = HRESULT.S_OK;
		try
		{
			// The strings are converted inside the try block, so a failure while reading the
			// native UTF-16 buffers also comes back as an HRESULT.
			__username = Utf16StringMarshaller.ConvertToManaged(__username_native);
			__commandLine = Utf16StringMarshaller.ConvertToManaged(__commandLine_native);
			__retVal = ComInterfaceDispatch.GetInstance<global::ClrDebug.DbgEng.IDebugContainerManager>(__this_native).StartProcessInContainer(activity, __commandLine, __username, __useExistingLoginSession);
		}
		catch (global::System.Exception exceptionAsNative)
		{
			__retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(exceptionAsNative);
		}
		return __retVal;
	}


	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_MapFolderToContainer(ComInterfaceDispatch* __this_native, long activity, ushort* __hostFolder_native, ushort* __containerFolder_native, int __readOnly_native)
	{
		string __hostFolder = default;
		string __containerFolder = default;
		// The same BOOL rule applies here: any nonzero readOnly value maps to true.
		var __readOnly = (__readOnly_native != 0) ? true : false;
		var __retVal = HRESULT.S_OK;
		try
		{
			__containerFolder = Utf16StringMarshaller.ConvertToManaged(__containerFolder_native);
			__hostFolder = Utf16StringMarshaller.ConvertToManaged(__hostFolder_native);
			// The paths are passed in the managed method's argument order (host, then container),
			// not in the order they were converted.
			__retVal = ComInterfaceDispatch.GetInstance<global::ClrDebug.DbgEng.IDebugContainerManager>(__this_native).MapFolderToContainer(activity, __hostFolder, __containerFolder, __readOnly);
		}
		catch (global::System.Exception exceptionAsNative)
		{
			__retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(exceptionAsNative);
		}
		return __retVal;
	}


	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_UnmapFolderFromContainer(ComInterfaceDispatch* __this_native, long activity, ushort* __containerFolder_native)
	{
		string __containerFolder = default;
		var __retVal = HRESULT.S_OK;
		try
		{
			__containerFolder = Utf16StringMarshaller.ConvertToManaged(__containerFolder_native);
			// Only the container-side path is passed on; no host folder is part of this call.
			__retVal = ComInterfaceDispatch.GetInstance<global::ClrDebug.DbgEng.IDebugContainerManager>(__this_native).UnmapFolderFromContainer(activity, __containerFolder);
		}
		catch (global::System.Exception exceptionAsNative)
		{
			__retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(exceptionAsNative);
		}
		return __retVal;
	}


	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
	internal static unsafe HRESULT ABI_StopActivity(ComInterfaceDispatch* __this_native, long activity)
	{
		var __retVal = HRESULT.S_OK;
		try
		{
			// The managed result, success or failure, goes back unchanged to the native caller.
			__retVal = ComInterfaceDispatch.GetInstance<global::ClrDebug.DbgEng.IDebugContainerManager>(__this_native).StopActivity(activity);
		}
		catch (global::System.Exception exceptionAsNative)
		{
			__retVal = (HRESULT)ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(exceptionAsNative);
		}
		return __retVal;
	}


}

/*
 * Declares a source-generated COM binding that extends IDebugControl4 with stack trace calls over
 * DEBUG_STACK_FRAME_EX arrays and a breakpoint lookup by GUID. Each method keeps PreserveSig, so
 * failures come back as an HRESULT instead of an exception, and callers must check it before using
 * out values.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using System.Runtime.CompilerServices;
#nullable enable

namespace ClrDebug.DbgEng
{
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("b2ffe162-2412-429f-8d1d-5bf6dd824696")]
    [GeneratedComInterface]
    public partial interface IDebugControl5 : IDebugControl4
    {
        /// <summary>
        /// SizeParamIndex = 4 ties the marshalled length of Frames to FramesSize, and FramesFilled
        /// says how many entries were actually written.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetStackTraceEx(
            /* [in] */ long FrameOffset,
            /* [in] */ long StackOffset,
            /* [in] */ long InstructionOffset,
            /* [size_is][length_is][out] */ [Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] DEBUG_STACK_FRAME_EX[] Frames,
            /* [in] */ int FramesSize,
            /* [optional][out] */ [Out] out int FramesFilled);

        /// <summary>
        /// Frames is marshalled in only, and FramesSize, parameter 2, gives its element count.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT OutputStackTraceEx(
            /* [in] */ int OutputControl,
            /* [size_is][length_is][in] */ [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)][In] DEBUG_STACK_FRAME_EX[] Frames,
            /* [in] */ int FramesSize,
            /* [in] */ DEBUG_STACK Flags);

        /// <summary>
        /// StartContext and FrameContexts are passed as raw pointers without marshalling, so the
        /// caller must keep that memory valid during the call and state its byte sizes.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetContextStackTraceEx(
            /* [in] */ nint StartContext,
            /* [in] */ int StartContextSize,
            /* [size_is][length_is][out] */ [Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] DEBUG_STACK_FRAME_EX[] Frames,
            /* [in] */ int FramesSize,
            /* [in] */ nint FrameContexts,
            /* [in] */ int FrameContextsSize,
            /* [in] */ int FrameContextsEntrySize,
            /* [optional][out] */ [Out] out int FramesFilled);

        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT OutputContextStackTraceEx(
            /* [in] */ int OutputControl,
            /* [size_is][length_is][in] */ [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)][In] DEBUG_STACK_FRAME_EX[] Frames,
            /* [in] */ int FramesSize,
            /* [in] */ nint FrameContexts,
            /* [in] */ int FrameContextsSize,
            /* [in] */ int FrameContextsEntrySize,
            /* [in] */ DEBUG_STACK Flags);

        /// <summary>
        /// The Guid is converted by the custom GuidMarshaller, not by default marshalling.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetBreakpointByGuid(
            /* [in] */ [MarshalUsing(typeof(GuidMarshaller))] Guid Guid,
            /* [out] */ [Out][ComAliasName("IDebugBreakpoint3")][MarshalAs(UnmanagedType.Interface)] out IDebugBreakpoint3 Bp);
    }
}

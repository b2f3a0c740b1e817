/*
 * Declares a COM interface, bound to its GUID, whose methods read or set the current thread and
 * process and convert between int ids, system ids, handles and long offsets. The
 * GeneratedComInterface source generator supplies the marshalling, and each method reports success
 * or failure only through its returned HRESULT, which callers must check. Array and byte buffers
 * are allocated by the caller and sized by a separate count argument.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;

namespace ClrDebug.DbgEng
{
    [GeneratedComInterface]
    [Guid("6b86fe2c-2c4f-4f0c-9da2-174311acc327")]
    internal partial interface IDebugSystemObjects
    {
        HRESULT GetEventThread(out int Id);

        HRESULT GetEventProcess(out int Id);

        HRESULT GetCurrentThreadId(out int Id);

        HRESULT SetCurrentThreadId(int Id);

        HRESULT GetCurrentProcessId(out int Id);

        HRESULT SetCurrentProcessId(int Id);

        HRESULT GetNumberThreads(out int Number);

        HRESULT GetTotalNumberThreads(out int Total, out int LargestProcess);

        /// <summary>
        /// Both arrays are marshalled with the number of elements given by Count and copied back to
        /// the caller, so each must be allocated with at least Count entries before the call.
        /// </summary>
        HRESULT GetThreadIdsByIndex(int Start, int Count, [MarshalUsing(CountElementName = "Count"), Out] int[] Ids, [MarshalUsing(CountElementName = "Count"), Out] int[] SysIds);

        HRESULT GetThreadIdByProcessor(int Processor, out int Id);

        HRESULT GetCurrentThreadDataOffset(out long Offset);

        HRESULT GetThreadIdByDataOffset(long Offset, out int Id);

        HRESULT GetCurrentThreadTeb(out long Offset);

        HRESULT GetThreadIdByTeb(long Offset, out int Id);

        HRESULT GetCurrentThreadSystemId(out int SysId);

        HRESULT GetThreadIdBySystemId(int SysId, out int Id);

        HRESULT GetCurrentThreadHandle(out long Handle);

        HRESULT GetThreadIdByHandle(long Handle, out int Id);

        HRESULT GetNumberProcesses(out int Number);

        /// <summary>
        /// Same buffer rule as the thread variant: each array needs at least Count entries.
        /// </summary>
        HRESULT GetProcessIdsByIndex(int Start, int Count, [MarshalUsing(CountElementName = "Count"), Out] int[] Ids, [MarshalUsing(CountElementName = "Count"), Out] int[] SysIds);

        HRESULT GetCurrentProcessDataOffset(out long Offset);

        HRESULT GetProcessIdByDataOffset(long Offset, out int Id);

        HRESULT GetCurrentProcessPeb(out long Offset);

        HRESULT GetProcessIdByPeb(long Offset, out int Id);

        HRESULT GetCurrentProcessSystemId(out int SysId);

        HRESULT GetProcessIdBySystemId(int SysId, out int Id);

        HRESULT GetCurrentProcessHandle(out long Handle);

        HRESULT GetProcessIdByHandle(long Handle, out int Id);

        /// <summary>
        /// The marshalled length of Buffer comes from BufferSize, so BufferSize must not exceed
        /// Buffer.Length; the name arrives as raw bytes for the caller to decode, and ExeSize is
        /// returned separately from BufferSize.
        /// </summary>
        HRESULT GetCurrentProcessExecutableName([MarshalUsing(CountElementName = "BufferSize"), Out] byte[] Buffer, int BufferSize, out int ExeSize);
    }
}

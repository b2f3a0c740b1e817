/*
 * Extends the base system-objects interface, with the generator placing these methods after the
 * inherited ones in the vtable; thread and process offsets are passed as long values in both the
 * get and set calls.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;

namespace ClrDebug.DbgEng;

[GeneratedComInterface]
[Guid("0ae9f5ff-1852-4679-b055-494bee6407ee")]
internal partial interface IDebugSystemObjects2 : IDebugSystemObjects
{
    HRESULT GetCurrentProcessUpTime(out int UpTime);

    HRESULT GetImplicitThreadDataOffset(out long Offset);

    HRESULT SetImplicitThreadDataOffset(long Offset);

    HRESULT GetImplicitProcessDataOffset(out long Offset);

    HRESULT SetImplicitProcessDataOffset(long Offset);
}

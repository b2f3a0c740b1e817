/*
 * Extends the second version with an int system id setter and a call that fills a caller-allocated
 * array of at least Count ids.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;

namespace ClrDebug.DbgEng;

[GeneratedComInterface]
[Guid("e9676e2f-e286-4ea3-b0f9-dfe5d9fc330e")]
internal partial interface IDebugSystemObjects3 : IDebugSystemObjects2
{
    HRESULT SetCurrentSystemId(int Id);

    HRESULT GetSystemIdsByIndex(int Start, int Count, [MarshalUsing(CountElementName = "Count"), Out] int[] Ids);
}

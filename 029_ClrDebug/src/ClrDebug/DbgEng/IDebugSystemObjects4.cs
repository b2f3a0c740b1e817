using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;

namespace ClrDebug.DbgEng;

[GeneratedComInterface]
[Guid("489468e6-7d0f-4af5-87ab-25207454d553")]
internal partial interface IDebugSystemObjects4 : IDebugSystemObjects3
{
}

/*
 * Describes the profiler callback's COM interface type through a fixed 16-byte interface ID and a
 * method table pointer that starts as null, is built by IProfilerCallbackAdapter on first read and
 * is returned unchanged afterward.
 */
using System;
using System.Runtime.InteropServices.Marshalling;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ClrDebug.DbgEng;

namespace ClrDebug
{
    internal class ProfilerCallbackComMarshaller3 : IIUnknownInterfaceType
    {
        public static Guid Iid { get; } = new Guid(new ReadOnlySpan<byte>([195, 62, 88, 39, 245, 200, 47, 72, 128, 82, 25, 75, 140, 228, 112, 90]));

        static unsafe void** _vtable;

        public static unsafe void** ManagedVirtualMethodTable
        {
            get
            {
                if (_vtable == default)
                    return _vtable = IProfilerCallbackAdapter.CreateManagedVirtualFunctionTable();
                return _vtable;
            }
        }
    }
}

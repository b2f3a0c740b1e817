/*
 * Gives ComWrappers the GUID for this callback interface and a virtual method table that
 * IProfilerCallbackDefaults2.CreateManagedVirtualFunctionTable builds on the first read and caches
 * in _vtable.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;

namespace ClrDebug
{
    internal unsafe class ManagedCallbackMarshaller : IIUnknownInterfaceType
    {
        static void** _vtable;
        public static unsafe void** ManagedVirtualMethodTable => _vtable == null ? _vtable = IProfilerCallbackDefaults2.CreateManagedVirtualFunctionTable() : _vtable;
        public static Guid Iid { get; } = new Guid([0x52, 0xed, 0xd2, 0x4f, 0x31, 0x77, 0x8d, 0x4b, 0x94, 0x69, 0x03, 0xd2, 0xcc, 0x30, 0x86, 0xc5]); // 4FD2ED52-7731-4B8D-9469-03D2CC3086C5
    }
}

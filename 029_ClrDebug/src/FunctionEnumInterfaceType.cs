/*
 * Describes a COM interface for the wrappers. It pairs an identifier built from a fixed 16-byte
 * array with a vtable pointer. ICorProfilerFunctionEnumFallback builds that pointer on the first
 * read, and _vtable caches it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using ClrDebug;
using static ClrDebug.HRESULT;

unsafe class FunctionEnumInterfaceType : IIUnknownInterfaceType
{
    public static Guid Iid { get; } = new Guid(new Byte[] { 26, 48, 113, 255, 148, 185, 157, 66, 161, 11, 179, 69, 166, 82, 128, 239 });
    private static void** _vtable;
    public static void** ManagedVirtualMethodTable => _vtable is null ? (_vtable = ICorProfilerFunctionEnumFallback.CreateManagedVirtualFunctionTable()) : _vtable;
}

/*
 * Describes the container manager COM interface to the source-generated COM marshalling: its
 * interface identifier and a table of native entry points built on first use.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using System.Runtime.Versioning;

using ClrDebug.DbgEng;

#nullable enable

internal unsafe class ContainerManagerVtableProvider
: IIUnknownInterfaceType
{
	private static void** _vtable;
	public static void** ManagedVirtualMethodTable
	{
		get
		{
			// A zero pointer means the table is not built yet; the first read builds it and caches
			// it.
			if ((nuint)_vtable == 0)
			{
				return _vtable = IDebugControlDispatch.CreateManagedVirtualFunctionTable();
			}

			return _vtable;
		}
	}
	public static Guid InterfaceGuid { get; } = new(new byte[] { 0x68, 0xe6, 0x82, 0x51, 0x5e, 0x10, 0x6e, 0x41, 0xad, 0x92, 0x24, 0xef, 0x80, 0x4, 0x24, 0xba });
	static Guid IIUnknownInterfaceType.Iid => InterfaceGuid;
}

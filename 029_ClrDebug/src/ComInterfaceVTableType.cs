/*
 * Supplies a fixed interface identifier and a virtual method table pointer that is built on first
 * access and cached for later reads.
 */
using System;
using System.Runtime.InteropServices.Marshalling;

internal class ComInterfaceVTableType : IIUnknownInterfaceType
{
	public static Guid Iid { get; } = new Guid(new byte[] { 0xD5, 0x6C, 0xCE, 0x64, 0x15, 0x73, 0x28, 0x43, 0x86, 0xD6, 0x10, 0xE3, 0x03, 0xE0, 0x10, 0xB4 });
	private unsafe static void** _vtable;
	public unsafe static void** ManagedVirtualMethodTable
	{
		get
		{
			// A null pointer means the table has not been created yet.
			if ((nint)_vtable == nint.Zero)
			{
				return _vtable = IDiaSymbolDynamicImplementation.CreateManagedVirtualFunctionTable();
			}
			return _vtable;
		}
	}
}

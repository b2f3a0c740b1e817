/*
 * Supplies an interface ID and a lazily built virtual method table for COM interface marshalling,
 * with the table coming from IDiaSymbolView.
 */
using System;
using System.Runtime.InteropServices.Marshalling;

internal class IUnknownMarshaller2 : IIUnknownInterfaceType
{
    private static unsafe void** _vtable;

    public static unsafe void * * ManagedVirtualMethodTable
    {
        get {
            // A null pointer means no table yet, so the first read builds it and later reads reuse
            // it.
            if (_vtable == (void * *)0L)
                return _vtable = IDiaSymbolView.CreateManagedVirtualFunctionTable();
            else
                return _vtable;
        }
        
    }

    /// <summary>
    /// Guid(byte[]) needs exactly 16 bytes.
    /// </summary>
    public static Guid Iid { get; } = new Guid(new byte[] {
		167,
		136,
		108,
		191,
		214,
		233,
		70,
		67,
		153,
		161,
		208,
		83,
		222,
		90,
		120,
		8
	});
}

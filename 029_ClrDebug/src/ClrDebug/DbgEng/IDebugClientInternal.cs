/*
 * Stacks two COM interfaces on IDebugClient8. The first adds one UTF-16 string method, and the
 * second declares no members, so it only contributes its own interface ID over the inherited
 * methods.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;

namespace ClrDebug.DbgEng
{
    [GeneratedComInterface(StringMarshalling = StringMarshalling.Utf16, Options = ComInterfaceOptions.ComObjectWrapper | ComInterfaceOptions.ManagedObjectWrapper), Guid(IID.IDebugClientInternal)]
    public partial interface IDebugClientInternal : IDebugClient8
    {
        /// <summary>
        /// The protocol string is passed as UTF-16 according to the interface attribute, and the
        /// returned HRESULT is the only outcome reported.
        /// </summary>
        HRESULT OpenProtocolConnectionWide(string protocolString);
    }

    [GeneratedComInterface(Options = ComInterfaceOptions.ComObjectWrapper | ComInterfaceOptions.ManagedObjectWrapper), Guid(IID.IDebugClientInternal2)]
    public partial interface IDebugClientInternal2 : IDebugClientInternal
    {
    }
}

/*
 * Extends IDebugClient7 with one COM method; wrappers are generated for both native and managed
 * objects, with strings marshalled as UTF-16.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using ClrDebug;

namespace ClrDebug.DbgEng
{
    [GeneratedComInterface(StringMarshalling = StringMarshalling.Utf16, Options = ComInterfaceOptions.ComObjectWrapper | ComInterfaceOptions.ManagedObjectWrapper), Guid(IID.IDebugClient8)]
    public partial interface IDebugClient8 : IDebugClient7
    {
        /// <summary>
        /// Because it follows every inherited method in the vtable, adding or reordering members
        /// here shifts its slot.
        /// </summary>
        HRESULT OpenDumpFileWide2(string FileName, long FileHandle, IMAGE_FILE_MACHINE AlternateArch);
    }
}

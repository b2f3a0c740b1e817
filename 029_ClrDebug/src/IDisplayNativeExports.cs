/*
 * Exposes a managed IXCLRDataDisplay implementation to native callers as a set of
 * member-function-convention entry points, one per interface method. Each entry point recovers the
 * managed object from the dispatch pointer with ComInterfaceDispatch.GetInstance, turns any native
 * string arguments into managed strings, calls the matching interface method, and returns its
 * HRESULT. Byte pointers are read as null-terminated ANSI strings and ushort pointers as
 * null-terminated UTF-16 strings; numeric arguments pass through unchanged. Any exception,
 * including one raised while converting a string, is caught and returned as its HResult. The shims
 * keep no state of their own, so any order or nesting rule between calls is enforced only by the
 * implementation.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using static System.Runtime.InteropServices.ComWrappers;
using static ClrDebug.HRESULT;
using ClrDebug;

/// <summary>
/// Marked for dynamic interface casting and derived from IXCLRDataDisplay, so its static entry
/// points sit beside the interface whose methods they forward to; it declares no instance members
/// of its own.
/// </summary>
[DynamicInterfaceCastableImplementation]
unsafe interface IDisplayNativeExports : IXCLRDataDisplay
{
    /// <summary>
    /// ErrorPrintF forwarder, taking only the dispatch pointer. Every method below follows the same
    /// shape: start from S_OK, resolve the instance, convert the arguments, call, and turn any
    /// exception into an HRESULT. UnmanagedCallersOnly means these methods can be reached only
    /// through a native function pointer, never by a direct managed call.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal static HRESULT ABI_ErrorPrintF(ComInterfaceDispatch* ____this_native)
    {
        // The S_OK start value is never what gets returned: the try either assigns the call's
        // result or throws into the catch, which assigns. It is there only to satisfy definite
        // assignment.
        var ____hr = HRESULT.S_OK;
        try
        {
            // GetInstance maps the native dispatch pointer back to the managed object it wraps, so
            // the native caller's "this" becomes the object whose method runs.
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).ErrorPrintF(
            );
        }
        catch (Exception e)
        {
            // An exception must not escape an UnmanagedCallersOnly method, because the runtime
            // ends the process if one does; the exception's HResult is handed back as the failure
            // code instead.
            ____hr = (HRESULT)e.HResult;
        }

        // Whatever the implementation returns, success or failure, goes back to the caller
        // unchanged; the shim does not treat any code specially.
        return ____hr;
    }

    /// <summary>
    /// NativeImageDimensions forwarder. The two 64-bit values and the 32-bit alignment are passed
    /// through with no checks or conversion. The parameter is spelled _base because base is a C#
    /// keyword.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_NativeImageDimensions(ComInterfaceDispatch* ____this_native, long _base, long size, int sectionAlign)
    {
        var ____hr = HRESULT.S_OK;
        try
        {
            // A zero or negative size or alignment reaches the implementation as given, because
            // nothing here checks the range.
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).NativeImageDimensions(_base, size, sectionAlign);
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }

    /// <summary>
    /// Section forwarder: one ANSI name, then a 64-bit rva and size passed through unchanged.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_Section(ComInterfaceDispatch* ____this_native, byte* ____name_native, long rva, long size)
    {
        var ____name = default(string);
        var ____hr = HRESULT.S_OK;
        try
        {
            // The conversion sits inside the try, so a failure while reading the native string
            // comes back as an HRESULT in the same way as a failure in the call itself. The name
            // is copied into a managed string before the call, so the implementation does not hold
            // the native buffer.
            ____name = AnsiStringMarshaller.ConvertToManaged(____name_native);
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).Section(____name, rva, size);
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }

    /// <summary>
    /// StartDocument forwarder with no arguments beyond the dispatch pointer. It does not track
    /// whether a document is already open; a second call goes straight through.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_StartDocument(ComInterfaceDispatch* ____this_native)
    {
        var ____hr = HRESULT.S_OK;
        try
        {
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).StartDocument();
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }

    /// <summary>
    /// EndDocument forwarder with no arguments. Nothing here checks that StartDocument came first.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_EndDocument(ComInterfaceDispatch* ____this_native)
    {
        var ____hr = HRESULT.S_OK;
        try
        {
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).EndDocument();
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }

    /// <summary>
    /// StartCategory forwarder, converting one ANSI name before the call.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_StartCategory(ComInterfaceDispatch* ____this_native, byte* ____name_native)
    {
        var ____name = default(string);
        var ____hr = HRESULT.S_OK;
        try
        {
            ____name = AnsiStringMarshaller.ConvertToManaged(____name_native);
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).StartCategory(____name);
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }

    /// <summary>
    /// EndCategory forwarder with no arguments. It takes no name, so matching it to a StartCategory
    /// is left to the implementation.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_EndCategory(ComInterfaceDispatch* ____this_native)
    {
        var ____hr = HRESULT.S_OK;
        try
        {
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).EndCategory(
            );
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }

    /// <summary>
    /// StartElement forwarder, converting one ANSI name.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_StartElement(ComInterfaceDispatch* ____this_native, byte* ____name_native)
    {
        var ____name = default(string);
        var ____hr = HRESULT.S_OK;
        try
        {
            ____name = AnsiStringMarshaller.ConvertToManaged(____name_native);
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).StartElement(____name);
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }

    /// <summary>
    /// EndElement forwarder with no arguments.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_EndElement(ComInterfaceDispatch* ____this_native)
    {
        var ____hr = HRESULT.S_OK;
        try
        {
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).EndElement(
            );
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }

    /// <summary>
    /// StartVStructure forwarder, converting one ANSI name. Unlike StartStructure, it takes no
    /// pointer or size.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_StartVStructure(ComInterfaceDispatch* ____this_native, byte* ____name_native)
    {
        var ____name = default(string);
        var ____hr = HRESULT.S_OK;
        try
        {
            ____name = AnsiStringMarshaller.ConvertToManaged(____name_native);
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).StartVStructure(____name);
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }

    /// <summary>
    /// StartVStructureWithOffset forwarder: an ANSI name plus two 32-bit values passed through as
    /// ints.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_StartVStructureWithOffset(ComInterfaceDispatch* ____this_native, byte* ____name_native, int fieldOffset, int fieldSize)
    {
        var ____name = default(string);
        var ____hr = HRESULT.S_OK;
        try
        {
            ____name = AnsiStringMarshaller.ConvertToManaged(____name_native);
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).StartVStructureWithOffset(____name, fieldOffset, fieldSize);
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }

    /// <summary>
    /// EndVStructure forwarder with no arguments.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_EndVStructure(ComInterfaceDispatch* ____this_native)
    {
        var ____hr = HRESULT.S_OK;
        try
        {
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).EndVStructure(
            );
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }

    /// <summary>
    /// StartTextElement forwarder, converting one ANSI name.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_StartTextElement(ComInterfaceDispatch* ____this_native, byte* ____name_native)
    {
        var ____name = default(string);
        var ____hr = HRESULT.S_OK;
        try
        {
            ____name = AnsiStringMarshaller.ConvertToManaged(____name_native);
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).StartTextElement(____name);
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }

    /// <summary>
    /// EndTextElement forwarder with no arguments.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_EndTextElement(ComInterfaceDispatch* ____this_native)
    {
        var ____hr = HRESULT.S_OK;
        try
        {
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).EndTextElement(
            );
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }

    /// <summary>
    /// WriteXmlText forwarder. It receives no text argument at this boundary, only the dispatch
    /// pointer.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_WriteXmlText(ComInterfaceDispatch* ____this_native)
    {
        var ____hr = HRESULT.S_OK;
        try
        {
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).WriteXmlText(
            );
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }

    /// <summary>
    /// WriteXmlTextBlock forwarder, which also takes no arguments beyond the dispatch pointer.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_WriteXmlTextBlock(ComInterfaceDispatch* ____this_native)
    {
        var ____hr = HRESULT.S_OK;
        try
        {
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).WriteXmlTextBlock(
            );
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }

    /// <summary>
    /// WriteEmptyElement forwarder. Its one string parameter is named element rather than name, but
    /// it is converted as ANSI in the same way.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_WriteEmptyElement(ComInterfaceDispatch* ____this_native, byte* ____element_native)
    {
        var ____element = default(string);
        var ____hr = HRESULT.S_OK;
        try
        {
            ____element = AnsiStringMarshaller.ConvertToManaged(____element_native);
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).WriteEmptyElement(____element);
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }

    /// <summary>
    /// WriteElementPointer forwarder: an ANSI element name and a 64-bit pointer value. The pointer
    /// is only a number here and is never dereferenced.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_WriteElementPointer(ComInterfaceDispatch* ____this_native, byte* ____element_native, long ptr)
    {
        var ____element = default(string);
        var ____hr = HRESULT.S_OK;
        try
        {
            ____element = AnsiStringMarshaller.ConvertToManaged(____element_native);
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).WriteElementPointer(____element, ptr);
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }

    /// <summary>
    /// WriteElementPointerAnnotated forwarder, which mixes encodings: the element name is ANSI
    /// (byte*) and the annotation is UTF-16 (ushort*). Swapping the two marshallers would misread
    /// both strings.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_WriteElementPointerAnnotated(ComInterfaceDispatch* ____this_native, byte* ____element_native, long ptr, ushort* ____annotation_native)
    {
        var ____annotation = default(string);
        var ____element = default(string);
        var ____hr = HRESULT.S_OK;
        try
        {
            // The annotation is converted before the element. If both conversions would fail, the
            // annotation's exception supplies the returned HRESULT and the element is never read.
            ____annotation = Utf16StringMarshaller.ConvertToManaged(____annotation_native);
            ____element = AnsiStringMarshaller.ConvertToManaged(____element_native);
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).WriteElementPointerAnnotated(____element, ptr, ____annotation);
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }

    /// <summary>
    /// WriteElementAddress forwarder: an ANSI element name plus a 64-bit base and size, passed
    /// through without checks.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_WriteElementAddress(ComInterfaceDispatch* ____this_native, byte* ____element_native, long _base, long size)
    {
        var ____element = default(string);
        var ____hr = HRESULT.S_OK;
        try
        {
            ____element = AnsiStringMarshaller.ConvertToManaged(____element_native);
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).WriteElementAddress(____element, _base, size);
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }

    /// <summary>
    /// WriteElementAddressNamed forwarder, in which both strings are ANSI. The native order is
    /// element, then name, and the managed call keeps that order.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_WriteElementAddressNamed(ComInterfaceDispatch* ____this_native, byte* ____element_native, byte* ____name_native, long _base, long size)
    {
        var ____name = default(string);
        var ____element = default(string);
        var ____hr = HRESULT.S_OK;
        try
        {
            // The name is converted before the element, so a failure while reading the name stops
            // the call before the element is touched.
            ____name = AnsiStringMarshaller.ConvertToManaged(____name_native);
            ____element = AnsiStringMarshaller.ConvertToManaged(____element_native);
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).WriteElementAddressNamed(____element, ____name, _base, size);
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }

    /// <summary>
    /// WriteElementAddressNamedW forwarder. It differs from the non-W version only in reading the
    /// name as UTF-16 through a ushort pointer; the element stays ANSI.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_WriteElementAddressNamedW(ComInterfaceDispatch* ____this_native, byte* ____element_native, ushort* ____name_native, long _base, long size)
    {
        var ____name = default(string);
        var ____element = default(string);
        var ____hr = HRESULT.S_OK;
        try
        {
            ____name = Utf16StringMarshaller.ConvertToManaged(____name_native);
            ____element = AnsiStringMarshaller.ConvertToManaged(____element_native);
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).WriteElementAddressNamedW(____element, ____name, _base, size);
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }

    /// <summary>
    /// WriteElementString forwarder, with both the element name and the data read as ANSI.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_WriteElementString(ComInterfaceDispatch* ____this_native, byte* ____element_native, byte* ____data_native)
    {
        var ____data = default(string);
        var ____element = default(string);
        var ____hr = HRESULT.S_OK;
        try
        {
            // The data is converted before the element, the reverse of the parameter order. The
            // order matters only for which exception is reported when both fail.
            ____data = AnsiStringMarshaller.ConvertToManaged(____data_native);
            ____element = AnsiStringMarshaller.ConvertToManaged(____element_native);
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).WriteElementString(____element, ____data);
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }

    /// <summary>
    /// WriteElementStringW forwarder. Here the data is UTF-16 while the element name is still ANSI.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_WriteElementStringW(ComInterfaceDispatch* ____this_native, byte* ____element_native, ushort* ____data_native)
    {
        var ____data = default(string);
        var ____element = default(string);
        var ____hr = HRESULT.S_OK;
        try
        {
            ____data = Utf16StringMarshaller.ConvertToManaged(____data_native);
            ____element = AnsiStringMarshaller.ConvertToManaged(____element_native);
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).WriteElementStringW(____element, ____data);
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }

    /// <summary>
    /// WriteElementInt forwarder: an ANSI element name and a 32-bit value passed through unchanged.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_WriteElementInt(ComInterfaceDispatch* ____this_native, byte* ____element_native, int value)
    {
        var ____element = default(string);
        var ____hr = HRESULT.S_OK;
        try
        {
            ____element = AnsiStringMarshaller.ConvertToManaged(____element_native);
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).WriteElementInt(____element, value);
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }

    /// <summary>
    /// WriteElementUInt forwarder. The value is declared int, so the same 32 bits reach the
    /// implementation; a pattern with the top bit set, such as all bits set, reads as a negative
    /// number (-1) on the managed side.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_WriteElementUInt(ComInterfaceDispatch* ____this_native, byte* ____element_native, int value)
    {
        var ____element = default(string);
        var ____hr = HRESULT.S_OK;
        try
        {
            ____element = AnsiStringMarshaller.ConvertToManaged(____element_native);
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).WriteElementUInt(____element, value);
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }

    /// <summary>
    /// WriteElementEnumerated forwarder: an ANSI element name, a 32-bit value and a UTF-16
    /// mnemonic. The mnemonic is converted first.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_WriteElementEnumerated(ComInterfaceDispatch* ____this_native, byte* ____element_native, int value, ushort* ____mnemonic_native)
    {
        var ____mnemonic = default(string);
        var ____element = default(string);
        var ____hr = HRESULT.S_OK;
        try
        {
            ____mnemonic = Utf16StringMarshaller.ConvertToManaged(____mnemonic_native);
            ____element = AnsiStringMarshaller.ConvertToManaged(____element_native);
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).WriteElementEnumerated(____element, value, ____mnemonic);
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }

    /// <summary>
    /// WriteElementIntWithSuppress forwarder. Both the value and suppressIfEqual are passed
    /// through; the shim never compares them, so any suppression happens in the implementation.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_WriteElementIntWithSuppress(ComInterfaceDispatch* ____this_native, byte* ____element_native, int value, int suppressIfEqual)
    {
        var ____element = default(string);
        var ____hr = HRESULT.S_OK;
        try
        {
            ____element = AnsiStringMarshaller.ConvertToManaged(____element_native);
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).WriteElementIntWithSuppress(____element, value, suppressIfEqual);
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }

    /// <summary>
    /// WriteElementFlag forwarder. The flag is passed as a 32-bit int, not a bool, so any nonzero
    /// pattern reaches the implementation unchanged.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_WriteElementFlag(ComInterfaceDispatch* ____this_native, byte* ____element_native, int flag)
    {
        var ____element = default(string);
        var ____hr = HRESULT.S_OK;
        try
        {
            ____element = AnsiStringMarshaller.ConvertToManaged(____element_native);
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).WriteElementFlag(____element, flag);
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }

    /// <summary>
    /// StartArray forwarder: an ANSI name and a UTF-16 format string, with the format converted
    /// first.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_StartArray(ComInterfaceDispatch* ____this_native, byte* ____name_native, ushort* ____fmt_native)
    {
        var ____fmt = default(string);
        var ____name = default(string);
        var ____hr = HRESULT.S_OK;
        try
        {
            ____fmt = Utf16StringMarshaller.ConvertToManaged(____fmt_native);
            ____name = AnsiStringMarshaller.ConvertToManaged(____name_native);
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).StartArray(____name, ____fmt);
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }

    /// <summary>
    /// EndArray forwarder. Its only argument is a UTF-16 count prefix, so unlike most of the End
    /// methods here it does carry data.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_EndArray(ComInterfaceDispatch* ____this_native, ushort* ____countPrefix_native)
    {
        var ____countPrefix = default(string);
        var ____hr = HRESULT.S_OK;
        try
        {
            ____countPrefix = Utf16StringMarshaller.ConvertToManaged(____countPrefix_native);
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).EndArray(____countPrefix);
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }

    /// <summary>
    /// StartList forwarder, taking only a UTF-16 format string and no name.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_StartList(ComInterfaceDispatch* ____this_native, ushort* ____fmt_native)
    {
        var ____fmt = default(string);
        var ____hr = HRESULT.S_OK;
        try
        {
            ____fmt = Utf16StringMarshaller.ConvertToManaged(____fmt_native);
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).StartList(____fmt);
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }

    /// <summary>
    /// EndList forwarder with no arguments.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_EndList(ComInterfaceDispatch* ____this_native)
    {
        var ____hr = HRESULT.S_OK;
        try
        {
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).EndList(
            );
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }

    /// <summary>
    /// StartArrayWithOffset forwarder: an ANSI name, a 32-bit offset and size, and a UTF-16 format.
    /// The native argument order is kept in the managed call.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_StartArrayWithOffset(ComInterfaceDispatch* ____this_native, byte* ____name_native, int fieldOffset, int fieldSize, ushort* ____fmt_native)
    {
        var ____fmt = default(string);
        var ____name = default(string);
        var ____hr = HRESULT.S_OK;
        try
        {
            // The format comes last in the parameter list but is converted first, so a bad format
            // pointer fails before the name is read.
            ____fmt = Utf16StringMarshaller.ConvertToManaged(____fmt_native);
            ____name = AnsiStringMarshaller.ConvertToManaged(____name_native);
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).StartArrayWithOffset(____name, fieldOffset, fieldSize, ____fmt);
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }

    /// <summary>
    /// WriteFieldString forwarder: an ANSI element name, a 32-bit field offset and size, and ANSI
    /// data. All of the WriteField methods share this offset-and-size pair, passed as ints.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_WriteFieldString(ComInterfaceDispatch* ____this_native, byte* ____element_native, int fieldOffset, int fieldSize, byte* ____data_native)
    {
        var ____data = default(string);
        var ____element = default(string);
        var ____hr = HRESULT.S_OK;
        try
        {
            ____data = AnsiStringMarshaller.ConvertToManaged(____data_native);
            ____element = AnsiStringMarshaller.ConvertToManaged(____element_native);
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).WriteFieldString(____element, fieldOffset, fieldSize, ____data);
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }

    /// <summary>
    /// WriteFieldStringW forwarder, the same as WriteFieldString except that the data is read as
    /// UTF-16.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_WriteFieldStringW(ComInterfaceDispatch* ____this_native, byte* ____element_native, int fieldOffset, int fieldSize, ushort* ____data_native)
    {
        var ____data = default(string);
        var ____element = default(string);
        var ____hr = HRESULT.S_OK;
        try
        {
            ____data = Utf16StringMarshaller.ConvertToManaged(____data_native);
            ____element = AnsiStringMarshaller.ConvertToManaged(____element_native);
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).WriteFieldStringW(____element, fieldOffset, fieldSize, ____data);
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }

    /// <summary>
    /// WriteFieldPointer forwarder. A 32-bit offset and size precede a 64-bit pointer value, which
    /// is passed through without being dereferenced.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_WriteFieldPointer(ComInterfaceDispatch* ____this_native, byte* ____element_native, int fieldOffset, int fieldSize, long ptr)
    {
        var ____element = default(string);
        var ____hr = HRESULT.S_OK;
        try
        {
            ____element = AnsiStringMarshaller.ConvertToManaged(____element_native);
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).WriteFieldPointer(____element, fieldOffset, fieldSize, ptr);
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }

    /// <summary>
    /// WriteFieldPointerWithSize forwarder. It carries two sizes: the 32-bit field size and a
    /// separate 64-bit size for the pointed-to range. Both pass through unchanged, with no check
    /// that they agree.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_WriteFieldPointerWithSize(ComInterfaceDispatch* ____this_native, byte* ____element_native, int fieldOffset, int fieldSize, long ptr, long size)
    {
        var ____element = default(string);
        var ____hr = HRESULT.S_OK;
        try
        {
            ____element = AnsiStringMarshaller.ConvertToManaged(____element_native);
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).WriteFieldPointerWithSize(____element, fieldOffset, fieldSize, ptr, size);
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }

    /// <summary>
    /// WriteFieldInt forwarder: an ANSI element name, a 32-bit offset and size, and a 32-bit value.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_WriteFieldInt(ComInterfaceDispatch* ____this_native, byte* ____element_native, int fieldOffset, int fieldSize, int value)
    {
        var ____element = default(string);
        var ____hr = HRESULT.S_OK;
        try
        {
            ____element = AnsiStringMarshaller.ConvertToManaged(____element_native);
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).WriteFieldInt(____element, fieldOffset, fieldSize, value);
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }

    /// <summary>
    /// WriteFieldUInt forwarder. As with WriteElementUInt, the value is an int here, so its bits
    /// reach the implementation unchanged; any unsigned reading is done there.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_WriteFieldUInt(ComInterfaceDispatch* ____this_native, byte* ____element_native, int fieldOffset, int fieldSize, int value)
    {
        var ____element = default(string);
        var ____hr = HRESULT.S_OK;
        try
        {
            ____element = AnsiStringMarshaller.ConvertToManaged(____element_native);
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).WriteFieldUInt(____element, fieldOffset, fieldSize, value);
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }

    /// <summary>
    /// WriteFieldEnumerated forwarder, adding a UTF-16 mnemonic after the value. The mnemonic is
    /// converted before the element name.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_WriteFieldEnumerated(ComInterfaceDispatch* ____this_native, byte* ____element_native, int fieldOffset, int fieldSize, int value, ushort* ____mnemonic_native)
    {
        var ____mnemonic = default(string);
        var ____element = default(string);
        var ____hr = HRESULT.S_OK;
        try
        {
            ____mnemonic = Utf16StringMarshaller.ConvertToManaged(____mnemonic_native);
            ____element = AnsiStringMarshaller.ConvertToManaged(____element_native);
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).WriteFieldEnumerated(____element, fieldOffset, fieldSize, value, ____mnemonic);
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }

    /// <summary>
    /// WriteFieldEmpty forwarder: an element name plus offset and size, with no value.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_WriteFieldEmpty(ComInterfaceDispatch* ____this_native, byte* ____element_native, int fieldOffset, int fieldSize)
    {
        var ____element = default(string);
        var ____hr = HRESULT.S_OK;
        try
        {
            ____element = AnsiStringMarshaller.ConvertToManaged(____element_native);
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).WriteFieldEmpty(____element, fieldOffset, fieldSize);
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }

    /// <summary>
    /// WriteFieldFlag forwarder. The flag arrives as a 32-bit int and is not normalized to zero or
    /// one.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_WriteFieldFlag(ComInterfaceDispatch* ____this_native, byte* ____element_native, int fieldOffset, int fieldSize, int flag)
    {
        var ____element = default(string);
        var ____hr = HRESULT.S_OK;
        try
        {
            ____element = AnsiStringMarshaller.ConvertToManaged(____element_native);
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).WriteFieldFlag(____element, fieldOffset, fieldSize, flag);
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }

    /// <summary>
    /// WriteFieldPointerAnnotated forwarder, which combines a field offset and size, a 64-bit
    /// pointer and a UTF-16 annotation. The annotation is converted first.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_WriteFieldPointerAnnotated(ComInterfaceDispatch* ____this_native, byte* ____element_native, int fieldOffset, int fieldSize, long ptr, ushort* ____annotation_native)
    {
        var ____annotation = default(string);
        var ____element = default(string);
        var ____hr = HRESULT.S_OK;
        try
        {
            ____annotation = Utf16StringMarshaller.ConvertToManaged(____annotation_native);
            ____element = AnsiStringMarshaller.ConvertToManaged(____element_native);
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).WriteFieldPointerAnnotated(____element, fieldOffset, fieldSize, ptr, ____annotation);
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }

    /// <summary>
    /// WriteFieldAddress forwarder. A 64-bit base and size follow the 32-bit field offset and size,
    /// and no overlap or range check is done here.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_WriteFieldAddress(ComInterfaceDispatch* ____this_native, byte* ____element_native, int fieldOffset, int fieldSize, long _base, long size)
    {
        var ____element = default(string);
        var ____hr = HRESULT.S_OK;
        try
        {
            ____element = AnsiStringMarshaller.ConvertToManaged(____element_native);
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).WriteFieldAddress(____element, fieldOffset, fieldSize, _base, size);
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }

    /// <summary>
    /// StartStructure forwarder: an ANSI name plus a 64-bit pointer and size. It opens a structure
    /// that EndStructure closes, but the shim does not track the pairing.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_StartStructure(ComInterfaceDispatch* ____this_native, byte* ____name_native, long ptr, long size)
    {
        var ____name = default(string);
        var ____hr = HRESULT.S_OK;
        try
        {
            ____name = AnsiStringMarshaller.ConvertToManaged(____name_native);
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).StartStructure(____name, ptr, size);
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }

    /// <summary>
    /// StartStructureWithNegSpace forwarder. The pointer, start pointer and total size are passed
    /// through without being compared to each other, so any relationship between them is checked,
    /// if at all, by the implementation.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_StartStructureWithNegSpace(ComInterfaceDispatch* ____this_native, byte* ____name_native, long ptr, long startPtr, long totalSize)
    {
        var ____name = default(string);
        var ____hr = HRESULT.S_OK;
        try
        {
            ____name = AnsiStringMarshaller.ConvertToManaged(____name_native);
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).StartStructureWithNegSpace(____name, ptr, startPtr, totalSize);
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }

    /// <summary>
    /// StartStructureWithOffset forwarder, which places the 32-bit field offset and size before the
    /// 64-bit pointer and size, in the same order as in the native signature.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_StartStructureWithOffset(ComInterfaceDispatch* ____this_native, byte* ____name_native, int fieldOffset, int fieldSize, long ptr, long size)
    {
        var ____name = default(string);
        var ____hr = HRESULT.S_OK;
        try
        {
            ____name = AnsiStringMarshaller.ConvertToManaged(____name_native);
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).StartStructureWithOffset(____name, fieldOffset, fieldSize, ptr, size);
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }

    /// <summary>
    /// EndStructure forwarder with no arguments. A call with no open structure goes through
    /// unchanged, because the shim keeps no nesting count.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvMemberFunction) })]
    internal unsafe static HRESULT ABI_EndStructure(ComInterfaceDispatch* ____this_native)
    {
        var ____hr = HRESULT.S_OK;
        try
        {
            // Like every forwarder here, it returns the implementation's HRESULT as is, or the
            // caught exception's HResult if the call throws.
            ____hr = ComInterfaceDispatch.GetInstance<IXCLRDataDisplay>(____this_native).EndStructure(
            );
        }
        catch (Exception e)
        {
            ____hr = (HRESULT)e.HResult;
        }

        return ____hr;
    }
}

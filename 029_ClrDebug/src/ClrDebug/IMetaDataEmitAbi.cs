/*
 * Lets native code call a managed IMetaDataEmit implementation through COM. Each static entry
 * point receives the dispatch pointer that native code holds, plus raw arguments. It turns
 * strings, interface pointers and token arrays into managed values, looks up the managed object
 * behind the pointer, and forwards the call to the matching IMetaDataEmit method. Every entry
 * point uses the same order: declare managed locals and an S_OK result, convert inputs inside a
 * try, make the call, and on any exception return that exception's HRESULT instead. The entry
 * points share no state, and pointers carried as nint are forwarded as raw addresses without being
 * read.
 */
#pragma warning disable 0219, 0169, 0162

namespace ClrDebug
{
#nullable enable
    /// <summary>
    /// This attribute lets the interface supply implementations for objects that use
    /// IDynamicInterfaceCastable. Its members here are all static entry points. They are reached
    /// through native function pointers, not through managed interface calls.
    /// </summary>
    [global::System.Runtime.InteropServices.DynamicInterfaceCastableImplementation]
    internal unsafe interface IMetaDataEmitAbi : IMetaDataEmit
    {
        /// <summary>
        /// UnmanagedCallersOnly means the method can be reached only through a native function
        /// pointer. CallConvMemberFunction gives it the calling convention of a C++ member
        /// function, so a vtable slot can point at it. An exception must not leave such a method,
        /// so every body below catches everything and returns a code. This one converts the UTF-16
        /// module name and hands it to SetModuleProps.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_SetModuleProps(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, ushort* __szName_native)
        {
            // Declared before the try so the conversion and the call can share it. It stays null
            // when the native pointer is null, because ConvertToManaged returns null for a null
            // pointer.
            var __szName_managed = default(string);
            // Starts as S_OK only so the variable is definitely assigned. Every path below
            // replaces it, either with the managed method's result or with the exception's
            // HRESULT.
            var __retVal = HRESULT.S_OK;
            try
            {
                // Reads the zero-terminated UTF-16 text at the pointer into a new managed string.
                // It runs inside the try, so a failure while reading is reported as an HRESULT and
                // SetModuleProps is not called.
                __szName_managed = global::System.Runtime.InteropServices.Marshalling.Utf16StringMarshaller.ConvertToManaged(__szName_native);
                // GetInstance returns the managed object that was wrapped for this dispatch
                // pointer. The method's own HRESULT becomes the return value, so failure codes it
                // returns reach the native caller as codes, not as exceptions.
                __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::ClrDebug.IMetaDataEmit>(__this_native).SetModuleProps(__szName_managed);
            }
            catch (global::System.Exception __exception_native)
            {
                // Turns any exception from the conversion or the call into its HResult value. The
                // native caller therefore always gets an error code back, and no managed exception
                // unwinds into native frames.
                __retVal = (global::ClrDebug.HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
            }

            // The result is either the managed method's code or the caught exception's code. There
            // is no third outcome.
            return __retVal;
        }

        /// <summary>
        /// Saves through the managed object to a file whose name arrives as a UTF-16 pointer.
        /// dwSaveFlags is a plain int and is passed through untouched.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_Save(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, ushort* __szFile_native, int dwSaveFlags)
        {
            var __szFile_managed = default(string);
            var __retVal = HRESULT.S_OK;
            try
            {
                // A null file-name pointer becomes a null string and reaches Save unchanged.
                // Whether a null name is accepted is up to the managed implementation.
                __szFile_managed = global::System.Runtime.InteropServices.Marshalling.Utf16StringMarshaller.ConvertToManaged(__szFile_native);
                // The name is fully converted before Save runs, so Save never sees native memory.
                // A conversion failure skips Save entirely.
                __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::ClrDebug.IMetaDataEmit>(__this_native).Save(__szFile_managed, dwSaveFlags);
            }
            catch (global::System.Exception __exception_native)
            {
                // Save may throw instead of returning a failure code; either way the caller
                // receives an HRESULT.
                __retVal = (global::ClrDebug.HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
            }

            return __retVal;
        }

        /// <summary>
        /// Receives a raw COM pointer for the target stream. That pointer must be wrapped as a
        /// managed IStream before the managed SaveToStream can use it.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_SaveToStream(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, void* __pIStream_native, int dwSaveFlags)
        {
            var __pIStream_managed = default(IStream);
            var __retVal = HRESULT.S_OK;
            try
            {
                // ComInterfaceMarshaller wraps the native pointer in a managed IStream object, and
                // a null pointer yields null. Wrapping happens inside the try, so a pointer that
                // cannot be wrapped produces an HRESULT instead of an exception.
                __pIStream_managed = global::System.Runtime.InteropServices.Marshalling.ComInterfaceMarshaller<global::ClrDebug.IStream>.ConvertToManaged(__pIStream_native);
                // SaveToStream gets the managed wrapper together with the untouched dwSaveFlags
                // value.
                __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::ClrDebug.IMetaDataEmit>(__this_native).SaveToStream(__pIStream_managed, dwSaveFlags);
            }
            catch (global::System.Exception __exception_native)
            {
                __retVal = (global::ClrDebug.HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
            }

            return __retVal;
        }

        /// <summary>
        /// Wraps an arbitrary COM pointer and passes it to SetHandler. Because the target type is
        /// object, no particular interface is required of the pointer at this step.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_SetHandler(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, void* __pUnk_native)
        {
            var __pUnk_managed = default(object);
            var __retVal = HRESULT.S_OK;
            try
            {
                // Uses the object form of ComInterfaceMarshaller, so the wrapper is handed over
                // without a cast to a specific interface. A null pointer gives null.
                __pUnk_managed = global::System.Runtime.InteropServices.Marshalling.ComInterfaceMarshaller<object>.ConvertToManaged(__pUnk_native);
                __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::ClrDebug.IMetaDataEmit>(__this_native).SetHandler(__pUnk_managed);
            }
            catch (global::System.Exception __exception_native)
            {
                __retVal = (global::ClrDebug.HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
            }

            return __retVal;
        }

        /// <summary>
        /// Takes only token values, which need no conversion. The three tokens go straight to
        /// DefineMethodImpl, and the try/catch is the only wrapping needed.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_DefineMethodImpl(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, mdTypeDef td, mdToken tkBody, mdToken tkDecl)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                // Any failure code that DefineMethodImpl returns is passed back unchanged to the
                // native caller.
                __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::ClrDebug.IMetaDataEmit>(__this_native).DefineMethodImpl(td, tkBody, tkDecl);
            }
            catch (global::System.Exception __exception_native)
            {
                __retVal = (global::ClrDebug.HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
            }

            return __retVal;
        }

        /// <summary>
        /// Copies a native array of field-offset tokens into a managed array. It then forwards that
        /// array together with the type token, pack size and class size.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_SetClassLayout(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, mdTypeDef td, int dwPackSize, mdToken* __rFieldOffsets_native, int ulClassSize)
        {
            // Holds the managed copy of the native token array. It remains null until the
            // allocation inside the try runs.
            var __rFieldOffsets_managed = default(mdToken[]);
            var __retVal = HRESULT.S_OK;
            var __rFieldOffsets_native_elementsLength = default(int);
            // SkipInit leaves the length local without zeroing it. This is allowed because the try
            // assigns it before it is read.
            global::System.Runtime.CompilerServices.Unsafe.SkipInit(out __rFieldOffsets_native_elementsLength);
            try
            {
                __rFieldOffsets_native_elementsLength = -1;
                // The allocation and the copy below both run inside the try. Any exception they
                // raise is therefore returned as an HRESULT rather than crossing into native code.
                __rFieldOffsets_managed = global::System.Runtime.InteropServices.Marshalling.ArrayMarshaller<mdToken, mdToken>.AllocateContainerForManagedElements(__rFieldOffsets_native, __rFieldOffsets_native_elementsLength);

                // Unmarshal - Convert native data to managed data.
                global::System.Runtime.InteropServices.Marshalling.ArrayMarshaller<mdToken, mdToken>.GetUnmanagedValuesSource(__rFieldOffsets_native, __rFieldOffsets_native_elementsLength).CopyTo(global::System.Runtime.InteropServices.Marshalling.ArrayMarshaller<mdToken, mdToken>.GetManagedValuesDestination(__rFieldOffsets_managed));
                // The managed method receives the copied array, not the native memory. Changes it
                // makes to the array are not written back to the caller's buffer.
                __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::ClrDebug.IMetaDataEmit>(__this_native).SetClassLayout(td, dwPackSize, __rFieldOffsets_managed, ulClassSize);
            }
            catch (global::System.Exception __exception_native)
            {
                // This covers failures in the array copy as well as in SetClassLayout itself.
                __retVal = (global::ClrDebug.HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
            }

            return __retVal;
        }

        /// <summary>
        /// Needs only a type token, so it forwards DeleteClassLayout directly inside the try/catch.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_DeleteClassLayout(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, mdTypeDef td)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::ClrDebug.IMetaDataEmit>(__this_native).DeleteClassLayout(td);
            }
            catch (global::System.Exception __exception_native)
            {
                __retVal = (global::ClrDebug.HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
            }

            return __retVal;
        }

        /// <summary>
        /// pvNativeType arrives as an nint and is forwarded as a raw address, along with its byte
        /// count cbNativeType. The bytes are neither read nor copied here, so the buffer only needs
        /// to stay valid for the length of the managed call.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_SetFieldMarshal(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, mdToken tk, nint pvNativeType, int cbNativeType)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                // The native-type blob and its length pass through unchanged. Any use of the
                // length against the buffer happens in the managed SetFieldMarshal.
                __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::ClrDebug.IMetaDataEmit>(__this_native).SetFieldMarshal(tk, pvNativeType, cbNativeType);
            }
            catch (global::System.Exception __exception_native)
            {
                __retVal = (global::ClrDebug.HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
            }

            return __retVal;
        }

        /// <summary>
        /// Needs only one token, so it forwards DeleteFieldMarshal directly inside the try/catch.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_DeleteFieldMarshal(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, mdToken tk)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::ClrDebug.IMetaDataEmit>(__this_native).DeleteFieldMarshal(tk);
            }
            catch (global::System.Exception __exception_native)
            {
                __retVal = (global::ClrDebug.HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
            }

            return __retVal;
        }

        /// <summary>
        /// The method token and the int RVA pass through unchanged, so only the exception mapping
        /// is added.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_SetRVA(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, mdMethodDef md, int ulRVA)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::ClrDebug.IMetaDataEmit>(__this_native).SetRVA(md, ulRVA);
            }
            catch (global::System.Exception __exception_native)
            {
                __retVal = (global::ClrDebug.HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
            }

            return __retVal;
        }

        /// <summary>
        /// Both tokens pass straight to SetParent without conversion.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_SetParent(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, mdMemberRef mr, mdToken tk)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::ClrDebug.IMetaDataEmit>(__this_native).SetParent(mr, tk);
            }
            catch (global::System.Exception __exception_native)
            {
                __retVal = (global::ClrDebug.HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
            }

            return __retVal;
        }

        /// <summary>
        /// pbData and cbData describe a buffer owned by the caller, given as a raw address and
        /// length. Both are forwarded as they are, so any bounds checking is left to the managed
        /// SaveToMemory.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_SaveToMemory(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, nint pbData, int cbData)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                // The managed method writes through the raw address if it writes at all. Nothing
                // is copied back by this entry point.
                __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::ClrDebug.IMetaDataEmit>(__this_native).SaveToMemory(pbData, cbData);
            }
            catch (global::System.Exception __exception_native)
            {
                __retVal = (global::ClrDebug.HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
            }

            return __retVal;
        }

        /// <summary>
        /// Forwards a single token to DeleteToken. An error code from it or an exception both reach
        /// the caller as an HRESULT.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_DeleteToken(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, mdToken tkObj)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::ClrDebug.IMetaDataEmit>(__this_native).DeleteToken(tkObj);
            }
            catch (global::System.Exception __exception_native)
            {
                __retVal = (global::ClrDebug.HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
            }

            return __retVal;
        }

        /// <summary>
        /// The enum-typed flags CorMethodAttr and CorMethodImpl travel as plain values, like the
        /// RVA int. They need no conversion, so only the try/catch wraps the call.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_SetMethodProps(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, mdMethodDef md, CorMethodAttr dwMethodFlags, int ulCodeRVA, CorMethodImpl dwImplFlags)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::ClrDebug.IMetaDataEmit>(__this_native).SetMethodProps(md, dwMethodFlags, ulCodeRVA, dwImplFlags);
            }
            catch (global::System.Exception __exception_native)
            {
                __retVal = (global::ClrDebug.HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
            }

            return __retVal;
        }

        /// <summary>
        /// The implemented-interface tokens arrive as a native array. They are copied into a
        /// managed mdToken array, by the same steps as in SetClassLayout, before the call.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_SetTypeDefProps(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, mdTypeDef td, CorTypeAttr dwTypeDefFlags, mdToken tkExtends, mdToken* __rtkImplements_native)
        {
            // Holds the managed copy of the interface token list. It stays null until the
            // allocation inside the try runs.
            var __rtkImplements_managed = default(mdToken[]);
            var __retVal = HRESULT.S_OK;
            var __rtkImplements_native_elementsLength = default(int);
            // The length local is not zeroed, since the try assigns it before use.
            global::System.Runtime.CompilerServices.Unsafe.SkipInit(out __rtkImplements_native_elementsLength);
            try
            {
                __rtkImplements_native_elementsLength = -1;
                __rtkImplements_managed = global::System.Runtime.InteropServices.Marshalling.ArrayMarshaller<mdToken, mdToken>.AllocateContainerForManagedElements(__rtkImplements_native, __rtkImplements_native_elementsLength);

                // Unmarshal - Convert native data to managed data.
                global::System.Runtime.InteropServices.Marshalling.ArrayMarshaller<mdToken, mdToken>.GetUnmanagedValuesSource(__rtkImplements_native, __rtkImplements_native_elementsLength).CopyTo(global::System.Runtime.InteropServices.Marshalling.ArrayMarshaller<mdToken, mdToken>.GetManagedValuesDestination(__rtkImplements_managed));
                // The type token, flags and base-type token are passed directly, and only the
                // interface list goes through the copy.
                __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::ClrDebug.IMetaDataEmit>(__this_native).SetTypeDefProps(td, dwTypeDefFlags, tkExtends, __rtkImplements_managed);
            }
            catch (global::System.Exception __exception_native)
            {
                __retVal = (global::ClrDebug.HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
            }

            return __retVal;
        }

        /// <summary>
        /// The tokens for the add, remove and fire methods pass straight through. The extra method
        /// tokens are first copied into a managed mdMethodDef array.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_SetEventProps(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, mdEvent ev, CorEventAttr dwEventFlags, mdToken tkEventType, mdMethodDef mdAddOn, mdMethodDef mdRemoveOn, mdMethodDef mdFire, mdMethodDef* __rmdOtherMethods_native)
        {
            // The element type here is mdMethodDef, not mdToken, matching the managed
            // SetEventProps parameter.
            var __rmdOtherMethods_managed = default(mdMethodDef[]);
            var __retVal = HRESULT.S_OK;
            var __rmdOtherMethods_native_elementsLength = default(int);
            global::System.Runtime.CompilerServices.Unsafe.SkipInit(out __rmdOtherMethods_native_elementsLength);
            try
            {
                __rmdOtherMethods_native_elementsLength = -1;
                // The allocation and copy run inside the try, so a failure while building the
                // array skips SetEventProps and returns an HRESULT.
                __rmdOtherMethods_managed = global::System.Runtime.InteropServices.Marshalling.ArrayMarshaller<mdMethodDef, mdMethodDef>.AllocateContainerForManagedElements(__rmdOtherMethods_native, __rmdOtherMethods_native_elementsLength);

                // Unmarshal - Convert native data to managed data.
                global::System.Runtime.InteropServices.Marshalling.ArrayMarshaller<mdMethodDef, mdMethodDef>.GetUnmanagedValuesSource(__rmdOtherMethods_native, __rmdOtherMethods_native_elementsLength).CopyTo(global::System.Runtime.InteropServices.Marshalling.ArrayMarshaller<mdMethodDef, mdMethodDef>.GetManagedValuesDestination(__rmdOtherMethods_managed));
                __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::ClrDebug.IMetaDataEmit>(__this_native).SetEventProps(ev, dwEventFlags, tkEventType, mdAddOn, mdRemoveOn, mdFire, __rmdOtherMethods_managed);
            }
            catch (global::System.Exception __exception_native)
            {
                __retVal = (global::ClrDebug.HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
            }

            return __retVal;
        }

        /// <summary>
        /// The import name is the only value needing conversion. The token, the mapping flags and
        /// the module reference token are forwarded as they are.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_DefinePinvokeMap(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, mdToken tk, CorPinvokeMap dwMappingFlags, ushort* __szImportName_native, mdModuleRef mrImportDLL)
        {
            var __szImportName_managed = default(string);
            var __retVal = HRESULT.S_OK;
            try
            {
                // A null name pointer becomes a null string, passed on to DefinePinvokeMap
                // unchanged.
                __szImportName_managed = global::System.Runtime.InteropServices.Marshalling.Utf16StringMarshaller.ConvertToManaged(__szImportName_native);
                __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::ClrDebug.IMetaDataEmit>(__this_native).DefinePinvokeMap(tk, dwMappingFlags, __szImportName_managed, mrImportDLL);
            }
            catch (global::System.Exception __exception_native)
            {
                __retVal = (global::ClrDebug.HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
            }

            return __retVal;
        }

        /// <summary>
        /// Uses the same conversion path as DefinePinvokeMap but forwards to SetPinvokeMap. The two
        /// differ only in the managed method they call.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_SetPinvokeMap(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, mdToken tk, CorPinvokeMap dwMappingFlags, ushort* __szImportName_native, mdModuleRef mrImportDLL)
        {
            var __szImportName_managed = default(string);
            var __retVal = HRESULT.S_OK;
            try
            {
                // The name is converted before the call, so SetPinvokeMap only ever sees a managed
                // string or null.
                __szImportName_managed = global::System.Runtime.InteropServices.Marshalling.Utf16StringMarshaller.ConvertToManaged(__szImportName_native);
                __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::ClrDebug.IMetaDataEmit>(__this_native).SetPinvokeMap(tk, dwMappingFlags, __szImportName_managed, mrImportDLL);
            }
            catch (global::System.Exception __exception_native)
            {
                __retVal = (global::ClrDebug.HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
            }

            return __retVal;
        }

        /// <summary>
        /// Needs only a token, so it forwards DeletePinvokeMap directly inside the try/catch.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_DeletePinvokeMap(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, mdToken tk)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::ClrDebug.IMetaDataEmit>(__this_native).DeletePinvokeMap(tk);
            }
            catch (global::System.Exception __exception_native)
            {
                __retVal = (global::ClrDebug.HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
            }

            return __retVal;
        }

        /// <summary>
        /// The custom attribute blob is copied into a managed byte array before the call.
        /// cbCustomAttribute is passed to the managed method as its own int argument, and pcv is
        /// forwarded unchanged.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_SetCustomAttributeValue(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, int pcv, byte* __pCustomAttribute_native, int cbCustomAttribute)
        {
            // Holds the managed copy of the attribute bytes. It remains null until the allocation
            // inside the try runs.
            var __pCustomAttribute_managed = default(byte[]);
            var __retVal = HRESULT.S_OK;
            var __pCustomAttribute_native_elementsLength = default(int);
            global::System.Runtime.CompilerServices.Unsafe.SkipInit(out __pCustomAttribute_native_elementsLength);
            try
            {
                __pCustomAttribute_native_elementsLength = -1;
                // The byte array is allocated and filled inside the try, so exceptions from this
                // step come back as an HRESULT.
                __pCustomAttribute_managed = global::System.Runtime.InteropServices.Marshalling.ArrayMarshaller<byte, byte>.AllocateContainerForManagedElements(__pCustomAttribute_native, __pCustomAttribute_native_elementsLength);

                // Unmarshal - Convert native data to managed data.
                global::System.Runtime.InteropServices.Marshalling.ArrayMarshaller<byte, byte>.GetUnmanagedValuesSource(__pCustomAttribute_native, __pCustomAttribute_native_elementsLength).CopyTo(global::System.Runtime.InteropServices.Marshalling.ArrayMarshaller<byte, byte>.GetManagedValuesDestination(__pCustomAttribute_managed));
                // The managed method receives the copied bytes, and changes to them do not reach
                // the native buffer.
                __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::ClrDebug.IMetaDataEmit>(__this_native).SetCustomAttributeValue(pcv, __pCustomAttribute_managed, cbCustomAttribute);
            }
            catch (global::System.Exception __exception_native)
            {
                __retVal = (global::ClrDebug.HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
            }

            return __retVal;
        }

        /// <summary>
        /// Every argument is a token, an enum, an int or a raw nint, so none needs conversion.
        /// pValue and cchValue are forwarded as an address and a count without being read.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_SetFieldProps(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, mdFieldDef fd, CorFieldAttr dwFieldFlags, CorElementType dwCPlusTypeFlag, nint pValue, int cchValue)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::ClrDebug.IMetaDataEmit>(__this_native).SetFieldProps(fd, dwFieldFlags, dwCPlusTypeFlag, pValue, cchValue);
            }
            catch (global::System.Exception __exception_native)
            {
                __retVal = (global::ClrDebug.HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
            }

            return __retVal;
        }

        /// <summary>
        /// Setter and getter tokens and the default value pass straight through. The other-method
        /// tokens are copied into a managed array first.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_SetPropertyProps(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, mdProperty pr, CorPropertyAttr dwPropFlags, CorElementType dwCPlusTypeFlag, nint pValue, int cchValue, mdMethodDef mdSetter, mdMethodDef mdGetter, mdToken* __rmdOtherMethods_native)
        {
            // This array is mdToken[], while SetEventProps uses mdMethodDef[]. Each matches its
            // own managed method's parameter type.
            var __rmdOtherMethods_managed = default(mdToken[]);
            var __retVal = HRESULT.S_OK;
            var __rmdOtherMethods_native_elementsLength = default(int);
            global::System.Runtime.CompilerServices.Unsafe.SkipInit(out __rmdOtherMethods_native_elementsLength);
            try
            {
                __rmdOtherMethods_native_elementsLength = -1;
                // The allocation and copy run inside the try, so a failure here returns an HRESULT
                // without calling SetPropertyProps.
                __rmdOtherMethods_managed = global::System.Runtime.InteropServices.Marshalling.ArrayMarshaller<mdToken, mdToken>.AllocateContainerForManagedElements(__rmdOtherMethods_native, __rmdOtherMethods_native_elementsLength);

                // Unmarshal - Convert native data to managed data.
                global::System.Runtime.InteropServices.Marshalling.ArrayMarshaller<mdToken, mdToken>.GetUnmanagedValuesSource(__rmdOtherMethods_native, __rmdOtherMethods_native_elementsLength).CopyTo(global::System.Runtime.InteropServices.Marshalling.ArrayMarshaller<mdToken, mdToken>.GetManagedValuesDestination(__rmdOtherMethods_managed));
                // pValue and cchValue reach the managed method as a raw address and count, just as
                // in SetFieldProps.
                __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::ClrDebug.IMetaDataEmit>(__this_native).SetPropertyProps(pr, dwPropFlags, dwCPlusTypeFlag, pValue, cchValue, mdSetter, mdGetter, __rmdOtherMethods_managed);
            }
            catch (global::System.Exception __exception_native)
            {
                __retVal = (global::ClrDebug.HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
            }

            return __retVal;
        }

        /// <summary>
        /// Converts the parameter name in the same way as SetModuleProps. The default value is left
        /// as a raw address and count.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_SetParamProps(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, mdParamDef pd, ushort* __szName_native, CorParamAttr dwParamFlags, CorElementType dwCPlusTypeFlag, nint pValue, int cchValue)
        {
            var __szName_managed = default(string);
            var __retVal = HRESULT.S_OK;
            try
            {
                // A null name pointer yields a null string, which is passed to SetParamProps as
                // is.
                __szName_managed = global::System.Runtime.InteropServices.Marshalling.Utf16StringMarshaller.ConvertToManaged(__szName_native);
                __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::ClrDebug.IMetaDataEmit>(__this_native).SetParamProps(pd, __szName_managed, dwParamFlags, dwCPlusTypeFlag, pValue, cchValue);
            }
            catch (global::System.Exception __exception_native)
            {
                __retVal = (global::ClrDebug.HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
            }

            return __retVal;
        }

        /// <summary>
        /// Wraps the incoming pointer as a managed IMetaDataImport before forwarding it to
        /// ApplyEditAndContinue.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_ApplyEditAndContinue(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, void* __pImport_native)
        {
            var __pImport_managed = default(IMetaDataImport);
            var __retVal = HRESULT.S_OK;
            try
            {
                // A null pointer yields null, and a pointer that cannot be wrapped throws inside
                // the try, which skips the call.
                __pImport_managed = global::System.Runtime.InteropServices.Marshalling.ComInterfaceMarshaller<global::ClrDebug.IMetaDataImport>.ConvertToManaged(__pImport_native);
                __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::ClrDebug.IMetaDataEmit>(__this_native).ApplyEditAndContinue(__pImport_managed);
            }
            catch (global::System.Exception __exception_native)
            {
                __retVal = (global::ClrDebug.HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
            }

            return __retVal;
        }

        /// <summary>
        /// Forwards the method token and the CorMethodImpl flags unchanged.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_SetMethodImplFlags(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, mdMethodDef md, CorMethodImpl dwImplFlags)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::ClrDebug.IMetaDataEmit>(__this_native).SetMethodImplFlags(md, dwImplFlags);
            }
            catch (global::System.Exception __exception_native)
            {
                __retVal = (global::ClrDebug.HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
            }

            return __retVal;
        }

        /// <summary>
        /// Forwards the field token and the int RVA unchanged.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_SetFieldRVA(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, mdFieldDef fd, int ulRVA)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::ClrDebug.IMetaDataEmit>(__this_native).SetFieldRVA(fd, ulRVA);
            }
            catch (global::System.Exception __exception_native)
            {
                __retVal = (global::ClrDebug.HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
            }

            return __retVal;
        }

        /// <summary>
        /// Wraps three COM pointers before calling Merge: the import, the token-mapping callback
        /// and a handler. A null pointer becomes null rather than failing.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_Merge(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, void* __pImport_native, void* __pHostMapToken_native, void* __pHandler_native)
        {
            var __pImport_managed = default(IMetaDataImport);
            var __pHostMapToken_managed = default(IMapToken);
            var __pHandler_managed = default(object);
            var __retVal = HRESULT.S_OK;
            try
            {
                // The pointers are wrapped handler first and import last, and all three before
                // Merge runs. If any wrap throws, Merge is not called and that exception's HRESULT
                // is returned.
                __pHandler_managed = global::System.Runtime.InteropServices.Marshalling.ComInterfaceMarshaller<object>.ConvertToManaged(__pHandler_native);
                __pHostMapToken_managed = global::System.Runtime.InteropServices.Marshalling.ComInterfaceMarshaller<global::ClrDebug.IMapToken>.ConvertToManaged(__pHostMapToken_native);
                __pImport_managed = global::System.Runtime.InteropServices.Marshalling.ComInterfaceMarshaller<global::ClrDebug.IMetaDataImport>.ConvertToManaged(__pImport_native);
                // Merge receives the wrappers in its own parameter order: import, token map, then
                // handler.
                __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::ClrDebug.IMetaDataEmit>(__this_native).Merge(__pImport_managed, __pHostMapToken_managed, __pHandler_managed);
            }
            catch (global::System.Exception __exception_native)
            {
                __retVal = (global::ClrDebug.HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
            }

            return __retVal;
        }

        /// <summary>
        /// Takes nothing beyond the dispatch pointer. It only forwards MergeEnd and maps any
        /// exception to an HRESULT.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
        internal static unsafe HRESULT ABI_MergeEnd(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native)
        {
            var __retVal = HRESULT.S_OK;
            try
            {
                // The managed MergeEnd result is returned unchanged when no exception occurs.
                __retVal = global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::ClrDebug.IMetaDataEmit>(__this_native).MergeEnd();
            }
            catch (global::System.Exception __exception_native)
            {
                __retVal = (global::ClrDebug.HRESULT)global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
            }

            return __retVal;
        }
    }
#nullable restore
}

/*
 * Gives IMetaDataImport members explicit bodies inside an interface that extends IMetaDataImport2
 * and is marked as a dynamic interface-castable implementation, so a type resolved through
 * IDynamicInterfaceCastable finds a body for each member listed here. Every body here throws
 * UnreachableException, and none reads its arguments or assigns its out parameters. The parameter
 * attributes still fix how each signature marshals. Buffers are paired with count parameters
 * through CountElementName, and token arrays marshal as 32-bit unsigned values. Strings go in as
 * LPWStr, while signatures and blobs travel as a raw IntPtr plus a byte count.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using ClrDebug;
using static ClrDebug.HRESULT;

[DynamicInterfaceCastableImplementation]
interface IMetaDataImportFallback : IMetaDataImport2
{
    /// <summary>
    /// CloseEnum returns void, so unlike the HRESULT members beside it, a failure here can only
    /// surface as the thrown exception.
    /// </summary>
    void IMetaDataImport.CloseEnum(IntPtr hEnum) => throw new System.Diagnostics.UnreachableException();


    /// <summary>
    /// The enumeration handle comes in by value here, whereas the Enum* methods below take it by
    /// ref so that they can hand an updated handle back.
    /// </summary>
    HRESULT IMetaDataImport.CountEnum(IntPtr hEnum, out Int32 pulCount) => throw new System.Diagnostics.UnreachableException();



    /// <summary>
    /// Throws without reading hEnum or ulPos, so no handle state is touched.
    /// </summary>
    HRESULT IMetaDataImport.ResetEnum(IntPtr hEnum, Int32 ulPos) => throw new System.Diagnostics.UnreachableException();



    /// <summary>
    /// CountElementName = nameof(cMax) ties the marshalled length of typeDefs to cMax rather than
    /// to the array's own length. ArraySubType U4 marshals each token as a 32-bit unsigned value,
    /// and the Enum* methods below repeat this pairing.
    /// </summary>
    HRESULT IMetaDataImport.EnumTypeDefs(
        ref IntPtr phEnum,
        [Out, MarshalUsing(CountElementName = nameof(cMax)), MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U4)]
        mdTypeDef[] typeDefs,
        Int32 cMax,
        out Int32 pcTypeDefs
    )
        => throw new System.Diagnostics.UnreachableException();



    /// <summary>
    /// Uses the same buffer and count pairing as EnumTypeDefs, with the td token placed before the
    /// buffer as an extra input.
    /// </summary>
    HRESULT IMetaDataImport.EnumInterfaceImpls(
        ref IntPtr phEnum,
        mdTypeDef td,
        [Out, MarshalUsing(CountElementName = nameof(cMax)), MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U4)]
        mdInterfaceImpl[] rImpls,
        Int32 cMax,
        out Int32 pcImpls
    )
        => throw new System.Diagnostics.UnreachableException();

    /// <summary>
    /// Has the same shape as EnumTypeDefs; only the token type of the buffer differs.
    /// </summary>
    HRESULT IMetaDataImport.EnumTypeRefs(
        ref IntPtr phEnum,
        [Out, MarshalUsing(CountElementName = nameof(cMax)), MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U4)]
        mdTypeRef[] rTypeRefs,
        Int32 cMax,
        out Int32 pcTypeRefs
    )
        => throw new System.Diagnostics.UnreachableException();

    /// <summary>
    /// szTypeDef marshals as a null-terminated UTF-16 string, while tkEnclosingClass is a plain
    /// token value.
    /// </summary>
    HRESULT IMetaDataImport.FindTypeDefByName(
        [MarshalAs(UnmanagedType.LPWStr)]
        String szTypeDef,
        mdToken tkEnclosingClass,
        out mdTypeDef typeDef
    )
        => throw new System.Diagnostics.UnreachableException();

    /// <summary>
    /// The capacity of szName comes from cchName, while pchName is a separate out value, so the
    /// buffer size supplied and the length reported are different parameters. pmvid is an out Guid
    /// returned by value.
    /// </summary>
    HRESULT IMetaDataImport.GetScopeProps(
        [Out, MarshalUsing(CountElementName = nameof(cchName))]
        Char[] szName,
        Int32 cchName,
        out Int32 pchName,
        out Guid pmvid
    )
        => throw new System.Diagnostics.UnreachableException();

    /// <summary>
    /// Takes no inputs and has a single out token; it throws like the rest.
    /// </summary>
    HRESULT IMetaDataImport.GetModuleFromScope(out mdModule pmd)
        => throw new System.Diagnostics.UnreachableException();

    /// <summary>
    /// The marshalled length of szTypeDef is cchTypeDef. Flags come back as CorTypeAttr, and
    /// ptkExtends is a general mdToken rather than an mdTypeDef.
    /// </summary>
    HRESULT IMetaDataImport.GetTypeDefProps(
        mdTypeDef td,
        [Out, MarshalUsing(CountElementName = nameof(cchTypeDef))]
        Char[] szTypeDef,
        Int32 cchTypeDef,
        out Int32 pchTypeDef,
        out CorTypeAttr pdwTypeDefFlags,
        out mdToken ptkExtends
    )
        => throw new System.Diagnostics.UnreachableException();

    /// <summary>
    /// Returns two tokens through out parameters: pClass as an mdTypeDef and ptkIface as a general
    /// mdToken.
    /// </summary>
    HRESULT IMetaDataImport.GetInterfaceImplProps(
        mdInterfaceImpl iiImpl,
        out mdTypeDef pClass,
        out mdToken ptkIface
    )
        => throw new System.Diagnostics.UnreachableException();

    /// <summary>
    /// Here the char buffer follows an out token, with its count cchName after it, so the argument
    /// order differs from GetScopeProps.
    /// </summary>
    HRESULT IMetaDataImport.GetTypeRefProps(
        mdTypeRef tr,
        out mdToken ptkResolutionScope,
        [Out, MarshalUsing(CountElementName = nameof(cchName))]
        Char[] szName,
        Int32 cchName,
        out Int32 pchName
    )
        => throw new System.Diagnostics.UnreachableException();

    /// <summary>
    /// Takes riid by value as a Guid and returns the scope as an untyped Object alongside an
    /// mdTypeDef.
    /// </summary>
    HRESULT IMetaDataImport.ResolveTypeRef(mdTypeRef tr, Guid riid, out Object ppIScope, out mdTypeDef ptd)
        => throw new System.Diagnostics.UnreachableException();

    /// <summary>
    /// EnumMembers returns general mdToken values, whereas EnumMethods and EnumFields use their
    /// specific token types. All three share the ref handle, the scope token, a cMax-counted buffer
    /// and an out count.
    /// </summary>
    HRESULT IMetaDataImport.EnumMembers(ref IntPtr phEnum, mdTypeDef cl, [Out, MarshalUsing(CountElementName = nameof(cMax)), MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U4)] mdToken[] rMembers, Int32 cMax, out Int32 pcTokens)
        => throw new System.Diagnostics.UnreachableException();

    /// <summary>
    /// The WithName variants insert an LPWStr name between the scope token and the buffer, and
    /// EnumMethodsWithName and EnumFieldsWithName do the same.
    /// </summary>
    HRESULT IMetaDataImport.EnumMembersWithName(ref IntPtr phEnum, mdTypeDef cl, [MarshalAs(UnmanagedType.LPWStr)] String szName, [Out, MarshalUsing(CountElementName = nameof(cMax)), MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U4)] mdToken[] rMembers, Int32 cMax, out Int32 pcTokens)
        => throw new System.Diagnostics.UnreachableException();

    HRESULT IMetaDataImport.EnumMethods(ref IntPtr phEnum, mdTypeDef cl, [Out, MarshalUsing(CountElementName = nameof(cMax)), MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U4)] mdMethodDef[] rMethods, Int32 cMax, out Int32 pcTokens)
        => throw new System.Diagnostics.UnreachableException();

    HRESULT IMetaDataImport.EnumMethodsWithName(ref IntPtr phEnum, mdTypeDef cl, [MarshalAs(UnmanagedType.LPWStr)] String szName, [Out, MarshalUsing(CountElementName = nameof(cMax)), MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U4)] mdMethodDef[] rMethods, Int32 cMax, out Int32 pcTokens)
        => throw new System.Diagnostics.UnreachableException();

    HRESULT IMetaDataImport.EnumFields(ref IntPtr phEnum, mdTypeDef cl, [Out, MarshalUsing(CountElementName = nameof(cMax)), MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U4)] mdFieldDef[] rFields, Int32 cMax, out Int32 pcTokens)
        => throw new System.Diagnostics.UnreachableException();

    HRESULT IMetaDataImport.EnumFieldsWithName(ref IntPtr phEnum, mdTypeDef cl, [MarshalAs(UnmanagedType.LPWStr)] String szName, [Out, MarshalUsing(CountElementName = nameof(cMax)), MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U4)] mdFieldDef[] rFields, Int32 cMax, out Int32 pcTokens)
        => throw new System.Diagnostics.UnreachableException();

    /// <summary>
    /// Takes a method token mb as its scope instead of a type token.
    /// </summary>
    HRESULT IMetaDataImport.EnumParams(ref IntPtr phEnum, mdMethodDef mb, [Out, MarshalUsing(CountElementName = nameof(cMax)), MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U4)] mdParamDef[] rParams, Int32 cMax, out Int32 pcTokens)
        => throw new System.Diagnostics.UnreachableException();

    /// <summary>
    /// tkParent is a general mdToken, so the signature does not restrict it to type definitions.
    /// </summary>
    HRESULT IMetaDataImport.EnumMemberRefs(ref IntPtr phEnum, mdToken tkParent, [Out, MarshalUsing(CountElementName = nameof(cMax)), MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U4)] mdMemberRef[] rMemberRefs, Int32 cMax, out Int32 pcTokens)
        => throw new System.Diagnostics.UnreachableException();

    /// <summary>
    /// The two output buffers, rMethodBody and rMethodDecl, are both counted by the same cMax, so
    /// each marshals as cMax elements with a single pcTokens out value.
    /// </summary>
    HRESULT IMetaDataImport.EnumMethodImpls(ref IntPtr phEnum, mdTypeDef td, [Out, MarshalUsing(CountElementName = nameof(cMax)), MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U4)] mdToken[] rMethodBody, [Out, MarshalUsing(CountElementName = nameof(cMax)), MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U4)] mdToken[] rMethodDecl, Int32 cMax, out Int32 pcTokens)
        => throw new System.Diagnostics.UnreachableException();

    /// <summary>
    /// Adds a CorDeclSecurity value between the token and the buffer as an extra input.
    /// </summary>
    HRESULT IMetaDataImport.EnumPermissionSets(ref IntPtr phEnum, mdToken tk, CorDeclSecurity dwActions, [Out, MarshalUsing(CountElementName = nameof(cMax)), MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U4)] mdPermission[] rPermission, Int32 cMax, out Int32 pcTokens)
        => throw new System.Diagnostics.UnreachableException();

    /// <summary>
    /// The signature goes in as a raw pointer plus a byte count, so no array marshalling is applied
    /// to its bytes. FindMethod, FindField and FindMemberRef below use the same pair.
    /// </summary>
    HRESULT IMetaDataImport.FindMember(mdToken td, [MarshalAs(UnmanagedType.LPWStr)] String szName, IntPtr pvSigBlob, Int32 cbSigBlob, out mdToken pmb)
        => throw new System.Diagnostics.UnreachableException();

    HRESULT IMetaDataImport.FindMethod(mdToken td, [MarshalAs(UnmanagedType.LPWStr)] String szName, IntPtr pvSigBlob, Int32 cbSigBlob, out mdMethodDef pmb)
        => throw new System.Diagnostics.UnreachableException();

    HRESULT IMetaDataImport.FindField(mdToken td, [MarshalAs(UnmanagedType.LPWStr)] String szName, IntPtr pvSigBlob, Int32 cbSigBlob, out mdFieldDef pmb)
        => throw new System.Diagnostics.UnreachableException();

    HRESULT IMetaDataImport.FindMemberRef(mdToken td, [MarshalAs(UnmanagedType.LPWStr)] String szName, IntPtr pvSigBlob, Int32 cbSigBlob, out mdMemberRef pmr)
        => throw new System.Diagnostics.UnreachableException();

    /// <summary>
    /// Has one name buffer counted by cchMethod plus seven out values. The signature comes back as
    /// a raw IntPtr with pcbSigBlob beside it, not as a copied array.
    /// </summary>
    HRESULT IMetaDataImport.GetMethodProps(mdMethodDef mb, out mdTypeDef pClass, [Out, MarshalUsing(CountElementName = nameof(cchMethod))] Char[] szMethod, Int32 cchMethod, out Int32 pchMethod, out CorMethodAttr pdwAttr, out IntPtr ppvSigBlob, out Int32 pcbSigBlob, out Int32 pulCodeRVA, out CorMethodImpl pdwImplFlags)
        => throw new System.Diagnostics.UnreachableException();

    /// <summary>
    /// Returns the signature as an IntPtr, with its length in pbSig.
    /// </summary>
    HRESULT IMetaDataImport.GetMemberRefProps(mdMemberRef mr, out mdToken ptk, [Out, MarshalUsing(CountElementName = nameof(cchMember))] Char[] szMember, Int32 cchMember, out Int32 pchMember, out IntPtr ppvSigBlob, out Int32 pbSig)
        => throw new System.Diagnostics.UnreachableException();

    HRESULT IMetaDataImport.EnumProperties(ref IntPtr phEnum, mdTypeDef td, [Out, MarshalUsing(CountElementName = nameof(cMax)), MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U4)] mdProperty[] rProperties, Int32 cMax, out Int32 pcProperties)
        => throw new System.Diagnostics.UnreachableException();

    /// <summary>
    /// Has the same shape as EnumProperties, with mdEvent elements in the buffer.
    /// </summary>
    HRESULT IMetaDataImport.EnumEvents(ref IntPtr phEnum, mdTypeDef td, [Out, MarshalUsing(CountElementName = nameof(cMax)), MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U4)] mdEvent[] rEvents, Int32 cMax, out Int32 pcEvents)
        => throw new System.Diagnostics.UnreachableException();

    /// <summary>
    /// Has two independently counted buffers: szEvent is counted by cchEvent and rmdOtherMethod by
    /// cMax, and each has its own out count parameter.
    /// </summary>
    HRESULT IMetaDataImport.GetEventProps(mdEvent ev, out mdTypeDef pClass, [Out, MarshalUsing(CountElementName = nameof(cchEvent))] Char[] szEvent, Int32 cchEvent, out Int32 pchEvent, out CorEventAttr pdwEventFlags, out mdToken ptkEventType, out mdMethodDef pmdAddOn, out mdMethodDef pmdRemoveOn, out mdMethodDef pmdFire, [Out, MarshalUsing(CountElementName = nameof(cMax)), MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U4)] mdMethodDef[] rmdOtherMethod, Int32 cMax, out Int32 pcOtherMethod) => throw new System.Diagnostics.UnreachableException();
    /// <summary>
    /// Fills a cMax-counted buffer of general mdToken values for the given method token.
    /// </summary>
    HRESULT IMetaDataImport.EnumMethodSemantics(ref IntPtr phEnum, mdMethodDef mb, [Out, MarshalUsing(CountElementName = nameof(cMax)), MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U4)] mdToken[] rEventProp, Int32 cMax, out Int32 pcEventProp) => throw new System.Diagnostics.UnreachableException();

    /// <summary>
    /// Takes both tokens by value and returns one CorMethodSemanticsAttr value.
    /// </summary>
    HRESULT IMetaDataImport.GetMethodSemantics(mdMethodDef mb, mdToken tkEventProp, out CorMethodSemanticsAttr pdwSemanticsFlags)
        => throw new System.Diagnostics.UnreachableException();

    /// <summary>
    /// rFieldOffset uses ArraySubType Struct, so its cMax elements marshal as COR_FIELD_OFFSET
    /// structures rather than as 32-bit tokens.
    /// </summary>
    HRESULT IMetaDataImport.GetClassLayout(mdTypeDef td, out Int32 pdwPackSize, [Out, MarshalUsing(CountElementName = nameof(cMax)), MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.Struct)] COR_FIELD_OFFSET[] rFieldOffset, Int32 cMax, out Int32 pcFieldOffset, out Int32 pulClassSize)
        => throw new System.Diagnostics.UnreachableException();


    /// <summary>
    /// Returns a raw pointer and a byte count; the IntPtr is the pointer value itself, not a
    /// marshalled copy of the data it points at.
    /// </summary>
    HRESULT IMetaDataImport.GetFieldMarshal(mdToken tk, out IntPtr ppvNativeType, out Int32 pcbNativeType)
        => throw new System.Diagnostics.UnreachableException();


    /// <summary>
    /// Accepts any mdToken and returns an Int32 together with CorMethodImpl flags.
    /// </summary>
    HRESULT IMetaDataImport.GetRVA(mdToken tk, out Int32 pulCodeRVA, out CorMethodImpl pdwImplFlags)
        => throw new System.Diagnostics.UnreachableException();


    HRESULT IMetaDataImport.GetPermissionSetProps(mdPermission pm, out CorDeclSecurity pdwAction, out IntPtr ppvPermission, out Int32 pcbPermission)
        => throw new System.Diagnostics.UnreachableException();


    /// <summary>
    /// Like GetPermissionSetProps, it hands back an IntPtr and length pair rather than a managed
    /// byte array.
    /// </summary>
    HRESULT IMetaDataImport.GetSigFromToken(mdSignature mdSig, out IntPtr ppvSig, out Int32 pcbSig)
        => throw new System.Diagnostics.UnreachableException();


    /// <summary>
    /// The capacity of szName is cchName, and pchName is the separate out length.
    /// </summary>
    HRESULT IMetaDataImport.GetModuleRefProps(mdModuleRef mur, [Out, MarshalUsing(CountElementName = nameof(cchName))] Char[] szName, Int32 cchName, out Int32 pchName)
        => throw new System.Diagnostics.UnreachableException();


    /// <summary>
    /// The count parameter here is the lowercase cmax. Because nameof(cmax) keeps CountElementName
    /// bound to it, a rename is caught at compile time instead of silently breaking the count link.
    /// </summary>
    HRESULT IMetaDataImport.EnumModuleRefs(ref IntPtr phEnum, [Out, MarshalUsing(CountElementName = nameof(cmax)), MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U4)] mdModuleRef[] rModuleRefs, Int32 cmax, out Int32 pcModuleRefs)
        => throw new System.Diagnostics.UnreachableException();


    HRESULT IMetaDataImport.GetTypeSpecFromToken(mdTypeSpec typespec, out IntPtr ppvSig, out Int32 pcbSig)
        => throw new System.Diagnostics.UnreachableException();


    /// <summary>
    /// Returns the name as a raw IntPtr, so no string marshalling takes place and the caller reads
    /// the bytes itself.
    /// </summary>
    HRESULT IMetaDataImport.GetNameFromToken(mdToken tk, out IntPtr pszUtf8NamePtr)
        => throw new System.Diagnostics.UnreachableException();


    HRESULT IMetaDataImport.EnumUnresolvedMethods(ref IntPtr phEnum, [Out, MarshalUsing(CountElementName = nameof(cMax)), MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U4)] mdToken[] rMethods, Int32 cMax, out Int32 pcTokens)
        => throw new System.Diagnostics.UnreachableException();


    /// <summary>
    /// The capacity of szString is cchString, with pchString as its separate out length.
    /// </summary>
    HRESULT IMetaDataImport.GetUserString(mdString stk, [Out, MarshalUsing(CountElementName = nameof(cchString))] Char[] szString, Int32 cchString, out Int32 pchString)
        => throw new System.Diagnostics.UnreachableException();


    /// <summary>
    /// The import-name buffer, counted by cchImportName, sits between two out values, and the
    /// module reference comes back as an mdModuleRef.
    /// </summary>
    HRESULT IMetaDataImport.GetPinvokeMap(mdToken tk, out CorPinvokeMap pdwMappingFlags, [Out, MarshalUsing(CountElementName = nameof(cchImportName))] Char[] szImportName, Int32 cchImportName, out Int32 pchImportName, out mdModuleRef pmrImportDLL)
        => throw new System.Diagnostics.UnreachableException();


    /// <summary>
    /// EnumSignatures, EnumTypeSpecs and EnumUserStrings take no scope token, only the handle, a
    /// cmax-counted buffer and an out count.
    /// </summary>
    HRESULT IMetaDataImport.EnumSignatures(ref IntPtr phEnum, [Out, MarshalUsing(CountElementName = nameof(cmax)), MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U4)] mdSignature[] rSignatures, Int32 cmax, out Int32 pcSignatures)
        => throw new System.Diagnostics.UnreachableException();


    HRESULT IMetaDataImport.EnumTypeSpecs(ref IntPtr phEnum, [Out, MarshalUsing(CountElementName = nameof(cmax)), MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U4)] mdTypeSpec[] rTypeSpecs, Int32 cmax, out Int32 pcTypeSpecs)
        => throw new System.Diagnostics.UnreachableException();


    HRESULT IMetaDataImport.EnumUserStrings(ref IntPtr phEnum, [Out, MarshalUsing(CountElementName = nameof(cmax)), MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U4)] mdString[] rStrings, Int32 cmax, out Int32 pcStrings)
        => throw new System.Diagnostics.UnreachableException();


    /// <summary>
    /// Takes a method token and a plain Int32 input, and returns an mdParamDef.
    /// </summary>
    HRESULT IMetaDataImport.GetParamForMethodIndex(mdMethodDef md, Int32 ulParamSeq, out mdParamDef ppd)
        => throw new System.Diagnostics.UnreachableException();


    /// <summary>
    /// Takes two tokens, tk and tkType, before the cMax-counted buffer.
    /// </summary>
    HRESULT IMetaDataImport.EnumCustomAttributes(ref IntPtr phEnum, mdToken tk, mdToken tkType, [Out, MarshalUsing(CountElementName = nameof(cMax)), MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U4)] mdCustomAttribute[] rCustomAttributes, Int32 cMax, out Int32 pcCustomAttributes)
        => throw new System.Diagnostics.UnreachableException();


    /// <summary>
    /// Returns the blob as an IntPtr together with its size in pcbSize.
    /// </summary>
    HRESULT IMetaDataImport.GetCustomAttributeProps(mdCustomAttribute cv, out mdToken ptkObj, out mdToken ptkType, out IntPtr ppBlob, out Int32 pcbSize)
        => throw new System.Diagnostics.UnreachableException();


    /// <summary>
    /// Takes an LPWStr name with a scope token and returns an mdTypeRef.
    /// </summary>
    HRESULT IMetaDataImport.FindTypeRef(mdToken tkResolutionScope, [MarshalAs(UnmanagedType.LPWStr)] String szName, out mdTypeRef ptr)
        => throw new System.Diagnostics.UnreachableException();


    /// <summary>
    /// Unlike GetMethodProps, the attributes and implementation flags come back as plain Int32
    /// values rather than enum types. A value pointer with its count pcchValue is added.
    /// </summary>
    HRESULT IMetaDataImport.GetMemberProps(mdToken mb, out mdTypeDef pClass, [Out, MarshalUsing(CountElementName = nameof(cchMember))] Char[] szMember, Int32 cchMember, out Int32 pchMember, out Int32 pdwAttr, out IntPtr ppvSigBlob, out Int32 pcbSigBlob, out Int32 pulCodeRVA, out Int32 pdwImplFlags, out CorElementType pdwCPlusTypeFlag, out IntPtr ppValue, out Int32 pcchValue)
        => throw new System.Diagnostics.UnreachableException();


    /// <summary>
    /// The field counterpart of GetMemberProps uses typed CorFieldAttr flags and has no pulCodeRVA
    /// or pdwImplFlags outputs.
    /// </summary>
    HRESULT IMetaDataImport.GetFieldProps(mdFieldDef mb, out mdTypeDef pClass, [Out, MarshalUsing(CountElementName = nameof(cchField))] Char[] szField, Int32 cchField, out Int32 pchField, out CorFieldAttr pdwAttr, out IntPtr ppvSigBlob, out Int32 pcbSigBlob, out CorElementType pdwCPlusTypeFlag, out IntPtr ppValue, out Int32 pcchValue)
        => throw new System.Diagnostics.UnreachableException();


    /// <summary>
    /// Has two counted buffers again: szProperty is counted by cchProperty and rmdOtherMethod by
    /// cMax.
    /// </summary>
    HRESULT IMetaDataImport.GetPropertyProps(mdProperty prop, out mdTypeDef pClass, [Out, MarshalUsing(CountElementName = nameof(cchProperty))] Char[] szProperty, Int32 cchProperty, out Int32 pchProperty, out CorPropertyAttr pdwPropFlags, out IntPtr ppvSig, out Int32 pbSig, out CorElementType pdwCPlusTypeFlag, out IntPtr ppDefaultValue, out Int32 pcchDefaultValue, out mdMethodDef pmdSetter, out mdMethodDef pmdGetter, [Out, MarshalUsing(CountElementName = nameof(cMax)), MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U4)] mdMethodDef[] rmdOtherMethod, Int32 cMax, out Int32 pcOtherMethod)
        => throw new System.Diagnostics.UnreachableException();


    /// <summary>
    /// The char buffer follows two out values, and cchName gives its capacity.
    /// </summary>
    HRESULT IMetaDataImport.GetParamProps(mdParamDef tk, out mdMethodDef pmd, out Int32 pulSequence, [Out, MarshalUsing(CountElementName = nameof(cchName))] Char[] szName, Int32 cchName, out Int32 pchName, out CorParamAttr pdwAttr, out CorElementType pdwCPlusTypeFlag, out IntPtr ppValue, out Int32 pcchValue)
        => throw new System.Diagnostics.UnreachableException();


    /// <summary>
    /// Takes an LPWStr name and returns the data as an IntPtr plus a byte count.
    /// </summary>
    HRESULT IMetaDataImport.GetCustomAttributeByName(mdToken tkObj, [MarshalAs(UnmanagedType.LPWStr)] String szName, out IntPtr ppData, out Int32 pcbData)
        => throw new System.Diagnostics.UnreachableException();


    /// <summary>
    /// Returns bool directly rather than an HRESULT, so there is no status code; reaching it
    /// throws.
    /// </summary>
    bool IMetaDataImport.IsValidToken(mdToken tk)
        => throw new System.Diagnostics.UnreachableException();


    HRESULT IMetaDataImport.GetNestedClassProps(mdTypeDef tdNestedClass, out mdTypeDef ptdEnclosingClass)
        => throw new System.Diagnostics.UnreachableException();


    /// <summary>
    /// The signature arrives as a raw pointer and a length, as in the Find* methods.
    /// </summary>
    HRESULT IMetaDataImport.GetNativeCallConvFromSig(IntPtr pvSig, Int32 cbSig, out Int32 pCallConv)
        => throw new System.Diagnostics.UnreachableException();


    /// <summary>
    /// Returns the result as an out Boolean alongside the HRESULT.
    /// </summary>
    HRESULT IMetaDataImport.IsGlobal(mdToken pd, out Boolean pbGlobal)
        => throw new System.Diagnostics.UnreachableException();
}

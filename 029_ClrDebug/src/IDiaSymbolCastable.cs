/*
 * Supplies a body for each listed member of the IDiaSymbol family, so that the interface can act
 * as a dynamic implementation of IDiaSymbol10. When an object that implements
 * IDynamicInterfaceCastable returns this interface from GetInterfaceImplementation, calls made
 * through those interfaces on that object run the explicit implementations written here. Every
 * body shown only throws UnreachableException. None of them assigns its out parameter, fills a
 * caller's array or returns an HRESULT. The members share no state and need no call order, and any
 * call that lands in one of these bodies ends in an exception that reaches the caller.
 */
using ClrDebug;
using ClrDebug.DIA;
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

/// <summary>
/// The runtime accepts an interface returned from GetInterfaceImplementation only if it carries
/// this attribute. Such an interface is expected to give a default body for each inherited member
/// it may receive, so every member listed here has one even though the body only throws.
/// </summary>
[DynamicInterfaceCastableImplementation]
interface IDiaSymbolCastable : IDiaSymbol10
{
    /// <summary>
    /// Explicit implementations like this one can be called only through an IDiaSymbol-typed
    /// reference. The interface has no fields, so any body here could reach the object only through
    /// this. This one throws instead, and the compiler accepts the unassigned pRetVal because the
    /// method never returns normally.
    /// </summary>
    HRESULT IDiaSymbol.get_symIndexId(out int pRetVal)
    {
        // UnreachableException comes from System.Diagnostics, imported above. Control leaves by
        // exception, so a caller that checks only the returned HRESULT never receives a failure
        // code from this stub; it has to catch the exception instead.
        throw new UnreachableException();
    }

    /// <summary>
    /// The SymTagEnum out value is never produced, so code that branches on a symbol's tag cannot
    /// get past this call on an object dispatched here.
    /// </summary>
    HRESULT IDiaSymbol.get_symTag(out SymTagEnum pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// No string is created. A caller expecting null or an empty name for an unnamed symbol gets an
    /// exception rather than either value.
    /// </summary>
    HRESULT IDiaSymbol.get_name(out string pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// No parent symbol object is created. A loop that walks up the lexical or class parents of a
    /// symbol routed here stops with an exception at its first step.
    /// </summary>
    HRESULT IDiaSymbol.get_lexicalParent(out IDiaSymbol pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_classParent(out IDiaSymbol pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// The type getter returns no IDiaSymbol. Recursive type walks that chain get_type calls
    /// therefore throw at the first symbol served by this interface.
    /// </summary>
    HRESULT IDiaSymbol.get_type(out IDiaSymbol pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// The enum out values from dataKind and locationType stay unassigned. Their default values are
    /// never observed because the method throws before returning.
    /// </summary>
    HRESULT IDiaSymbol.get_dataKind(out DataKind pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_locationType(out LocationType pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// Section and offset are separate getters here, and each throws on its own. Reading one
    /// successfully elsewhere does not make the other available through this interface.
    /// </summary>
    HRESULT IDiaSymbol.get_addressSection(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_addressOffset(out int pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// The 32-bit relative address and the 64-bit virtual address below are independent stubs.
    /// Neither is derived from the other or from the section and offset above.
    /// </summary>
    HRESULT IDiaSymbol.get_relativeVirtualAddress(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_virtualAddress(out long pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// The CV_HREG_e out value is never set, so register-based location decoding cannot begin on a
    /// symbol handled here.
    /// </summary>
    HRESULT IDiaSymbol.get_registerId(out CV_HREG_e pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_offset(out int pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// The length is typed long, unlike most int getters nearby, yet it throws the same way. The
    /// wider type makes no difference to the outcome.
    /// </summary>
    HRESULT IDiaSymbol.get_length(out long pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_slot(out int pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// Boolean flag getters such as this one never write false as a fallback. A caller cannot treat
    /// the exception as meaning the flag is unset; it must handle the exception itself.
    /// </summary>
    HRESULT IDiaSymbol.get_volatileType(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_constType(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_unalignedType(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_access(out CV_access_e pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_libraryName(out string pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_platform(out CV_CPU_TYPE_e pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_language(out CV_CFL_LANG pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_editAndContinueEnabled(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// The front-end and back-end version parts are six separate stubs. Assembling a version from
    /// them fails at whichever getter is called first.
    /// </summary>
    HRESULT IDiaSymbol.get_frontEndMajor(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_frontEndMinor(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_frontEndBuild(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_backEndMajor(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_backEndMinor(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_backEndBuild(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_sourceFileName(out string pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_unused(out string pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// The THUNK_ORDINAL result stays unassigned, so thunk classification cannot be read from
    /// objects dispatched here.
    /// </summary>
    HRESULT IDiaSymbol.get_thunkOrdinal(out THUNK_ORDINAL pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_thisAdjust(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_virtualBaseOffset(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_virtual(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_intro(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_pure(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// The calling-convention enum is never written, so signature formatting code that needs this
    /// value throws at this call.
    /// </summary>
    HRESULT IDiaSymbol.get_callingConvention(out CV_call_e pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// The DiaVariant out value is never constructed. A caller reading a constant's value gets an
    /// exception, not an empty variant.
    /// </summary>
    HRESULT IDiaSymbol.get_value(out DiaVariant pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_baseType(out BasicType pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// The mdToken out value is never assigned. Code that maps a symbol to metadata through this
    /// token cannot proceed from this interface.
    /// </summary>
    HRESULT IDiaSymbol.get_token(out mdToken pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_timeStamp(out int pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// The Guid out value is not filled, not even with Guid.Empty, because the method throws before
    /// it could return.
    /// </summary>
    HRESULT IDiaSymbol.get_guid(out Guid pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_symbolsFileName(out string pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_reference(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// count and bitPosition are plain int getters that throw. Array sizing or bitfield extraction
    /// that depends on them stops here.
    /// </summary>
    HRESULT IDiaSymbol.get_count(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_bitPosition(out int pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// arrayIndexType, virtualTableShape and the other getters that return IDiaSymbol objects hand
    /// back no object. Their Id counterparts further down throw as well.
    /// </summary>
    HRESULT IDiaSymbol.get_arrayIndexType(out IDiaSymbol pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_packed(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_constructor(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_overloadedOperator(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_nested(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_hasNestedTypes(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_hasAssignmentOperator(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_hasCastOperator(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_scoped(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_virtualBaseClass(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_indirectVirtualBaseClass(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_virtualBasePointerOffset(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_virtualTableShape(out IDiaSymbol pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// The Id getters mirror the object getters above as plain ints. Both forms throw here, so
    /// using an id cannot avoid the exception raised by the object getter.
    /// </summary>
    HRESULT IDiaSymbol.get_lexicalParentId(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_classParentId(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_typeId(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_arrayIndexTypeId(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_virtualTableShapeId(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_code(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_function(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_managed(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_msil(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_virtualBaseDispIndex(out int pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// The undecorated name is not computed. The Ex variant further down, which takes UNDNAME
    /// options, throws too, whatever options are passed.
    /// </summary>
    HRESULT IDiaSymbol.get_undecoratedName(out string pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_age(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_signature(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_compilerGenerated(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_addressTaken(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_rank(out int pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// The lower and upper bound objects and their Id forms all throw. Array bounds cannot be read
    /// from either direction on an object dispatched here.
    /// </summary>
    HRESULT IDiaSymbol.get_lowerBound(out IDiaSymbol pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_upperBound(out IDiaSymbol pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_lowerBoundId(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_upperBoundId(out int pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// This member uses a size-in, size-out buffer shape: cbData gives the caller's buffer size,
    /// pcbData takes a byte count and data receives the bytes. The stub touches none of them. The
    /// array keeps the caller's contents, and a size probe with cbData of 0 throws the same as a
    /// full read.
    /// </summary>
    HRESULT IDiaSymbol.get_dataBytes(int cbData, out int pcbData, byte[] data)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// symTag, name and compareFlags are never read. A null name or any flag combination throws the
    /// same way, and ppResult never receives an enumerator, not even an empty one.
    /// </summary>
    HRESULT IDiaSymbol.findChildren(SymTagEnum symTag, string name, NameSearchOptions compareFlags, out IDiaEnumSymbols ppResult)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.findChildrenEx(SymTagEnum symTag, string name, NameSearchOptions compareFlags, out IDiaEnumSymbols ppResult)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// The address-filtered variants take a section-relative int, a 64-bit va or a 32-bit rva. Each
    /// ignores its address along with the search filters and throws.
    /// </summary>
    HRESULT IDiaSymbol.findChildrenExByAddr(SymTagEnum symtag, string name, NameSearchOptions compareFlags, int address, out IDiaEnumSymbols ppResult)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.findChildrenExByVA(SymTagEnum symTag, string name, NameSearchOptions compareFlags, long va, out IDiaEnumSymbols ppResult)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.findChildrenExByRVA(SymTagEnum symTag, string name, NameSearchOptions compareFlags, int rva, out IDiaEnumSymbols ppResult)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// The target address getters follow the same section, offset, relative and virtual split as
    /// the address getters above. All four throw independently.
    /// </summary>
    HRESULT IDiaSymbol.get_targetSection(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_targetOffset(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_targetRelativeVirtualAddress(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_targetVirtualAddress(out long pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// The IMAGE_FILE_MACHINE out value is never set, so machine-specific handling cannot be chosen
    /// from a symbol served by this interface.
    /// </summary>
    HRESULT IDiaSymbol.get_machineType(out IMAGE_FILE_MACHINE pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_oemId(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_oemSymbolId(out int pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// This uses the same count pattern as get_dataBytes. cTypes and the caller's IDiaSymbol array
    /// are ignored, no elements are filled in and pcTypes is not written. The int id version below
    /// behaves the same way.
    /// </summary>
    HRESULT IDiaSymbol.get_types(int cTypes, out int pcTypes, IDiaSymbol[] pTypes)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_typeIds(int cTypeIds, out int pcTypeIds, int[] pdwTypeIds)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// The object pointer type, like the other symbol-valued getters, is not produced, so no
    /// IDiaSymbol reference escapes from this interface.
    /// </summary>
    HRESULT IDiaSymbol.get_objectPointerType(out IDiaSymbol pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_udtKind(out UdtKind pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// Here the out parameter is named name rather than pRetVal, but it is likewise unassigned.
    /// undecorateOptions is not inspected.
    /// </summary>
    HRESULT IDiaSymbol.get_undecoratedNameEx(UNDNAME undecorateOptions, out string name)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_noReturn(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_customCallingConvention(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_noInline(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_optimizedCodeDebugInfo(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_notReached(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_interruptReturn(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_farReturn(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// The long run of bool getters from here on each throws. None of them falls back to false, so
    /// probing several flags in sequence fails at the first one.
    /// </summary>
    HRESULT IDiaSymbol.get_isStatic(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_hasDebugInfo(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_isLTCG(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_isDataAligned(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_hasSecurityChecks(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_compilerName(out string pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_hasAlloca(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_hasSetJump(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_hasLongJump(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_hasInlAsm(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_hasEH(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_hasSEH(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_hasEHa(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_isNaked(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_isAggregated(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_isSplitted(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// The container symbol is not returned, so navigation from a symbol to its container throws
    /// rather than yielding null.
    /// </summary>
    HRESULT IDiaSymbol.get_container(out IDiaSymbol pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_inlSpec(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_noStackOrdering(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_virtualBaseTableType(out IDiaSymbol pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_hasManagedCode(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_isHotpatchable(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_isCVTCIL(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_isMSILNetmodule(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_isCTypes(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_isStripped(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// The QFE parts extend the version getters above. They throw independently, so a four-part
    /// version cannot be assembled here either.
    /// </summary>
    HRESULT IDiaSymbol.get_frontEndQFE(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_backEndQFE(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_wasInlined(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_strictGSCheck(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_isCxxReturnUdt(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_isConstructorVirtualBase(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_RValueReference(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// The unmodified type is not returned, so stripping const or volatile modifiers to reach a
    /// base type is impossible through this object.
    /// </summary>
    HRESULT IDiaSymbol.get_unmodifiedType(out IDiaSymbol pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_framePointerPresent(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_isSafeBuffers(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_intrinsic(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_sealed(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_hfaFloat(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_hfaDouble(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// The live-range getters split one range into section, offset, relative address, count and a
    /// 64-bit length. Each throws, so no partial range can be assembled.
    /// </summary>
    HRESULT IDiaSymbol.get_liveRangeStartAddressSection(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_liveRangeStartAddressOffset(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_liveRangeStartRelativeVirtualAddress(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_countLiveRanges(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_liveRangeLength(out long pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_offsetInUdt(out int pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// The parameter and local base-pointer register ids are separate stubs with the same CV_HREG_e
    /// type as registerId above. None of the three is assigned.
    /// </summary>
    HRESULT IDiaSymbol.get_paramBasePointerRegisterId(out CV_HREG_e pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_localBasePointerRegisterId(out CV_HREG_e pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_isLocationControlFlowDependent(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_stride(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_numberOfRows(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_numberOfColumns(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_isMatrixRowMajor(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// numericProperties and modifierValues use the same count-in, count-out shape with int and
    /// short arrays. cnt is ignored, the arrays are left untouched and pcnt is never written.
    /// </summary>
    HRESULT IDiaSymbol.get_numericProperties(int cnt, out int pcnt, int[] pProperties)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_modifierValues(int cnt, out int pcnt, short[] pModifiers)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_isReturnValue(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_isOptimizedAway(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_builtInKind(out int pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// The CV_HLSLREG_e result and the slot and offset getters that follow throw alike, so no
    /// register binding can be read from this interface.
    /// </summary>
    HRESULT IDiaSymbol.get_registerType(out CV_HLSLREG_e pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_baseDataSlot(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_baseDataOffset(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_textureSlot(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_samplerSlot(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_uavSlot(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_sizeInUdt(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_memorySpaceKind(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_unmodifiedTypeId(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_subTypeId(out int pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// subType and subTypeId are another object and Id pair. As with the pairs above, neither
    /// yields a value here.
    /// </summary>
    HRESULT IDiaSymbol.get_subType(out IDiaSymbol pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_numberOfModifiers(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_numberOfRegisterIndices(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_isHLSLData(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_isPointerToDataMember(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_isPointerToMemberFunction(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_isSingleInheritance(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_isMultipleInheritance(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_isVirtualInheritance(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_restrictedType(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_isPointerBasedOnSymbolValue(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// baseSymbol and baseSymbolId are a further object and Id pair. Both throw, so
    /// pointer-based-on-symbol chains cannot be followed.
    /// </summary>
    HRESULT IDiaSymbol.get_baseSymbol(out IDiaSymbol pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_baseSymbolId(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_objectFileName(out string pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_isAcceleratorGroupSharedLocal(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_isAcceleratorPointerTagLiveRange(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_isAcceleratorStubFunction(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_numberOfAcceleratorPointerTags(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_isSdl(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_isWinRTPointer(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_isRefUdt(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_isValueUdt(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_isInterfaceUdt(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// The inline-frame searches take a section and offset pair, an rva or a 64-bit va. The address
    /// is ignored in each case and ppResult gets no enumerator.
    /// </summary>
    HRESULT IDiaSymbol.findInlineFramesByAddr(int isect, int offset, out IDiaEnumSymbols ppResult)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.findInlineFramesByRVA(int rva, out IDiaEnumSymbols ppResult)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.findInlineFramesByVA(long va, out IDiaEnumSymbols ppResult)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// The inlinee line searches return IDiaEnumLineNumbers rather than IDiaEnumSymbols. The
    /// overloads with a length parameter ignore it as well as the address.
    /// </summary>
    HRESULT IDiaSymbol.findInlineeLines(out IDiaEnumLineNumbers ppResult)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.findInlineeLinesByAddr(int isect, int offset, int length, out IDiaEnumLineNumbers ppResult)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.findInlineeLinesByRVA(int rva, int length, out IDiaEnumLineNumbers ppResult)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.findInlineeLinesByVA(long va, int length, out IDiaEnumLineNumbers ppResult)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// tagValue and rva are never read, so no symbol enumerator is produced for any tag.
    /// </summary>
    HRESULT IDiaSymbol.findSymbolsForAcceleratorPointerTag(int tagValue, out IDiaEnumSymbols ppResult)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.findSymbolsByRVAForAcceleratorPointerTag(int tagValue, int rva, out IDiaEnumSymbols ppResult)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// This follows the same buffer-count shape as the other array getters. cnt and pPointerTags
    /// are ignored and pcnt stays unassigned.
    /// </summary>
    HRESULT IDiaSymbol.get_acceleratorPointerTags(int cnt, out int pcnt, int[] pPointerTags)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// The out parameter is a single IDiaLineNumber, not an enumerator, and it is never assigned.
    /// </summary>
    HRESULT IDiaSymbol.getSrcLineOnTypeDefn(out IDiaLineNumber ppResult)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_isPGO(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_hasValidPGOCounts(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_isOptimizedForSpeed(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// The PGO counters use int for entry and edge counts and long for the dynamic instruction
    /// count. All of them throw regardless of their width.
    /// </summary>
    HRESULT IDiaSymbol.get_PGOEntryCount(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_PGOEdgeCount(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_PGODynamicInstructionCount(out long pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_staticSize(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_finalLiveStaticSize(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_phaseName(out string pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_hasControlFlowCheck(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_constantExport(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_dataExport(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_privateExport(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// The export flag getters each throw separately. Classifying an export means calling several
    /// of them, and that fails at the first call.
    /// </summary>
    HRESULT IDiaSymbol.get_noNameExport(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_exportHasExplicitlyAssignedOrdinal(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_exportIsForwarder(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_ordinal(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_frameSize(out int pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// The exception-handler address uses the same section, offset, relative and virtual split as
    /// the other address groups. Each part throws independently.
    /// </summary>
    HRESULT IDiaSymbol.get_exceptionHandlerAddressSection(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_exceptionHandlerAddressOffset(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_exceptionHandlerRelativeVirtualAddress(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_exceptionHandlerVirtualAddress(out long pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// No IDiaInputAssemblyFile is produced, so ppResult is never set.
    /// </summary>
    HRESULT IDiaSymbol.findInputAssemblyFile(out IDiaInputAssemblyFile ppResult)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// The IMAGE_SCN flags are not returned, so section characteristics cannot be tested on symbols
    /// handled here.
    /// </summary>
    HRESULT IDiaSymbol.get_characteristics(out IMAGE_SCN pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_coffGroup(out IDiaSymbol pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// The bind id, space and slot getters are three separate int stubs. Each throws on its own.
    /// </summary>
    HRESULT IDiaSymbol.get_bindID(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_bindSpace(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_bindSlot(out int pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// From here the stubs are qualified by IDiaSymbol2 through IDiaSymbol9. An explicit
    /// implementation must name the interface that declares the member, so IDiaSymbol10 has to
    /// inherit each of these for the qualification to compile.
    /// </summary>
    HRESULT IDiaSymbol2.get_isObjCClass(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol2.get_isObjCCategory(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol2.get_isObjCProtocol(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// inlinee and inlineeId are an object and Id pair introduced by IDiaSymbol3. Both throw, so
    /// neither form can be used here.
    /// </summary>
    HRESULT IDiaSymbol3.get_inlinee(out IDiaSymbol pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol3.get_inlineeId(out int pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// IDiaSymbol4 contributes this single bool getter. Like the others it never writes its result.
    /// </summary>
    HRESULT IDiaSymbol4.get_noexcept(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol5.get_hasAbsoluteAddress(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol6.get_isStaticMemberFunc(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol7.get_isSignRet(out bool pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// The IDiaSymbol8 associated-symbol getters split one location into kind, section, offset, rva
    /// and a 64-bit address. Each throws, so no part of the association can be read.
    /// </summary>
    HRESULT IDiaSymbol8.get_coroutineKind(out CV_CoroutineKind_e pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol8.get_associatedSymbolKind(out CV_AssociationKind_e pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol8.get_associatedSymbolSection(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol8.get_associatedSymbolOffset(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol8.get_associatedSymbolRva(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol8.get_associatedSymbolAddr(out long pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// framePadSize and framePadOffset are separate int stubs. The pair cannot be read together,
    /// and neither value can be read by itself.
    /// </summary>
    HRESULT IDiaSymbol9.get_framePadSize(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol9.get_framePadOffset(out int pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// Like every earlier stub, this getter leaves pRetVal unassigned and ends the call with
    /// UnreachableException.
    /// </summary>
    HRESULT IDiaSymbol9.get_isRTCs(out bool pRetVal)
    {
        throw new UnreachableException();
    }
}

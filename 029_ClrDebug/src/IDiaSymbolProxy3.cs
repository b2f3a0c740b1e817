/*
 * Supplies a dynamic-cast implementation type for the IDiaSymbol interface family. It lists
 * IDiaSymbol9 down to IDiaSymbol as bases and gives explicit bodies for members of IDiaSymbol and
 * IDiaSymbol2 through IDiaSymbol8. Each body throws UnreachableException at once. No member reads
 * or writes state, assigns its out parameter, or returns an HRESULT, so reaching any of them ends
 * the call with an exception that propagates to the caller. The bodies share no data and need no
 * call order, so any sequence of calls gives the same result.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using ClrDebug;
using ClrDebug.DIA;

/// <summary>
/// The attribute marks this interface as one the runtime may use as the implementation type for an
/// IDynamicInterfaceCastable object; the bodies below then run with that object as this. The order
/// of the base list does not affect dispatch. Each explicit body is tied to its base interface by
/// the qualifier before the member name.
/// </summary>
[DynamicInterfaceCastableImplementation]
internal interface IDiaSymbolProxy3 : IDiaSymbol9, IDiaSymbol8, IDiaSymbol7, IDiaSymbol6, IDiaSymbol5, IDiaSymbol4, IDiaSymbol3, IDiaSymbol2, IDiaSymbol
{
    /// <summary>
    /// The body throws before anything else runs, so pRetVal is never written. C# accepts the
    /// unassigned out parameter because a method that throws never returns normally. A caller that
    /// checks the returned HRESULT never gets a code to check.
    /// </summary>
    HRESULT IDiaSymbol.get_symIndexId(out int pRetVal)
    {
        // UnreachableException comes from System.Diagnostics and is thrown here with no message.
        // The stack trace, which carries the qualified member name, is what shows which member was
        // reached.
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_symTag(out SymTagEnum pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// A caller that catches the exception cannot treat the name variable as set. The string out
    /// parameter gets neither null nor an empty string from this body.
    /// </summary>
    HRESULT IDiaSymbol.get_name(out string pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// No parent IDiaSymbol is created or returned. Walking up the lexical tree from an object
    /// dispatched here stops with the exception at the first step.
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
    /// Type lookups end here as well. Code that uses get_type and, further down, get_typeId meets
    /// the same exception at whichever of the two it calls first.
    /// </summary>
    HRESULT IDiaSymbol.get_type(out IDiaSymbol pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// Enum out parameters such as DataKind are not set to their zero default either. The exception
    /// comes before any assignment, so no enum member is reported.
    /// </summary>
    HRESULT IDiaSymbol.get_dataKind(out DataKind pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_locationType(out LocationType pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_addressSection(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_addressOffset(out int pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// The relative-address getter is an int and the virtual-address getter below is a long, and
    /// both throw. A caller expecting an RVA such as 0x1000 gets the exception, not 0 and not a
    /// failure HRESULT.
    /// </summary>
    HRESULT IDiaSymbol.get_relativeVirtualAddress(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_virtualAddress(out long pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_registerId(out CV_HREG_e pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_offset(out int pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// The long length is never produced, so size arithmetic that a caller builds on it, such as
    /// adding it to a virtual address, never starts.
    /// </summary>
    HRESULT IDiaSymbol.get_length(out long pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_slot(out int pRetVal)
    {
        throw new UnreachableException();
    }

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

    /// <summary>
    /// The CV_access_e value is not written. Callers that switch on access level reach no case,
    /// including a default one, because control leaves through the exception first.
    /// </summary>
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

    /// <summary>
    /// No source file name string is returned. The exception also replaces any failure code that
    /// would tell a caller the name is absent.
    /// </summary>
    HRESULT IDiaSymbol.get_sourceFileName(out string pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_unused(out string pRetVal)
    {
        throw new UnreachableException();
    }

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

    HRESULT IDiaSymbol.get_callingConvention(out CV_call_e pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// The DiaVariant out parameter is left unassigned, so no constant value and no variant type
    /// tag reach the caller.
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
    /// No mdToken is produced, so a caller cannot go on to resolve metadata from a symbol
    /// dispatched here.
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
    /// Guid is a value type from System. The caller receives no GUID from this body, not even
    /// Guid.Empty, because the throw comes first.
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

    HRESULT IDiaSymbol.get_count(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_bitPosition(out int pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// Returns no array index type symbol. The matching get_arrayIndexTypeId further down throws
    /// the same way, so neither route yields the index type.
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
    /// The Id variants return plain int identifiers instead of symbol objects, yet they throw in
    /// the same way. Switching from get_lexicalParent to get_lexicalParentId therefore does not
    /// avoid the exception.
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
    /// get_undecoratedName takes no options, while get_undecoratedNameEx further down takes UNDNAME
    /// flags. Both throw before producing a string, so the choice of flags has no effect here.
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
    /// Array bounds are returned as symbols here and as ints in get_lowerBoundId and
    /// get_upperBoundId. All four throw, so no bound, not even 0, is reported for any rank.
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
    /// The caller passes the buffer size in cbData and the array in data. With cbData 16 and a
    /// 16-byte array, the throw comes before pcbData is set or any byte is copied, so the array
    /// keeps all 16 earlier bytes. A call with cbData 0 throws the same way.
    /// </summary>
    HRESULT IDiaSymbol.get_dataBytes(int cbData, out int pcbData, byte[] data)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// No IDiaEnumSymbols is produced, so enumeration of children cannot begin. The symTag, name
    /// and compareFlags filters are never read, so a null name behaves no differently from any
    /// other.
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
    /// The address-filtered variants take a section-relative int, a long virtual address or an int
    /// relative address. None of these values is read, so an out-of-range address such as -1 throws
    /// exactly as a valid one does.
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
    /// The target address getters mirror the address getters above: section and offset as ints,
    /// relative address as an int, virtual address as a long. None yields a value.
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
    /// Returns no IMAGE_FILE_MACHINE value. A caller that picks register or pointer handling by
    /// machine type cannot get past this call.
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
    /// This follows the same count-in, count-out, caller-array pattern as get_dataBytes. With
    /// cTypes 4 and a four-element array, pcTypes stays unset and all four slots keep their earlier
    /// contents, null or not.
    /// </summary>
    HRESULT IDiaSymbol.get_types(int cTypes, out int pcTypes, IDiaSymbol[] pTypes)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// The int-array form of get_types behaves the same way: pdwTypeIds is not read or written, and
    /// a null array is not checked because the body never reaches it.
    /// </summary>
    HRESULT IDiaSymbol.get_typeIds(int cTypeIds, out int pcTypeIds, int[] pdwTypeIds)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_objectPointerType(out IDiaSymbol pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_udtKind(out UdtKind pRetVal)
    {
        throw new UnreachableException();
    }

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
    /// Boolean flag getters make up much of this interface. None of them reports false as a
    /// fallback, so a caller cannot treat the exception as a no.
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

    /// <summary>
    /// No compiler name string is returned, and nothing is allocated for one.
    /// </summary>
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
    /// Returns no container symbol, so navigation from a symbol to its container ends with the
    /// exception.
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
    /// get_unmodifiedType and get_unmodifiedTypeId further down both throw, so neither the symbol
    /// nor its identifier is available to strip modifiers from a type.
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
    /// The live-range getters share one behaviour. With a caller expecting a range that starts at
    /// section 1, offset 0x20, with length 8, none of the section, offset, relative address, count
    /// or length values is produced.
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
    /// With cnt 3, pcnt is never written and the int array is untouched. A mismatch between cnt and
    /// the array's real length is never checked because the body does not reach either value.
    /// </summary>
    HRESULT IDiaSymbol.get_numericProperties(int cnt, out int pcnt, int[] pProperties)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// Same pattern as get_numericProperties, with a short array. Neither pcnt nor any element of
    /// pModifiers is assigned.
    /// </summary>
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
    /// No CV_HLSLREG_e value is written. The slot getters that follow, such as base data, texture,
    /// sampler and uav slots, throw the same way.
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
    /// get_subType and get_subTypeId just above both throw, so no subtype, as a symbol or as an
    /// int, is returned.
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

    HRESULT IDiaSymbol.get_baseSymbol(out IDiaSymbol pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_baseSymbolId(out int pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// No object file name string is returned.
    /// </summary>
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
    /// The inline-frame finders take a section and offset, a relative address or a virtual address.
    /// None of them is read, and no IDiaEnumSymbols is produced for any of them.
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
    /// No IDiaEnumLineNumbers is produced, so line enumeration for an inlinee never starts. The
    /// By-address variants below add a length argument and behave the same way.
    /// </summary>
    HRESULT IDiaSymbol.findInlineeLines(out IDiaEnumLineNumbers ppResult)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// The length argument, like isect and offset, is never read. A length of 0 and a length of
    /// 0x100 throw identically.
    /// </summary>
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
    /// The tag-based lookups take a tagValue, and one of them also takes an RVA. Neither value is
    /// read, and no symbol enumerator is returned.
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
    /// Same count-in, count-out pattern as get_dataBytes. With cnt 2, pcnt stays unset and
    /// pPointerTags keeps its two earlier values.
    /// </summary>
    HRESULT IDiaSymbol.get_acceleratorPointerTags(int cnt, out int pcnt, int[] pPointerTags)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// No IDiaLineNumber is returned, so no source line is found for a type definition through this
    /// object.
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

    HRESULT IDiaSymbol.get_PGOEntryCount(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_PGOEdgeCount(out int pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// This is one of the few long getters here. As with get_virtualAddress, the wider type makes
    /// no difference, since no value is written.
    /// </summary>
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

    /// <summary>
    /// No export ordinal is produced, and the export flag getters above it throw alike, so a caller
    /// cannot classify an export through this object.
    /// </summary>
    HRESULT IDiaSymbol.get_ordinal(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_frameSize(out int pRetVal)
    {
        throw new UnreachableException();
    }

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

    /// <summary>
    /// The exception handler address getters follow the same section, offset, relative and virtual
    /// split as the other address groups, and all four throw.
    /// </summary>
    HRESULT IDiaSymbol.get_exceptionHandlerVirtualAddress(out long pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// No IDiaInputAssemblyFile is returned, so lookup of the input assembly file stops here.
    /// </summary>
    HRESULT IDiaSymbol.findInputAssemblyFile(out IDiaInputAssemblyFile ppResult)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// No IMAGE_SCN flags are produced. A caller testing section flag bits on the result reaches no
    /// test.
    /// </summary>
    HRESULT IDiaSymbol.get_characteristics(out IMAGE_SCN pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_coffGroup(out IDiaSymbol pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_bindID(out int pRetVal)
    {
        throw new UnreachableException();
    }

    HRESULT IDiaSymbol.get_bindSpace(out int pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// This is the last IDiaSymbol member in this interface. The members that follow are qualified
    /// with the newer interfaces that declare them.
    /// </summary>
    HRESULT IDiaSymbol.get_bindSlot(out int pRetVal)
    {
        throw new UnreachableException();
    }

    /// <summary>
    /// From here the qualifier changes to IDiaSymbol2 and later. Because these are explicit
    /// implementations, a caller holding only an IDiaSymbol reference must cast to the newer
    /// interface to reach them, and the body then throws like the rest.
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
    /// The IDiaSymbol3 inlinee getters return no symbol and no identifier.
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
    /// The IDiaSymbol4 flag throws like the IDiaSymbol flags, so a noexcept query yields neither
    /// true nor false.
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
    /// The IDiaSymbol8 members are the largest group outside IDiaSymbol. Coroutine kind and
    /// association kind enums are not written, and the associated-symbol address getters produce no
    /// section, offset, RVA or address.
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

    /// <summary>
    /// The final member, like the first, throws before writing pRetVal. If a base interface gains a
    /// member, this interface supplies no body for it until another explicit implementation with
    /// the matching qualifier is added.
    /// </summary>
    HRESULT IDiaSymbol8.get_associatedSymbolAddr(out long pRetVal)
    {
        throw new UnreachableException();
    }
}

/*
 * Supplies explicit implementations of members of IDiaSymbol, IDiaSymbol2, IDiaSymbol3,
 * IDiaSymbol4 and IDiaSymbol5 for an interface that the runtime can bind to an object through
 * dynamic interface casting. The interface extends IDiaSymbol6, and an attribute-marked dynamic
 * implementation interface must give a body to each member it inherits; every body here throws
 * UnreachableException instead of doing work. No state is held and no call order applies. A call
 * routed to any member here ends in that exception, with its out parameters unassigned and no
 * HRESULT returned.
 */
#nullable enable
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace ClrDebug.DIA
{
    /// <summary>
    /// The attribute lets an object implementing IDynamicInterfaceCastable return this interface as
    /// the implementation when cast to IDiaSymbol6 or one of its bases. The runtime then dispatches
    /// interface calls to the default bodies below, since an interface has no instance of its own
    /// to hold behaviour.
    /// </summary>
    [DynamicInterfaceCastableImplementation]
    interface IDiaSymbolCastable2 : IDiaSymbol6
    {
        #region IDiaSymbol
        /// <summary>
        /// Each member is written as an explicit implementation, prefixed with the declaring
        /// interface, because that is the only way a derived interface can give a body to an
        /// inherited member. A plain declaration with the same signature would add a new member
        /// that hides IDiaSymbol's instead of filling its slot.
        /// </summary>
        HRESULT IDiaSymbol.get_symIndexId(out int pRetVal)
            => throw new UnreachableException();
        
        /// <summary>
        /// The expression body throws rather than returning an HRESULT, so the out parameter never
        /// has to be assigned. The compiler accepts an unassigned out parameter on any path that
        /// ends in a throw.
        /// </summary>
        HRESULT IDiaSymbol.get_symTag(out SymTagEnum pRetVal)
            => throw new UnreachableException();
        
        /// <summary>
        /// For string results no marshalled string is produced or freed here, because control
        /// leaves through the exception before pRetVal gets a value.
        /// </summary>
        HRESULT IDiaSymbol.get_name(out string pRetVal)
            => throw new UnreachableException();
        
        /// <summary>
        /// Getters that hand back another IDiaSymbol create or wrap no object. A caller expecting a
        /// related symbol from this path receives UnreachableException and must not read pRetVal
        /// afterwards.
        /// </summary>
        HRESULT IDiaSymbol.get_lexicalParent(out IDiaSymbol pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_classParent(out IDiaSymbol pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_type(out IDiaSymbol pRetVal)
            => throw new UnreachableException();
        
        /// <summary>
        /// Enum-typed outputs such as DataKind get no default value either. The caller never sees
        /// the enum's zero member from this implementation.
        /// </summary>
        HRESULT IDiaSymbol.get_dataKind(out DataKind pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_locationType(out LocationType pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_addressSection(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_addressOffset(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_relativeVirtualAddress(out int pRetVal)
            => throw new UnreachableException();
        
        /// <summary>
        /// The long out parameter here, unlike the int in neighbouring getters, must match the
        /// IDiaSymbol declaration exactly. A mismatched type fails to compile as an explicit
        /// implementation rather than silently changing the signature.
        /// </summary>
        HRESULT IDiaSymbol.get_virtualAddress(out long pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_registerId(out CV_HREG_e pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_offset(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_length(out long pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_slot(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_volatileType(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_constType(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_unalignedType(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_access(out CV_access_e pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_libraryName(out string pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_platform(out CV_CPU_TYPE_e pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_language(out CV_CFL_LANG pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_editAndContinueEnabled(out bool pRetVal)
            => throw new UnreachableException();
        
        /// <summary>
        /// Nothing here reads or caches symbol data, so repeated calls behave identically and throw
        /// each time.
        /// </summary>
        HRESULT IDiaSymbol.get_frontEndMajor(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_frontEndMinor(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_frontEndBuild(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_backEndMajor(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_backEndMinor(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_backEndBuild(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_sourceFileName(out string pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_unused(out string pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_thunkOrdinal(out THUNK_ORDINAL pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_thisAdjust(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_virtualBaseOffset(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_virtual(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_intro(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_pure(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_callingConvention(out CV_call_e pRetVal)
            => throw new UnreachableException();
        
        /// <summary>
        /// The DiaVariant output is never constructed on this path, so there is no variant data to
        /// clear or dispose when the exception propagates.
        /// </summary>
        HRESULT IDiaSymbol.get_value(out DiaVariant pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_baseType(out BasicType pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_token(out mdToken pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_timeStamp(out int pRetVal)
            => throw new UnreachableException();
        
        /// <summary>
        /// Even a value-type output such as Guid is not written. Nothing reaches the caller's
        /// variable.
        /// </summary>
        HRESULT IDiaSymbol.get_guid(out Guid pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_symbolsFileName(out string pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_reference(out bool pRetVal)
            => throw new UnreachableException();
        
        /// <summary>
        /// A count getter that throws offers no zero fallback. Code that sizes a buffer from it has
        /// to handle the exception before allocating.
        /// </summary>
        HRESULT IDiaSymbol.get_count(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_bitPosition(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_arrayIndexType(out IDiaSymbol pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_packed(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_constructor(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_overloadedOperator(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_nested(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_hasNestedTypes(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_hasAssignmentOperator(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_hasCastOperator(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_scoped(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_virtualBaseClass(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_indirectVirtualBaseClass(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_virtualBasePointerOffset(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_virtualTableShape(out IDiaSymbol pRetVal)
            => throw new UnreachableException();
        
        /// <summary>
        /// The int id getters throw just like the object-returning getters. A caller therefore
        /// cannot fall back from get_lexicalParent to get_lexicalParentId on this implementation.
        /// </summary>
        HRESULT IDiaSymbol.get_lexicalParentId(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_classParentId(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_typeId(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_arrayIndexTypeId(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_virtualTableShapeId(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_code(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_function(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_managed(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_msil(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_virtualBaseDispIndex(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_undecoratedName(out string pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_age(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_signature(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_compilerGenerated(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_addressTaken(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_rank(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_lowerBound(out IDiaSymbol pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_upperBound(out IDiaSymbol pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_lowerBoundId(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_upperBoundId(out int pRetVal)
            => throw new UnreachableException();
        
        /// <summary>
        /// The body never reads cbData, never writes into data and never sets pcbData. A zero
        /// count, a null array or a buffer larger than cbData all give the same exception.
        /// </summary>
        HRESULT IDiaSymbol.get_dataBytes(int cbData, out int pcbData, [MarshalUsing(CountElementName = nameof(cbData))] byte [] data)
            => throw new UnreachableException();
        
        /// <summary>
        /// The name argument is nullable and marshalled as a wide string. Whether it is null, empty
        /// or any pattern, and whatever SymTagEnum and NameSearchOptions are passed, the call
        /// throws before any of them is inspected, and no IDiaEnumSymbols is created.
        /// </summary>
        HRESULT IDiaSymbol.findChildren(SymTagEnum symTag, [MarshalAs(UnmanagedType.LPWStr)] string? name, NameSearchOptions compareFlags, out IDiaEnumSymbols ppResult)
            => throw new UnreachableException();
        
        /// <summary>
        /// This has the same signature shape as findChildren and the same outcome. The compareFlags
        /// value does not change anything here.
        /// </summary>
        HRESULT IDiaSymbol.findChildrenEx(SymTagEnum symTag, [MarshalAs(UnmanagedType.LPWStr)] string? name, NameSearchOptions compareFlags, out IDiaEnumSymbols ppResult)
            => throw new UnreachableException();
        
        /// <summary>
        /// The int address is never compared against anything, so a zero or out-of-range address
        /// fails the same way as a valid one.
        /// </summary>
        HRESULT IDiaSymbol.findChildrenExByAddr(SymTagEnum symtag, [MarshalAs(UnmanagedType.LPWStr)] string? name, NameSearchOptions compareFlags, int address, out IDiaEnumSymbols ppResult)
            => throw new UnreachableException();
        
        /// <summary>
        /// The 64-bit va argument is likewise ignored. Passing a value above the 32-bit range
        /// causes no overflow handling, because nothing reads it.
        /// </summary>
        HRESULT IDiaSymbol.findChildrenExByVA(SymTagEnum symTag, [MarshalAs(UnmanagedType.LPWStr)] string? name, NameSearchOptions compareFlags, long va, out IDiaEnumSymbols ppResult)
            => throw new UnreachableException();
        
        /// <summary>
        /// This completes the address-based child searches; the RVA form takes an int and throws
        /// the same as the others.
        /// </summary>
        HRESULT IDiaSymbol.findChildrenExByRVA(SymTagEnum symTag, [MarshalAs(UnmanagedType.LPWStr)] string? name, NameSearchOptions compareFlags, int rva, out IDiaEnumSymbols ppResult)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_targetSection(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_targetOffset(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_targetRelativeVirtualAddress(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_targetVirtualAddress(out long pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_machineType(out IMAGE_FILE_MACHINE pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_oemId(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_oemSymbolId(out int pRetVal)
            => throw new UnreachableException();
        
        /// <summary>
        /// Unlike get_dataBytes, this array holds IDiaSymbol references. None are filled in, so the
        /// caller receives no new objects to release after the exception.
        /// </summary>
        HRESULT IDiaSymbol.get_types(int cTypes, out int pcTypes, [MarshalUsing(CountElementName = nameof(cTypes))] IDiaSymbol [] pTypes)
            => throw new UnreachableException();
        
        /// <summary>
        /// pcTypeIds stays unassigned, so a caller cannot learn a required element count from this
        /// implementation.
        /// </summary>
        HRESULT IDiaSymbol.get_typeIds(int cTypeIds, out int pcTypeIds, [MarshalUsing(CountElementName = nameof(cTypeIds))] int [] pdwTypeIds)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_objectPointerType(out IDiaSymbol pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_udtKind(out UdtKind pRetVal)
            => throw new UnreachableException();
        
        /// <summary>
        /// This is the only member in the region whose out string is marked as a BSTR through
        /// MarshalAs. Since the exception leaves before assignment, no BSTR is allocated and none
        /// needs freeing.
        /// </summary>
        HRESULT IDiaSymbol.get_undecoratedNameEx(UNDNAME undecorateOptions, [MarshalAs(UnmanagedType.BStr)] out string name)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_noReturn(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_customCallingConvention(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_noInline(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_optimizedCodeDebugInfo(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_notReached(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_interruptReturn(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_farReturn(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_isStatic(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_hasDebugInfo(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_isLTCG(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_isDataAligned(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_hasSecurityChecks(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_compilerName(out string pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_hasAlloca(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_hasSetJump(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_hasLongJump(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_hasInlAsm(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_hasEH(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_hasSEH(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_hasEHa(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_isNaked(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_isAggregated(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_isSplitted(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_container(out IDiaSymbol pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_inlSpec(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_noStackOrdering(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_virtualBaseTableType(out IDiaSymbol pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_hasManagedCode(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_isHotpatchable(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_isCVTCIL(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_isMSILNetmodule(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_isCTypes(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_isStripped(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_frontEndQFE(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_backEndQFE(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_wasInlined(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_strictGSCheck(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_isCxxReturnUdt(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_isConstructorVirtualBase(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_RValueReference(out bool pRetVal)
            => throw new UnreachableException();
        
        /// <summary>
        /// get_unmodifiedType and get_unmodifiedTypeId further down both throw. Neither the object
        /// path nor the id path yields a result here.
        /// </summary>
        HRESULT IDiaSymbol.get_unmodifiedType(out IDiaSymbol pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_framePointerPresent(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_isSafeBuffers(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_intrinsic(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_sealed(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_hfaFloat(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_hfaDouble(out bool pRetVal)
            => throw new UnreachableException();
        
        /// <summary>
        /// A caller combining section, offset and length from these live-range getters gets the
        /// exception on the first call. No partial set of values is ever returned.
        /// </summary>
        HRESULT IDiaSymbol.get_liveRangeStartAddressSection(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_liveRangeStartAddressOffset(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_liveRangeStartRelativeVirtualAddress(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_countLiveRanges(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_liveRangeLength(out long pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_offsetInUdt(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_paramBasePointerRegisterId(out CV_HREG_e pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_localBasePointerRegisterId(out CV_HREG_e pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_isLocationControlFlowDependent(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_stride(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_numberOfRows(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_numberOfColumns(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_isMatrixRowMajor(out bool pRetVal)
            => throw new UnreachableException();
        
        /// <summary>
        /// pcnt is never written and pProperties is never filled, for any cnt, including zero or a
        /// negative value.
        /// </summary>
        HRESULT IDiaSymbol.get_numericProperties(int cnt, out int pcnt, [MarshalUsing(CountElementName = nameof(cnt))] int [] pProperties)
            => throw new UnreachableException();
        
        /// <summary>
        /// The short element type only has to match IDiaSymbol's declaration so this explicit
        /// implementation binds to the right slot. The behaviour is identical to the int variant
        /// above.
        /// </summary>
        HRESULT IDiaSymbol.get_modifierValues(int cnt, out int pcnt, [MarshalUsing(CountElementName = nameof(cnt))] short [] pModifiers)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_isReturnValue(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_isOptimizedAway(out bool pRetVal)
            => throw new UnreachableException();
        
        /// <summary>
        /// Int32 is the same type as int. The spelling differs from neighbouring members, but the
        /// signature is not affected.
        /// </summary>
        HRESULT IDiaSymbol.get_builtInKind(out Int32 pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_registerType(out CV_HLSLREG_e pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_baseDataSlot(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_baseDataOffset(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_textureSlot(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_samplerSlot(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_uavSlot(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_sizeInUdt(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_memorySpaceKind(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_unmodifiedTypeId(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_subTypeId(out int pRetVal)
            => throw new UnreachableException();
        
        /// <summary>
        /// get_subType pairs with get_subTypeId just above, and both fail together on this
        /// implementation.
        /// </summary>
        HRESULT IDiaSymbol.get_subType(out IDiaSymbol pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_numberOfModifiers(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_numberOfRegisterIndices(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_isHLSLData(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_isPointerToDataMember(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_isPointerToMemberFunction(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_isSingleInheritance(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_isMultipleInheritance(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_isVirtualInheritance(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_restrictedType(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_isPointerBasedOnSymbolValue(out bool pRetVal)
            => throw new UnreachableException();
        
        /// <summary>
        /// get_baseSymbol and get_baseSymbolId below are another object and id pair that fail
        /// together.
        /// </summary>
        HRESULT IDiaSymbol.get_baseSymbol(out IDiaSymbol pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_baseSymbolId(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_objectFileName(out string pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_isAcceleratorGroupSharedLocal(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_isAcceleratorPointerTagLiveRange(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_isAcceleratorStubFunction(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_numberOfAcceleratorPointerTags(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_isSdl(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_isWinRTPointer(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_isRefUdt(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_isValueUdt(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_isInterfaceUdt(out bool pRetVal)
            => throw new UnreachableException();
        
        /// <summary>
        /// The section and offset pair is not validated before the throw. Invalid and valid
        /// addresses fail alike, and no enumerator is returned.
        /// </summary>
        HRESULT IDiaSymbol.findInlineFramesByAddr(int isect, int offset, out IDiaEnumSymbols ppResult)
            => throw new UnreachableException();
        
        /// <summary>
        /// The RVA form of the inline-frame lookup takes a single int and ignores it.
        /// </summary>
        HRESULT IDiaSymbol.findInlineFramesByRVA(int rva, out IDiaEnumSymbols ppResult)
            => throw new UnreachableException();
        
        /// <summary>
        /// The VA form takes a 64-bit address and likewise ignores it.
        /// </summary>
        HRESULT IDiaSymbol.findInlineFramesByVA(long va, out IDiaEnumSymbols ppResult)
            => throw new UnreachableException();
        
        /// <summary>
        /// This method and its ByAddr, ByRVA and ByVA forms return IDiaEnumLineNumbers rather than
        /// IDiaEnumSymbols. On this path none is created, and their length arguments are never
        /// read.
        /// </summary>
        HRESULT IDiaSymbol.findInlineeLines(out IDiaEnumLineNumbers ppResult)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.findInlineeLinesByAddr(int isect, int offset, int length, out IDiaEnumLineNumbers ppResult)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.findInlineeLinesByRVA(int rva, int length, out IDiaEnumLineNumbers ppResult)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.findInlineeLinesByVA(long va, int length, out IDiaEnumLineNumbers ppResult)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.findSymbolsForAcceleratorPointerTag(int tagValue, out IDiaEnumSymbols ppResult)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.findSymbolsByRVAForAcceleratorPointerTag(int tagValue, int rva, out IDiaEnumSymbols ppResult)
            => throw new UnreachableException();
        
        /// <summary>
        /// This follows the same count-and-array shape as get_numericProperties: pcnt is unassigned
        /// and pPointerTags is untouched for any cnt.
        /// </summary>
        HRESULT IDiaSymbol.get_acceleratorPointerTags(int cnt, out int pcnt, [MarshalUsing(CountElementName = nameof(cnt))] int [] pPointerTags)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.getSrcLineOnTypeDefn(out IDiaLineNumber ppResult)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_isPGO(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_hasValidPGOCounts(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_isOptimizedForSpeed(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_PGOEntryCount(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_PGOEdgeCount(out int pRetVal)
            => throw new UnreachableException();
        
        /// <summary>
        /// This is the 64-bit output in the PGO group; the entry and edge counts above are int. All
        /// three throw identically.
        /// </summary>
        HRESULT IDiaSymbol.get_PGODynamicInstructionCount(out long pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_staticSize(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_finalLiveStaticSize(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_phaseName(out string pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_hasControlFlowCheck(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_constantExport(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_dataExport(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_privateExport(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_noNameExport(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_exportHasExplicitlyAssignedOrdinal(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_exportIsForwarder(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_ordinal(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_frameSize(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_exceptionHandlerAddressSection(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_exceptionHandlerAddressOffset(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_exceptionHandlerRelativeVirtualAddress(out int pRetVal)
            => throw new UnreachableException();
        
        /// <summary>
        /// The exception-handler address is exposed in section, offset, relative and 64-bit virtual
        /// forms. All four throw, so no conversion between them is attempted here.
        /// </summary>
        HRESULT IDiaSymbol.get_exceptionHandlerVirtualAddress(out long pRetVal)
            => throw new UnreachableException();
        
        /// <summary>
        /// No IDiaInputAssemblyFile is produced. Callers that go from a symbol to its input file
        /// through this implementation must handle the exception.
        /// </summary>
        HRESULT IDiaSymbol.findInputAssemblyFile(out IDiaInputAssemblyFile ppResult)
            => throw new UnreachableException();
        
        /// <summary>
        /// The IMAGE_SCN output is not assigned, so no flag combination is reported, not even zero.
        /// </summary>
        HRESULT IDiaSymbol.get_characteristics(out IMAGE_SCN pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_coffGroup(out IDiaSymbol pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_bindID(out int pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol.get_bindSpace(out int pRetVal)
            => throw new UnreachableException();
        
        /// <summary>
        /// This is the last IDiaSymbol member here. The regions are ignored by the compiler, so
        /// every member below belongs to the same interface.
        /// </summary>
        HRESULT IDiaSymbol.get_bindSlot(out int pRetVal)
            => throw new UnreachableException();
        #endregion
        
        #region IDiaSymbol2
        /// <summary>
        /// These explicit implementations compile only because IDiaSymbol2 is among IDiaSymbol6's
        /// base interfaces. The same holds for IDiaSymbol3, IDiaSymbol4 and IDiaSymbol5 in the
        /// regions below.
        /// </summary>
        HRESULT IDiaSymbol2.get_isObjCClass(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol2.get_isObjCCategory(out bool pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol2.get_isObjCProtocol(out bool pRetVal)
            => throw new UnreachableException();
        #endregion
        
        #region IDiaSymbol3
        /// <summary>
        /// get_inlinee returns an IDiaSymbol, and get_inlineeId below returns an int for the same
        /// relation. Both throw, like the object and id getter pairs in IDiaSymbol.
        /// </summary>
        HRESULT IDiaSymbol3.get_inlinee(out IDiaSymbol pRetVal)
            => throw new UnreachableException();
        
        HRESULT IDiaSymbol3.get_inlineeId(out int pRetVal)
            => throw new UnreachableException();
        #endregion
        
        #region IDiaSymbol4
        /// <summary>
        /// This region has a single member. Any member inherited through IDiaSymbol6 needs a
        /// throwing body like this one for the interface to cover everything it inherits.
        /// </summary>
        HRESULT IDiaSymbol4.get_noexcept(out bool pRetVal)
            => throw new UnreachableException();
        #endregion
        
        #region IDiaSymbol5
        /// <summary>
        /// This is the final inherited member given a body. No region for IDiaSymbol6 itself
        /// follows, so this interface supplies no bodies for members declared directly on
        /// IDiaSymbol6.
        /// </summary>
        HRESULT IDiaSymbol5.get_hasAbsoluteAddress(out bool pRetVal)
            => throw new UnreachableException();
        #endregion
    }
}

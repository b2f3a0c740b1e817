/*
 * Gives each IMetaDataTables member listed here a body that throws UnreachableException, inside a
 * dynamic interface-castable implementation type that extends IMetaDataTables2. No body reads its
 * arguments or assigns its out parameters, so only the signatures and the marshalling they declare
 * carry meaning.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using System.Text;
using ClrDebug;
using static ClrDebug.HRESULT;

[DynamicInterfaceCastableImplementation]
interface IMetaDataTablesFallback : IMetaDataTables2
{
    /// <summary>
    /// Each of the four heap-size getters returns a single Int32 through an out parameter.
    /// </summary>
    HRESULT IMetaDataTables.GetStringHeapSize(out Int32 pcbStrings)
        => throw new System.Diagnostics.UnreachableException();

    HRESULT IMetaDataTables.GetBlobHeapSize(out Int32 pcbBlobs)
        => throw new System.Diagnostics.UnreachableException();

    HRESULT IMetaDataTables.GetGuidHeapSize(out Int32 pcbGuids)
        => throw new System.Diagnostics.UnreachableException();

    HRESULT IMetaDataTables.GetUserStringHeapSize(out Int32 pcbBlobs)
        => throw new System.Diagnostics.UnreachableException();

    HRESULT IMetaDataTables.GetNumTables(out Int32 pcTables)
        => throw new System.Diagnostics.UnreachableException();

    HRESULT IMetaDataTables.GetTableIndex(mdToken token, out Int32 pixTbl)
        => throw new System.Diagnostics.UnreachableException();

    /// <summary>
    /// Table and column names come back as out String with no MarshalAs attribute, unlike GetString
    /// below, which declares LPWStr.
    /// </summary>
    HRESULT IMetaDataTables.GetTableInfo(Int32 ixTbl, out Int32 pcbRow, out Int32 pcRows, out Int32 pcCols, out Int32 piKey, out String ppName)
        => throw new System.Diagnostics.UnreachableException();

    HRESULT IMetaDataTables.GetColumnInfo(Int32 ixTbl, Int32 ixCol, out Int32 poCol, out Int32 pcbCol, out Int32 pType, out String ppName)
        => throw new System.Diagnostics.UnreachableException();

    /// <summary>
    /// Returns the token list as a raw IntPtr with its count in pcTokens, not as a marshalled
    /// array.
    /// </summary>
    HRESULT IMetaDataTables.GetCodedTokenInfo(Int32 ixCdTkn, out Int32 pcTokens, out IntPtr ppTokens, out String ppName)
        => throw new System.Diagnostics.UnreachableException();

    /// <summary>
    /// Returns a row as a raw pointer, while GetColumn below returns one column value as an Int32.
    /// </summary>
    HRESULT IMetaDataTables.GetRow(Int32 ixTbl, Int32 rid, out IntPtr ppRow)
        => throw new System.Diagnostics.UnreachableException();

    HRESULT IMetaDataTables.GetColumn(Int32 ixTbl, Int32 ixCol, Int32 rid, out Int32 pVal)
        => throw new System.Diagnostics.UnreachableException();

    HRESULT IMetaDataTables.GetString(Int32 ixString, [MarshalAs(UnmanagedType.LPWStr)] out String ppString)
        => throw new System.Diagnostics.UnreachableException();

    /// <summary>
    /// Returns blob and user-string data as raw pointers with a byte count.
    /// </summary>
    HRESULT IMetaDataTables.GetBlob(Int32 ixBlob, out Int32 pcbData, out IntPtr ppData)
        => throw new System.Diagnostics.UnreachableException();

    HRESULT IMetaDataTables.GetGuid(Int32 ixGuid, out Guid ppGUID)
        => throw new System.Diagnostics.UnreachableException();

    HRESULT IMetaDataTables.GetUserString(Int32 ixUserString, out Int32 pcbData, out IntPtr ppData)
        => throw new System.Diagnostics.UnreachableException();

    /// <summary>
    /// Each of the four GetNext* methods takes one Int32 input and returns one Int32 result through
    /// an out parameter.
    /// </summary>
    HRESULT IMetaDataTables.GetNextString(Int32 ixString, out Int32 pNext)
        => throw new System.Diagnostics.UnreachableException();

    HRESULT IMetaDataTables.GetNextBlob(Int32 ixBlob, out Int32 pNext)
        => throw new System.Diagnostics.UnreachableException();

    HRESULT IMetaDataTables.GetNextGuid(Int32 ixGuid, out Int32 pNext)
        => throw new System.Diagnostics.UnreachableException();

    HRESULT IMetaDataTables.GetNextUserString(Int32 ixUserString, out Int32 pNext)
        => throw new System.Diagnostics.UnreachableException();
}

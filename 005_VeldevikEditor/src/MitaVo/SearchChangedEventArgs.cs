using System;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The editor searched in before and after a change.
/// </summary>
public class SearchChangedEventArgs(ISearch? oldSearch, ISearch? newSearch) : EventArgs
{
    public ISearch? OldSearch => oldSearch;

    public ISearch? NewSearch => newSearch;
}

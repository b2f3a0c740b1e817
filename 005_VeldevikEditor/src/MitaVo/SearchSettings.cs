using System.Collections.Generic;
using Veldevik.Editor.TextSource.MitaVo;

namespace Veldevik.Editor.MitaVo;

/// <see cref="ISearchSettings"/>
public class SearchSettings : ISearchSettings
{
    public SearchOptions SearchOptions { get; set; } = EditConsts.DefaultSearchOptions;

    public bool OptionsVisible { get; set; }

    public bool ClearBookmarks { get; set; }

    /// <summary>
    /// Each instance gets its own empty histories; the lists can be filled but not replaced.
    /// </summary>
    public IList<string> SearchList { get; } = new List<string>();

    public IList<string> ReplaceList { get; } = new List<string>();
}

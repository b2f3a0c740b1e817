using System.Collections.Generic;
using System.Linq;
using Veldevik.Editor.TextSource.MitaVo;

namespace Veldevik.Editor.MitaVo;

/// <see cref="ISearchSettings"/>
public class SearchSettings : ISearchSettings
{
    public SearchOptions SearchOptions { get; set; } = EditConsts.DefaultSearchOptions;

    public bool OptionsVisible { get; set; }

    public bool ClearBookmarks { get; set; }

    public bool GlobalSearch { get; set; }

    public IList<string> SearchList { get; } = new List<string>();

    public IList<string> ReplaceList { get; } = new List<string>();

    public void Assign(ISearchSettings source)
    {
        SearchOptions = source.SearchOptions;
        OptionsVisible = source.OptionsVisible;
        ClearBookmarks = source.ClearBookmarks;
        GlobalSearch = source.GlobalSearch;
        foreach (var (from, to) in new[] { (source.SearchList, SearchList), (source.ReplaceList, ReplaceList) })
        {
            var items = from.ToList();
            to.Clear();
            items.ForEach(to.Add);
        }
    }
}

using System.Collections.Generic;
using Veldevik.Editor.TextSource.MitaVo;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The options and history of searches.
/// </summary>
public interface ISearchSettings
{
    SearchOptions SearchOptions { get; set; }

    bool OptionsVisible { get; set; }

    bool ClearBookmarks { get; set; }

    IList<string> SearchList { get; }

    IList<string> ReplaceList { get; }
}

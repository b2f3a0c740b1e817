using System;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The editor that the shared search works in; it changes as editors take the focus.
/// </summary>
public class SearchManager
{
    private ISearch? search;

    public static SearchManager SharedSearch { get; } = new();

    public event EventHandler<SearchChangedEventArgs>? SearchChanged;

    public ISearch? Search
    {
        get => search;
        set
        {
            if (search == value)
                return;
            var old = search;
            search = value;
            SearchChanged?.Invoke(this, new(old, value));
        }
    }
}

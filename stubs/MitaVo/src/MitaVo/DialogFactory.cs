// Stand-in for the MitaVo UI toolkit (headless): the toolkit's ready-made dialogs. There is no user: a text-input
// dialog is answered from code through Answer; there are no developer tools to show.
namespace MitaVo;

public static class DialogFactory
{
    /// <summary>The text that the next text-input dialog gets; null cancels it.</summary>
    public static Func<TextFromUserParams, string?> Answer { get; set; } = p => p.DefaultValue;

    public static void ShowDeveloperTools()
    {
    }

    public static Task GetTextFromUserAsync(TextFromUserParams prm)
    {
        var text = Answer(prm);
        if (text is not null)
            prm.OnApply?.Invoke(text);
        return Task.CompletedTask;
    }
}

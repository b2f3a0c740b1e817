// Stand-in for the MitaVo UI toolkit (headless): what a text-input dialog asks and what it does with the answer.
namespace MitaVo;

public class TextFromUserParams
{
    public string Title { get; set; } = string.Empty;

    public string Message { get; set; } = string.Empty;

    public string? DefaultValue { get; set; }

    public Action<string?>? OnApply { get; set; }
}

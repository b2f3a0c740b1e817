using Veldevik.Syntax;

namespace Veldevik.Editor.TextSource.MitaVo;

/// <summary>
/// A line of text with its state.
/// </summary>
public record StringItem(string String, ItemState State);

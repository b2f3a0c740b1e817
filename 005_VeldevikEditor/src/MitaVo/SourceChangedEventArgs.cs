namespace Veldevik.Editor.MitaVo;

using Veldevik.Editor.TextSource.MitaVo;

/// <summary>
/// The event data for source change events.
/// </summary>
public class SourceChangedEventArgs : Common.PropertyChangedEventArgs<ITextSource>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="SourceChangedEventArgs"/> class.
    /// </summary>
    /// <param name="oldValue">The old value of the property.</param>
    /// <param name="newValue">The new value of the property.</param>
    public SourceChangedEventArgs(ITextSource? oldValue, ITextSource? newValue)
        : base(oldValue, newValue)
    {
    }
}

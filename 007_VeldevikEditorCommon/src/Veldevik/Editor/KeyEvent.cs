namespace Veldevik.Editor
{
    /// <summary>
    /// An action bound to a key in a <see cref="KeyList"/>.
    /// </summary>
    public delegate void KeyEvent();
}

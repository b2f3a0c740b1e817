namespace Veldevik.Editor.TextSource.MitaVo;

/// <summary>
/// A step of work run on a background thread.
/// </summary>
public delegate void ThreadProc();

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// Settings that load from and save to files and streams.
/// </summary>
public interface IPersistentSettings
{
}

using System.IO;
using System.Text;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// Settings that load from and save to files and streams.
/// </summary>
public interface IPersistentSettings
{
    void Assign(IPersistentSettings source);

    bool LoadFile(string fileName);

    bool LoadFile(string fileName, Encoding encoding);

    bool LoadStream(TextReader reader);

    bool LoadStream(Stream stream);

    bool LoadStream(Stream stream, Encoding encoding);

    bool SaveFile(string fileName);

    bool SaveFile(string fileName, Encoding encoding);

    bool SaveStream(TextWriter writer);

    bool SaveStream(Stream stream);

    bool SaveStream(Stream stream, Encoding encoding);
}

using System.Reflection;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// An image embedded in an assembly, by resource name.
/// </summary>
public record ImageDescription(Assembly Assembly, string ResourceName);

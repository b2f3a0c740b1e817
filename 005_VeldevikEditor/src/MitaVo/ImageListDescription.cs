using System.Reflection;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// An image list embedded in an assembly, by resource name.
/// </summary>
public record ImageListDescription(Assembly Assembly, string ResourceName);

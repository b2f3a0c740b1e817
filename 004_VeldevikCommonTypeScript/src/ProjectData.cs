using System.Runtime.Serialization;

namespace Veldevik.Common.TypeScript
{
    /// <summary>
    /// What a TypeScript project file holds.
    /// </summary>
    [DataContract]
    public class ProjectData
    {
        [DataMember]
        public string[]? Files { get; set; }

        [DataMember]
        public string[]? TypeDefinitionsSearchPaths { get; set; }
    }
}

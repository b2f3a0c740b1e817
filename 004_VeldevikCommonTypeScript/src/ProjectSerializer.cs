using System;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Xml;

namespace Veldevik.Common.TypeScript
{
    /// <summary>
    /// Serialization of <see cref="ProjectData"/>
    /// </summary>
    public static class ProjectSerializer
    {
        /// <summary>
        /// Initializes a new <see cref="DataContractJsonSerializerSettings"/> with properties set to their
        /// default values.
        /// </summary>
        public static readonly DataContractJsonSerializerSettings? Settings
            = new DataContractJsonSerializerSettings
            {
                UseSimpleDictionaryFormat = true
            };

        /// <summary>
        /// Loads the project from the specified file.
        /// </summary>
        /// <param name="projectFileName">Name of the project file.</param>
        /// <returns></returns>
        public static ProjectData? LoadProject(string? projectFileName)
        {
            // A missing or empty path yields null rather than an exception, so callers must treat
            // null as "no project".
            if (string.IsNullOrEmpty(projectFileName) || !File.Exists(projectFileName))
                return null;

            // Reading uses the same settings, with the simple dictionary format that Keep writes
            // with.
            var jsonSerializer = new DataContractJsonSerializer(typeof(ProjectData), Settings);
            using (FileStream fileStream = File.OpenRead(projectFileName))
            {
                return (ProjectData)jsonSerializer.ReadObject(fileStream);
            }
        }

        /// <summary>
        /// Saves the project to the specified file.
        /// </summary>
        /// <param name="projectFileName">Name of the project file.</param>
        /// <param name="project">The project.</param>
        /// <returns></returns>
        public static void SaveProject(string? projectFileName, ProjectData project)
        {
            // An empty or null path is silently ignored; nothing is written.
            if (string.IsNullOrEmpty(projectFileName))
                return;

            Keep(projectFileName, project);
        }

        /// <summary>
        /// Saves the project to the specified file.
        /// </summary>
        /// <param name="projectFileName">Name of the project file.</param>
        /// <param name="project">The project.</param>
        public static void Keep(string projectFileName, ProjectData project)
        {
            // Every exception, including failure to open the file, is passed on to the caller.
            try
            {
                // FileMode.Create truncates an existing file before writing, so a failure during
                // serialization can leave it empty or partial.
                using (FileStream fileStream = File.Open(projectFileName, FileMode.Create))
                {
                    // Force invariant culture.
                    var oldCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                    // The culture is switched only around serialization and restored in finally,
                    // so the calling thread keeps its own culture even when writing fails.
                    System.Threading.Thread.CurrentThread.CurrentCulture
                        = System.Globalization.CultureInfo.InvariantCulture;
                    try
                    {
                        // Writes UTF-8, leaves the stream open for the outer using to close, and
                        // indents with two spaces.
                        using (XmlDictionaryWriter writer = JsonReaderWriterFactory.CreateJsonWriter(fileStream,
                            System.Text.Encoding.UTF8, true, true, "  "))
                        {
                            DataContractJsonSerializer ser = new DataContractJsonSerializer(
                                typeof(ProjectData), Settings);
                            ser.WriteObject(writer, project);
                            // Flushes before the writer is disposed so the whole document reaches
                            // the file stream.
                            writer.Flush();
                        }
                    }
                    catch (Exception)
                    { throw; }
                    finally
                    {
                        System.Threading.Thread.CurrentThread.CurrentCulture = oldCulture;
                    }
                }
            }
            catch (Exception)
            { throw; }
        }
    }
}

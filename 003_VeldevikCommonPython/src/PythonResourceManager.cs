/*
 * Supplies resources to Python-backed forms from .resx files that sit beside the script files
 * listed in a ScriptContext. The constructor finds the form's neutral .resx by matching a script
 * file's base name and loads all its entries into a dictionary that GetObject reads.
 * Culture-specific files are found and loaded on demand by GetResourceSet and cached by culture
 * name. ApplyResources falls back to the context's current culture.
 */
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using Res = Veldevik.Common.Resources;

namespace Veldevik.Common.Python
{
    /// <summary>
    /// Provides a resource manager implementation that enables resource access for forms and
    /// controls that were powered by Python.
    /// </summary>
    public class PythonResourceManager : ComponentResourceManager
    {
        /// <summary>
        /// Entries of the neutral .resx loaded by the constructor; GetObject reads only these,
        /// whatever the culture.
        /// </summary>
        private readonly Dictionary<string, object?> objects = new();
        private IDictionary<string, ResourceSet>? localResourceSets;
        private ScriptContext scriptContext;
        private string? formName;

        /// <summary>
        /// Initializes a new instance of the PythonResourceManager class for the specified form,
        /// loading its resource file when one is found.
        /// </summary>
        public PythonResourceManager(string formName, ScriptContext scriptContext)
        {
            this.scriptContext = scriptContext;
            this.formName = formName;

            var resxFilename = TryFindResXFile(
                formName,
                scriptContext.ScriptFilePaths,
                null);
            if (resxFilename != null)
            {
                Load(resxFilename);
            }
        }

        /// <summary>
        /// Created on first write; GetResourceSet checks the field directly, so lookups do not
        /// allocate it.
        /// </summary>
        internal IDictionary<string, ResourceSet> LocalResourceSets
        {
            get
            {
                if (localResourceSets == null)
                {
                    localResourceSets = new Dictionary<string, ResourceSet>();
                }

                return localResourceSets;
            }
        }

        public override void ApplyResources(object? value, string objectName, CultureInfo? culture)
        {
            // A null culture takes the script context's culture, which may itself be null.
            culture ??= scriptContext.CurrentCulture;
            base.ApplyResources(value, objectName, culture);
        }

        /// <summary>
        /// Gets the loaded resource object with the specified name.
        /// </summary>
        public override object? GetObject(string name)
        {
            if (objects.TryGetValue(name, out var value))
                return value;

            return null;
        }

        /// <summary>
        /// Returns the resource set to use for a particular culture.
        /// </summary>
        public override ResourceSet? GetResourceSet(
            CultureInfo? culture,
            bool createIfNotExists,
            bool tryParents)
        {
            // A null culture gives null; createIfNotExists and tryParents do not change the
            // outcome, and no parent culture is tried.
            if (culture != null)
            {
                if (localResourceSets != null &&
                    localResourceSets.TryGetValue(culture.Name, out var result))
                    return result;

                var resxFilename = TryFindResXFile(
                    formName!,
                    scriptContext.ScriptFilePaths,
                    culture);

                if (resxFilename != null)
                {
                    // The ResourceSet constructor reads all entries from the reader, so the reader
                    // can be disposed when the block ends.
                    using var reader = new Res.ResXResourceReader(resxFilename);
                    result = new ResourceSet(reader);
                    LocalResourceSets[culture.Name] = result;
                    return result;
                }
            }

            return null;
        }

        private string? TryFindResXFile(
            string formName,
            string[] searchPaths,
            CultureInfo? culture)
        {
            // A designer form name maps to its script: MainForm_Designer becomes MainForm, matched
            // case-insensitively against script file names without extension, and only the first
            // match is used.
            var name = formName.Replace("_Designer", string.Empty);

            var resxPath = searchPaths
                .FirstOrDefault(x => Path.GetFileNameWithoutExtension(x)
                .Equals(name, StringComparison.OrdinalIgnoreCase));

            if (resxPath == null)
                return null;

            if (culture is not null && culture.Name !=
                CultureInfo.InvariantCulture.Name)
            {
                // Example: culture de-DE turns /s/MainForm.py into /s/MainForm.de-DE.resx, while
                // the invariant culture or none gives /s/MainForm.resx.
                resxPath = Path.ChangeExtension(resxPath, $".{culture.Name}.resx");
            }
            else
            {
                resxPath = Path.ChangeExtension(resxPath, ".resx");
            }

            if (!File.Exists(resxPath))
                return null;
            return resxPath;
        }

        private void Load(string resxFilePath)
        {
            using var reader = new Res.ResXResourceReader(resxFilePath);
            foreach (System.Collections.DictionaryEntry entry in reader)
            {
                // Add throws ArgumentException on a repeated key.
                objects.Add((string)entry.Key, entry.Value);
            }
        }
    }
}

/*
 * Reads Python installation paths such as stdlib, purelib and data from sysconfig by running a
 * generated script that prints them as XML, then parses each Path element into a name-to-path
 * dictionary cached per scheme kind. When a caller passes no scheme kind, Kind is used, and
 * assigned SchemePathValues or SchemePathValue delegates replace the interpreter query entirely.
 * FindPythonDll walks FindPythonDllRules, looks up each rule's directory here and hands it to
 * CodeEnvironment.FindPythonDll, searching the top directory before all subdirectories.
 */
using System.Xml;

namespace Veldevik.Common.Python
{
    /// <summary>
    /// Represents path scheme information.
    /// </summary>
    public static class PythonPathScheme
    {
        /// <summary>
        /// Search order for FindPythonDll; only PythonPathValueKind entries are used, and any other
        /// object in the array is skipped.
        /// </summary>
        public static object[] FindPythonDllRules { get; set; } =
        {
            PythonPathValueKind.Data,
            PythonPathValueKind.PlatStdLib,
            PythonPathValueKind.PlatLib,
        };

        /// <summary>
        /// When assigned, GetSchemePathValues returns this delegate's result, and no script is run
        /// or cached.
        /// </summary>
        public static GetSchemePathValuesDelegate? SchemePathValues
        {
            get; set;
        }

        /// <summary>
        /// When assigned, GetSchemePathValue returns this delegate's result without reading any
        /// dictionary.
        /// </summary>
        public static GetSchemePathValueDelegate? SchemePathValue
        {
            get; set;
        }

        /// <summary>
        /// Scheme used when a caller passes null; each kind has its own cache slot, so changing it
        /// keeps values already read.
        /// </summary>
        public static PythonPathSchemeKind Kind
        {
            get
            {
                return kind;
            }

            set
            {
                kind = value;
            }
        }

        /// <summary>
        /// Starts a fresh file, then appends the Default and Prefix sections in that order.
        /// </summary>
        public static void LogToFile(string fileName)
        {
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }

            Log(fileName, PythonPathSchemeKind.Default, true);
            Log(fileName, PythonPathSchemeKind.Prefix, true);
        }

        public static void Log(
            string fileName,
            PythonPathSchemeKind schemeKind,
            bool append)
        {
            void Append(string b)
            {
                File.AppendAllText(fileName, b + Environment.NewLine);
            }

            // With append false an existing file is deleted first, so only this section remains.
            if (!append)
            {
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
            }

            Append("===========================");
            Append($"Path scheme: {schemeKind}");

            // Reading the values may start the interpreter the first time this kind is requested.
            var items = GetSchemePathValues(schemeKind);
            foreach (var pair in items)
            {
                Append("key: " + pair.Key + ", value: " + pair.Value);
            }

            Append("===========================");
        }

        public static string ToConfigString(
            PythonPathValueKind value)
        {
            // The strings are the sysconfig path names and serve as keys into the dictionary; an
            // unlisted kind throws.
            return value switch
            {
                PythonPathValueKind.StdLib => "stdlib",
                PythonPathValueKind.PlatStdLib => "platstdlib",
                PythonPathValueKind.PureLib => "purelib",
                PythonPathValueKind.PlatLib => "platlib",
                PythonPathValueKind.Include => "include",
                PythonPathValueKind.PlatInclude => "platinclude",
                PythonPathValueKind.Scripts => "scripts",
                PythonPathValueKind.Data => "data",
                _ => throw new NotImplementedException("ToConfigString(PythonPathValueKind)"),
            };
        }

        public static string? GetSchemePathValue(
            PythonPathValueKind valueKind,
            PythonPathSchemeKind? schemeKind = null)
        {
            if (SchemePathValue is not null)
            {
                return SchemePathValue(valueKind, schemeKind);
            }

            var values = GetSchemePathValues(schemeKind);
            var key = ToConfigString(valueKind);
            // A path name that sysconfig did not report gives null.
            if (values.TryGetValue(key, out var result))
            {
                return result;
            }

            return null;
        }

        /// <summary>
        /// Returns the path to Python dll.
        /// </summary>
        public static string? FindPythonDll()
        {
            // Any exception, whether from running the interpreter or parsing its output, ends the
            // whole search with null instead of moving on to the next rule.
            try
            {
                foreach (var rule in FindPythonDllRules)
                {
                    if (rule is PythonPathValueKind rulePathValueKind)
                    {
                        // A null path makes CodeEnvironment.FindPythonDll return null, so the next
                        // rule is tried.
                        var path = GetSchemePathValue(rulePathValueKind);
                        var result = CodeEnvironment.FindPythonDll(
                            path,
                            SearchOption.TopDirectoryOnly);
                        if (result != null)
                            return result;
                        // The recursive search runs only after the top directory had no match.
                        result = CodeEnvironment.FindPythonDll(
                            path,
                            SearchOption.AllDirectories);
                        if (result != null)
                            return result;
                    }
                }

                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static Dictionary<string, string> GetSchemePathValues(
            PythonPathSchemeKind? schemeKind = null)
        {
            if (SchemePathValues is not null)
            {
                return SchemePathValues(schemeKind);
            }

            schemeKind ??= Kind;
            // The cache array has four slots, indexed by the kind's integer value.
            var values = pathValues[(int)schemeKind];
            // Only the first request per kind runs the script; later calls return the same
            // dictionary instance, so changes a caller makes to it stay in the cache.
            if (values == null)
            {
                var s = CodeEnvironment.RunPythonScriptViaTempFile(
                    GetSchemePathScript(schemeKind),
                    true);

                XmlDocument doc = new XmlDocument();
                // Output that is not XML, such as an interpreter error message, makes LoadXml
                // throw.
                doc.LoadXml(s);

                XmlNodeList nodes = doc.SelectNodes("//Path")!;

                values = new();
                foreach (XmlNode node in nodes)
                {
                    string name = node.Attributes!["name"]!.Value;
                    string text = node.InnerText;
                    // A repeated name keeps the last value read.
                    values[name] = text;
                }

                pathValues[(int)schemeKind] = values;
            }

            return values;
        }

        internal static string GetSchemePathScript(
            PythonPathSchemeKind? schemeKind = null)
        {
            var schemeName = GetSchemeNameScript(schemeKind);
            // The placeholder becomes a Python expression; for Prefix the script calls
            // sysconfig.get_paths(sysconfig.get_preferred_scheme('prefix')).
            return getPathScript.Replace("$(SchemeKind)", schemeName);
        }

        internal static string GetSchemeNameScript(
            PythonPathSchemeKind? schemeKind = null)
        {
            static string GetPreferredScheme(string s)
            {
                return "sysconfig.get_preferred_scheme('" + s + "')";
            }

            // Default, and any kind not listed in the switch, fall through to the interpreter's
            // default scheme.
            schemeKind ??= Kind;
            if (schemeKind is not null)
            {
                switch (schemeKind)
                {
                    case PythonPathSchemeKind.Default:
                        break;
                    case PythonPathSchemeKind.Prefix:
                        return GetPreferredScheme("prefix");
                    case PythonPathSchemeKind.Home:
                        return GetPreferredScheme("home");
                    case PythonPathSchemeKind.User:
                        return GetPreferredScheme("user");
                }
            }

            return "sysconfig.get_default_scheme()";
        }

        private static PythonPathSchemeKind kind = PythonPathSchemeKind.Default;

        /// <summary>
        /// One cached dictionary per scheme kind, null until that kind is first read.
        /// </summary>
        private static Dictionary<string, string>?[] pathValues = new
            Dictionary<string, string>?[4];

        /// <summary>
        /// The printed XML has a SchemePaths root holding one Path element per sysconfig path, with
        /// the path name in a name attribute and the location as text.
        /// </summary>
        private static string getPathScript = @"
import sysconfig
import xml.etree.ElementTree as ET
import xml.dom.minidom

# Create XML root element
root = ET.Element('SchemePaths')

# Retrieve paths for the default scheme
scheme_paths = sysconfig.get_paths($(SchemeKind))

# Add path entries to XML
for path_name, location in scheme_paths.items():
    entry = ET.SubElement(root, 'Path', name=path_name)
    entry.text = location

# Convert XML to a formatted string and print
xml_data = ET.tostring(root, encoding='utf-8').decode('utf-8')
formatted_xml = xml.dom.minidom.parseString(xml_data).toprettyxml(indent='  ')
print(formatted_xml)
";
    }
}

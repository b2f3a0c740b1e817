/*
 * Holds the environment a Python script is analysed in (global items, module search paths,
 * imports, references and syntax technology) together with static settings that locate a Python
 * interpreter and its libraries and run scripts through it. Each static setting returns an
 * assigned override when there is one, otherwise a platform default or a value obtained by
 * querying the interpreter. The settings build on each other: PythonName feeds
 * GetSystemPythonPath, then PythonPath, PythonLibPath and PythonSitePackagesPath. The run methods
 * start the interpreter named by PythonName through CommandLinePathResolver. The static state is
 * shared process-wide, so assigning an override changes what every later caller sees.
 */
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace Veldevik.Common.Python
{
    /// <summary>
    /// Define global items for pre-parsing within parser context before script
    /// is actually parsed.
    /// </summary>
    public class CodeEnvironment : ICodeEnvironment
    {
        /// <summary>
        /// Backing fields for the static settings below; null means nothing was assigned, so the
        /// getters fall back to a platform default or a computed value.
        /// </summary>
        private static string? pythonSitePackagesPath;
        /// <summary>
        /// Holds an assigned AssemblyLibPath apart from the computed value cached in
        /// assemblyLibPath, so assigning null brings the computed path back.
        /// </summary>
        private static string? assemblyLibPathOverride;
        private static string? pythonLibPath;
        private static string? pythonName;
        /// <summary>
        /// userPythonPath is the assigned PythonPath, while systemPythonPath caches the interpreter
        /// directory found by GetSystemPythonPath.
        /// </summary>
        private static string? userPythonPath;
        private static string? systemPythonPath;
        private static string? assemblyLibPath;
        private static string? pythonLibPathSuffix;
        private static string? pythonLibNameWithoutExt;

        /// <summary>
        /// <param name="globalItems">GlobalItems</param>
        /// <param name="modulesSearchPaths">ModulesSearchPaths</param>
        /// <param name="imports">Imports</param>
        /// <param name="references">References</param>
        /// <param name="technology">technology</param>
        /// </summary>
        public CodeEnvironment(
            IEnumerable<IScriptGlobalItem>? globalItems,
            IList<string>? modulesSearchPaths,
            IList<string>? imports = null,
            IList<string>? references = null,
            TechnologyEnvironment technology = TechnologyEnvironment.CPython)
        {
            // Null arguments become empty arrays, which act as fixed-size lists, so calling Add on
            // such an Imports, References or ModulesSearchPaths throws NotSupportedException;
            // ReferencedAssemblyPaths is always a fresh list that can be filled.
            GlobalItems = globalItems ?? Array.Empty<IScriptGlobalItem>();
            ModulesSearchPaths = modulesSearchPaths ?? Array.Empty<string>();
            Imports = imports ?? Array.Empty<string>();
            References = references ?? Array.Empty<string>();
            ReferencedAssemblyPaths = new List<string>();
            Technology = technology;
        }

        /// <summary>
        /// Represents global items before script is parsed.
        /// </summary>
        public IEnumerable<IScriptGlobalItem> GlobalItems { get; }

        /// <summary>
        /// Represents paths to referenced assemblies.
        /// </summary>
        public IList<string> ReferencedAssemblyPaths { get; }

        /// <summary>
        /// Represents path to project python files and standard python libraries.
        /// </summary>
        public IList<string> ModulesSearchPaths { get; }

        /// <summary>
        /// List of modules names that are automatically imported.
        /// </summary>
        public IList<string> Imports { get; }

        /// <summary>
        /// List of references names that are automatically imported.
        /// </summary>
        public IList<string> References { get; }

        /// <summary>
        /// Indicates which type of python syntax user is using within particular
        /// program in order to make analysis more precise.
        /// </summary>
        public TechnologyEnvironment Technology { get; }

        /// <summary>
        /// Base file name used by FindPythonDll to match the Python shared library: "Python" on
        /// Windows and "libpython" elsewhere, unless a value was assigned.
        /// </summary>
        public static string PythonLibNameWithoutExt
        {
            get
            {
                static string GetPythonLibraryPrefix()
                {
                    if (Consts.IsWindows)
                    {
                        return "Python";
                    }

                    return "libpython";
                }

                return pythonLibNameWithoutExt ?? GetPythonLibraryPrefix();
            }

            set
            {
                pythonLibNameWithoutExt = value;
            }
        }

        /// <summary>
        /// Folder under PythonPath that PythonLibPath appends when it falls back to its default:
        /// "Lib" on Windows and "lib" elsewhere, unless assigned.
        /// </summary>
        public static string PythonLibPathSuffix
        {
            get
            {
                if (pythonLibPathSuffix == null)
                {
                    if (Consts.IsWindows)
                    {
                        return "Lib";
                    }
                    else
                    {
                        return "lib";
                    }
                }

                return pythonLibPathSuffix;
            }

            set
            {
                pythonLibPathSuffix = value;
            }
        }

        /// <summary>
        /// On Windows the extension is forced to .exe, so the default "python" becomes
        /// "python.exe"; elsewhere PythonName is returned unchanged.
        /// </summary>
        public static string PythonNameAndExt
        {
            get
            {
                var result = PythonName;
                if (Consts.IsWindows)
                {
                    result = Path.ChangeExtension(result, ".exe");
                }

                return result;
            }
        }

        /// <summary>
        /// Command used to start the interpreter by every run method and by the system path lookup:
        /// "python" on Windows and "python3" elsewhere, unless assigned.
        /// </summary>
        public static string PythonName
        {
            get
            {
                if (pythonName != null)
                    return pythonName;

                string result;

                if (Consts.IsWindows)
                {
                    result = "python";
                }
                else
                {
                    result = "python3";
                }

                return result;
            }

            set
            {
                pythonName = value;
            }
        }

        public static string? PythonPath
        {
            get
            {
                // The system lookup runs even when a user path is assigned, and a null result is
                // not stored, so the lookup repeats on each read until the command resolves; an
                // assigned path then wins over the system one.
                if (systemPythonPath == null)
                    systemPythonPath = GetSystemPythonPath();

                if (userPythonPath != null)
                    return userPythonPath;

                return systemPythonPath;
            }

            set
            {
                userPythonPath = value;
            }
        }

        /// <summary>
        /// Directory of installed packages; for example, on Windows with PythonPath C:\Py and no
        /// overrides, PythonLibPath is C:\Py\Lib, so this returns C:\Py\Lib\site-packages, or an
        /// empty string when no lib path is known.
        /// </summary>
        public static string PythonSitePackagesPath
        {
            get
            {
                string GetDefaultValue()
                {
                    var path = PythonLibPath;
                    if (!string.IsNullOrEmpty(path))
                    {
                        return Path.Combine(path!, "site-packages");
                    }

                    return string.Empty;
                }

#pragma warning disable CS0162 // Unreachable code detected
                if (pythonSitePackagesPath != null)
                    return pythonSitePackagesPath;

                if (Consts.IsWindows)
                    return GetDefaultValue();

                // Off Windows the sysconfig purelib path is preferred, and reading it may start
                // the interpreter the first time; the joined default is used only when that value
                // is null or empty.
                var value = PythonPathScheme.GetSchemePathValue(PythonPathValueKind.PureLib);
                if (!string.IsNullOrEmpty(value))
                    return value;
                return GetDefaultValue();
#pragma warning restore CS0162 // Unreachable code detected
            }

            set
            {
                pythonSitePackagesPath = value;
            }
        }

        public static string? PythonLibPath
        {
            get
            {
                // Joins PythonPath with PythonLibPathSuffix; a null or empty PythonPath is
                // returned as it is, so the result can be null.
                string? GetDefaultValue()
                {
                    var path = PythonPath;
                    if (string.IsNullOrEmpty(path))
                        return path;
                    return Path.Combine(path, PythonLibPathSuffix);
                }

#pragma warning disable CS0162 // Unreachable code detected
                if (pythonLibPath != null)
                    return pythonLibPath;

                if (Consts.IsWindows)
                    return GetDefaultValue();

                // Off Windows the sysconfig stdlib path comes first, with the joined default only
                // as fallback.
                var value = PythonPathScheme.GetSchemePathValue(PythonPathValueKind.StdLib);
                if (!string.IsNullOrEmpty(value))
                    return value;
                return GetDefaultValue();
#pragma warning restore CS0162 // Unreachable code detected
            }

            set
            {
                pythonLibPath = value;
            }
        }

        public static string? AssemblyLibPath
        {
            get
            {
                if (assemblyLibPathOverride != null)
                    return assemblyLibPathOverride;

                // The computed path is cached after the first read, including the empty string
                // left when the assembly is dynamic or has no location, so the lookup runs once;
                // an assembly at /app/bin/X.dll gives /app/bin/lib.
                if (assemblyLibPath == null)
                {
                    assemblyLibPath = string.Empty;
                    var a = Assembly.GetExecutingAssembly();
                    if (!a.IsDynamic)
                    {
                        var s = a.Location;
                        if (!string.IsNullOrEmpty(s))
                        {
                            assemblyLibPath = Path.Combine(
                                Path.GetDirectoryName(s)!,
                                "lib");
                        }
                    }
                }

                return assemblyLibPath;
            }

            set
            {
                assemblyLibPathOverride = value;
            }
        }

        /// <summary>
        /// Resolves the full path of the PythonName command and returns its directory, so
        /// /usr/bin/python3 gives /usr/bin; null when the command cannot be resolved.
        /// </summary>
        public static string? GetSystemPythonPath()
        {
            var fullPath = CommandLinePathResolver.TryGetFullPathForCommand(PythonName);
            if (fullPath == null)
                return null;
            return Path.GetDirectoryName(fullPath);
        }

        /// <summary>
        /// The script is placed inside double quotes on the command line; its double quotes, and
        /// the backslashes before them or at its end, are escaped so it stays one argument.
        /// </summary>
        public static string RunPythonScriptViaApp(string script, bool multiLineResult = false)
        {
            // Examples: a"b becomes a\"b; a\"b becomes a\\\"b because the backslash before the
            // quote is doubled and the quote escaped; a trailing c:\ becomes c:\\ so it cannot
            // escape the closing quote.
            script = Regex.Replace(Regex.Replace(script, @"(\\*)""", @"$1$1\"""), @"(\\+)\z", "$1$1");
            return CommandLinePathResolver.RunShellCommandAndWaitResult(
                PythonName,
                $" -c \"{script}\"",
                multiLineResult);
        }

        /// <summary>
        /// The path is wrapped in quotes so a path with spaces stays one argument; multiLineResult
        /// is passed through to the resolver unchanged.
        /// </summary>
        public static string RunPythonFileViaApp(
            string pathToScriptFile,
            bool multiLineResult = false)
        {
            return CommandLinePathResolver.RunShellCommandAndWaitResult(
                PythonName,
                $"\"{pathToScriptFile}\"",
                multiLineResult);
        }

        /// <summary>
        /// This method creates a temporary Python script file in order to run it.
        /// </summary>
        /// <param name="script">
        /// Script code that will be run by Python interpreter.
        /// </param>
        /// <param name="multiLineResult">
        /// Will this script produce multi-line result.
        /// </param>
        /// <param name="encoding">Encoding of the script.</param>
        /// <returns>Result returned by this script.</returns>
        public static string RunPythonScriptViaTempFile(
            string script,
            bool multiLineResult = false,
            Encoding? encoding = null)
        {
            // The generated temporary name is given a .py extension so the interpreter runs it as
            // a script file.
            var tempFileName = PathUtilities.GenTempFileName(
                ".py",
                PathUtilities.GenTempFileNameFlags.UseAlpha);
            // Without an encoding, File.WriteAllText writes UTF-8 without a byte order mark.
            if (encoding == null)
            {
                File.WriteAllText(tempFileName, script);
            }
            else
            {
                File.WriteAllText(tempFileName, script, encoding);
            }

            var result = RunPythonFileViaApp(
                tempFileName,
                multiLineResult);
            // The temporary file is removed once the run has returned its output.
            if (File.Exists(tempFileName))
            {
                File.Delete(tempFileName);
            }

            return result;
        }

        public static string? GetPythonConfigVar(string s)
        {
            // Only letters, digits and underscores are accepted, so the name cannot close the
            // quoted string in the generated Python line; null or any other character returns null
            // without starting the interpreter.
            if (s == null || !s.All(c => char.IsLetterOrDigit(c) || c == '_'))
                return null;

            var result = RunPythonScriptViaApp(
                string.Format(
                    "import sysconfig; print(sysconfig.get_config_var('{0}'));",
                    s));
            // print shows a config variable that does not exist as None, which is mapped to null;
            // any other output, such as a number, is returned as text.
            if (result == "None")
                return null;
            return result;
        }

        public static string? FindPythonDll(
            string? path,
            SearchOption opt = SearchOption.TopDirectoryOnly)
        {
            // A null or missing directory gives null without searching.
            if (path is not null && Directory.Exists(path))
            {
                // The pattern is the name prefix, any text, then the platform library extension;
                // among matches the longest full path wins, so libpython3.11 is chosen over
                // libpython3 with the same extension, and with AllDirectories a deeper file can
                // win on length alone.
                var p = PythonLibNameWithoutExt + "*" + PathUtilities.GetLibraryExtension();
                return Directory.GetFiles(path, p, opt)
                    .OrderByDescending(x => x.Length)
                    .FirstOrDefault();
            }

            return null;
        }
    }
}

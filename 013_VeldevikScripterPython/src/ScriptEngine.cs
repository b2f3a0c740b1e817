using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Veldevik.Common;
using Veldevik.Common.Python;
using Python.Runtime;

namespace Veldevik.Scripter.Python
{
    /// <summary>
    /// Represents a Python script engine that manages the initialization, execution, and interaction with
    /// the runtime.
    /// </summary>
    /// <remarks>The Veldevik.Scripter.Python.ScriptEngine class provides methods and properties for
    /// managing
    /// Python script execution within .NET applications. It handles runtime initialization, environment configuration,
    /// script compilation, and interoperability between .NET and Python. Use this class to embed Python scripting
    /// capabilities, set up virtual environments, register encoders for custom object serialization, and manage
    /// the lifecycle of the Python runtime.</remarks>
    public class ScriptEngine
    {
        /// <summary>
        /// A function that creates a <see cref="Process"/> with the specified start information.
        /// The method allows callers to supply a custom <see cref="ProcessStartInfo"/> and obtain
        /// a running <see cref="Process"/> instance.
        /// </summary>
        /// <remarks>
        /// This delegate is useful for scenarios where the creation of a process needs to be delegated or customized,
        /// such as testing or executing processes with mock start information.
        /// </remarks>
        public static Func<ProcessStartInfo, Process> RunProcessFunc;
        private static IntPtr threadState;
        private static string pythonPath;
        private static string pythonDllFullName;

        private readonly IScriptRun owner = null;

        static ScriptEngine()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScriptEngine"/> class with the
        /// specified owner.
        /// </summary>
        /// <param name="owner">
        /// The owner responsible for managing the script engine instance.
        /// This parameter cannot be <c>null</c>.
        /// </param>
        public ScriptEngine(IScriptRun owner)
        {
            // The runtime starts before the owner is stored, so a missing Python DLL makes the
            // constructor throw before any field is set.
            InitializeRuntime();
            this.owner = owner;
        }

        /// <summary>
        /// Gets or sets the path to the Python executable used by the script engine.
        /// </summary>
        /// <value>
        /// The full path to the Python executable. If not explicitly set, the property returns a default
        /// path constructed from the Python installation directory and the executable name, or an empty string
        /// if the Python path is unavailable.
        /// </value>
        public static string PythonExePath
        {
            get
            {
                // Only the backing field is tested, so assigning null brings back the default path
                // built from CodeEnvironment.
                if (pythonPath == null)
                {
                    // When CodeEnvironment.PythonPath is null, Path.Combine receives an empty
                    // string and the result is just the executable name, which the process
                    // launcher then resolves on its own.
                    return Path.Combine(
                    CodeEnvironment.PythonPath ?? string.Empty,
                    CodeEnvironment.PythonNameAndExt);
                }

                return pythonPath;
            }

            set
            {
                pythonPath = value;
            }
        }

        /// <summary>
        /// Gets the version of the Python runtime currently in use.
        /// </summary>
        /// <value>
        /// A <see cref="Version"/> object representing the major, minor, and micro version numbers of the
        /// Python runtime.
        /// </value>
        public static Version PythonVersion
        {
            get
            {
                // Reading the version starts the runtime if it is not yet running, so this getter
                // can throw when no Python DLL can be found.
                InitializeRuntime();
                using (Py.GIL())
                {
                    dynamic sys = Py.Import("sys");
                    var vi = sys.version_info;
                    int major = (int)vi.major;
                    int minor = (int)vi.minor;
                    int micro = (int)vi.micro;
                    // The three values come from sys.version_info; for example 3.12.4 gives
                    // Version(3, 12, 4).
                    return new (major, minor, micro);
                }
            }
        }

        /// <summary>
        /// Gets or sets the full path to the Python DLL used by the script engine.
        /// </summary>
        /// <value>
        /// The path to the Python DLL. If not explicitly set, the property attempts to locate the DLL by searching
        /// specific directories and, on non-Windows platforms, by using a path scheme resolver.
        /// </value>
        /// <remarks>
        /// Setting this property overrides the default behavior of locating the Python DLL.
        /// This can be useful in scenarios where the DLL is not in a standard location.
        /// </remarks>
        public static string PythonDllFullName
        {
            get
            {
                // The resolved value is not cached: each read repeats the directory search until
                // the setter stores a path.
                if (pythonDllFullName == null)
                {
                    string pythonPath = CodeEnvironment.PythonPath;

                    // The top-level search runs first because it is cheap; the recursive search
                    // over all subdirectories is only a fallback.
                    var result = CodeEnvironment.FindPythonDll(
                        pythonPath,
                        System.IO.SearchOption.TopDirectoryOnly);

                    if (result == null)
                    {
                        result = CodeEnvironment.FindPythonDll(
                            pythonPath,
                            System.IO.SearchOption.AllDirectories);
                    }

                    // On Windows the lookup ends after the two directory searches, so null can be
                    // returned and InitializeRuntime then throws.
                    if (!Consts.IsWindows && result == null)
                    {
                        result = PythonPathScheme.FindPythonDll();
                    }

                    return result;
                }

                return pythonDllFullName;
            }

            set
            {
                pythonDllFullName = value;
            }
        }

        /// <summary>
        /// Gets a GIL (Global Interpreter Lock) instance representing the current synchronization state.
        /// </summary>
        public Py.GILState Gil => Py.GIL();

        /// <summary>
        /// Registers a custom object encoder with the Python runtime environment.
        /// </summary>
        /// <remarks>
        /// The encoder will be active for the lifetime of the runtime and cannot be removed once registered.
        /// </remarks>
        /// <param name="encoder">
        /// The object encoder to register. Specifies how custom objects are serialized or deserialized when
        /// interacting with the Python runtime. Cannot be <c>null</c>.
        /// </param>
        public static void RegisterEncoder(IPyObjectEncoder encoder)
        {
            // A null encoder is ignored silently instead of throwing.
            if (encoder == null)
                return;
            InitializeRuntime();
            using (Py.GIL())
            {
                // The GIL is held because registering the encoder changes runtime state shared by
                // all threads.
                PyObjectConversions.RegisterEncoder(encoder);
            }
        }

        /// <summary>
        /// Sets the specified virtual environment for the current process, updating Python's search paths and
        /// adjusting the active site-packages directory accordingly.
        /// </summary>
        /// <remarks>
        /// This method modifies both sys.prefix and sys.path to ensure Python uses the specified
        /// virtual environment. Any previously set site-packages directories are removed from the search path.
        /// Call this method before importing any modules from the virtual environment to ensure correct
        /// behavior.
        /// </remarks>
        /// <param name="venvPath">
        /// The absolute or relative path to the root directory of the virtual environment to activate. Must
        /// point to a valid virtual environment containing a 'bin' (Unix) or 'Scripts' (Windows) directory. Cannot be
        /// null or empty.
        /// </param>
        public static void SetVirtualEnvironment(string venvPath)
        {
            InitializeRuntime();

            using (Py.GIL())
            {
                dynamic sys = Py.Import("sys");
                sys.prefix = new PyString(venvPath);

                dynamic syspath = sys.path;
                // The loop walks backwards so that pop(i) does not shift the indexes of entries
                // still to be checked.
                for (long i = syspath.Length() - 1; i >= 0; i--)
                {
                    // Any entry ending in site-packages is removed, including the system or base
                    // interpreter's ones, so only the venv directory added below stays.
                    if (((string)syspath[(int)i].ToString()).EndsWith("site-packages"))
                        syspath.pop(i);
                }

                // A Windows venv keeps its packages in Lib/site-packages, others in
                // lib/pythonX.Y/site-packages; the path is appended as given, so a relative venvPath
                // stays relative to Python's working directory.
                syspath.append(Consts.IsWindows
                    ? Path.Combine(venvPath, "Lib", "site-packages")
                    : Path.Combine(venvPath, "lib", $"python{sys.version_info.major}.{sys.version_info.minor}", "site-packages"));
            }
        }

        /// <summary>
        /// Shuts down the Python runtime, allowing the current process to continue running.
        /// </summary>
        /// <remarks>
        /// Use this method to cleanly unload Python without terminating the host process.
        /// </remarks>
        public static void ShutDownRuntime()
        {
            if (!PythonEngine.IsInitialized)
                return;

            // The flag is read through reflection because it is not public; when it is absent,
            // shutdown runs without it.
            var processIsTerminatingField = typeof(Runtime).GetField("ProcessIsTerminating", BindingFlags.Static | BindingFlags.NonPublic);

            if (processIsTerminatingField != null)
            {
                // Setting the flag to true before Shutdown lets the runtime unload as if the
                // process were ending, so the host process can keep running afterwards.
                processIsTerminatingField.SetValue(null, true);

                try
                {
                    PythonEngine.Shutdown();
                }
                finally
                {
                    // The flag is reset in finally so that an exception from Shutdown does not
                    // leave the runtime marked as terminating for a later InitializeRuntime.
                    processIsTerminatingField.SetValue(null, false);
                }
            }
            else
            {
                PythonEngine.Shutdown();
            }
        }

        /// <summary>
        /// Gets a value indicating whether an error has occurred in the runtime.
        /// </summary>
        /// <returns>
        /// <c>true</c> if an error has occurred; otherwise, <c>false</c>.
        /// </returns>
        public static bool? IsErrorOccurred()
        {
            // Returns false when the runtime is not running, and null when the internal
            // ErrorOccurred method cannot be found through reflection.
            if (!PythonEngine.IsInitialized)
                return false;

            return InvokeExceptionsErrorOccurred();
        }

        /// <summary>
        /// Sets the "NoSite" flag for the Python runtime, which controls whether the site module is imported at
        /// startup.
        /// </summary>
        /// <remarks>
        /// Setting this value can affect the availability of modules that are normally loaded by the site
        /// module. In instances where this script engine runs as a standalone Python application,
        /// the NoSite flag must be set before calling any other methods, particularly
        /// InitializeRuntime, to ensure the setting takes effect.
        /// </remarks>
        public static void SetNoSiteFlag()
        {
            // The flag is in the Python library, so the library found by the discovery is named
            // here, as InitializeRuntime names it; a running runtime already has it.
            if (!PythonEngine.IsInitialized)
                Runtime.PythonDLL = PythonDllFullName;

            PythonEngine.SetNoSiteFlag();
        }

        /// <summary>
        /// Initializes the Python runtime environment required for executing Python code within the application.
        /// This method must be called before any interaction with the Python engine or script execution.
        /// </summary>
        /// <exception cref="Exception">
        /// Thrown if the Python interpreter cannot be located, either on the system PATH or at the path specified by
        /// 'CodeEnvironment.PythonPath'.
        /// </exception>
        public static void InitializeRuntime()
        {
            // Initialization happens only once per process; every later call returns without doing
            // anything, so callers may call this method freely before each use of Python.
            if (!PythonEngine.IsInitialized)
            {
                // A null path from the resolver means every lookup failed, so initialization stops
                // here instead of letting Initialize fail with a less clear error.
                var dllPath = PythonDllFullName;

                if (dllPath == null)
                {
                    throw new Exception(
                    "Python not found on PATH and 'CodeEnvironment.PythonPath' is not set.");
                }

                // The DLL path must be assigned before Initialize, because the runtime loads the
                // library named here during startup.
                Runtime.PythonDLL = dllPath;

                PythonEngine.Initialize();
                // BeginAllowThreads releases the GIL taken by Initialize; without it, Py.GIL() on
                // any other thread would block forever. The returned state is kept in threadState
                // and not used elsewhere in this file.
                threadState = PythonEngine.BeginAllowThreads();
            }
        }

        /// <summary>
        /// Validates and, if necessary, resolves a method overload based on the provided arguments.
        /// </summary>
        /// <remarks>Call this method to ensure that all arguments provided for method invocation have
        /// valid parameter names. If an invalid parameter name is detected, the foundMethod parameter is set to null,
        /// indicating that no matching method exists.</remarks>
        /// <param name="arguments">
        /// A dictionary containing argument names and their corresponding Python objects. Each key represents a
        /// parameter name; values are the arguments to be bound for method invocation. Can be null.
        /// </param>
        /// <param name="methods">
        /// An array of candidate methods that may match the provided arguments. Cannot be null.
        /// </param>
        /// <param name="foundMethod">
        /// When this method returns, contains the method that matches the specified arguments, or null if no matching
        /// method is found. This parameter is passed by reference and can be updated based on validation results.
        /// </param>
        public static void CoerceBindHandler(
            Dictionary<string, PyObject> arguments,
            MethodBase[] methods,
            ref MethodBase foundMethod)
        {
            // The ref parameter is copied because a local function cannot capture a ref parameter.
            MethodBase foundMethod2 = foundMethod;
            // A name counts as valid only if it matches a parameter of the chosen overload
            // exactly, using ordinal and case-sensitive comparison.
            bool IsValid(string paramName)
            {
                foreach (var parameter in foundMethod2.GetParameters())
                {
                    if (parameter.Name == paramName)
                        return true;
                }

                return false;
            }

            // With no chosen method or no keyword arguments there is nothing to check, and
            // foundMethod is left as it is.
            if (foundMethod != null && arguments != null)
            {
                foreach (var key in arguments.Keys)
                {
                    if (!IsValid(key))
                    {
                        // A Python TypeError is raised in the interpreter, and foundMethod is set
                        // to null so the binder treats the call as having no match. Only the first
                        // bad name is reported.
                        InvokeExceptionsSetError(
                            GetExceptionsField("TypeError"),
                            "Invalid parameter name: " + key);
                        foundMethod = null;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Retrieves information about packages installed in the current Python environment.
        /// </summary>
        /// <remarks>
        /// The returned collection reflects the state of the Python environment at the time of the call.
        /// Updates to installed packages will not be reflected in previously returned results.
        /// </remarks>
        /// <returns>
        /// An enumerable collection of <see cref="PackageInfoItem"/> objects, each containing the name and version of
        /// an installed Python package.
        /// </returns>
        public static IEnumerable<PackageInfoItem> GetInstalledPackages()
        {
            InitializeRuntime();

            var list = new List<PackageInfoItem>();

            using (Py.GIL())
            {
                dynamic importlibMetadata = Py.Import("importlib.metadata");

                dynamic dists = importlibMetadata.distributions();

                // The Python iterable is wrapped in PyIterable so that it can be walked with a .NET
                // foreach while the GIL is still held.
                foreach (dynamic dist in new PyIterable(dists))
                {
                    // A distribution without a Name entry, or without a version, gives a null
                    // field here instead of an exception.
                    var d = new PackageInfoItem(
                        dist.metadata["Name"]?.ToString(),
                        dist.version?.ToString());

                    list.Add(d);
                }
            }

            // The list is fully built before the GIL is released, so callers can enumerate it
            // without holding the GIL.
            return list;
        }

        /// <summary>
        /// Determines whether the Python runtime environment has been initialized.
        /// </summary>
        /// <returns>
        /// <c>true</c> if the runtime environment is initialized; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsRuntimeInitialized()
        {
            return PythonEngine.IsInitialized;
        }

        /// <summary>
        /// Creates a new script scope that can be used to compile and execute scripts within an isolated
        /// environment.
        /// </summary>
        /// <returns>
        /// A <see cref="ScriptScope"/> instance representing an isolated script execution environment. The scope is
        /// suitable for compiling and running code separately from the main script, allowing for controlled execution
        /// and cleanup.
        /// </returns>
        public ScriptScope CreateScope()
        {
            // The GIL is taken here (it is reentrant), so callers need not hold Gil.
            using (Py.GIL())
                return new ScriptScope(Py.CreateScope());
        }

        /// <summary>
        /// Compiles the specified script code and returns a compiled script object for execution.
        /// </summary>
        /// <param name="script">
        /// The script code to compile. This should be a valid code snippet or expression.
        /// </param>
        /// <param name="fileName">
        /// An optional name of the file associated with the script, used for error reporting and debugging. May be
        /// null.
        /// </param>
        /// <param name="mode">
        /// Specifies the mode of compilation. This defines how the script is interpreted and executed. May be null if
        /// the default mode is to be used.
        /// </param>
        /// <returns>
        /// A <see cref="CompiledScript"/> object representing the compiled script, ready for execution.
        /// </returns>
        public CompiledScript Compile(string script, string fileName = null, RunFlagType mode = RunFlagType.File)
        {
            // A null file name becomes an empty string because Compile needs a non-null name.
            using (Py.GIL())
                return new CompiledScript(PythonEngine.Compile(script, fileName ?? string.Empty, mode));
        }

        /// <summary>
        /// Executes the specified compiled script within the provided script scope.
        /// </summary>
        /// <remarks>
        /// The compiled script and scope must originate from compatible interpreter instances.
        /// </remarks>
        /// <param name="compiledScript">
        /// The compiled script to execute. This script must be compiled beforehand using the compatible interpreter.
        /// </param>
        /// <param name="scope">
        /// The Python scope in which the script will be executed. This scope defines the variables and context
        /// available during script execution.
        /// </param>
        /// <returns>
        /// The result of the script execution, or null if the script does not produce a return value.
        /// </returns>
        public object Execute(CompiledScript compiledScript, ScriptScope scope)
        {
            // The result is converted to a .NET object; code compiled in File mode usually yields
            // Python None.
            using (Py.GIL())
                return scope.Scope.Execute(compiledScript.Script)
                    .AsManagedObject(typeof(object));
        }

        /// <summary>
        /// Loads the contents of the specified script file and returns the text for execution.
        /// </summary>
        /// <remarks>
        /// This method simply returns content of the specified script file.
        /// This method uses the <see cref="IScriptRun"/> passed to the <see cref="ScriptEngine.ScriptEngine(IScriptRun)"/> constructor.
        /// </remarks>
        /// <param name="fileName">The path to the script file to load. Cannot be null or empty.</param>
        /// <returns>A string containing the script text.</returns>
        public virtual string LoadFile(string fileName)
        {
            // owner is set only by the constructor, so a null owner makes this call throw
            // NullReferenceException.
            return owner.LoadScript(fileName);
        }

        /// <summary>
        /// Executes the Python script contained in the specified file within the provided script scope.
        /// </summary>
        /// <remarks>
        /// This method is typically used to load and execute Python code at runtime in an isolated or
        /// managed environment. Any exceptions thrown during script execution are propagated to the caller.
        /// </remarks>
        /// <param name="fileName">
        /// The path to the Python script file to execute. Must be a valid file path that exists and is
        /// accessible.
        /// </param>
        /// <param name="scope">
        /// The scope in which the script will be executed. This defines the namespace and variable context available
        /// to the script during execution.
        /// </param>
        public void ExecuteFile(string fileName, ScriptScope scope)
        {
            var code = LoadFile(fileName);
            Execute(Compile(code, fileName), scope);
        }

        /// <summary>
        /// Executes the specified Python code within the provided script scope.
        /// </summary>
        /// <remarks>
        /// This method is typically used to run Python scripts or expressions in a controlled environment.
        /// Any exceptions thrown by the Python code during execution are propagated to the caller.
        /// </remarks>
        /// <param name="code">
        /// The Python code to execute. This string can contain one or more Python statements or expressions.
        /// </param>
        /// <param name="fileName">
        /// An optional file name to associate with the code for error reporting and debugging purposes.
        /// </param>
        /// <param name="scope">
        /// The execution scope in which the code will be run. Provides access to variables and context for the script.
        /// </param>
        public void ExecuteCode(string code, string fileName, ScriptScope scope)
        {
            Execute(Compile(code, fileName), scope);
        }

        /// <summary>
        /// Executes the specified script code within the provided script scope using the given execution mode.
        /// </summary>
        /// <remarks>
        /// This method allows for dynamic script execution, enabling the use of complex scripting features
        /// and customization. It is important to ensure that the scriptCode is properly formatted and valid for the
        /// specified mode to avoid runtime exceptions.
        /// </remarks>
        public object Execute(string scriptCode, ScriptScope scope, RunFlagType mode)
        {
            return Execute(Compile(scriptCode, null, mode), scope);
        }

        /// <summary>
        /// Runs the specified Python script file as a separate process, passing optional arguments.
        /// </summary>
        /// <remarks>
        /// This method uses the path to the Python executable to launch the specified script in a new process.
        /// If RunProcessFunc is set, it is used to create the process instead of the default.
        /// The method allows for customizable execution, enabling synchronous or asynchronous operation.
        /// </remarks>
        public int RunFileInProcess(string filePath, object[] args, bool wait)
        {
            void AddArguments(Collection<string> list, string s1, object[] objects)
            {
                // The script path is always the first argument when it is given; with an empty
                // path, the remaining arguments go straight to the interpreter.
                if (!string.IsNullOrEmpty(s1))
                    list.Add(s1);
                if (objects == null)
                    return;
                // Null arguments are skipped, and every other argument goes in as its ToString
                // text; ArgumentList quotes each item, so spaces need no escaping.
                foreach (var s in objects.Where(a => a != null).Select(a => a.ToString()))
                {
                    if (s != null)
                        list.Add(s);
                }
            }

            var startInfo = new ProcessStartInfo()
            {
                FileName = PythonExePath,
                UseShellExecute = false
            };
            AddArguments(startInfo.ArgumentList, filePath, args);
            Process p;

            if (RunProcessFunc != null)
            {
                // A replacement RunProcessFunc must return a started process, because the result
                // is waited on without any further check.
                p = RunProcessFunc(startInfo);
            }
            else
            {
                p = Process.Start(startInfo);
            }

            // Without waiting, 0 is returned right away and does not reflect the script's outcome;
            // the Process object is not disposed here.
            if (wait)
            {
                p.WaitForExit();
                return p.ExitCode;
            }
            else
                return 0;
        }

        internal static Assembly GetPythonAssembly()
        {
            return typeof(Py).Assembly;
        }

        internal static void InvokeExceptionsSetError(object type, string message)
        {
            var exceptionsType = GetExceptionsType();

            var method = exceptionsType.GetMethod(
                "SetError",
                BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic,
                null,
                new[] { typeof(Exception) },
                null);

            if (method == null)
            {
                throw new MissingMethodException(
                    "Python.Runtime.Exceptions.SetError(Exception) not found.");
            }

            // SetError restores a PythonException as the current Python error of its own type.
            method.Invoke(null, [new PythonException(new PyType((PyObject)type), new PyString(message), null)]);
        }

        internal static object GetExceptionsField(string fieldName)
        {
            var exceptionsType = GetExceptionsType();

            // Only public static fields are searched here, whereas method lookups in this file
            // also include non-public ones.
            FieldInfo field = exceptionsType.GetField(fieldName, BindingFlags.Static | BindingFlags.Public);

            if (field == null)
                throw new MissingFieldException("Python.Runtime.Exceptions." + fieldName + " not found.");

            return field.GetValue(null);
        }

        internal static bool? InvokeExceptionsErrorOccurred()
        {
            var exceptionsType = GetExceptionsType();

            var method = exceptionsType.GetMethod("ErrorOccurred", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);

            // A missing method gives null instead of an exception, so callers can tell "unknown"
            // apart from "no error".
            if (method == null)
                return null;

            InitializeRuntime();

            using (Py.GIL())
            {
                return method.Invoke(null, null) as bool?;
            }
        }

        internal static Type GetExceptionsType()
        {
            var assembly = GetPythonAssembly();
            // The lookup does not throw, so GetExceptionsType returns null when the type is
            // missing, and the callers then fail when they dereference it.
            return assembly.GetType("Python.Runtime.Exceptions", false);
        }

        /// <summary>
        /// Represents a Python package with its name and version information.
        /// </summary>
        /// <remarks>
        /// This structure is intended for comparing installed Python packages with those required by an
        /// application.
        /// It provides a lightweight way to store and pass around package metadata without modifying it.
        /// </remarks>
        public struct PackageInfoItem
        {
            /// <summary>
            /// Initializes a new instance of the PackageInfoItem structure with the specified name and version
            /// information.
            /// </summary>
            /// <param name="name">
            /// The name of the Python package. Cannot be null or empty.
            /// </param>
            /// <param name="version">
            /// The version string of the Python package. If null, the version is not specified.
            /// </param>
            public PackageInfoItem(string name, string version)
            {
                Name = name;
                VersionAsString = version;
            }

            /// <summary>
            /// Gets or sets the name associated with the current object.
            /// </summary>
            /// <value>
            /// The name represented as a string. Cannot be <see langword="null"/>.
            /// </value>
            public string Name { get; set; }

            /// <summary>
            /// Gets or sets the version information as a string representation.
            /// </summary>
            /// <value>
            /// The version represented as a string, or <see langword="null"/> if the version is not specified.
            /// </value>
            public string VersionAsString { get; set; }
        }
    }
}

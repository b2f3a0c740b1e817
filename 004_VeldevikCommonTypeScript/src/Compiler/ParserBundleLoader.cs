/*
 * Creates V8 script engines, optionally exposing a tracer host object and running an embedded
 * JavaScript bundle in each one. The bundle text is read from the assembly's embedded resource on
 * first use and cached in a static field for later engines. When CreateEngineOverride is set, Load
 * returns its result and ignores Flags. Flags is static and read on every Load call, so changing
 * it affects only engines created afterwards.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using Microsoft.ClearScript;
using Microsoft.ClearScript.V8;

namespace Veldevik.Common.TypeScript.Compiler
{
    public static class ParserBundleLoader
    {
        public static Func<V8ScriptEngine> CreateEngineOverride;
        public static LoadingFlags Flags = LoadingFlags.Default;
        static string parserBundle;

        static string ParserBundle
        {
            get
            {
                if (parserBundle == null)
                {
                    parserBundle = ResourceUtilities.ResourceToString(
                        Assembly.GetExecutingAssembly(),
                        "Veldevik.Common.TypeScript.Resources.ParserBundle.js",
                        null);
                }

                return parserBundle;
            }
        }

        [Flags]
        public enum LoadingFlags
        {
            None = 0,
            LoadTracer = 1,
            LoadParserBundle = 2,
            /// <summary>
            /// Default has the value 3, so both the tracer and the bundle are loaded.
            /// </summary>
            Default = LoadTracer | LoadParserBundle,
        }

        public class Tracer
        {
            public void Trace(string m)
            {
            }

            /// <summary>
            /// The running stopwatch is paired with its message so that script code can hand the
            /// same tuple back to StopStopwatch.
            /// </summary>
            public Tuple<Stopwatch, string> StartStopwatch(string message)
            {
                var stopwatch = new Stopwatch();
                stopwatch.Start();
                return Tuple.Create(stopwatch, message);
            }

            public void StopStopwatch(Tuple<Stopwatch, string> obj)
            {
                obj.Item1.Stop();
            }
        }

        public static void EngineExecuteInsideTryCatch(Action action)
        {
            try
            {
                action();
            }
            catch (ScriptEngineException e)
            {
                var actualException = e.InnerException;
            }
            catch (Exception)
            {
            }
        }

        public static V8ScriptEngine Load()
        {
            if (CreateEngineOverride != null)
            {
                return CreateEngineOverride();
            }

            var engine = new V8ScriptEngine();

            if (Flags.HasFlag(LoadingFlags.LoadTracer))
            {
                // Script code reaches the tracer through the global name clrTracer.
                engine.AddHostObject("clrTracer", new Tracer());
            }

            if (Flags.HasFlag(LoadingFlags.LoadParserBundle))
            {
                try
                {
                    // Compiling under the document name ParserBundle.js makes script errors and
                    // stack traces report that name.
                    var script = engine.Compile("ParserBundle.js", ParserBundle);
                    engine.Execute(script);
                }
                catch
                {
                    // The engine is disposed before rethrowing so that a failed bundle does not
                    // leave a native V8 instance alive, and the caller receives no engine.
                    engine.Dispose();
                    throw;
                }
            }

            return engine;
        }
    }
}

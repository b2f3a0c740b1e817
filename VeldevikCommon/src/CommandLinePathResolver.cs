using System;
using System.Diagnostics;
using System.IO;

namespace Veldevik.Common
{
    /// <summary>
    /// Finds commands on the PATH and runs them.
    /// </summary>
    public static class CommandLinePathResolver
    {
        /// <summary>
        /// Returns the full path of the file that runs for the command, or null when no folder of
        /// the PATH holds it.
        /// </summary>
        public static string? TryGetFullPathForCommand(string command)
        {
            if (Path.IsPathRooted(command))
                return File.Exists(command) ? command : null;

            var extensions = new[] { string.Empty };
            if (Consts.IsWindows && !Path.HasExtension(command))
                extensions = (Environment.GetEnvironmentVariable("PATHEXT") ?? ".exe").Split(';');

            var paths = Environment.GetEnvironmentVariable("PATH") ?? string.Empty;
            foreach (var folder in paths.Split(Path.PathSeparator))
            {
                if (folder.Length == 0)
                    continue;
                foreach (var extension in extensions)
                {
                    var fullPath = Path.Combine(folder, command + extension);
                    if (File.Exists(fullPath))
                        return fullPath;
                }
            }

            return null;
        }

        /// <summary>
        /// Runs the command with the arguments, waits for it and returns what it wrote to its
        /// standard output: all of it, or only its first line, trimmed.
        /// </summary>
        public static string RunShellCommandAndWaitResult(string command, string arguments, bool multiLineResult)
        {
            var startInfo = new ProcessStartInfo(command, arguments)
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardOutput = true,
            };

            using var process = Process.Start(startInfo)!;
            var output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();

            if (multiLineResult)
                return output;
            output = output.Trim();
            var end = output.IndexOfAny(new[] { '\r', '\n' });
            return end < 0 ? output : output.Substring(0, end).Trim();
        }
    }
}

/*
 * Finds a command in the directories listed in PATH and runs it, or runs an action with a
 * different working directory. ExecuteCommand resolves the name through the throwing lookup,
 * echoes the command line, then prints the child's output and error once each stream closes.
 * ExecuteInDirectory changes the process-wide current directory and restores it even when the
 * action throws.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace Veldevik.Scripter.TypeScript
{
    internal static class CommandHelper
    {
        public static string FindExecutableInPathDirectories(string command)
        {
            string filePath = TryFindExecutableInPathDirectories(command);
            if (filePath == null)
                throw new Exception("Command not found in path directories: " + command);
            return filePath;
        }

        public static string TryFindExecutableInPathDirectories(string command)
        {
            string path = Environment.GetEnvironmentVariable("PATH");
            // PATH is split on ';' only, and every directory is tried with every extension before
            // any bare name, so for 'tsc' with directories A;B, B\tsc.cmd wins over A\tsc.
            string[] directories = path.Split(';');
            foreach (string directory in directories)
            {
                string filePathNoExt = Path.Combine(directory, command);

                // Check for commands with extensions
                string[] extensions = new string[]
                {
                    ".exe", ".com", ".bat", ".sh", ".vbs", ".vbscript", ".vbe",
                    ".js", ".rb", ".cmd", ".cpl", ".ws", ".wsf", ".msc", ".gadget"
                };
                // The list order sets priority within one directory, so name.exe is found ahead of
                // name.cmd.
                foreach (string extension in extensions)
                {
                    string filePathExt = filePathNoExt + extension;
                    if (File.Exists(filePathExt))
                        return filePathExt;
                }
            }

            // Ok, maybe the files don't have extension
            foreach (string directory in directories)
            {
                string filePath = Path.Combine(directory, command);
                if (File.Exists(filePath))
                    return filePath;
            }

            // Null means neither pass matched; FindExecutableInPathDirectories turns this into an
            // exception.
            return null;
        }

        public static void ExecuteCommand(string fileName, string arguments)
        {
            System.Console.WriteLine(fileName + " " + arguments);
            Process process = new Process();
            // The lookup runs before Start, so an unknown command throws without starting
            // anything.
            process.StartInfo.FileName = FindExecutableInPathDirectories(fileName);
            process.StartInfo.Arguments = arguments;
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.RedirectStandardError = true;
            process.Start();

            // Standard error is drained in the background while standard output is read, so a
            // child that fills the error pipe first does not block.
            var errorTask = process.StandardError.ReadToEndAsync();
            // Output is printed only after the child closes standard output, and error text after
            // that.
            System.Console.WriteLine(process.StandardOutput.ReadToEnd());
            System.Console.WriteLine(errorTask.Result);
            process.WaitForExit();
        }

        public static void ExecuteInDirectory(string directoryPath, Action action)
        {
            string currentDirectory = Environment.CurrentDirectory;
            try
            {
                // The current directory is shared by the whole process, so other threads see this
                // change while the action runs.
                Environment.CurrentDirectory = directoryPath;
                action();
            }
            finally
            {
                Environment.CurrentDirectory = currentDirectory;
            }
        }
    }
}

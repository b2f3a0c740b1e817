/*
 * Decides whether earlier compile output can be reused instead of compiling again. Each source
 * maps by file name alone to a .js and a .js.map file in the output directory. The set counts as
 * up to date only when the written support code matches the given text and every source, support
 * code included, is older than the newest of its outputs. On success the targets come back with
 * the support code first, then the sources in the given order.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Veldevik.Scripter.TypeScript
{
    internal class CompilationTargetService : ICompilationTargetService
    {
        public bool AreFilesUpToDate(
            string outputDirectoryPath,
            string systemSupportCodeText,
            string systemSupportCodeOutputFileName,
            string[] sourceFilePaths,
            out TargetFileInfo[] upToDateTargets)
        {
            // Stays null whenever false is returned.
            upToDateTargets = null;
            // The support code path is kept as given for InputFilePath; only its outputs are
            // placed in the output directory.
            TargetFileInfo systemSupportTargetFile = GetTargetFileInfo(
                systemSupportCodeOutputFileName,
                outputDirectoryPath);
            if (!File.Exists(systemSupportTargetFile.InputFilePath) ||
                !File.Exists(systemSupportTargetFile.OutputFilePath) ||
                !File.Exists(systemSupportTargetFile.SourceMapPath))
                return false;
            // The support code is compared by content, and by timestamp, since the compile rewrites
            // it only when its text changed.
            if (systemSupportCodeText != File.ReadAllText(systemSupportTargetFile.InputFilePath) ||
                !IsFileUpToDate(systemSupportTargetFile.InputFilePath,
                    new[] { systemSupportTargetFile.OutputFilePath, systemSupportTargetFile.SourceMapPath }))
                return false;

            var result = new List<TargetFileInfo>();
            result.Add(systemSupportTargetFile);
            // The first stale source ends the check; an empty array leaves the support code alone
            // to decide.
            foreach (string sourceFilePath in sourceFilePaths)
            {
                TargetFileInfo target = GetTargetFileInfo(sourceFilePath, outputDirectoryPath);
                string[] outputFilePaths = new string[]
                {
                    target.OutputFilePath,
                    target.SourceMapPath
                };
                if (IsFileUpToDate(sourceFilePath, outputFilePaths))
                    result.Add(target);
                else
                    return false;
            }

            upToDateTargets = result.ToArray();
            return true;
        }

        public TargetFileInfo GetTargetFileInfo(string sourceFilePath, string outputDirectoryPath)
        {
            string fileName = Path.GetFileName(sourceFilePath);

            // For "main.ts" this gives "main.js" and "main.js.map"; sources with the same file
            // name in different directories share outputs.
            string outputFilePath = Path.Combine(outputDirectoryPath, Path.ChangeExtension(fileName, "js"));
            string sourceMapPath = Path.Combine(outputDirectoryPath, Path.ChangeExtension(fileName, "js.map"));

            return new TargetFileInfo(sourceFilePath, outputFilePath, sourceMapPath);
        }

        private static bool IsFileUpToDate(string sourceFilePath, string[] outputFilePaths)
        {
            DateTime maxOutputModifiedTime = DateTime.MinValue;
            foreach (string outputFilePath in outputFilePaths)
            {
                var outputFile = new FileInfo(outputFilePath);
                if (!outputFile.Exists)
                    return false;
                DateTime outputModifiedTime = outputFile.LastWriteTime;
                // Only the newest output counts: source 10:00, .js 10:05, .js.map 09:59 gives up
                // to date, while an equal timestamp counts as stale.
                if (outputModifiedTime > maxOutputModifiedTime)
                    maxOutputModifiedTime = outputModifiedTime;
            }

            var sourceFile = new FileInfo(sourceFilePath);
            // Missing outputs return false above, but a missing source throws here.
            if (!sourceFile.Exists)
                throw new Exception();
            return sourceFile.LastWriteTime < maxOutputModifiedTime;
        }
    }
}

namespace Veldevik.Scripter.TypeScript
{
    /// <summary>
    /// Where the compiled files of sources go, and whether they are up to date.
    /// </summary>
    internal interface ICompilationTargetService
    {
        bool AreFilesUpToDate(
            string outputDirectoryPath,
            string systemSupportCodeText,
            string systemSupportCodeOutputFileName,
            string[] sourceFilePaths,
            out TargetFileInfo[] upToDateTargets);

        TargetFileInfo GetTargetFileInfo(string sourceFilePath, string outputDirectoryPath);
    }
}

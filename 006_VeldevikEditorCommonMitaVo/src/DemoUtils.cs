using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

using Veldevik.Common;
using Veldevik.Editor.MitaVo;
using Veldevik.Editor.TextSource.MitaVo;
using MitaVo;

namespace Veldevik.Editor.Common.MitaVo;

/// <summary>
/// Demo utilities.
/// </summary>
public static class DemoUtils
{
    /// <summary>
    /// Gets or sets default assemblies for the syntax parser and script
    /// execution.
    /// </summary>
    public static string[] DefaultScriptAssemblies { get; set; } =
    [
        "mscorlib",
        "System",
        "System.Core",
        "System.Numerics",
        "System.Numerics.Vectors",
        "netstandard",
        "System.Collections",
        "System.Runtime",
        "System.Console",
        "System.Xml",
        "System.IO.FileSystem",
        "System.Linq",
        "Microsoft.VisualBasic.Core",
        "Microsoft.VisualBasic",
        "MitaVo.Common", // For Pen, Brush, Colors, etc.
        "SkiaSharp", // For SKColor etc.
    ];

    /// <summary>
    /// Gets or sets default assemblies for script execution in MAUI apps.
    /// </summary>
    public static string[] DefaultMAUIScriptAssemblies { get; set; } =
    [
        "mscorlib",
        "System",
        "System.Core",
        "System.Numerics",
        "System.Numerics.Vectors",
        "System.Runtime",
        "netstandard",
        "System.Collections",
        "System.Runtime",
        "System.Console",
        "System.Xml",
        "System.IO.FileSystem",
        "System.Linq",

        "MitaVo.Common", // For Pen, Brush, Colors, etc.
        "SkiaSharp", // For SKColor etc.
        "Microsoft.Maui",
        "Microsoft.Maui.Controls",
        "Microsoft.VisualBasic",
        "Microsoft.VisualBasic.Core",
    ];

    /// <summary>
    /// Gets or sets base dir which include trailing slash.
    /// </summary>
    public static string BaseDir { get; set; } = App.StartupPath + "/";

    /// <summary>
    /// Loads assemblies to run demo .cs script.
    /// </summary>
    /// <returns>
    /// Sequence of loaded assemblies.
    /// </returns>
    public static IEnumerable<Assembly> LoadDefaultScriptAssemblies()
    {
        // MAUI apps get their own list, which adds the Maui assemblies; the two lists are not
        // merged.
        if (App.IsMaui)
        {
            return AssemblyUtilities.LoadAssemblies(DefaultMAUIScriptAssemblies);
        }

        return AssemblyUtilities.LoadAssemblies(DefaultScriptAssemblies);
    }

    /// <summary>
    /// Searches a random English word in a provided file.
    /// </summary>
    /// <param name="edit">Editor.</param>
    /// <param name="count">The count of words to find.</param>
    /// <param name="minLength">The miminal length of the word.</param>
    /// <param name="fileName">File name where the text was found.</param>
    /// <param name="options">Search options. Regex is always true.</param>
    /// <param name="expression">
    /// If provided it is used to find the words,
    /// see <see cref="EditUtilities.FindText(SyntaxEdit, string, SearchOptions, Regex?, bool)"/>.
    /// </param>
    /// <param name="separators">
    /// Separators to split the English words.
    /// </param>
    public static IEnumerable<FileRange> GetRandomEnglishWordRanges(
        SyntaxEdit edit,
        int count,
        int minLength,
        string fileName,
        SearchOptions? options = null,
        Regex? expression = null,
        char[]? separators = null)
    {
        // RegEx is always added, so a caller's options can never turn it off, while WholeWord is
        // the default only when no options are given.
        var opt = options ?? SearchOptions.WholeWord;
        opt |= SearchOptions.RegEx; // we search "word" so regex must be used.

        var list = GetRandomEnglishWords(edit, count, minLength, separators);
        foreach (var word in list)
        {
            // Words that cannot be located in the editor are skipped, so fewer ranges than
            // requested may come back.
            var found = EditUtilities.FindText(edit, word, opt, expression, true);
            if (found is null)
                continue;

            // The end point is the start moved right by the word length on the same line, e.g. a
            // word of 5 letters found at X=10 ends at X=15.
            var point = found.Value;
            point.X += word.Length;

            var result = new FileRange(found.Value, point, fileName, word);
            yield return result;
        }
    }

    /// <summary>
    /// Do not use this method in synatx coloring or other tight loops
    /// as it used StringUtilities.HasOnlyEnglishLetters.
    /// </summary>
    /// <param name="edit">Editor.</param>
    /// <param name="separators">
    /// Separators to split the English words.
    /// </param>
    public static IEnumerable<string> EnumEnglishWords(
        SyntaxEdit edit,
        char[]? separators = null)
    {
        var lines = edit.Lines;

        // When no separators are given, words are split on whitespace, dots, colons and brackets.
        separators ??= [' ', '\t', '.', ':', '<', '>', '[', ']', '(', ')'];

        foreach (var line in lines)
        {
            var words = line.Split(
                separators,
                StringSplitOptions.RemoveEmptyEntries);
            foreach (var word in words)
            {
                // Tokens holding digits, underscores or other non-English letters are dropped, so
                // an identifier like item2 is never returned.
                if (StringUtilities.HasOnlyEnglishLetters(word))
                {
                    yield return word;
                }
            }
        }
    }

    /// <summary>
    /// Enumerates a unique English words from edit.
    /// </summary>
    /// <param name="edit">Editor.</param>
    /// <param name="separators">
    /// Separators to split the English words, see
    /// <see cref="EnumEnglishWords(SyntaxEdit, char[]?)"/>.
    /// </param>
    public static IEnumerable<string> EnumUniqueEnglishWords(
        SyntaxEdit edit,
        char[]? separators = null)
    {
        // Ordinal comparison keeps words that differ only in case as separate entries.
        var seen = new HashSet<string>(StringComparer.Ordinal);

        foreach (var word in EnumEnglishWords(edit, separators))
        {
            if (seen.Add(word))
            {
                yield return word;
            }
        }
    }

    /// <summary>
    /// Gets some unique English words from edit.
    /// </summary>
    /// <param name="edit">Editor.</param>
    /// <param name="count">The count of words to find.</param>
    /// <param name="minLength">The miminal length of the word.</param>
    /// <param name="separators">
    /// Separators to split the English words.
    /// </param>
    public static string[] GetRandomEnglishWords(
        SyntaxEdit edit,
        int count,
        int minLength,
        char[]? separators = null)
    {
        // Length is checked after deduplication, so the pool holds each qualifying word once.
        var pool = EnumUniqueEnglishWords(edit, separators)
            .Where(word => word.Length >= minLength).ToList();

        // An empty pool or a non-positive count returns an empty array before the loop.
        if (pool.Count == 0 || count <= 0)
        {
            return [];
        }

        var random = new Random();

        var result = new HashSet<string>(StringComparer.Ordinal);

        // Bounding by pool size ends the loop even when count exceeds the number of unique words,
        // e.g. count 10 with 4 words yields 4.
        while (result.Count < count && result.Count < pool.Count)
        {
            int index = random.Next(pool.Count);
            result.Add(pool[index]);
        }

        // The result order follows the hash set, not the pick order.
        return [.. result];
    }

    public static void InitCommonEditorProps(SyntaxEdit ed)
    {
        ed.Outlining.AllowOutlining = true;
        // These flags are added to whatever gutter options are already set.
        ed.Gutter.Options |= GutterOptions.ShowLineNumbers
            | GutterOptions.ShowFolding
            | GutterOptions.ShowExpandingArrows
            | GutterOptions.ShowLineSeparators;
        ed.Selection.Options = ed.Selection.Options
            | SelectionOptions.UsePreciseWordSelection;
        ed.ContextMenuStrip = ed.DefaultMenu;
        // This flag is cleared after the other gutter flags are set, so it stays off whatever the
        // earlier options held.
        ed.Gutter.Options &= ~GutterOptions.ShowStopRecording;
    }

    public static bool LoadOrAddNotFound(
        this Veldevik.Editor.TextSource.MitaVo.TextSource textSource,
        string pathToFile)
    {
        // Returns true whenever the file exists, even when textSource is null and nothing is
        // loaded.
        if (File.Exists(pathToFile))
        {
            textSource?.LoadFile(pathToFile);
            return true;
        }
        else if (textSource is not null)
        {
            ((ICollection<string>)textSource.Lines).Clear();
            ((ICollection<string>)textSource.Lines).Add("File not found: " + pathToFile);
        }

        return false;
    }

    public static string GetResourceFolderFullPath(string resourceFolderName)
    {
        var folders = GetResourceFolders();

        foreach (var folder in folders)
        {
            var candidate = Path.Combine(folder, resourceFolderName);
            if (Directory.Exists(candidate))
            {
                return candidate;
            }
        }

        // When no resource folder contains it, the name comes back unchanged as a relative path.
        return resourceFolderName; // Not found
    }

    public static string GetResourceFileFullPath(string sourceFileSubPath)
    {
        foreach (var folder in GetResourceFolders())
        {
            var candidate = Path.Combine(folder, sourceFileSubPath);
            if (File.Exists(candidate))
            {
                return candidate;
            }
        }

        return sourceFileSubPath; // Not found
    }

    public static string GetResourceFileFullPath(
        string resourceFolderName,
        string sourceFileSubPath)
    {
        foreach (var folder in GetResourceFolders())
        {
            var candidate = Path.Combine(
                folder, resourceFolderName, sourceFileSubPath);

            if (File.Exists(candidate))
            {
                return candidate;
            }
        }

        // When nothing matches, the combined relative path is returned so callers still get a
        // usable path.
        return Path.Combine(resourceFolderName, sourceFileSubPath); // Not found
    }

    /// <summary>
    /// Yields every existing candidate folder in a fixed priority order, then always yields BaseDir
    /// last, so the sequence is never empty.
    /// </summary>
    public static IEnumerable<string> GetResourceFolders()
    {
        var result = string.Empty;

        bool LocalFn(string suffix)
        {
            // BaseDir already ends with a slash, so the suffix is appended directly and
            // GetFullPath resolves the parent steps.
            result = BaseDir + suffix + "/";
            result = Path.GetFullPath(result);
            if (Directory.Exists(result))
                return true;
            return false;
        }

        // 1) $(AssemblyDir)/Resources
        if (LocalFn("Resources"))
            yield return result;

        // 2) $(AssemblyDir)/../../../../../Resources
        if (LocalFn("../../../../../Resources"))
            yield return result;

        // 3) $(AssemblyDir)/../../../../../../Resources
        if (LocalFn("../../../../../../Resources"))
            yield return result;

        // 4) $(AssemblyDir)/Resources/
        if (LocalFn("Resources"))
            yield return result;

        // 5) $(AssemblyDir)/../Demo/Resources/
        if (LocalFn("../Demo/Resources"))
            yield return result;

        // 6) $(AssemblyDir)/../Resources/
        if (LocalFn("../Resources"))
            yield return result;

        // 7) $(AssemblyDir)/../../Demo/Resources/
        if (LocalFn("../../Demo/Resources"))
            yield return result;

        // 8) $(AssemblyDir)/../../../../../../../Resources/
        if (LocalFn("../../../../../../../Resources"))
            yield return result;

        // 9) $(AssemblyDir)/../../../../Demo/Resources/
        if (LocalFn("../../../../Demo/Resources"))
            yield return result;

        // BaseDir is yielded without a Directory.Exists check.
        yield return BaseDir;
    }

    private static string GetResourcesFolder()
    {
        var result = string.Empty;

        bool LocalFn(string suffix)
        {
            result = BaseDir + suffix + "/";
            result = Path.GetFullPath(result);
            if (Directory.Exists(result))
                return true;
            return false;
        }

        // 1) $(AssemblyDir)/Resources
        if (LocalFn("Resources"))
            return result; // Found

        // 2) $(AssemblyDir)/../../../../../Resources
        if (LocalFn("../../../../../Resources"))
            return result; // Found

        // 3) $(AssemblyDir)/../../../../../../Resources
        if (LocalFn("../../../../../../Resources"))
            return result; // Found

        // 4) $(AssemblyDir)/Resources/
        if (LocalFn("Resources"))
            return result; // Found

        // 5) $(AssemblyDir)/../Demo/Resources/
        if (LocalFn("../Demo/Resources"))
            return result; // Found

        // 6) $(AssemblyDir)/../Resources/
        if (LocalFn("../Resources"))
            return result; // Found

        // 7) $(AssemblyDir)/../../Demo/Resources/
        if (LocalFn("../../Demo/Resources"))
            return result; // Found

        // 8) $(AssemblyDir)/../../../../../../../Resources/
        if (LocalFn("../../../../../../../Resources"))
            return result; // Found

        // 9) $(AssemblyDir)/../../../../Demo/Resources/
        if (LocalFn("../../../../Demo/Resources"))
            return result; // Found

        // Falls back to BaseDir when no candidate folder exists.
        return BaseDir;
    }
}

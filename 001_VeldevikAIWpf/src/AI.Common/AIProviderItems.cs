using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace Veldevik.AI.Common
{
    /// <summary>
    /// The list of AI providers.
    /// </summary>
    public class AIProviderItems
    {
        /// <summary>
        /// Gets the providers the AI chat uses.
        /// </summary>
        public static AIProviderItems Default { get; } = new AIProviderItems();

        /// <summary>
        /// Gets the folder of the AI settings files in the user's profile.
        /// </summary>
        public static string SettingsFolder => Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Veldevik", "AI");

        public List<AIProviderItem> Items { get; } = new List<AIProviderItem>();

        /// <summary>
        /// Adds the GitHub Copilot provider, which signs the user in.
        /// </summary>
        public AIProviderItem AddCopilotItem()
        {
            var item = new AIProviderItem { Name = AIProviderConsts.CopilotProviderName, UsesSignIn = true };
            Items.Add(item);
            return item;
        }

        /// <summary>
        /// Replaces <see cref="Default"/>'s providers with those of a JSON config file, a list of
        /// providers with their Name, Models, DefaultModel and UsesSignIn. With no file name the file
        /// AIProviders.json in <see cref="SettingsFolder"/> is read. Returns false when the file
        /// cannot be read.
        /// </summary>
        public static bool LoadFromFile(string? fileName)
        {
            try
            {
                var items = JsonSerializer.Deserialize<List<AIProviderItem>>(
                    File.ReadAllText(fileName ?? Path.Combine(SettingsFolder, "AIProviders.json")));
                if (items == null)
                    return false;
                Default.Items.Clear();
                Default.Items.AddRange(items);
                return true;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is JsonException)
            {
                return false;
            }
        }
    }
}

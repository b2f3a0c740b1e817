using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace Veldevik.AI.Common
{
    /// <summary>
    /// Keeps the API keys of the providers in <see cref="AIProviderItems.Default"/> in the file
    /// AIProviderApiKeys.json in the user's profile, by provider name.
    /// </summary>
    public static class AIProviderApiKeys
    {
        private static string FileName => Path.Combine(AIProviderItems.SettingsFolder, "AIProviderApiKeys.json");

        /// <summary>
        /// Sets the saved API key of each provider that has one.
        /// </summary>
        public static void LoadApiKeys()
        {
            var keys = ReadKeys();
            foreach (var item in AIProviderItems.Default.Items)
            {
                if (keys.TryGetValue(item.Name, out var key))
                    item.ApiKey = key;
            }
        }

        /// <summary>
        /// Saves the API key of each provider that has one, keeping the keys of other providers.
        /// </summary>
        public static void SaveApiKeys()
        {
            var keys = ReadKeys();
            foreach (var item in AIProviderItems.Default.Items)
            {
                if (!string.IsNullOrEmpty(item.ApiKey))
                    keys[item.Name] = item.ApiKey;
            }

            Directory.CreateDirectory(AIProviderItems.SettingsFolder);
            File.WriteAllText(FileName, JsonSerializer.Serialize(keys));
        }

        private static Dictionary<string, string> ReadKeys()
        {
            return File.Exists(FileName)
                ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FileName)) ?? new Dictionary<string, string>()
                : new Dictionary<string, string>();
        }
    }
}

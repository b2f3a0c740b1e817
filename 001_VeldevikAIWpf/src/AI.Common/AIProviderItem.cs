using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Veldevik.AI.Common
{
    /// <summary>
    /// An AI provider with its models. Providers that sign in need no API key.
    /// </summary>
    public class AIProviderItem
    {
        public string Name { get; set; } = string.Empty;

        public List<string> Models { get; set; } = new List<string>();

        /// <summary>
        /// Gets or sets the model that prompts are sent to.
        /// </summary>
        public string DefaultModel { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets whether the provider signs the user in instead of taking an API key.
        /// </summary>
        public bool UsesSignIn { get; set; }

        /// <summary>
        /// Gets or sets the API key; <see cref="AIProviderApiKeys"/> keeps it apart from the
        /// provider list.
        /// </summary>
        [JsonIgnore]
        public string? ApiKey { get; set; }
    }
}

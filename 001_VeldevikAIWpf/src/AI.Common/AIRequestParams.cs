namespace Veldevik.AI.Common
{
    /// <summary>
    /// A prompt sent to an AI provider: the prompt the user typed and the full prompt built from it.
    /// </summary>
    public class AIRequestParams
    {
        /// <param name="model">The model to use; null for the provider's default model.</param>
        public AIRequestParams(AIProviderItem? provider, string fullPrompt, string prompt, string? model)
        {
            Provider = provider;
            FullPrompt = fullPrompt;
            Prompt = prompt;
            Model = model ?? provider?.DefaultModel;
        }

        public AIProviderItem? Provider { get; }

        public string FullPrompt { get; }

        public string Prompt { get; }

        public string? Model { get; }
    }
}

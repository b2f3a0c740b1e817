// Stand-in for the AI providers' chat services and their sign-in, which are not rebuilt here: the
// sign-in accepts, and no prompt is sent anywhere; the answer says so.
using System.Threading.Tasks;

namespace AIServices
{
    /// <summary>
    /// The AI provider services as the AI chat sees them: sign in to a provider and send it a prompt.
    /// </summary>
    public static class AIServiceStandIn
    {
        /// <summary>
        /// Signs in to the provider; the stand-in accepts every sign-in.
        /// </summary>
        public static Task<bool> SignInAsync(string providerName)
        {
            return Task.FromResult(true);
        }

        /// <summary>
        /// Sends the prompt to the provider's model and returns the answer; the stand-in sends
        /// nothing and answers that no AI service is present.
        /// </summary>
        public static Task<string> SendPromptAsync(string providerName, string? model, string prompt)
        {
            return Task.FromResult(
                $"No AI service is present in this build: the prompt ({prompt.Length} characters) was not sent to {providerName} {model}.");
        }
    }
}

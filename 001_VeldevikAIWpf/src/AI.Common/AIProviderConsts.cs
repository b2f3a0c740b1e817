using System.Collections.Generic;

namespace Veldevik.AI.Common
{
    /// <summary>
    /// Texts of the AI chat.
    /// </summary>
    public static class AIProviderConsts
    {
        public const string LoginButtonContent = "Login";
        public const string LoginButtonToolTip = "Sign in to the AI provider";
        public const string ModelButtonContent = "Model";
        public const string ModelButtonToolTip = "Select the AI model";
        public const string OptionsButtonContent = "Options";
        public const string OptionsButtonToolTip = "AI chat options";
        public const string DefaultPrompt = "Explain this code";
        public const string MenuItemRunPrompt = "Run prompt";
        public const string MenuItemRunPromptTemplate = "Run \"{0}\"";
        public const string Welcome = "<p>Press <b>Login</b> to sign in to the AI provider, then type a prompt and press Enter.</p>";
        public const string DialogTitleEditChatPrompt = "Edit Chat Prompt";
        public const string DialogTitleCodeCompletionPrompt = "Edit Code Completion Prompt";
        public const string DialogTitleModelSelection = "Select Model";
        public const string DialogTitleApiKey = "API Key for {0}";
        public const string ErrorProviderListLoad = "Unable to load the list of AI providers from the config file.";
        public const string CopilotProviderName = "GitHub Copilot";
        public const string LoginResultTemplate = "<p>Signed in to <b>{0}</b>.</p>";
        public const string UserTitle = "You";
        public const string AnswerTitle = "AI";

        /// <summary>
        /// Gets the prompts the input box's context menu offers to run.
        /// </summary>
        public static IEnumerable<string> CustomPrompts { get; } = new[]
        {
            "Explain this code",
            "Find errors in this code",
            "Add comments to this code",
        };
    }
}

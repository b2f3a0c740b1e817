using System.Text;
using System.Text.RegularExpressions;

namespace Veldevik.AI.Common
{
    /// <summary>
    /// Builds the prompts sent to the AI from the user's prompt, the code context and the templates.
    /// In a template, {CodeContext} stands for the code and {Prompt} for the user's prompt.
    /// </summary>
    public class AIPromptBuilder
    {
        public static AIPromptBuilder Default { get; } = new AIPromptBuilder();

        /// <summary>
        /// Gets or sets the template of chat prompts.
        /// </summary>
        public static string ChatPromptTemplate { get; set; } =
            "You are an assistant to a developer who writes scripts.\n{CodeContext}\n{Prompt}";

        /// <summary>
        /// Gets or sets the template of code completion prompts.
        /// </summary>
        public static string CodeCompletionPromptTemplate { get; set; } =
            "Complete the code at the cursor. Answer with the code to insert only.\n{CodeContext}\n{Prompt}";

        /// <summary>
        /// Returns the chat prompt for the user's prompt and the code context (none when null).
        /// </summary>
        public string BuildChatPrompt(AISourceCodeContext[]? codeContext, string prompt)
        {
            var code = new StringBuilder();
            foreach (var context in codeContext ?? new AISourceCodeContext[0])
                code.Append("File ").Append(context.FileName).Append(":\n```\n").Append(context.Code).Append("\n```\n");
            // Each placeholder of the template is filled once; the code and the prompt are not searched again.
            return Regex.Replace(ChatPromptTemplate, @"\{CodeContext\}|\{Prompt\}", m => m.Value == "{Prompt}" ? prompt : code.ToString());
        }
    }
}

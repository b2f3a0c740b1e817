using System.Linq;
using System.Threading.Tasks;
using AIServices;
using Veldevik.AI.Common;
using Veldevik.Common.Wpf;

namespace Veldevik.Editor.Wpf
{
    /// <summary>
    /// AI helpers of the script editor.
    /// </summary>
    public static class ScriptEditAIHelper
    {
        /// <summary>
        /// Connects the user to the provider: signs in, or asks for its API key when it has none;
        /// then gets its models from <paramref name="getModels"/> and picks the default model when
        /// none is set. Returns false when there is no provider, the user cancelled or the sign-in
        /// failed.
        /// </summary>
        public static async Task<bool> AskUserForProvider(
            AIProviderItem? provider,
            GetAIProviderModelsDelegate? getModels,
            AICommonUtils.AskUserForProviderFlags flags)
        {
            if (provider == null)
                return false;

            if (provider.UsesSignIn)
            {
                if (!await AIServiceStandIn.SignInAsync(provider.Name))
                    return false;
            }
            else if (string.IsNullOrEmpty(provider.ApiKey))
            {
                var key = StringInputDialog.AskUserForText(
                    null, string.Format(AIProviderConsts.DialogTitleApiKey, provider.Name), string.Empty, null);
                if (string.IsNullOrWhiteSpace(key))
                    return false;
                provider.ApiKey = key.Trim();
            }

            if (getModels != null)
                provider.Models = (await getModels(provider)).ToList();
            if (string.IsNullOrEmpty(provider.DefaultModel))
                provider.DefaultModel = provider.Models.FirstOrDefault() ?? string.Empty;
            return true;
        }
    }
}

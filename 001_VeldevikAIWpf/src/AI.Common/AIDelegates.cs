using System.Collections.Generic;
using System.Threading.Tasks;

namespace Veldevik.AI.Common
{
    /// <summary>
    /// Returns the AI's answer to a request.
    /// </summary>
    public delegate Task<string> GetAIResponseDelegate(AIRequestParams requestParams);

    /// <summary>
    /// Returns the models a provider offers.
    /// </summary>
    public delegate Task<IEnumerable<string>> GetAIProviderModelsDelegate(AIProviderItem provider);
}

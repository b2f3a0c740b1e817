using System;

namespace Veldevik.AI.Common
{
    public static class AICommonUtils
    {
        /// <summary>
        /// Options of asking the user for a provider.
        /// </summary>
        [Flags]
        public enum AskUserForProviderFlags
        {
            None = 0,
        }
    }
}

namespace Veldevik.AI.Common.Extensions
{
}

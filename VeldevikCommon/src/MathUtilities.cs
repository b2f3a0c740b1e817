using System;

namespace Veldevik.Common
{
    /// <summary>
    /// Arithmetic helpers.
    /// </summary>
    public static class MathUtilities
    {
        /// <summary>
        /// The value limited to the range from min to max; when max is below min, min wins.
        /// </summary>
        public static int Clamp(int value, int min, int max) => Math.Max(min, Math.Min(value, max));
    }
}

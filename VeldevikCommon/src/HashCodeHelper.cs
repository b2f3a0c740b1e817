using System.Collections.Generic;

namespace Veldevik.Common
{
    /// <summary>
    /// Combines hash codes in order.
    /// </summary>
    public static class HashCodeHelper
    {
        public static int CombineHashCodes(IEnumerable<int> hashCodes)
        {
            // Overflow wraps around instead of throwing, even in a checked build.
            unchecked
            {
                // Order matters: [1, 2] gives (17*31+1)*31+2 = 16370, [2, 1] gives 16400. An empty
                // list gives 17.
                int result = 17;
                foreach (var hashCode in hashCodes)
                    result = (result * 31) + hashCode;
                return result;
            }
        }

        public static int CombineHashCodesForObjects(params object[] objects)
        {
            var hashCodes = new List<int>(objects.Length);
            foreach (var obj in objects)
                hashCodes.Add(obj?.GetHashCode() ?? 0);
            return CombineHashCodes(hashCodes);
        }
    }
}

using System.Collections.Generic;

namespace Veldevik.Common
{
    /// <summary>
    /// A list of ranges, e.g. the places a search found.
    /// </summary>
    public interface IRangeList : IList<IRange>
    {
    }
}

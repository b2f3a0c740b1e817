using System.Collections.Generic;

namespace Veldevik.Common
{
    /// <see cref="IRangeList"/>
    public class RangeList : List<IRange>, IRangeList
    {
    }
}

// Stand-in for the MitaVo UI toolkit (headless): a thread-safe collection.
using System.Collections.Concurrent;

namespace MitaVo;

public class BaseBlockingCollection<T> : ConcurrentBag<T>
{
}

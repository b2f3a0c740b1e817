// Stand-in for the MitaVo UI toolkit (headless): a thread-safe queue.
using System.Collections.Concurrent;

namespace MitaVo;

public class BaseConcurrentQueue<T> : ConcurrentQueue<T>
{
}

// Stand-in for the MitaVo UI toolkit (headless): a thread-safe collection that keeps the order items were added in.
namespace MitaVo;

public class BaseBlockingCollection<T> : BaseConcurrentQueue<T>
{
    public void Add(T item) => Enqueue(item);
}

// Stand-in for the MitaVo UI toolkit (headless): an object that knows whether it is being or has been disposed.
namespace MitaVo;

public interface IDisposableObject : IDisposable
{
    bool DisposingOrDisposed { get; }
}

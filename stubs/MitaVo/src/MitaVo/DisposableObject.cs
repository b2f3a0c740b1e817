// Stand-in for the MitaVo UI toolkit (headless): a disposable base whose managed resources are freed once.
namespace MitaVo;

public class DisposableObject : BaseObject, IDisposableObject
{
    private bool disposed;

    public override bool DisposingOrDisposed => disposed;

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposed)
            return;
        disposed = true;
        if (disposing)
            DisposeManaged();
    }

    protected virtual void DisposeManaged()
    {
    }
}

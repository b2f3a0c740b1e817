// Stand-in for the MitaVo UI toolkit (headless): the application. There is no screen and no user:
// Run shows the form (its Load event fires), runs the queued idle tasks, and returns.
namespace MitaVo;

public class Application : DisposableObject
{
    public void Run(Window window)
    {
        window.Show();
        App.DoEvents();
    }
}

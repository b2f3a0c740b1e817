// Stand-in for the MitaVo UI toolkit (headless): a window that lists an object's properties.
namespace MitaVo;

public class WindowPropertyGrid : Window
{
    public object? SelectedObject { get; set; }

    public static WindowPropertyGrid ShowDefault(string title, object instance, bool modal)
    {
        var window = new WindowPropertyGrid { Title = title, SelectedObject = instance };
        window.Show();
        return window;
    }
}

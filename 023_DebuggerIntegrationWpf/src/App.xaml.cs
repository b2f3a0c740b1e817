/*
 * Creates the main window and shows it when the application starts.
 */
using System.Windows;

namespace DebuggerIntegration.Wpf
{
    public partial class App : Application
    {
        private void Application_Startup(object sender,
            StartupEventArgs e)
        {
            var d = new MainWindow();
            // Show is modeless, so this handler returns immediately.
            d.Show();
        }
    }
}

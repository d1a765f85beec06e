using System.Windows;

namespace SilverlightApplication1
{
    public partial class App : Application
    {
        /// <summary>
        /// Wires the startup handler before InitializeComponent loads the XAML.
        /// </summary>
        public App()
        {
            this.Startup += this.Application_Startup;

            this.InitializeComponent();
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // The form's page becomes the root visual.
            this.RootVisual = new MainPage();
        }
    }
}

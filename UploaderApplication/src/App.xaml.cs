/*
 * Takes a source and session from the command line, shows the main window modally, and shuts down
 * once it closes.
 */
using System.Windows;

namespace UploaderApplication
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {

        string _source;

        public string Source
        {
            get { return _source; }
        }


        string _session;

        public string Session
        {
            get { return _session; }
            set { _session = value; }
        }


        protected override void OnStartup(StartupEventArgs e)
        {
            // Only exactly two arguments set both; otherwise both stay null.
            if (e.Args.Length == 2)
            {
                this._source = e.Args[0];
                this._session = e.Args[1];
            }
            base.OnStartup(e);
            MainWindow mainWindow = new MainWindow();

            mainWindow.ShowDialog();

            // ShowDialog blocks until the window closes, so this runs afterward.
            this.Shutdown();

        }
    }
}

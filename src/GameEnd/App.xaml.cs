/*
 * Prepares the application at startup: it builds the directory structure, loads settings, chooses
 * the first window from the command line, and keeps a static flag that tracks whether the
 * application has focus.
 */
using System.Linq;

namespace GameEnd
{
    public partial class App
    {
        public static class CouchMode
        {
            public static bool ShouldShowStartupVideo = true;
            public static bool ShownCouchModeStartupVideo = false;
        }

        bool IsDebug = false;
        public static bool IsGameEndActivated = false;

        protected override void OnStartup(System.Windows.StartupEventArgs e)
        {
            Utilities.FileSystemSetup.SetupDirectoryStructure();
            // Settings are loaded before any window is chosen, so the settings file exists and is
            // parsed before the first window is created.
            GameEndSettings.Load();
            if (!IsDebug)
            {
                // An argument exactly equal to CouchMode opens the couch-mode platforms window;
                // any other command line opens the main window.
                if (e.Args.Contains("CouchMode"))
                {
                    StartupUri = new System.Uri(@"Windows\Couch Mode\PlatformsWindow.xaml", System.UriKind.Relative);
                }
                else
                {
                    StartupUri = new System.Uri(@"Windows\MainWindow.xaml", System.UriKind.Relative);
                }
            }
            System.Windows.Application.Current.Activated += Activated;
            System.Windows.Application.Current.Deactivated += Deactivated;
        }

        private void Activated(object sender, System.EventArgs args)
        {
            IsGameEndActivated = true;
        }
        private void Deactivated(object sender, System.EventArgs args)
        {
            IsGameEndActivated = false;
        }
    }
}

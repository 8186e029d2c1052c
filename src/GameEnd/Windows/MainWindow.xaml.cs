/*
 * Lists every platform and, for the selected one, its games, and launches a game on double-click
 * or Enter. Choosing a platform raises PlatformsListBox_SelectionChanged, which refills the game
 * list. The menu items open the import, edit and new-emulator wizards as modal dialogs owned by
 * this window, and the import and edit wizards are also handed the window itself.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GameEnd.Lists;
using GameEnd.Wizards;

namespace GameEnd.Windows
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow
    {
        public MainWindow()
        {
            InitializeComponent();
            PopulatePlatformsCollection();
        }

        /// <summary>
        /// Fills the platform list with every platform, sorted by name.
        /// </summary>
        public void PopulatePlatformsCollection()
        {
            PlatformsListBox.ItemsSource = new PlatformList().GetAllPlatformsSortedAlphabetically()
                .Select(token => token.ToObject<Platform>()).ToList();
        }

        /// <summary>
        /// Fills the game list with the platform's games, sorted by name.
        /// </summary>
        /// <param name="platform">The platform whose games are shown.</param>
        /// <param name="selectPlatform">Also select the platform in the platform list.</param>
        public void PopulateGamesCollection(Platform platform, bool selectPlatform)
        {
            GamesListBox.ItemsSource = new GameList(platform.Name).GetAllGamesSortedAlphabetically()
                .Select(token => token.ToObject<Game>()).ToList();

            if (selectPlatform)
            {
                // Matched by Name and not by reference, because the list holds Platform objects
                // deserialized afresh, so the passed object may not be among them; with no match
                // the selection becomes null. A change of selection to a platform raises
                // SelectionChanged, which fills the game list again.
                PlatformsListBox.SelectedItem = PlatformsListBox.Items.Cast<Platform>().FirstOrDefault(item => item.Name == platform.Name);
            }
        }

        private void PlatformsListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (PlatformsListBox.SelectedItem is Platform platform)
            {
                // False here, because this platform is already the selection.
                PopulateGamesCollection(platform, false);
            }
        }

        private void GamesListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            LaunchSelectedGame();
        }

        private void GamesListBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                LaunchSelectedGame();
            }
        }

        /// <summary>
        /// Does nothing when no game is selected.
        /// </summary>
        private void LaunchSelectedGame()
        {
            (GamesListBox.SelectedItem as Game)?.Launch(this);
        }

        private void ImportGamesMenuItem_Click(object sender, RoutedEventArgs e)
        {
            new ImportGamesWizardWindow(this) { Owner = this }.ShowDialog();
        }

        private void EditGameMenuItem_Click(object sender, RoutedEventArgs e)
        {
            if (GamesListBox.SelectedItem is Game game)
            {
                new EditGameWizardWindow(this, game) { Owner = this }.ShowDialog();
            }
        }

        private void AddNewEmulatorMenuItem_Click(object sender, RoutedEventArgs e)
        {
            new AddNewEmulatorWizardWindow { Owner = this }.ShowDialog();
        }
    }
}

/*
 * Imports games into the game list of the Windows platform, taking them either from a Steam
 * account or from files picked on disk. Radio buttons on the source page choose which branch of
 * pages follows. The Steam branch builds SteamProvider when the credentials page unloads and fills
 * a list box from it, while the file branch fills a second list box from folder and file dialogs.
 * Throughout, each page's CanSelectNextPage follows whether its input or list has content. On
 * finish, the list boxes' contents become Game entries that are saved before the main window's
 * collections are refreshed on the dispatcher.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Navigation;
using System.Windows.Threading;
using System.Windows.Forms;
using System.Linq;
using GameEnd.Lists;
using GameEnd.PlatformInfo;
using GameEnd.Providers;
using GameEnd.Utilities;
using GameEnd.Windows;
using Xceed.Wpf.Toolkit;
using MessageBox = System.Windows.MessageBox;

namespace GameEnd.Wizards
{
    public partial class ImportGamesWizardWindow
    {
        /// <summary>
        /// Set only in Wizard_Loaded; the page handlers that read it depend on that event having
        /// fired first.
        /// </summary>
        private Wizard Wizard { get; set; }

        /// <summary>
        /// Built when the credentials page unloads and then read when entering the Steam games page
        /// and in the finish step, so both depend on the credentials page having been visited.
        /// </summary>
        private Steam SteamProvider { get; set; }

        public MainWindow CurrentMainWindow { get; set; }

        public ImportGamesWizardWindow(MainWindow window)
        {
            InitializeComponent();
            CurrentMainWindow = window;
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // Opens the link's absolute URI through the shell's default handler and marks the
            // event handled so no further navigation is attempted.
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
            e.Handled = true;
        }

        private void Wizard_Loaded(object sender, RoutedEventArgs e)
        {
            Wizard = sender as Wizard;
        }

        private void OnWizardPrevious(object sender, RoutedEventArgs e)
        {
        }

        private void OnWizardNext(object sender, RoutedEventArgs e)
        {
        }

        private void OnWizardFinish(object sender, RoutedEventArgs e)
        {
            // Every imported game, from either source, gets this one platform name, which is also
            // used afterwards to look the platform up for the refresh.
            string platformName = new MicrosoftWindows().Info.Name;
            PlatformList platformList = new PlatformList();
            GameList gameList = new GameList(platformName);

            // A non-empty Steam list always wins, even if the file list also has items; the file
            // list is imported only when the Steam list is empty.
            if (importedSteamGamesListBox.Items.Count != 0)
            {
                // Each Steam game is matched by name against every item left in the list box, so
                // only games the user did not remove are imported, and a name that matches several
                // items is added once per match.
                foreach (var steamGame in SteamProvider.GetAllGames())
                {
                    foreach (var listItem in importedSteamGamesListBox.Items)
                    {
                        if (((ListBoxItem) listItem).Content.ToString().Equals(steamGame[Steam.Keys.Name].ToString()))
                        {
                            Game newGame = new Game(null)
                            {
                                Platform = platformName,
                                Name = steamGame[Steam.Keys.Name].ToString(),
                                FilePath = $"steam://rungameid/{steamGame[Steam.Keys.AppId]}"
                            };
                            gameList.AddGame(newGame);
                        }
                    }
                }
            }
            else
            {
                for (int k = 0; k < importedGamesListBox.Items.Count; k++)
                {
                    // Entries that are not ListBoxItem instances are skipped.
                    if (importedGamesListBox.Items[k] is ListBoxItem listItem)
                    {
                        // The name is derived from the stored path, and the full path itself
                        // becomes FilePath.
                        Game game = new Game(listItem.Content.ToString().GetFileNameWithoutExtension())
                        {
                            Platform = platformName,
                            FilePath = listItem.Content.ToString()
                        };

                        gameList.AddGame(game);
                    }
                }
            }
            gameList.Save();
            // The main window refresh is queued at Background priority rather than run inside this
            // handler, and it happens after the list has been saved.
            Dispatcher.BeginInvoke(DispatcherPriority.Background, (Action)(() =>
            {
                CurrentMainWindow.PopulatePlatformsCollection();
                CurrentMainWindow.PopulateGamesCollection(platformList.GetPlatformByName(platformName), true);
            }));
        }

        private void getGamesFromSteamRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            // Picking Steam routes Next to the credentials page; the file system button routes it
            // to the file selection page instead.
            GameSourceChooserPage.NextPage = EnterSteamCredentialsPage;
        }

        private void getGamesFromFileSystemRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            GameSourceChooserPage.NextPage = SelectGamesPage;
        }

        private void EnterSteamCredentialsPage_Enter(object sender, RoutedEventArgs e)
        {
            // Next is allowed only once some Steam id has been typed; the TextChanged handler
            // keeps this in step while typing.
            Wizard.CanSelectNextPage = steamIdTextBox.Text.Length > 0;
        }

        private void EnterSteamCredentials_Unloaded(object sender, RoutedEventArgs e)
        {
            // A new provider replaces the old one each time this page unloads, even when the id is
            // empty.
            SteamProvider = new Steam(steamIdTextBox.Text);

            // With no id there is no request and no error message.
            if (steamIdTextBox.Text.Length <= 0) return;
            
            Dictionary<string, string> statusCodes = SteamProvider.RequestGamesList();

            // On success the handler returns and the wizard moves on normally.
            if (statusCodes[Steam.StatusCode.Code] == Steam.StatusCode.StatusOk) return;
            
            if (steamIdTextBox.Text.Length <= 0) return;
            
            // On failure the wizard is forced back onto the credentials page, and the returned
            // code and description are appended under two blank lines in the message.
            Wizard.CurrentPage = EnterSteamCredentialsPage;

            string errorText = $"{Environment.NewLine}{Environment.NewLine}Status Code: " +
                               $"{statusCodes[Steam.StatusCode.Code]}{Environment.NewLine}Description: " +
                               $"{statusCodes[Steam.StatusCode.Description]}";
            
            MessageBox.Show("Are you sure you entered your 64bit Steam id correctly?" + errorText, 
                "Error getting Steam response");
        }

        private void steamIdTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            Wizard.CanSelectNextPage = steamIdTextBox.Text.Length > 0;
        }

        private void SelectSteamGamesPage_Enter(object sender, RoutedEventArgs e)
        {
            // Cleared first so that entering the page again does not duplicate the entries.
            importedSteamGamesListBox.Items.Clear();
            foreach (var game in SteamProvider.GetAllGamesSortedAlphabetically())
            {
                ListBoxItem item = new ListBoxItem
                {
                    Content = game[Steam.Keys.Name].ToString(),
                    Foreground = Brushes.Black
                };

                importedSteamGamesListBox.Items.Add(item);
            }
            // Makes Back on the metadata page return to the Steam list rather than the file list.
            GetMetadataPage.PreviousPage = SelectSteamGamesPage;
            SelectSteamGamesPage.CanSelectNextPage = true;
        }

        private void removeSelectedSteamGamesButton_Click(object sender, RoutedEventArgs e)
        {
            if (importedSteamGamesListBox.Items.Count > 0)
            {
                if (MessageBox.Show("This will remove the selected Games from the list, do you wish to proceed?", "Remove selected Games from the List?", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // Walks SelectedItems backwards because removing an item from Items also drops
                    // it from SelectedItems, shrinking the collection being indexed.
                    for (int k = importedSteamGamesListBox.SelectedItems.Count - 1; k >= 0; k--)
                    {
                        var item = importedSteamGamesListBox.SelectedItems[k];
                        importedSteamGamesListBox.Items.Remove(item);
                    }

                    SelectSteamGamesPage.CanSelectNextPage = importedSteamGamesListBox.Items.Count > 0;
                }
            }
            else
            {
                // With an empty list this button instead sends the user back to the credentials
                // page with Next enabled.
                Wizard.CurrentPage = EnterSteamCredentialsPage;
                EnterSteamCredentialsPage.CanSelectNextPage = true;
            }
        }

        private void clearAllSteamGamesButton_Click(object sender, RoutedEventArgs e)
        {
            if (importedSteamGamesListBox.Items.Count <= 0)
                return;

            if (MessageBox.Show("This will remove all Games from the list, do you wish to proceed?", "Remove all Games from the List?", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                importedSteamGamesListBox.Items.Clear();
                SelectSteamGamesPage.CanSelectNextPage = false;
                // After clearing everything, the wizard returns to the credentials page so a new
                // list can be fetched.
                Wizard.CurrentPage = EnterSteamCredentialsPage;
                EnterSteamCredentialsPage.CanSelectNextPage = true;
            }
        }

        private void SelectGamesPage_Enter(object sender, RoutedEventArgs e)
        {
            // Keeps items added on an earlier visit counting toward Next.
            SelectGamesPage.CanSelectNextPage = importedGamesListBox.Items.Count > 0;
        }

        private void addGameFolderButton_Click(object sender, RoutedEventArgs e)
        {
            using (var fileDialog = new FolderBrowserDialog())
            {
                fileDialog.Description = "Select the Folder where your Games are located.";

                if (fileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK || string.IsNullOrWhiteSpace(fileDialog.SelectedPath))
                    return;

                DirectoryInfo selectedPath = new DirectoryInfo(fileDialog.SelectedPath);
                // Only non-hidden files directly in the chosen folder are listed, with no
                // subfolders and no filter on file type.
                foreach (var file in selectedPath.GetFiles().Where(f => !f.Attributes.HasFlag(FileAttributes.Hidden)))
                {
                    ListBoxItem item = new ListBoxItem
                    {
                        Content = $"{fileDialog.SelectedPath}\\{file}"
                    };
                    importedGamesListBox.Items.Add(item);
                }

                SelectGamesPage.CanSelectNextPage = importedGamesListBox.Items.Count > 0;
            }
        }

        private void addGameFilesButton_Click(object sender, RoutedEventArgs e)
        {
            using (OpenFileDialog fileDialog = new OpenFileDialog())
            {
                fileDialog.Title = "Select the Games you wish to import";
                // Only .exe files are offered, and several can be picked at once.
                fileDialog.Filter = "Executable files (*.exe) | *.exe";
                fileDialog.Multiselect = true;

                if (fileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return;

                foreach (string game in fileDialog.FileNames)
                {
                    ListBoxItem item = new ListBoxItem
                    {
                        Content = game
                    };
                    importedGamesListBox.Items.Add(item);
                }

                SelectGamesPage.CanSelectNextPage = importedGamesListBox.Items.Count > 0;
            }
        }

        private void removeSelectedGamesButton_Click(object sender, RoutedEventArgs e)
        {
            if (importedGamesListBox.Items.Count <= 0)
                return;

            if (MessageBox.Show("This will remove the selected Games from the list, do you wish to proceed?", "Remove selected Games from the List?", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                // Iterates backwards for the same reason as the Steam removal: each removal also
                // shrinks SelectedItems.
                for (int k = importedGamesListBox.SelectedItems.Count - 1; k >= 0; k--)
                {
                    var item = importedGamesListBox.SelectedItems[k];
                    importedGamesListBox.Items.Remove(item);
                }

                SelectGamesPage.CanSelectNextPage = importedGamesListBox.Items.Count > 0;
            }
        }

        private void clearAllGamesButton_Click(object sender, RoutedEventArgs e)
        {
            if (importedGamesListBox.Items.Count <= 0)
                return;

            if (MessageBox.Show("This will remove all Games from the list, do you wish to proceed?", "Remove all Games from the List?", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                importedGamesListBox.Items.Clear();
                SelectGamesPage.CanSelectNextPage = false;
            }
        }

        private void GetMetadataPage_Enter(object sender, RoutedEventArgs e)
        {
            // If either metadata option is already chosen, Next stays as it is; only with neither
            // checked is it disabled until one is picked.
            if (getMetadataNowRadioButton.IsChecked.Value || getMetadataLaterRadioButton.IsChecked.Value)
                return;

            GetMetadataPage.CanSelectNextPage = false;
        }

        private void getMetadataNowRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            GetMetadataPage.CanSelectNextPage = true;
            // Getting metadata now routes through the sources page, and Back from Finish returns
            // to the types page.
            FinishPage.PreviousPage = ChooseMetadataTypesPage;
            GetMetadataPage.NextPage = ChooseMetadataSourcesPage;
        }

        private void getMetadataLaterRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            GetMetadataPage.CanSelectNextPage = true;
            // Getting metadata later skips straight to Finish, and Back from Finish returns here.
            FinishPage.PreviousPage = GetMetadataPage;
            GetMetadataPage.NextPage = FinishPage;
        }
    }
}

/*
 * Lets the user edit one game's stored entry for a platform. There are two routes: by hand, or by
 * filling fields from the IGDB scraper. On load the controls are filled from the passed-in Game,
 * and for emulator platforms the emulator and RetroArch core lists are built. In the metadata
 * route, entering the types page looks up the platform id and candidate games, the matches page
 * keeps those whose names share words with the game's name, and finish fetches the checked match
 * and writes its fields into the Game. Otherwise finish copies every control into the Game. Both
 * routes save through UpdateGame.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using GameEnd.EmulatorInfo;
using GameEnd.Lists;
using GameEnd.Scrapers.IGDB;
using GameEnd.Utilities;
using GameEnd.Windows;
using Newtonsoft.Json.Linq;
using Xceed.Wpf.Toolkit.Core;
using Convert = System.Convert;
using Path = System.IO.Path;
using Settings = GameEnd.Properties.Settings;
using GameKeys = GameEnd.Scrapers.IGDB.Games.GameKeys;

namespace GameEnd.Wizards
{
    public partial class EditGameWizardWindow
    {
        #region Properties

        /// <summary>
        /// The Game handed to the constructor; edits are written into this same object, which is
        /// then re-added to the list in UpdateGame.
        /// </summary>
        private Game CurrentGame { get; set; }
        private MainWindow CurrentMainWindow { get; set; }
        private PlatformList CurrentPlatformList { get; set; }
        private Platform CurrentPlatform { get; set; }
        /// <summary>
        /// Set in the Platforms.GetId callback when the metadata types page is entered, and read
        /// later by OnWizardFinish for GetGameById.
        /// </summary>
        private int CurrentPlatformId { get; set; }
        /// <summary>
        /// Candidate games from Games.GetGameIds; stays null until that callback runs, and
        /// SelectGameMatchesPage_OnEnter returns early while it is null.
        /// </summary>
        private IEnumerable<JToken> ResponseData { get; set; }
        private GameList CurrentGameList { get; set; }
        /// <summary>
        /// The name the game had when the window loaded; UpdateGame looks up the stored entry by
        /// this name because both routes can change CurrentGame.Name.
        /// </summary>
        private string PreviousGameName { get; set; }

        #endregion Properties

        #region Class Implementation

        /// <summary>
        /// A check box that carries the IGDB game id of the match it shows, so OnWizardFinish can
        /// fetch that game directly.
        /// </summary>
        private class EditListCheckBox : CheckBox
        {
            public int GameId { get; set; }
        }
        
        #endregion Class Implementation

        #region Variables

        /// <summary>
        /// Shared text brush for every check box this class creates at run time.
        /// </summary>
        SolidColorBrush foregroundTextColor = new SolidColorBrush(Colors.Snow);
        
        #endregion Variables

        #region Constructors

        /// <summary>
        /// Only stores the window and game; the controls are filled later in
        /// EditGameWizardWindow_OnLoaded.
        /// </summary>
        public EditGameWizardWindow(MainWindow window, Game game)
        {
            InitializeComponent();
            CurrentMainWindow = window;
            CurrentGame = game;
        }

        #endregion Constructors

        #region Events

        private void EditGameWizardWindow_OnLoaded(object sender, RoutedEventArgs e)
        {
            // The list is loaded for the game's platform; UpdateGame removes the old entry from it
            // and adds the edited one.
            CurrentGameList = new GameList(CurrentGame.Platform);
            PreviousGameName = CurrentGame.Name;
            GameNameTextBox.Text = CurrentGame.Name;
            GamePlatformTextBox.Text = CurrentGame.Platform;
            GameFilePathTextBox.Text = CurrentGame.FilePath;
            GameDescriptionTextBox.Text = CurrentGame.Description ?? string.Empty;
            GamePlayersTextBox.Text = CurrentGame.Players ?? string.Empty;
            GameReleaseDateTextBox.Text = CurrentGame.ReleaseDate ?? string.Empty;
            GamePublisherTextBox.Text = CurrentGame.Publisher ?? string.Empty;
            GameDeveloperTextBox.Text = CurrentGame.Developer ?? string.Empty;
            // The "F" format uses the culture's default decimal count, so a rating of 7.5 shows as
            // "7.50" in most cultures.
            GameRatingTextBox.Text = CurrentGame.Rating.ToString("F");
            GameCompletedCheckBox.IsChecked = CurrentGame.Completed;
            BoxArtFrontTextBox.Text = CurrentGame.BoxArtFront ?? string.Empty;
            BoxArtBackTextBox.Text = CurrentGame.BoxArtBack ?? string.Empty;
            CartArtTextBox.Text = CurrentGame.CartArt ?? string.Empty;
            DiscArtTextBox.Text = CurrentGame.DiscArt ?? string.Empty;
            ClearLogoTextBox.Text = CurrentGame.ClearLogoPath ?? string.Empty;
            MusicTextBox.Text = CurrentGame.MusicPath ?? string.Empty;
            VideoTextBox.Text = CurrentGame.VideoPath ?? string.Empty;
            EmulatorCustomCmdArgsTextBox.Text = CurrentGame.CustomLaunchArgs ?? string.Empty;
            EmulatorAutoHotKeyScriptTextBox.Text = CurrentGame.AutoHotkeyScript ?? string.Empty;
            ProgramToLaunchTextBox.Text = CurrentGame.LaunchProgramPath ?? string.Empty;
            LaunchProgramBeforeGameCheckBox.IsChecked = CurrentGame.LaunchProgramBeforeGame;
            CloseProgramWhenQuittingGameCheckBox.IsChecked = CurrentGame.CloseProgramWhenQuittingGame;
            var emulatorList = new EmulatorList(null);
            CurrentPlatformList = new PlatformList();
            CurrentPlatform = CurrentPlatformList.GetPlatformByName(CurrentGame.Platform);                 
            var emulatorUsed = false;

            // Platforms without emulators hide the emulator option and return here, so both
            // emulator combo boxes stay empty.
            if (!CurrentPlatform.UsesEmulators)
            {
                EditEmulatorRadioButton.Visibility = System.Windows.Visibility.Hidden;
                return;
            }

            // Each emulator set up for this game's platform is added to the emulator combo box;
            // RetroArch entries also fill the core combo box.
            foreach (var emulatorInfo in emulatorList.GetAllEmulators(CurrentGame.Platform))
            {
                var currentEmulator = emulatorInfo.ToObject<Emulator>();
                
                // Compared case-insensitively with the name reported by a new RetroArch instance;
                // other emulators get no core list.
                if (currentEmulator.Name.Equals(new RetroArch().Info.Name, StringComparison.OrdinalIgnoreCase))
                {
                    var emulatorDirectory = Path.GetDirectoryName(currentEmulator.FilePath);
                    // Cores are read from a "cores" folder beside the emulator executable, and
                    // every .dll in it and its subfolders becomes a choice.
                    var coresPath = $@"{emulatorDirectory}\cores";
                    var coresDir = new DirectoryInfo(coresPath);

                    foreach (var coreFile in coresDir.GetFiles("*.dll", SearchOption.AllDirectories))
                    {
                        GameEmulatorCoreComboBox.Items.Add(coreFile.Name);

                        // When a core's file name matches the emulator's configured Core, that
                        // entry, just added as the last item, is selected.
                        if (currentEmulator.Core.GetFileNameWithExtension().Equals(coreFile.Name, StringComparison.OrdinalIgnoreCase))
                        {
                            // Set the index to the item we just added since it's what the current emulator is using for the core
                            GameEmulatorCoreComboBox.SelectedIndex = GameEmulatorCoreComboBox.Items.Count - 1;
                            emulatorUsed = true;
                        }
                    }

                    // If no listed core matched, the first core is selected.
                    if (!emulatorUsed)
                    {
                        GameEmulatorCoreComboBox.SelectedIndex = 0;
                    }
                }

                GameEmulatorComboBox.Items.Add(currentEmulator.Name);
            }

            // The first listed emulator is selected, whatever emulator the game currently stores.
            GameEmulatorComboBox.SelectedIndex = 0;
        }

        private void OnWizardFinish(object sender, CancelRoutedEventArgs e)
        {
            var gameFoundFromSources = false;

            // Every item here is an EditListCheckBox because SelectGameMatchesPage_OnEnter adds
            // only that type.
            foreach (EditListCheckBox item in GameMatchesListBox.Items)
            {
                if (item.IsChecked.Value)
                {
                    gameFoundFromSources = true;
                    // Index 0 is the "Box Art/Cover" box, since ChooseMetadataTypesPage_OnLoaded
                    // adds it first. Its state is read now, before the asynchronous request.
                    var isCoverChosen = ((CheckBox) MetadataTypesListBox.Items[0]).IsChecked == true;
                    // The callback runs when IGDB answers. It copies each field the response
                    // contains into CurrentGame, optionally queues the cover, then saves through
                    // UpdateGame.
                    Games.GetGameById(CurrentPlatformId, item.GameId, response =>
                    {
                        if (response[GameKeys.Name] != null)
                        {
                            CurrentGame.Name = response[GameKeys.Name].ToString();
                        }

                        if (response[GameKeys.Summary] != null)
                        {
                            CurrentGame.Description = response[GameKeys.Summary].ToString() ?? string.Empty;
                        }

                        if (response[GameKeys.Rating] != null)
                        {
                            CurrentGame.Rating = Convert.ToDouble(response[GameKeys.Rating].ToString());
                        }

                        if (response[GameKeys.ReleaseMonth] != null && response[GameKeys.ReleaseYear] != null)
                        {
                            // Month and year are joined with a slash, for example month 3 and year
                            // 1998 give "3/1998".
                            CurrentGame.ReleaseDate = $"{response[GameKeys.ReleaseMonth]}/{response[GameKeys.ReleaseYear]}";
                        }
                        
                        // Any failure in the cast or in the file and download steps is swallowed,
                        // so the game is still saved without a cover.
                        try
                        {
                            var cover = (JObject) response[GameKeys.CoverArray];

                            if (cover != null && isCoverChosen)
                            {
                                // Images go under the image root, then the platform's developer,
                                // the platform, Games, and the game name without special
                                // characters. The name used here may already come from the
                                // response.
                                var gameDirectory = $@"{Settings.Default.PlatformsImagePath}{CurrentPlatform.Developer}\{CurrentGame.Platform}\Games\{CurrentGame.Name.RemoveSpecialCharacters()}";
                                // Prefixed with "http:" to form a full URL from the scraped cover
                                // address.
                                var gameCoverUrl = $"http:{cover[GameKeys.Url]}";
                                Directory.CreateDirectory(gameDirectory);
                                // The thumbnail size marker is swapped for the large cover size.
                                // BoxArtFront is set to the target path at once, without waiting
                                // for the queued download.
                                DownloadManager.AddItem(gameCoverUrl.Replace(ImageSizes.Thumbnail, ImageSizes.CoverLarge), $@"{gameDirectory}\Cover.png");
                                CurrentGame.BoxArtFront = $@"{gameDirectory}\Cover.png";
                            }
                        }
                        catch (Exception)
                        {
                            // ignored
                        }

                        UpdateGame();
                    });
                }
            }

            // If there was no game found from the sources, just update with the existing data
            if (gameFoundFromSources)
            {
                // When a match was checked, the values typed into the controls are not applied;
                // the asynchronous callback saves the game instead.
                return;
            }

            // Manual route: every field is taken from its control, overwriting whatever was picked
            // with the path buttons.
            CurrentGame.Name = GameNameTextBox.Text;
            CurrentGame.Platform = GamePlatformTextBox.Text;
            CurrentGame.FilePath = GameFilePathTextBox.Text;
            CurrentGame.Description = GameDescriptionTextBox.Text;
            CurrentGame.Players = GamePlayersTextBox.Text;
            CurrentGame.ReleaseDate = GameReleaseDateTextBox.Text;
            CurrentGame.Publisher = GamePublisherTextBox.Text;
            CurrentGame.Developer = GameDeveloperTextBox.Text;
            // The rating is truncated, not rounded, to two decimals: 7.789 gives 778.9, then 778,
            // then 7.78. Text that does not parse leaves the old rating.
            if (double.TryParse(GameRatingTextBox.Text, out var rating))
            {
                CurrentGame.Rating = Math.Truncate(rating * 100) / 100;
            }
            CurrentGame.Completed = GameCompletedCheckBox.IsChecked.Value;
            CurrentGame.BoxArtFront = BoxArtFrontTextBox.Text;
            CurrentGame.BoxArtBack = BoxArtBackTextBox.Text;
            CurrentGame.CartArt = CartArtTextBox.Text;
            CurrentGame.DiscArt = DiscArtTextBox.Text;
            CurrentGame.ClearLogoPath = ClearLogoTextBox.Text;
            CurrentGame.MusicPath = MusicTextBox.Text;
            CurrentGame.VideoPath = VideoTextBox.Text;
            CurrentGame.CustomLaunchArgs = EmulatorCustomCmdArgsTextBox.Text;
            CurrentGame.AutoHotkeyScript = EmulatorAutoHotKeyScriptTextBox.Text;
            CurrentGame.LaunchProgramPath = ProgramToLaunchTextBox.Text;
            CurrentGame.LaunchProgramBeforeGame = LaunchProgramBeforeGameCheckBox.IsChecked.Value;
            CurrentGame.CloseProgramWhenQuittingGame = CloseProgramWhenQuittingGameCheckBox.IsChecked.Value;                
            // Emulator and core are written only when the emulator option was chosen on the first
            // page; otherwise the stored values stay.
            if (EditEmulatorRadioButton.IsChecked == true)
            {
                CurrentGame.Emulator = GameEmulatorComboBox.SelectedItem?.ToString();
                CurrentGame.Core = GameEmulatorCoreComboBox.SelectedItem?.ToString();
            }
            UpdateGame();
        }
        
        /// <summary>
        /// Finds the stored entry under the name from load time, then removes it, adds CurrentGame
        /// and saves. The lookup has to use PreviousGameName because Name may have changed.
        /// </summary>
        private void UpdateGame()
        {
            var currentGame = CurrentGameList.GetGameByName(PreviousGameName);
            CurrentGameList.RemoveGame(currentGame);
            CurrentGameList.AddGame(CurrentGame);
            CurrentGameList.Save();

            // The main window's game list is refreshed through the window's Dispatcher at
            // Background priority, so it runs on the UI thread even when UpdateGame is called from
            // a scraper callback.
            Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() =>
            {
                CurrentMainWindow.PopulateGamesCollection(CurrentPlatform, true);
            }));
        }

        /// <summary>
        /// Sends the first page's Next button to the page for the chosen radio button; an unmatched
        /// name leaves NextPage as it was.
        /// </summary>
        private void ChooseEditOptionRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            if (!(sender is RadioButton radioButton))
            {
                return;
            }

            switch (radioButton.Name)
            {
                case "EditDetailsRadioButton":
                    ChooseOptionPage.NextPage = EditDetailsPage;
                    break;

                case "EditLaunchArgsRadioButton":
                    ChooseOptionPage.NextPage = EditLaunchArgsPage;
                    break;

                case "EditEmulatorRadioButton":
                    ChooseOptionPage.NextPage = EditEmulatorPage;
                    break;

                case "EditMetaDataRadioButton":
                    ChooseOptionPage.NextPage = EditMetadataPage;
                    break;

                case "GetMetadataRadioButton":
                    ChooseOptionPage.NextPage = ChooseMetadataSourcesPage;
                    break;
            }
        }

        private void ChooseGameFilePathButton_OnClick(object sender, RoutedEventArgs e)
        {
            using (var openFileDialog = new System.Windows.Forms.OpenFileDialog())
            {
                openFileDialog.Title = "Select the file path to the Game.";
                openFileDialog.Filter = "Game file (*.*) | *.*";
                openFileDialog.Multiselect = false;
                // The dialog opens in the folder of the game's current file.
                openFileDialog.InitialDirectory = CurrentGame.FilePath.GetDirectoryForFilePath();

                if (openFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }

                // The chosen path goes straight into CurrentGame as well as the text box; a manual
                // finish reads it back from the text box.
                CurrentGame.FilePath = openFileDialog.FileName;
                GameFilePathTextBox.Text = CurrentGame.FilePath;
            }
        }

        private void ChooseLaunchProgramFilePathButton_OnClick(object sender, RoutedEventArgs e)
        {
            using (var openFileDialog = new System.Windows.Forms.OpenFileDialog())
            {
                openFileDialog.Title = "Select the file path to the program to launch.";
                openFileDialog.Filter = "Executable files (*.exe) | *.exe";
                openFileDialog.Multiselect = false;
                openFileDialog.InitialDirectory = CurrentGame.FilePath.GetDirectoryForFilePath();

                if (openFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }

                // Only the text box is updated; the path reaches CurrentGame when the manual route
                // finishes.
                ProgramToLaunchTextBox.Text = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// One handler serves all the media path buttons and picks the field to set by the button's
        /// name.
        /// </summary>
        private void EditMetadataPathButton_Click(object sender, RoutedEventArgs e)
        {
            if (!(sender is Button button))
            {
                return;
            }

            using (var openFileDialog = new System.Windows.Forms.OpenFileDialog())
            {
                openFileDialog.Title = "Select the file path";
                openFileDialog.Multiselect = false;
                openFileDialog.InitialDirectory = CurrentGame.FilePath.GetDirectoryForFilePath();
                // No filter is set, so any file can be chosen.
                var confirmed = openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK;

                if (!confirmed)
                {
                    return;
                }

                switch (button.Name)
                {
                    case "BoxArtFrontFilePathButton":
                        CurrentGame.BoxArtFront = openFileDialog.FileName;
                        BoxArtFrontTextBox.Text = CurrentGame.BoxArtFront;
                        break;

                    case "BoxArtBackFilePathButton":
                        CurrentGame.BoxArtBack = openFileDialog.FileName;
                        BoxArtBackTextBox.Text = CurrentGame.BoxArtBack;
                        break;

                    case "CartArtFilePathButton":
                        CurrentGame.CartArt = openFileDialog.FileName;
                        CartArtTextBox.Text = CurrentGame.CartArt;
                        break;

                    case "DiscArtFilePathButton":
                        CurrentGame.DiscArt = openFileDialog.FileName;
                        DiscArtTextBox.Text = CurrentGame.DiscArt;
                        break;

                    case "ClearLogoFilePathButton":
                        CurrentGame.ClearLogoPath = openFileDialog.FileName;
                        ClearLogoTextBox.Text = CurrentGame.ClearLogoPath;
                        break;

                    case "MusicFilePathButton":
                        CurrentGame.MusicPath = openFileDialog.FileName;
                        MusicTextBox.Text = CurrentGame.MusicPath;
                        break;

                    case "VideoFilePathButton":
                        CurrentGame.VideoPath = openFileDialog.FileName;
                        VideoTextBox.Text = CurrentGame.VideoPath;
                        break;
                }
            }
        }
        
        private void ChooseMetadataSourcesPage_OnLoaded(object sender, RoutedEventArgs e)
        {
            // The guard stops a duplicate source entry each time the page loads again.
            if (MetadataSourcesListBox.Items.Count > 0)
            {
                return;
            }

            var metadataOption = new CheckBox {Content = "IGDB", Foreground = foregroundTextColor};
            MetadataSourcesListBox.Items.Add(metadataOption);
        }

        private void ChooseMetadataTypesPage_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Item order matters: OnWizardFinish reads the cover choice from index 0.
            if (MetadataTypesListBox.Items.Count > 0)
            {
                return;
            }

            var metadataOption = new CheckBox {Content = "Box Art/Cover", Foreground = foregroundTextColor};
            var screenshotOption = new CheckBox {Content = "Screenshots", Foreground = foregroundTextColor};
            MetadataTypesListBox.Items.Add(metadataOption);
            MetadataTypesListBox.Items.Add(screenshotOption);
        }

        /// <summary>
        /// Next stays disabled until two chained lookups finish: the platform id, then the games
        /// matching the name without special characters. The last callback re-enables Next on the
        /// application dispatcher and stops the loading wheel.
        /// </summary>
        private void ChooseMetadataTypesPage_OnEnter(object sender, RoutedEventArgs e)
        {
            ChooseMetadataTypesPage.CanSelectNextPage = false;

            Platforms.GetId(CurrentGame.Platform, platformId =>
            {
                CurrentPlatformId = platformId;
                Games.GetGameIds(platformId, CurrentGame.Name.RemoveSpecialCharacters(), response =>
                {
                    ResponseData = response;

                    Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() =>
                    {
                        MetadataScraperLoadingWheel.Spin = false;
                        ChooseMetadataTypesPage.CanSelectNextPage = true;
                    }));
                });
            });
        }

        private void SelectGameMatchesPage_OnEnter(object sender, RoutedEventArgs e)
        {
            // Matches are built only once; on later visits the existing list is kept.
            if (GameMatchesListBox.Items.Count > 0)
            {
                return;
            }

            if (ResponseData == null)
            {
                return;
            }

            foreach (var token in ResponseData)
            {
                var gameName = token[GameKeys.Name].ToString();
                // A candidate is kept if the current name contains it or at least one word
                // matches.
                var wordComparison = CurrentGame.Name.ContainsWords(gameName);

                // If the game name contains any part of the current game name or matches any of the game name's words
                if (!wordComparison.Contains && wordComparison.TotalWordMatches < 1)
                {
                    continue;
                }

                var metadataGameOption = new EditListCheckBox
                {
                    Content = gameName,
                    GameId = Convert.ToInt32(token[GameKeys.Id].ToString()),
                    Foreground = foregroundTextColor
                };

                GameMatchesListBox.Items.Add(metadataGameOption);
            }
        }

        /// <summary>
        /// PreviewMouseDown fires before the clicked box toggles, so clearing every box first
        /// leaves at most the clicked one checked, like a single choice.
        /// </summary>
        private void GameMatchesListBox_OnPreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            foreach (EditListCheckBox gameMatch in GameMatchesListBox.Items)
            {
                gameMatch.IsChecked = false;
            }
        }
        #endregion Events
    }
}

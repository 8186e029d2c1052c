using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using GameEnd.Input;
using GameEnd.Lists;

namespace GameEnd.Windows
{
    /// <summary>
    /// Interaction logic for GamesWindow.xaml
    /// </summary>
    public partial class GamesWindow
    {
        private GamePadInput GamePadInputInstance { get; set; }
        private int CurrentPlatformIndex { get; set; }
        private List<Game> Games { get; set; }
        private Audio MusicPlayer { get; set; }

        public GamesWindow(Platform platform, int platformIndex)
        {
            InitializeComponent();

            CurrentPlatformIndex = platformIndex;
            Games = new GameList(platform.Name).GetAllGamesSortedAlphabetically().Select(token => token.ToObject<Game>()).ToList();

            PlatformNameTextBlock.Text = platform.Name;
            GamesListBox.ItemsSource = Games;

            GamePadInputInstance = new GamePadInput();
            GamePadInputInstance.AddStateChangedHandler(Gamepad_StateChanged);

            KeyUp += Window_KeyUp;

            GamePadInputInstance.StopPolling();
            GamePadInputInstance.StartPolling();
        }

        /// <summary>
        /// Creates the music player, which binds to the main window, and selects the first game.
        /// </summary>
        /// <param name="sender">Calling control.</param>
        /// <param name="e">Relevant event arguments.</param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Application.Current.MainWindow = this;
            MusicPlayer = new Audio();
            SelectGame(0);
        }

        /// <summary>
        /// Handles all logic for Gamepad_StateChanged event from the gamepad.
        /// </summary>
        /// <param name="sender">Calling control.</param>
        /// <param name="e">Relevant event arguments.</param>
        private void Gamepad_StateChanged(object sender, EventArgs e)
        {
            if (GamePadInputInstance.Gamepad.Dpad_Up_up)
            {
                SelectGame(GamesListBox.SelectedIndex - 1);
            }
            else if (GamePadInputInstance.Gamepad.Dpad_Down_up)
            {
                SelectGame(GamesListBox.SelectedIndex + 1);
            }
            else if (GamePadInputInstance.Gamepad.A_up)
            {
                LaunchSelectedGame();
            }
            else if (GamePadInputInstance.Gamepad.Back_up)
            {
                ReturnToPlatforms();
            }
        }

        /// <summary>
        /// Handles all logic for keyboard input.
        /// </summary>
        /// <param name="sender">Calling control.</param>
        /// <param name="e">Relevant event arguments.</param>
        private void Window_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            switch (e.Key)
            {
                case System.Windows.Input.Key.Up:
                    SelectGame(GamesListBox.SelectedIndex - 1);
                    break;
                case System.Windows.Input.Key.Down:
                    SelectGame(GamesListBox.SelectedIndex + 1);
                    break;
                case System.Windows.Input.Key.Return:
                    LaunchSelectedGame();
                    break;
                case System.Windows.Input.Key.Escape:
                    ReturnToPlatforms();
                    break;
            }
        }

        /// <summary>
        /// Selects the game at the index, wrapping around at either end, and plays its music.
        /// </summary>
        /// <param name="index">Index of the game.</param>
        private void SelectGame(int index)
        {
            if (Games.Count == 0) return;

            GamesListBox.SelectedIndex = (index + Games.Count) % Games.Count;
            GamesListBox.ScrollIntoView(GamesListBox.SelectedItem);
            Games[GamesListBox.SelectedIndex].PlayMusic(MusicPlayer);
        }

        private void LaunchSelectedGame()
        {
            if (!(GamesListBox.SelectedItem is Game game)) return;

            game.StopMusic(MusicPlayer);
            game.Launch(this);
        }

        /// <summary>
        /// Stops the music and goes back to the platforms, on the platform this window was opened for.
        /// </summary>
        private void ReturnToPlatforms()
        {
            MusicPlayer.Stop();
            GamePadInputInstance.StopPolling();
            GamePadInputInstance.RemoveStateChangedHandler(Gamepad_StateChanged);

            var platformsWindow = new PlatformsWindow { CurrentPlatformIndex = CurrentPlatformIndex };
            platformsWindow.Show();
            Close();
        }
    }
}

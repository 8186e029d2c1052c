/*
 * Runs the couch-mode platform picker. The constructor checks that the theme folders exist and
 * exits the process if they do not. It then keeps only platforms that have at least one game,
 * builds the overlay, the tint, a black fallback background and the logo wheel, and starts gamepad
 * polling. On load, the window either plays the startup video with its visuals hidden, or plays a
 * random video for the selected platform. The shared flag App.CouchMode.ShownCouchModeStartupVideo
 * decides whether navigation is allowed and what A or Return does. Navigation wraps
 * CurrentPlatformIndex and restarts a 600 ms timer so a video loads only once input pauses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.Windows.Threading;
using GameEnd.Controls;
using GameEnd.Input;
using GameEnd.Lists;
using GameEnd.Properties;
using Meta.Vlc;
using Meta.Vlc.Interop.Media;
using Meta.Vlc.Wpf;
using Newtonsoft.Json.Linq;

namespace GameEnd.Windows
{
    /// <summary>
    /// Interaction logic for PlatformsWindow.xaml
    /// </summary>
    public partial class PlatformsWindow
    {
        /// <summary>
        /// Folder names joined into paths below the theme's Platform\Images directory for overlays,
        /// clear logos and backgrounds.
        /// </summary>
        private static class DirectoryNames
        {
            public static readonly string Platform = "Platform";
            public static readonly string Overlays = "Overlays";
            public static readonly string Images = "Images";
            public static readonly string ClearLogos = "Clear Logos";
            public static readonly string Clear = "Clear";
            public static readonly string Backgrounds = "Backgrounds";
        }

        private PlatformList CurrentPlatformList { get; set; }
        private GamePadInput GamePadInputInstance { get; set; }
        /// <summary>
        /// Index into Platforms and the wheel's image list. Window_Loaded uses it as the starting
        /// selection, and GetNextVideo and GetPreviousVideo wrap it to stay within 0..Count-1.
        /// </summary>
        public int CurrentPlatformIndex { get; set; }
        /// <summary>
        /// Holds only platforms whose game list is non-empty, in alphabetical order, so it can be
        /// empty and every indexing caller checks Count first.
        /// </summary>
        private List<Platform> Platforms { get; set; }
        private PlatformWheel CurrentPlatformWheel { get; set; }
        private Random RandomGenerator { get; set; }
        /// <summary>
        /// Set by the first closing attempt so that the Close issued after the fade-out goes
        /// through instead of being cancelled again.
        /// </summary>
        private bool HasWindowFaded { get; set; }
        private string CurrentThemeName { get; set; } = "Default";

        private DrawingImage DefaultBackground { get; set; }

        private string ThemePath { get; set; }

        private string PlatformImagePath { get; set; }

        /// <summary>
        /// Debounce timer that the navigation methods restart, and whose tick plays the selected
        /// platform's video once.
        /// </summary>
        private DispatcherTimer VideoPlayTimer { get; set; }

        public PlatformsWindow()
        {
            InitializeComponent();

            CurrentPlatformList = new PlatformList();
            Platforms = new List<Platform>();
            RandomGenerator = new Random();

            // The two parts are joined with no separator, so CouchModeImagePath must end with one;
            // for example "Themes\" plus "Default" gives "Themes\Default".
            ThemePath = string.Format("{0}{1}",
                Settings.Default.CouchModeImagePath, CurrentThemeName);

            string errorMessage = null;

            if (!Directory.Exists(System.IO.Path.GetFullPath(Settings.Default.CouchModeImagePath)))
            {
                errorMessage = System.IO.Path.GetFullPath(Settings.Default.CouchModeImagePath);
            }

            // When both folders are missing, this check runs second, so the message names the
            // theme folder.
            if (!Directory.Exists(System.IO.Path.GetFullPath(ThemePath)))
            {
                errorMessage = System.IO.Path.GetFullPath(ThemePath);
            }

            if (errorMessage != null)
            {
                MessageBox.Show($"The following folder cannot be located: {errorMessage}." +
                                $" Please make sure it exists on the file system and contains the required theme " +
                                $"files.", "Theme resource missing.");
                // Ends the process at once; the window is never shown.
                Environment.Exit(0);
            }

            // Has a trailing backslash, so file and folder names are appended directly; for
            // example "Themes\Default\Platform\Images\".
            PlatformImagePath = string.Format("{0}{1}\\{2}\\{3}\\", Settings.Default.CouchModeImagePath,
                CurrentThemeName, DirectoryNames.Platform, DirectoryNames.Images);

            foreach (var jToken in CurrentPlatformList.GetAllPlatformsSortedAlphabetically())
            {
                // A game list is built for each platform name only to count its games; platforms
                // with zero games are dropped.
                var games = new GameList(jToken[PlatformList.Keys.Name].ToString());

                if (games.GetGameCount() <= 0) continue;
                Platforms.Add(jToken.ToObject<Platform>());
            }

            var overlayPath = $"{PlatformImagePath}{DirectoryNames.Overlays}\\Default.png";

            // With no startup video file on disk, the startup phase is marked as done, so the
            // window starts directly in platform-selection mode.
            if (!App.CouchMode.ShownCouchModeStartupVideo && !File.Exists(Settings.Default.StartupVideoPath))
            {
                App.CouchMode.ShownCouchModeStartupVideo = true;
            }

            System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.None;

            // The same overlay image also becomes the tint rectangle's opacity mask below, so the
            // blue tint shows only where the overlay is opaque.
            PlatformOverlay.Source = new BitmapImage(new Uri(System.IO.Path.GetFullPath(overlayPath), UriKind.RelativeOrAbsolute));
            PlatformOverlay.Stretch = Stretch.UniformToFill;
            PlatformOverlay.Opacity = 0;
            TintRectangle.OpacityMask = new ImageBrush
            {
                ImageSource = new BitmapImage(new Uri(System.IO.Path.GetFullPath(overlayPath), UriKind.RelativeOrAbsolute))
            };
            // The brush opacity of 0.5 multiplies with the rectangle opacity of 0.8 set in
            // ShowChildren, giving an effective tint strength of 0.4.
            TintRectangle.Fill = new SolidColorBrush
            {
                Color = Color.FromRgb(0x00, 0x00, 0xFF),
                Opacity = 0.5
            };
            // The overlay, tint, background, wheel and name all start transparent; ShowChildren
            // reveals them once the startup video is over.
            TintRectangle.Opacity = 0;

            var platformNameList = new List<string>();

            foreach (var platform in Platforms)
            {
                // Logo paths are added in the same order as Platforms, so a wheel position and
                // CurrentPlatformIndex refer to the same platform.
                platformNameList.Add($"{PlatformImagePath}{DirectoryNames.ClearLogos}\\{DirectoryNames.Clear}\\{platform.Name}.png");
            }

            // Create fallback background if a background image is not available
            var drawingVisual = new DrawingVisual();
            using (var drawingContext = drawingVisual.RenderOpen())
            {
                // The black rectangle is sized to the primary screen so it fills the background
                // when no platform image exists.
                drawingContext.DrawRectangle(
                    Brushes.Black,
                    null,
                    new Rect(0, 0,
                        SystemParameters.PrimaryScreenWidth,
                        SystemParameters.PrimaryScreenHeight));
            }

            DefaultBackground = new DrawingImage(drawingVisual.Drawing);

            PlatformBackground.Source = DefaultBackground;
            PlatformBackground.Opacity = 0;

            CurrentPlatformWheel = new PlatformWheel(PlatformGrid);
            CurrentPlatformWheel.SetImages(platformNameList);
            CurrentPlatformWheel.Opacity = 0;

            // The 600 ms delay lets several quick scroll steps settle before a video is loaded.
            VideoPlayTimer = new DispatcherTimer
            {
                Interval = TimeSpan.FromMilliseconds(600)
            };
            VideoPlayTimer.Tick += VideoPlayTimer_Tick;

            GamePadInputInstance = new GamePadInput();
            GamePadInputInstance.AddStateChangedHandler(Gamepad_StateChanged);

            KeyUp += Window_KeyUp;

            // Polling is stopped and then started again, so it runs from a fresh start with the
            // handler above attached.
            GamePadInputInstance.StopPolling();
            GamePadInputInstance.StartPolling();
            HasWindowFaded = false;
        }

        /// <summary>
        /// Sets selected platform name and calls PlayInitialVideo.
        /// </summary>
        /// <param name="sender">Calling control.</param>
        /// <param name="e">Relevant event arguments.</param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // With no platforms, every index below would be out of range, so loading stops here
            // and no fade-in or video happens.
            if (Platforms.Count <= 0) return;

            PlatformNameTextBlock.Text = Platforms[CurrentPlatformIndex].Name;
            PlatformNameTextBlock.Opacity = 0;

            CurrentPlatformWheel.SetInitialIndex(CurrentPlatformIndex);

            // Subscribed so the end of the startup video can switch the window into platform mode;
            // CleanupTargetVideo removes it.
            MediaPlayer.StateChanged += Player_StateChanged;

            // Visuals stay hidden while the startup video is still pending.
            ShowChildren(App.CouchMode.ShownCouchModeStartupVideo);

            Opacity = 0;

            // The window is faded from 0 to 1 over half a second.
            var animation = new DoubleAnimation(1, TimeSpan.FromSeconds(.5));
            BeginAnimation(OpacityProperty, animation);

            UpdateBackgroundImage();
            PlayInitialVideo();
        }

        /// <summary>
        /// Display intro video if first time accessing Couch Mode. Else, play platform video.
        /// </summary>
        private void PlayInitialVideo()
        {
            if (!App.CouchMode.ShownCouchModeStartupVideo)
            {
                if (!File.Exists(System.IO.Path.GetFullPath(Settings.Default.StartupVideoPath)))
                {
                    App.CouchMode.ShownCouchModeStartupVideo = true;
                }
                else
                {
                    // Loading and playing happen in a continuation after a 100 ms delay rather
                    // than directly in this call.
                    Task.Delay(100).ContinueWith(t =>
                    {
                        MediaPlayer.LoadMedia(System.IO.Path.GetFullPath(Settings.Default.StartupVideoPath));
                        MediaPlayer.Play();
                    });
                    // Returns so that PlayTargetVideo does not replace the startup video;
                    // Player_StateChanged starts the platform video when the startup video ends.
                    return;
                }
            }

            // Reached when the startup video was already shown or its file is missing.
            PlayTargetVideo();
        }

        /// <summary>
        /// Shows MediaPlayer window children.
        /// </summary>
        /// <param name="show"></param>
        private void ShowChildren(bool show)
        {
            // The chosen levels are background 1, overlay 0.5, tint 0.8, wheel 1 and name 1; all
            // go to 0 when hidden.
            PlatformBackground.Opacity = show ? 1 : 0;
            PlatformOverlay.Opacity = show ? 0.5 : 0;
            TintRectangle.Opacity = show ? 0.8 : 0;
            CurrentPlatformWheel.Opacity = show ? 1 : 0;
            PlatformNameTextBlock.Opacity = show ? 1 : 0;
        }

        /// <summary>
        /// Handles all logic for Gamepad_StateChanged event from the gamepad.
        /// </summary>
        /// <param name="sender">Calling control.</param>
        /// <param name="e">Relevant event arguments.</param>
        private void Gamepad_StateChanged(object sender, EventArgs e)
        {
            // Scrolling is ignored during the startup video. Up moves forward through Platforms
            // and Down moves backward, each matching the wheel's scroll.
            if (App.CouchMode.ShownCouchModeStartupVideo)
            {
                if (GamePadInputInstance.Gamepad.Dpad_Up_up)
                {
                    CurrentPlatformWheel.ScrollToIndex(PlatformWheel.ScrollDirection.Up, true);
                    GetNextVideo();
                }
                else if (GamePadInputInstance.Gamepad.Dpad_Down_up)
                {
                    CurrentPlatformWheel.ScrollToIndex(PlatformWheel.ScrollDirection.Down, true);
                    GetPreviousVideo();
                }
            }

            // Stops the player and ends the process right away.
            if (GamePadInputInstance.Gamepad.Back_up)
            {
                MediaPlayer.Stop();
                Environment.Exit(0);
            }
            else if (GamePadInputInstance.Gamepad.A_up)
            {
                // Stopping with cleanup also detaches Player_StateChanged, which is why the
                // startup branch below sets the flag itself.
                StopTargetVideo(true);

                // During the startup video, A skips it and shows the platform video and visuals
                // instead of opening a platform.
                if (!App.CouchMode.ShownCouchModeStartupVideo)
                {
                    PlayTargetVideo();
                    ShowChildren(true);
                    App.CouchMode.ShownCouchModeStartupVideo = true;
                }
                else if (Platforms.Count > 0)
                {
                    // Polling is stopped and the handler removed, so this closing window no longer
                    // reacts to the gamepad while GamesWindow takes over.
                    GamePadInputInstance.StopPolling();
                    GamePadInputInstance.RemoveStateChangedHandler(Gamepad_StateChanged);
                    var gamesWindow = new GamesWindow(Platforms[CurrentPlatformIndex], CurrentPlatformIndex);
                    // Close is cancelled once by PlatformsWindow_OnClosing for its fade-out, while
                    // GamesWindow is shown straight away.
                    Close();
                    gamesWindow.Show();
                }
            }
        }

        /// <summary>
        /// Handles all logic for keyboard input (for debugging purposes only)
        /// </summary>
        /// <param name="sender">Calling control.</param>
        /// <param name="e">Relevant event arguments.</param>
        private void Window_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Mirrors the gamepad handling: Up and Down navigate, Escape exits, and Return skips
            // the startup video or opens the selected platform.
            switch (e.Key)
            {
                case System.Windows.Input.Key.Up:
                    if (!App.CouchMode.ShownCouchModeStartupVideo) return;
                    CurrentPlatformWheel.ScrollToIndex(PlatformWheel.ScrollDirection.Up, true);
                    GetNextVideo();
                    break;
                case System.Windows.Input.Key.Down:
                    if (!App.CouchMode.ShownCouchModeStartupVideo) return;
                    CurrentPlatformWheel.ScrollToIndex(PlatformWheel.ScrollDirection.Down, true);
                    GetPreviousVideo();
                    break;
                case System.Windows.Input.Key.Escape:
                    // Unlike the gamepad Back button, this also resets the position and detaches
                    // the state handler before exiting.
                    StopTargetVideo(true);
                    Environment.Exit(0);
                    break;
                case System.Windows.Input.Key.Return:
                    StopTargetVideo(true);

                    if (!App.CouchMode.ShownCouchModeStartupVideo)
                    {
                        PlayTargetVideo();
                        ShowChildren(true);
                        App.CouchMode.ShownCouchModeStartupVideo = true;
                    }
                    else if (Platforms.Count > 0)
                    {
                        GamePadInputInstance.StopPolling();
                        GamePadInputInstance.RemoveStateChangedHandler(Gamepad_StateChanged);

                        var gamesWindow = new GamesWindow(Platforms[CurrentPlatformIndex], CurrentPlatformIndex);
                        Close();
                        gamesWindow.Show();
                    }
                    break;
            }
        }

        // Private event handler - VideoPlayTimer_Tick
        private void VideoPlayTimer_Tick(object sender, EventArgs e)
        {
            // Plays the video for the platform selected when the debounce ran out, then stops the
            // timer so it fires only once per burst of navigation.
            PlayTargetVideo();

            VideoPlayTimer.Stop();
        }

        /// <summary>
        /// Updates to image to selected platform, if one is found.
        /// </summary>
        private void UpdateBackgroundImage()
        {
            var backgroundFound = false;

            // The path has no extension yet; for a platform named "NES" it ends in
            // "Backgrounds\NES". PNG is tried before JPG.
            var backgroundImagePath = $"{PlatformImagePath}{DirectoryNames.Backgrounds}\\{Platforms[CurrentPlatformIndex].Name}";

            if (File.Exists($"{backgroundImagePath}.png"))
            {
                backgroundImagePath = $"{backgroundImagePath}.png";
                backgroundFound = true;
            }
            else if (File.Exists($"{backgroundImagePath}.jpg"))
            {
                backgroundImagePath = $"{backgroundImagePath}.jpg";
                backgroundFound = true;
            }

            if (backgroundFound)
            {
                PlatformBackground.Source = new BitmapImage(new Uri(System.IO.Path.GetFullPath(backgroundImagePath), UriKind.RelativeOrAbsolute));
            }
            else
            {
                // Falls back to the black screen-sized drawing built in the constructor.
                PlatformBackground.Source = DefaultBackground;
            }

            // Made visible again here because PlayTargetVideo hides the background whenever a real
            // video plays.
            PlatformBackground.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Returns a random video path from the current platforms' video directory.
        /// </summary>
        /// <returns>Full path of target video file.</returns>
        private string GetVideoFilePath()
        {
            string randomVideoFile = null;

            // VideoPath is resolved against the current directory when it is relative.
            var videoDirPath = System.IO.Path.GetFullPath(Platforms[CurrentPlatformIndex].VideoPath);

            var dirInfo = new DirectoryInfo(videoDirPath);

            if (!Directory.Exists(videoDirPath))
            {
                MessageBox.Show(
                    $"The following directory appears to be missing: {videoDirPath}. If you have accidentally deleted this directory, please create it again.",
                    "Video Directory Missing");
                return null;
            }

            // Only .mp4 files directly in the folder count; subfolders are not searched.
            var fileInfoList = dirInfo.GetFiles("*.mp4", SearchOption.TopDirectoryOnly);

            // No files gives null, one file gives that file, and more picks one at random; Next's
            // upper bound is exclusive, so with 3 files the index is 0, 1 or 2.
            if (fileInfoList.Length <= 1)
            {
                if (fileInfoList.Length == 1)
                {
                    randomVideoFile = fileInfoList[0].FullName;
                }
            }
            else
            {
                randomVideoFile = fileInfoList[RandomGenerator.Next(0, fileInfoList.Length)].FullName;
            }

            return randomVideoFile;
        }

        /// <summary>
        /// Stops target video, sets video position to 0, and optionally cleans up resources.
        /// </summary>
        /// <param name="cleanup">Perform video cleanup.</param>
        private void StopTargetVideo(bool cleanup = false)
        {
            MediaPlayer.Stop();

            // Rewinding to the start means the next Play begins from the beginning.
            MediaPlayer.Position = 0;

            if (cleanup)
            {
                CleanupTargetVideo();
            }
        }

        /// <summary>
        /// Cleans up video resources, which allows the program to exit gracefully when called.
        /// </summary>
        private void CleanupTargetVideo()
        {
            // Only detaches the state-change handler, so the end of a video no longer runs the
            // startup-video logic.
            MediaPlayer.StateChanged -= Player_StateChanged;
        }

        /// <summary>
        /// Loads the target video and sets behavior to repeat. Then, calls Play().
        /// </summary>
        private void PlayTargetVideo()
        {
            // Without platforms there is no index to read, so nothing plays.
            if (Platforms.Count <= 0) return;
            var targetVideo = GetVideoFilePath();
            // With no usable file, a bundled blank video path is used and the platform's
            // background image is shown in its place.
            if ((targetVideo == null) || targetVideo.Length <= 3)
            {
                targetVideo = "/GameEnd;component/Videos/Blank.mp4";
                UpdateBackgroundImage();
            }
            else
            {
                // A real video covers the screen, so the background image is hidden.
                PlatformBackground.Visibility = Visibility.Hidden;
            }
            // The current video is stopped and rewound before the new one loads.
            StopTargetVideo();
            MediaPlayer.LoadMedia(System.IO.Path.GetFullPath(targetVideo));
            // Repeats the video until navigation or a selection replaces it.
            MediaPlayer.EndBehavior = EndBehavior.Repeat;
            MediaPlayer.Play();
        }

        /// <summary>
        /// Decrement CurrentPlatformIndex and update the platform name. Then restart the timer that plays the chosen video.
        /// </summary>
        private void GetPreviousVideo()
        {
            if (Platforms.Count <= 0) return;
            // Wraps to the last platform; with 5 platforms, index 0 becomes -1 and then 4.
            CurrentPlatformIndex--;

            if (CurrentPlatformIndex < 0)
            {
                CurrentPlatformIndex = Platforms.Count - 1;
            }

            PlatformNameTextBlock.Text = Platforms[CurrentPlatformIndex].Name;

            // Each press restarts the countdown, so after rapid presses only the last selected
            // platform's video plays, 600 ms after the final press.
            VideoPlayTimer.Stop();
            VideoPlayTimer.Interval = TimeSpan.FromMilliseconds(600);
            VideoPlayTimer.Start();
        }

        /// <summary>
        /// Increment CurrentPlatformIndex and update the platform name. Then restart the timer that plays the chosen video.
        /// </summary>
        private void GetNextVideo()
        {
            if (Platforms.Count <= 0) return;
            CurrentPlatformIndex++;

            // Wraps to the first platform; with 5 platforms, index 4 becomes 5 and then 0.
            if (CurrentPlatformIndex > Platforms.Count - 1)
            {
                CurrentPlatformIndex = 0;
            }

            PlatformNameTextBlock.Text = Platforms[CurrentPlatformIndex].Name;

            VideoPlayTimer.Stop();
            VideoPlayTimer.Interval = TimeSpan.FromMilliseconds(600);
            VideoPlayTimer.Start();
        }

        // Private event handler - Player_StateChanged
        private void Player_StateChanged(object sender, ObjectEventArgs<MediaState> e)
        {
            // Reacts only when playback ends while the startup flag is still false, which means
            // only the startup video's end.
            if (e.Value != MediaState.Ended) return;
            if (App.CouchMode.ShownCouchModeStartupVideo) return;

            // The flag is set before the platform video starts, so any later end event returns
            // early.
            App.CouchMode.ShownCouchModeStartupVideo = true;

            StopTargetVideo(true);
            PlayTargetVideo();
            ShowChildren(true);
        }

        private void PlatformsWindow_OnClosing(object sender, CancelEventArgs e)
        {
            // The second Close, issued after the fade finishes, passes through here and the window
            // really closes.
            if (HasWindowFaded)
            {
                return;
            }

            HasWindowFaded = true;

            // The first close request is cancelled so the window can fade to transparent over half
            // a second; the animation's completion calls Close again.
            e.Cancel = true;

            var animation = new DoubleAnimation(0, TimeSpan.FromSeconds(.5));
            animation.Completed += (o, args) => Close();
            BeginAnimation(OpacityProperty, animation);
        }
    }
}

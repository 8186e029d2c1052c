/*
 * Represents one library game, which is persisted through Newtonsoft.Json apart from its cover
 * layout sizes, and launches it. Launch sends games whose Platform matches the Microsoft Windows
 * platform name down the PC path, and sends every other game down the emulator path. Both paths
 * can hide the current window, start a companion program before or after the game, and show the
 * window again afterwards. The companion is closed by process name when the game exits; this is
 * detected through Process.Exited or, for Steam games, by polling the registry. PlayMusic and
 * StopMusic forward to a shared Audio player.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;
using System.Windows.Threading;
using System.Linq;
using GameEnd.Lists;
using GameEnd.Utilities;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using GameEnd.PlatformInfo;

namespace GameEnd
{
    public class Game
    {
        public string Platform { get; set; }
        public string Name { get; set; }
        public string Crc { get; set; }
        public List<string> Screenshots { get; set; }
        public string FanArt { get; set; }
        public string CoverArt { get; set; }

        /// <summary>
        /// These layout sizes are excluded from serialisation.
        /// </summary>
        [JsonIgnore]
        public double CoverArtFrameWidth { get; set; }
        [JsonIgnore]
        public double CoverArtFrameHeight { get; set; }
        [JsonIgnore]
        public double CoverArtWidth { get; set; }
        [JsonIgnore]
        public double CoverArtHeight { get; set; }

        public string BoxArtFront { get; set; }
        public string BoxArtBack { get; set; }
        public string CartArt { get; set; }
        public string DiscArt { get; set; }
        public string Players { get; set; }
        public string Description { get; set; }
        public string ReleaseDate { get; set; }
        public string Publisher { get; set; }
        public string Developer { get; set; }
        public double Rating { get; set; }
        public int PlayCount { get; set; }
        public double PlayTime { get; set; }
        public bool Completed { get; set; }
        public string FilePath { get; set; }
        public string ClearLogoPath { get; set; }
        public string MusicPath { get; set; }
        public string VideoPath { get; set; }
        public string Emulator { get; set; }
        public string Core { get; set; }
        public string AutoHotkeyScript { get; set; }
        public string LaunchProgramPath { get; set; }
        public bool LaunchProgramBeforeGame { get; set; }
        public bool CloseProgramWhenQuittingGame { get; set; }
        public string CustomLaunchArgs { get; set; }
        
        public Game(string name = null)
        {
            Name = name;
        }
        
        private bool IsSteamGame()
        {
            // Any FilePath for which StringHelper.GetFileExtension returns an empty string counts
            // as a Steam game.
            return StringHelper.GetFileExtension(FilePath) == string.Empty;
        }
        
        private void LaunchProgramWithGame()
        {
            // Paths of four characters or fewer are skipped; a.exe, at five characters, would
            // still start.
            if (LaunchProgramPath == null || LaunchProgramPath.Length <= 4)
            {
                return;
            }

            var processInfo = new ProcessStartInfo
            {
                FileName = LaunchProgramPath
            };
            var process = new Process
            {
                StartInfo = processInfo
            };

            process.Start();
        }
        private void CloseLaunchProgram()
        {
            // Matching is a substring test on process names, and each process handle is disposed
            // whether or not it was killed.
            var programName = StringHelper.GetFileNameWithoutExtension(LaunchProgramPath);
            if (string.IsNullOrEmpty(programName))
            {
                return;
            }

            foreach (var process in Process.GetProcesses())
            {
                if (process.ProcessName.Contains(programName))
                {
                    process.Kill();
                }
                process.Dispose();
            }
        }
        
        private void LaunchEmulatorGame(Window currentWindow, bool hideWindow)
        {
            var processInfo = new ProcessStartInfo();

            var emulatorList = new EmulatorList(null);
            GameEnd.Emulator emulator = null;
            // Picks the first emulator for the platform that matches: the one flagged
            // DefaultEmulator when the game names no emulator, otherwise the one whose Name equals
            // the game's Emulator.
            foreach (var emulatorToken in emulatorList.GetAllEmulators(Platform))
            {
                var emulatorCandidate = emulatorToken.ToObject<GameEnd.Emulator>();
                if (string.IsNullOrEmpty(Emulator) ? emulatorCandidate.DefaultEmulator : emulatorCandidate.Name == Emulator)
                {
                    // A game-level core replaces the emulator's core only when the emulator
                    // already has one. The core then resolves to a cores folder beside the
                    // emulator executable: for Emu\retro.exe and Core snes.dll it becomes
                    // Emu\cores\snes.dll.
                    if (!string.IsNullOrEmpty(Core) && emulatorCandidate.Core != null)
                    {
                        emulatorCandidate.Core = $@"{System.IO.Path.GetDirectoryName(emulatorCandidate.FilePath)}\cores\{Core}";
                    }
                    emulator = emulatorCandidate;
                    processInfo.FileName = emulatorCandidate.FilePath;
                    if (emulatorCandidate.Core != null)
                    {
                        // With a core, the arguments are the defaults followed by the quoted core
                        // path and the quoted game path.
                        processInfo.Arguments = $"{emulatorCandidate.DefaultCmdArguments} \"{emulatorCandidate.Core}\" \"{FilePath}\"";
                    }
                    else
                    {
                        emulator = emulatorCandidate;
                        processInfo.Arguments = $"{emulatorCandidate.DefaultCmdArguments} \"{FilePath}\"";
                        // Later options overwrite earlier ones. With arguments -f and path x.sfc,
                        // the result is -f "x.sfc" by default, -f"x.sfc" when no space is wanted,
                        // and -f x.sfc when quotes are off; the unquoted form wins if both flags
                        // are set.
                        if (emulatorCandidate.NoSpaceBetweenFileNameInArgs)
                        {
                            processInfo.Arguments = $"{emulatorCandidate.DefaultCmdArguments}\"{FilePath}\"";
                        }
                        if (emulatorCandidate.DoNotUseQuotesInFileName)
                        {
                            processInfo.Arguments = $"{emulatorCandidate.DefaultCmdArguments} {FilePath}";
                        }
                    }
                    break;
                }
            }

            // The emulator file and the game file are both checked before anything is hidden or
            // started, and each failure shows its own message box.
            if (emulator != null && System.IO.File.Exists(emulator.FilePath))
            {
                if (System.IO.File.Exists(FilePath))
                {
                    if (hideWindow && currentWindow != null)
                    {
                        currentWindow?.Hide();
                    }

                    if (LaunchProgramBeforeGame)
                    {
                        LaunchProgramWithGame();
                    }

                    var process = new Process
                    {
                        StartInfo = processInfo,
                        EnableRaisingEvents = true
                    };
                    // Exited is raised because EnableRaisingEvents is set, and it runs on a
                    // thread-pool thread while this method is still blocked in WaitForExit.
                    process.Exited += (sender, e) => {
                        if (CloseProgramWhenQuittingGame)
                        {
                            CloseLaunchProgram();
                        }
                    };

                    process.Start();

                    if (!LaunchProgramBeforeGame)
                    {
                        LaunchProgramWithGame();
                    }

                    // Blocks the calling thread until the emulator exits, so the window is only
                    // shown again after play ends.
                    process.WaitForExit();

                    if (!hideWindow)
                    {
                        return;
                    }
                    else
                    {
                        if (currentWindow != null)
                        {
                            currentWindow.Show();
                            return;
                        }
                    }
                }
                else
                {
                    MessageBox.Show($"The Game {Name} does not exist at the file path: {FilePath}. Did you move the Game to another folder perhaps?", "Game Not Found!");
                }
            }
            else
            {
                MessageBox.Show($"An Emulator has not been configured for the {Platform}. If you haven't set up an Emulator yet, please do so via the Emulator > Add New menu option. If you have already set one up... did you move the Emulator to another folder perhaps?", "Emulator Not Found!");
            }
        }
        private void LaunchPCGame(Window currentWindow, bool hideWindow)
        {
            if (hideWindow && currentWindow != null)
            {
                currentWindow.Hide();
            }

            if (LaunchProgramBeforeGame)
            {
                LaunchProgramWithGame();
            }

            if (IsSteamGame())
            {
                var steamRegistryPath = @"HKEY_CURRENT_USER\Software\Valve\Steam\Apps\";
                // The app id is everything after the last slash; for example, a path ending in
                // /440 gives 440.
                var steamAppId = FilePath.Substring(FilePath.LastIndexOf('/') + 1);
                var hasSteamGameStarted = false;

                // A Steam launch request returns before the game runs, so a one-second timer polls
                // the Running value of the app's registry key instead of waiting on the process.
                var steamGameRunningTimer = new DispatcherTimer
                {
                    Interval = TimeSpan.FromMilliseconds(1000)
                };
                steamGameRunningTimer.Tick += new EventHandler((o, e) =>
                {
                    var running = (int) Registry.GetValue(
                        $"{steamRegistryPath}{steamAppId}",
                        "Running",
                        -1
                    );

                    // Running must first be seen as non-zero. Only a later zero counts as the game
                    // having quit, which closes the companion if requested and stops the timer.
                    if (running == 0)
                    {
                        if (hasSteamGameStarted)
                        {
                            if (CloseProgramWhenQuittingGame)
                            {
                                CloseLaunchProgram();
                            }

                            steamGameRunningTimer.Stop();
                        }
                    }
                    else
                    {
                        hasSteamGameStarted = true;
                    }
                });
                steamGameRunningTimer.Start();
            }

            var processInfo = new ProcessStartInfo
            {
                FileName = FilePath,
            };

            var process = new Process
            {
                StartInfo = processInfo,
            };

            // Only non-Steam launches are tracked through the started process; for Steam games the
            // timer does this.
            if (!IsSteamGame())
            {
                process.EnableRaisingEvents = true;
                process.Exited += (sender, e) => {
                    if (CloseProgramWhenQuittingGame)
                    {
                        CloseLaunchProgram();
                    }
                };
            }

            process.Start();

            if (!LaunchProgramBeforeGame)
            {
                LaunchProgramWithGame();
            }

            // For Steam games the window is shown again right after the launch request, without
            // waiting for the game to end.
            if (!IsSteamGame())
            {
                process.WaitForExit();
            }

            if (!hideWindow)
            {
                return;
            }
            else
            {
                if (currentWindow != null)
                {
                    currentWindow.Show();
                }
            }
        }
        public void Launch(Window currentWindow, bool hideWindow = true)
        {
            // Compares against the platform name of a fresh MicrosoftWindows instance to choose
            // the launch path.
            if (Platform == new MicrosoftWindows().Info.Name)
            {
                LaunchPCGame(currentWindow, hideWindow);
                return;
            }

            LaunchEmulatorGame(currentWindow, hideWindow);
        }
        public void PlayMusic(Audio audio)
        {
            // The player is stopped first, so a game without usable music falls silent. Music
            // paths of three characters or fewer are skipped.
            audio.Stop();
            if (MusicPath == null || MusicPath.Length <= 3 || StringHelper.GetFileExtension(MusicPath) == null)
            {
                return;
            }
            audio.Load(MusicPath);
            audio.Play(0);
        }
        public void StopMusic(Audio audio)
        {
            audio.Stop();
        }
    }

}

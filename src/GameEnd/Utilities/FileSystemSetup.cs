/*
 * Creates the folder tree named in the application settings. It then builds per-platform image and
 * video folders laid out as Root\Developer\Name\Platform\ and Root\Developer\Name\Games\ for each
 * platform PlatformList returns. Directory.CreateDirectory makes missing parents and leaves
 * existing folders as they are, so repeated calls change nothing already present.
 */
using System.IO;
using GameEnd.Lists;
using Newtonsoft.Json.Linq;

namespace GameEnd.Utilities
{
    static class FileSystemSetup
    {
        public static void SetupDirectoryStructure()
        {
            Directory.CreateDirectory(Properties.Settings.Default.DataPath);
            Directory.CreateDirectory(Properties.Settings.Default.GamesListPath);
            Directory.CreateDirectory(Properties.Settings.Default.PlatformsListPath);
            Directory.CreateDirectory(Properties.Settings.Default.EmulatorListPath);
            Directory.CreateDirectory(Properties.Settings.Default.MusicPath);
            Directory.CreateDirectory(Properties.Settings.Default.SettingsPath);

            CreatePlatformImagesDirectory();
            CreatePlatformVideosDirectory();
        }

        private static void CreatePlatformImagesDirectory()
        {
            // Once the image root exists the method returns at once, so per-platform image folders
            // are only created on the call that first creates the root.
            if (Directory.Exists(Properties.Settings.Default.PlatformsImagePath))
            {
                return;
            }

            Directory.CreateDirectory(Properties.Settings.Default.PlatformsImagePath);
          
            PlatformList list = new PlatformList();

            foreach (JToken token in list.GetAllPlatforms())
            {
                Platform platform = token.ToObject<Platform>();
                Directory.CreateDirectory($"{Properties.Settings.Default.PlatformsImagePath}\\{platform.Developer}");
                Directory.CreateDirectory($"{Properties.Settings.Default.PlatformsImagePath}\\{platform.Developer}\\{platform.Name}\\Platform\\");
                Directory.CreateDirectory($"{Properties.Settings.Default.PlatformsImagePath}\\{platform.Developer}\\{platform.Name}\\Games\\");
            }
        }

        /// <summary>
        /// Unlike the image tree this has no early return, so every call walks all platforms and
        /// creates any per-platform video folder that is missing.
        /// </summary>
        private static void CreatePlatformVideosDirectory()
        {
            Directory.CreateDirectory(Properties.Settings.Default.VideoPath);

            PlatformList list = new PlatformList();

            foreach (JToken token in list.GetAllPlatforms())
            {
                Platform platform = token.ToObject<Platform>();
                Directory.CreateDirectory($"{Properties.Settings.Default.VideoPath}\\{platform.Developer}");
                Directory.CreateDirectory($"{Properties.Settings.Default.VideoPath}\\{platform.Developer}\\{platform.Name}\\Platform\\");
                Directory.CreateDirectory($"{Properties.Settings.Default.VideoPath}\\{platform.Developer}\\{platform.Name}\\Games\\");
            }
        }
    }
}

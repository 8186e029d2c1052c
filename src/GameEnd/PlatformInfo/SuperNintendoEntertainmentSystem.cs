using System.Collections.Generic;

namespace GameEnd.PlatformInfo
{
    class SuperNintendoEntertainmentSystem
    {
        public Platform Info { get; set; }

        public SuperNintendoEntertainmentSystem()
        {
            Info = new Platform()
            {
                Name = "Super Nintendo Entertainment System",
                ShortCode = "",
                Description = @"",
                ReleaseDate = "",

                CoverArt = "BoxArtFront",
                FanArt = new List<string>(),
                CoverArtFrameWidth = 250,
                CoverArtFrameHeight = 350,
                CoverArtWidth = 200,
                CoverArtHeight = 300,
                BoxArtFront = new List<string>(),
                BoxArtBack = new List<string>(),

                Developer = "Nintendo",
                ClearLogoPath = "",
                MusicPath = "",
                VideoPath = @"Videos\Nintendo\Super Nintendo Entertainment System\Platform\",
                RomPaths = new List<string>(),

                GameCount = 0,

                UsesEmulators = true,
                Emulator = null,
                Core = null
            };
        }
    }
}

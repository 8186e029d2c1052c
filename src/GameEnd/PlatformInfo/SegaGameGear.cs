using System.Collections.Generic;

namespace GameEnd.PlatformInfo
{
    class SegaGameGear
    {
        public Platform Info { get; set; }

        public SegaGameGear()
        {
            Info = new Platform()
            {
                Name = "Sega Game Gear",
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

                Developer = "Sega",
                ClearLogoPath = "",
                MusicPath = "",
                VideoPath = @"Videos\Sega\Sega Game Gear\Platform\",
                RomPaths = new List<string>(),

                GameCount = 0,

                UsesEmulators = true,
                Emulator = null,
                Core = null
            };
        }
    }
}

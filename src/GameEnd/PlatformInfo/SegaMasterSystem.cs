using System.Collections.Generic;

namespace GameEnd.PlatformInfo
{
    class SegaMasterSystem
    {
        public Platform Info { get; set; }

        public SegaMasterSystem()
        {
            Info = new Platform()
            {
                Name = "Sega Master System",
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
                VideoPath = @"Videos\Sega\Sega Master System\Platform\",
                RomPaths = new List<string>(),

                GameCount = 0,

                UsesEmulators = true,
                Emulator = null,
                Core = null
            };
        }
    }
}

/*
 * Produces a ready-to-use Platform record for a single emulator-backed system. The constructor is
 * its only behaviour: it assigns Info once with a name, developer, a video folder under Videos and
 * the vertical cover sizes. Description, art, ROM paths, the game count and the emulator links
 * start blank, empty or null.
 */
using System.Collections.Generic;

namespace GameEnd.PlatformInfo
{
    class Atari5200
    {
        public Platform Info { get; set; }

        public Atari5200()
        {
            // VideoPath is relative and ends in a backslash, so appending a file name to it by
            // plain concatenation gives a path inside that folder.
            Info = new Platform()
            {
                Name = "Atari 5200",
                ShortCode = "",
                Description = @"",
                ReleaseDate = "",

                CoverArt = "BoxArtFront",
                FanArt = new List<string>(),
                CoverArtFrameWidth = Platform.CoverSizes.RectangleVertical.CoverArtFrameWidth,
                CoverArtFrameHeight = Platform.CoverSizes.RectangleVertical.CoverArtFrameHeight,
                CoverArtWidth = Platform.CoverSizes.RectangleVertical.CoverArtWidth,
                CoverArtHeight = Platform.CoverSizes.RectangleVertical.CoverArtHeight,
                BoxArtFront = new List<string>(),
                BoxArtBack = new List<string>(),

                Developer = "Atari",
                ClearLogoPath = "",
                MusicPath = "",
                VideoPath = @"Videos\Atari\Atari 5200\Platform\",
                RomPaths = new List<string>(),

                GameCount = 0,

                UsesEmulators = true,
                Emulator = null,
                Core = null
            };
        }
    }
}

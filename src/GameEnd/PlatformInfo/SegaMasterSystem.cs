/*
 * Builds a Platform record for the Sega Master System, with Sega as developer, in the constructor
 * and exposes it through Info. The short code, description, release date, clear logo path and
 * music path are empty strings. Each list is new and empty, and the game count is zero.
 */
using System.Collections.Generic;

namespace GameEnd.PlatformInfo
{
    class SegaMasterSystem
    {
        public Platform Info { get; set; }

        public SegaMasterSystem()
        {
            // All four cover dimensions are copied from Platform.CoverSizes.RectangleVertical.
            // UsesEmulators is true, while Emulator and Core stay null.
            Info = new Platform()
            {
                Name = "Sega Master System",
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

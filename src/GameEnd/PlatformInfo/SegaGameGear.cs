/*
 * Builds a Platform record for the Sega Game Gear, with Sega as developer, once in the constructor
 * and exposes it through Info. The short code, description, release date, logo path and music path
 * are empty strings. Every list starts empty and the game count is zero.
 */
using System.Collections.Generic;

namespace GameEnd.PlatformInfo
{
    class SegaGameGear
    {
        public Platform Info { get; set; }

        public SegaGameGear()
        {
            // The cover sizes come from the shared RectangleVertical set. UsesEmulators is true,
            // but Emulator and Core are left null.
            Info = new Platform()
            {
                Name = "Sega Game Gear",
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

/*
 * Builds a Platform record for the Super Nintendo Entertainment System in the constructor and
 * exposes it through Info. Unlike the Sega records, the developer here is Nintendo, so the video
 * path falls under Videos\Nintendo. The short code, description, release date, logo path and music
 * path are empty, and the game count is zero.
 */
using System.Collections.Generic;

namespace GameEnd.PlatformInfo
{
    class SuperNintendoEntertainmentSystem
    {
        public Platform Info { get; set; }

        public SuperNintendoEntertainmentSystem()
        {
            // The cover sizes come from the RectangleVertical set. Each art and ROM list is a
            // fresh empty list. UsesEmulators is true, but no emulator or core is chosen.
            Info = new Platform()
            {
                Name = "Super Nintendo Entertainment System",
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

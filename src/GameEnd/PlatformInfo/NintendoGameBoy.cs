/*
 * Describes the Nintendo Game Boy as a ready-made Platform record. The constructor is the only
 * code, and it sets every field at once. Text and sizes are fixed, collections are empty,
 * GameCount is 0 and Emulator and Core are null, so a consumer must supply ROM folders, art and an
 * emulator before the entry can point at anything playable.
 */
using System.Collections.Generic;
using System.Linq;

namespace GameEnd.PlatformInfo
{
    /// <summary>
    /// Has no modifier, so it is internal to its assembly.
    /// </summary>
    class NintendoGameBoy
    {
        /// <summary>
        /// Public get and set; it is assigned once in the constructor and can be overwritten by
        /// callers.
        /// </summary>
        public Platform Info { get; set; }

        /// <summary>
        /// Allocates new, empty lists each time, so separate instances do not share list objects.
        /// </summary>
        public NintendoGameBoy()
        {
            // ReleaseDate is a string, not a DateTime, in month/day/year order, as 31 in
            // 07/31/1989 shows. The \\n sequences in Description are a literal backslash followed
            // by n. Square cover dimensions come from Platform.CoverSizes, and VideoPath is a
            // relative folder ending in a separator.
            Info = new Platform()
            {
                Name = "Nintendo Game Boy",
                ShortCode = "NGB",
                Description = "The Game Boy is an 8-bit handheld video GameObject device with interchangeable cartridges developed and manufactured by Nintendo, which was first released in Japan on April 21, 1989, in North America on July 31, 1989 and in Europe on September 28, 1990.\\n\\n\r\n\r\n\t\t\t\tIt is the first handheld console in the Game Boy line and was created by Satoru Okada and Nintendo Research & Development 1. This same team, led by Gunpei Yokoi at the time, is credited with designing the Game & Watch series as well as several popular games for the Nintendo Entertainment System. Redesigned versions were released in 1996 and 1998 in the form of Game Boy Pocket and Game Boy Light (Japan only), respectively.\\n\\n\r\n\r\n\t\t\t\tThe Game Boy is Nintendo's second handheld system following the Game & Watch series introduced in 1980 and it combined features from both the Nintendo Entertainment System and Game & Watch. It was either bought as a standalone unit or bundled with the puzzle GameObject Tetris.\\n\\n\r\n\r\n\t\t\t\tDuring its early lifetime, the Game Boy mainly competed with Sega's Game Gear, Atari's Lynx, and NEC's TurboExpress. The Game Boy beat its rivals and became a tremendous success. The Game Boy and its successor, the Game Boy Color, have sold over 118 million units worldwide. Upon the Game Boy's release in the United States, it sold its entire shipment of one million units within a few weeks. The Game Boy and Game Boy Color were discontinued in the early 2000's in favor of the subsequent Game Boy Advance, released in 2001.",
                ReleaseDate = "07/31/1989",
                CoverArt = "BoxArtFront",
                FanArt = new List<string>()
                {

                },
                CoverArtFrameWidth = Platform.CoverSizes.Square.CoverArtFrameWidth,
                CoverArtFrameHeight = Platform.CoverSizes.Square.CoverArtFrameHeight,
                CoverArtWidth = Platform.CoverSizes.Square.CoverArtWidth,
                CoverArtHeight = Platform.CoverSizes.Square.CoverArtHeight,
                BoxArtFront = new List<string>()
                {

                },
                BoxArtBack = new List<string>()
                {

                },
                Developer = "Nintendo",
                ClearLogoPath = "",
                MusicPath = "",
                VideoPath = "Videos\\Nintendo\\Nintendo Game Boy\\Platform\\",
                RomPaths = new List<string>()
                {

                },
                GameCount = 0,
                UsesEmulators = true,
                Emulator = null,
                Core = null,
            };
        }
    }
}

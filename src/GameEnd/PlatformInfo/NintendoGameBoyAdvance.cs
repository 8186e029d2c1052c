/*
 * Holds the Nintendo Game Boy Advance catalog entry. Its constructor fills one Platform with fixed
 * text, square cover sizes and a relative video folder, and leaves art and ROM lists empty, the
 * count at zero and the emulator unset, for other code to complete.
 */
using System.Collections.Generic;

namespace GameEnd.PlatformInfo
{
    /// <summary>
    /// Internal, because no access modifier is written.
    /// </summary>
    class NintendoGameBoyAdvance
    {
        /// <summary>
        /// Always set by the constructor, and replaceable through the public setter.
        /// </summary>
        public Platform Info { get; set; }

        /// <summary>
        /// Creates new lists per instance, so editing one object's RomPaths does not change
        /// another's.
        /// </summary>
        public NintendoGameBoyAdvance()
        {
            // ReleaseDate keeps the month first; 06/11/2001 is read that way by the same
            // convention the other entries use. Description contains literal backslash-n pairs,
            // not newlines, because the backslash itself is escaped. Cover sizes are taken from
            // Platform.CoverSizes.Square.
            Info = new Platform()
            {
                Name = "Nintendo Game Boy Advance",
                ShortCode = "NGBA",
                Description = "The Game Boy Advance (abbreviated as GBA) is a 32-bit handheld video GameObject console developed, manufactured and marketed by Nintendo as the successor to the Game Boy Color.\\n\\n\r\n\r\n\t\t\t\tIt was released in Japan on March 21, 2001, in North America on June 11, 2001, in Australia and Europe on June 22, 2001, and in the People's Republic of China on June 8, 2004 (excluding Hong Kong). Nintendo's competitors in the handheld market at the time were the Neo Geo Pocket Color, WonderSwan, GP32, Tapwave Zodiac, and the N-Gage. Despite the competitors' best efforts, Nintendo maintained a majority market share with the Game Boy Advance.\\n\\n\r\n\r\n\t\t\t\tAs of June 30, 2010, the Game Boy Advance series has sold 81.51 million units worldwide. Its successor, the Nintendo DS, was released in November 2004 and is also compatible with Game Boy Advance software.",
                ReleaseDate = "06/11/2001",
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
                VideoPath = "Videos\\Nintendo\\Nintendo Game Boy Advance\\Platform\\",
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

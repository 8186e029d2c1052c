/*
 * Defines the Sega 32X entry as a single Platform record built in the constructor. Unlike the
 * square-cover entries, it takes its four cover dimensions from
 * Platform.CoverSizes.RectangleVertical. Other than that, the pattern is the same: fixed display
 * text and date, a relative video folder, empty art and ROM lists, a game count of zero, and no
 * emulator or core chosen.
 */
using System.Collections.Generic;

namespace GameEnd.PlatformInfo
{
    /// <summary>
    /// Internal, because no access modifier is declared.
    /// </summary>
    class Sega32X
    {
        /// <summary>
        /// Set in the constructor, so it is non-null after new; the public setter lets callers
        /// replace it.
        /// </summary>
        public Platform Info { get; set; }

        /// <summary>
        /// Each call creates new List objects, so one Sega32X instance cannot change another's
        /// FanArt, BoxArt or RomPaths.
        /// </summary>
        public Sega32X()
        {
            // The cover frame and image sizes all come from RectangleVertical, so the four values
            // must be changed together to keep the frame and image consistent. ReleaseDate is text
            // in month/day/year order, as 21 in 11/21/1994 shows. The \\n\\n pairs in Description
            // are literal backslash-n characters, not newlines. VideoPath uses backslash
            // separators and ends with one.
            Info = new Platform()
            {
                Name = "Sega 32X",
                ShortCode = "S32X",
                Description = "The 32X is an add-on for the Mega Drive/Genesis video GameObject console. Codenamed \"Project Mars\", the 32X was designed to expand the power of the Genesis and serve as a transitional console into the 32-bit era until the release of the Sega Saturn. Independent of the Genesis, the 32X uses its own ROM cartridges and has its own library of games. The add-on was distributed under the name Super 32X in Japan, Genesis 32X in North America, Mega Drive 32X in the PAL region, and Mega 32X in Brazil.\\n\\n\r\n\r\n\t\t\t\tUnveiled by Sega at June 1994's Consumer Electronics Show, the 32X was presented as a low-cost option for consumers looking to play 32-bit games. Developed in response to the Atari Jaguar and concerns that the Saturn would not make it to market by the end of 1994, the product was first conceived as an entirely new console. At the suggestion of Sega of America executive Joe Miller and his team, the console was converted into an add-on to the existing Genesis and made more powerful. The final design contained two 32-bit central processing units and a 3D graphics processor.\\n\\n\r\n\r\n\t\t\t\tTo bring the new add-on to market by its scheduled release date of November 1994, development of the new system and its games were rushed. The console failed to attract third-party video GameObject developers and consumers because of the announcement of the Sega Saturn's simultaneous release in Japan.Sega's efforts to rush the 32X to market cut into available time for GameObject development, resulting in a weak library of forty titles that could not fully use the add-on's hardware, including Genesis ports. By the end of 1994, the 32X had sold 665, 000 units.After price reductions in 1995, it was discontinued in 1996 as Sega turned its focus to the Saturn.\\n\\n\r\n\r\n\t\t\t\tThe 32X is considered a commercial failure.Reception after the add - on's unveiling and launch was positive, highlighting the low price of the system and power expansion to the Genesis. Later reviews, both contemporary and retrospective, for the 32X have been mostly negative because of its shallow GameObject library, poor market timing and the resulting market fragmentation for the Genesis.",
                ReleaseDate = "11/21/1994",
                CoverArt = "BoxArtFront",
                FanArt = new List<string>()
                {

                },
                CoverArtFrameWidth = Platform.CoverSizes.RectangleVertical.CoverArtFrameWidth,
                CoverArtFrameHeight = Platform.CoverSizes.RectangleVertical.CoverArtFrameHeight,
                CoverArtWidth = Platform.CoverSizes.RectangleVertical.CoverArtWidth,
                CoverArtHeight = Platform.CoverSizes.RectangleVertical.CoverArtHeight,
                BoxArtFront = new List<string>()
                {

                },
                BoxArtBack = new List<string>()
                {

                },
                Developer = "Sega",
                ClearLogoPath = "",
                MusicPath = "",
                VideoPath = "Videos\\Sega\\Sega 32X\\Platform\\",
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

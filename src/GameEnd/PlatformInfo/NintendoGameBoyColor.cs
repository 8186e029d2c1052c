/*
 * Provides the Nintendo Game Boy Color entry as a single Platform built in the constructor.
 * Display fields and square cover dimensions are fixed. BoxArtFront, BoxArtBack, FanArt and
 * RomPaths start as empty lists, GameCount as 0, and Emulator and Core as null, so the record
 * carries no files or launch setup until other code assigns them.
 */
using System.Collections.Generic;

namespace GameEnd.PlatformInfo
{
    /// <summary>
    /// No modifier is given, so the class is internal.
    /// </summary>
    class NintendoGameBoyColor
    {
        /// <summary>
        /// The setter is public; the constructor gives it a non-null Platform.
        /// </summary>
        public Platform Info { get; set; }

        /// <summary>
        /// Each instance gets its own list objects, so list changes stay local to that instance.
        /// </summary>
        public NintendoGameBoyColor()
        {
            // ReleaseDate is stored as text with the month first, which 11/18/1998 confirms
            // because 18 cannot be a month. The \\n\\n in Description is an escaped backslash, so
            // the string holds those two characters, and the real breaks are the CR/LF pairs after
            // them. VideoPath is relative and ends with a backslash.
            Info = new Platform()
            {
                Name = "Nintendo Game Boy Color",
                ShortCode = "NGBC",
                Description = "The Game Boy Color, referred to as GBC, is a handheld GameObject console manufactured by Nintendo, which was released on October 21, 1998 in Japan and was released in November of the same year in international markets. It is the successor of the Game Boy.\\n\\n\r\n\r\n\t\t\t\tThe Game Boy Color, as suggested by the name, features a color screen, but no backlight. It is slightly thicker and taller than the Game Boy Pocket, which is a redesigned Game Boy released in 1996. As with the original Game Boy, it has a custom 8-bit processor somewhat related to a Zilog Z80 central processing unit (CPU). The original name - with its American English spelling of \"color\" - remained unchanged even in markets where \"colour\" was the accepted English spelling.\\n\\n\r\n\r\n\t\t\t\tWhile mostly retaining the same hardware as the original Game Boy, the Game Boy Color's primary competitors were the much more advanced Neo Geo Pocket by SNK and the WonderSwan by Bandai (released in Japan only), though the Game Boy Color outsold these by a wide margin. The Game Boy and Game Boy Color combined have sold 118.69 million units worldwide. It was discontinued in 2003, shortly after the release of the Game Boy Advance SP.",
                ReleaseDate = "11/18/1998",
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
                VideoPath = "Videos\\Nintendo\\Nintendo Game Boy Color\\Platform\\",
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

/*
 * Provides the fixed description of one emulator-backed platform. The constructor creates a
 * Platform holding a name, short code, five-paragraph description, release date, developer,
 * relative video folder and the vertical-rectangle cover sizes. It gives the record empty fan-art,
 * box-art and ROM lists, a game count of zero, and null Emulator and Core.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameEnd.PlatformInfo
{
    class NintendoWii
    {
        /// <summary>
        /// The record this class carries; it is set once below and can be replaced through the
        /// public setter.
        /// </summary>
        public Platform Info { get; set; }

        public NintendoWii()
        {
            // Each doubled quote inside the verbatim description, as in ""Virtual Console"", is
            // stored as a single quote character. The \n\n markers are not escapes in a verbatim
            // string, so they stay as literal text, and the line breaks and tab indentation
            // between paragraphs are kept as well. ReleaseDate is month/day/year text that is not
            // parsed here.
            Info = new Platform()
            {
                Name = "Nintendo Wii",
                ShortCode = "NWII",
                Description =
    @"The Wii is a home video GameObject console released by Nintendo on November 19, 2006. As a seventh-generation console, the Wii competed with Microsoft's Xbox 360 and Sony's PlayStation 3. Nintendo states that its console targets a broader demographic than that of the two others. As of the first quarter of 2012, the Wii leads its generation over PlayStation 3 and Xbox 360 in worldwide sales, with more than 101 million units sold; in December 2009, the console broke the sales record for a single month in the United States.\n\n

				The Wii introduced the Wii Remote controller, which can be used as a handheld pointing device and which detects movement in three dimensions. Another notable feature of the console is the now defunct WiiConnect24, which enabled it to receive messages and updates over the Internet while in standby mode. Like other seventh-generation consoles, it features a GameObject download service, called ""Virtual Console"", which features emulated games from past systems.\n\n

				It succeeded the GameCube, and early models are fully backward - compatible with all GameCube games and most accessories.Nintendo first spoke of the console at the E3 2004 press conference and later unveiled it at E3 2005.Nintendo CEO Satoru Iwata revealed a prototype of the controller at the September 2005 Tokyo Game Show. At E3 2006, the console won the first of several awards. By December 8, 2006, it had completed its launch in the four key markets.\n\n

				In late 2011, Nintendo released a reconfigured model, the ""Wii Family Edition"", which lacks Nintendo GameCube compatibility; this model was not released in Japan.The Wii Mini, Nintendo's first major console redesign since the compact SNES, succeeded the standard Wii model and was released first in Canada on December 7, 2012. The Wii Mini can only play Wii optical discs, as it omits GameCube compatibility and all networking capabilities; this model was not released in Japan, Australia, or New Zealand.\n\n

				On October 20, 2013, Nintendo confirmed it had discontinued production of the Wii in Japan and Europe, although the Wii Mini is still in production and available in Europe.",
                ReleaseDate = "11/19/2006",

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
                VideoPath = @"Videos\Nintendo\Nintendo Wii\Platform\",
                RomPaths = new List<string>(),

                GameCount = 0,

                UsesEmulators = true,
                Emulator = null,
                Core = null
            };
        }
    }
}

/*
 * Provides the Sega Dreamcast entry as one Platform built in the constructor. The name,
 * description, release date, square cover dimensions and relative video folder are all constants.
 * FanArt, BoxArtFront, BoxArtBack and RomPaths start empty, GameCount is 0, and Emulator and Core
 * are null, so the entry describes the console but points at no games or launcher until other code
 * fills those fields.
 */
using System.Collections.Generic;
using System.Linq;

namespace GameEnd.PlatformInfo
{
    /// <summary>
    /// Internal, since no access modifier is given.
    /// </summary>
    class SegaDreamcast
    {
        /// <summary>
        /// The public setter allows callers to swap the Platform; after construction it is never
        /// null unless a caller sets it so.
        /// </summary>
        public Platform Info { get; set; }

        /// <summary>
        /// Fresh lists are created on every construction, so instances do not share mutable
        /// collections.
        /// </summary>
        public SegaDreamcast()
        {
            // ReleaseDate is text with the month first, as 09/09/1999 reads under the same
            // convention the other entries use, and it is not parsed here. The \\n\\n pairs in
            // Description are an escaped backslash plus n, while the actual breaks are the \r\n
            // pairs and the tabs after them. Cover values are copied from
            // Platform.CoverSizes.Square, and VideoPath is relative and ends in a backslash.
            Info = new Platform()
            {
                Name = "Sega Dreamcast",
                ShortCode = "SDC",
                Description = "The Dreamcast is a home video GameObject console released by Sega on November 27, 1998 in Japan, September 9, 1999 in North America, and October 14, 1999 in Europe. It was the first in the sixth generation of video GameObject consoles, preceding Sony's PlayStation 2, Nintendo's GameCube and Microsoft's Xbox. The Dreamcast was Sega's final home console, marking the end of the company's 18 years in the console market.\\n\\n\r\n\r\n\t\t\t\tIn contrast to the expensive hardware of the unsuccessful Sega Saturn, the Dreamcast was designed to reduce costs with \"off - the - shelf\" components, including a Hitachi SH-4 CPU and an NEC PowerVR2 GPU. Released in Japan to a subdued reception, the Dreamcast enjoyed a successful U.S. launch backed by a large marketing campaign, but interest in the system steadily declined as Sony built hype for the upcoming PlayStation 2. Sales did not meet Sega's expectations despite several price cuts, and the company continued to incur significant financial losses. After a change in leadership, Sega discontinued the Dreamcast on March 31, 2001, withdrawing from the console business and restructuring itself as a third-party publisher. 9.13 million Dreamcast units were sold worldwide.\\n\\n\r\n\r\n\t\t\t\tAlthough the Dreamcast had a short lifespan and limited third - party support, reviewers have considered the console ahead of its time.Its library contains many games considered creative and innovative, including Crazy Taxi, Jet Set Radio and Shenmue, as well as high - quality ports from Sega's NAOMI arcade system board. The Dreamcast was also the first console to include a built-in modem for Internet support and online play.",
                ReleaseDate = "09/09/1999",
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
                Developer = "Sega",
                ClearLogoPath = "",
                MusicPath = "",
                VideoPath = "Videos\\Sega\\Sega Dreamcast\\Platform\\",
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

/*
 * Builds the default record for one emulator-backed platform: a name, short code, three-paragraph
 * description, release date, developer, relative video folder and vertical-rectangle cover sizes.
 * The art and ROM lists are new and empty, GameCount is zero, and no emulator or core is chosen.
 */
using System.Collections.Generic;

namespace GameEnd.PlatformInfo
{
    class NintendoEntertainmentSystem
    {
        /// <summary>
        /// The record itself; the constructor sets it and the public setter allows later
        /// replacement.
        /// </summary>
        public Platform Info { get; set; }

        public NintendoEntertainmentSystem()
        {
            // The description literal is verbatim, so its \n\n markers stay as backslash-n
            // characters, and the real line breaks and tab indentation inside it become part of
            // the text. ReleaseDate is kept as unparsed month/day/year text.
            Info = new Platform()
            {
                Name = "Nintendo Entertainment System",
                ShortCode = "NES",
                Description =
    @"The Nintendo Entertainment System (commonly abbreviated as NES) is an 8-bit home video GameObject console that was developed and manufactured by Nintendo. The best-selling gaming console of its time, the NES helped revitalize the US video GameObject industry following the video GameObject crash of 1983. With the NES, Nintendo introduced a now-standard business model of licensing third-party developers, authorizing them to produce and distribute titles for Nintendo's platform.\n\n

				It was initially released in Japan as the Family Computer (also known by the portmanteau abbreviation Famicom and abbreviated as FC) on July 15, 1983, and was later released in North America during 1985, in Europe during 1986, and Australia in 1987. In South Korea, it was known as the Hyundai Comboy and was distributed by SK Hynix which then was known as Hyundai Electronics. It was succeeded by the Super Nintendo Entertainment System.\n\n

				In 2009, the Nintendo Entertainment System was named the single greatest video GameObject console in history by IGN, in a list of 25. It was judged the second greatest console behind the Sega Dreamcast in PC Magazine's Top 10 Video Game Consoles of All Time.",
                ReleaseDate = "10/18/1985",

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
                VideoPath = @"Videos\Nintendo\Nintendo Entertainment System\Platform\",
                RomPaths = new List<string>(),

                GameCount = 0,


                UsesEmulators = true,
                Emulator = null,
                Core = null
            };
        }
    }
}

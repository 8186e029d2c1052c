/*
 * Creates the platform record for one emulated system, and is the only record shown that takes its
 * cover sizes from the horizontal-rectangle preset instead of the vertical one. Otherwise it sets
 * a name, short code, four-paragraph description, release date, developer and relative video
 * folder, with new empty lists, a zero game count and null Emulator and Core.
 */
using System.Collections.Generic;

namespace GameEnd.PlatformInfo
{
    class Nintendo64
    {
        public Platform Info { get; set; }

        public Nintendo64()
        {
            // In the verbatim description, ""Get N, or get Out!\\"" stores a quote, the phrase,
            // two backslash characters and a closing quote. Doubled quotes collapse to one there,
            // but backslashes are not escapes. Each \n\n is likewise literal text, and the line
            // breaks and tabs inside the literal are kept. The text also holds non-ASCII letters,
            // so the file encoding matters.
            Info = new Platform()
            {
                Name = "Nintendo 64",
                ShortCode = "N64",
                Description =
    @"The Nintendo 64, stylized as NINTENDO64 and often referred to as N64, is Nintendo's third home video GameObject console for the international market. Named for its 64-bit central processing unit, it was released in June 1996 in Japan, September 1996 in North America, March 1997 in Europe and Australia, September 1997 in France and December 1997 in Brazil.\n\n

				It is the industry's last major successive home console to use the cartridge as its primary storage format, as all succeeding home consoles up until the Nintendo Switch used an optical format. In addition, current handheld systems (such as the PlayStation Vita and Nintendo 3DS) also use cartridges. While the Nintendo 64 was succeeded by Nintendo's MiniDVD-based GameCube in November 2001, the consoles remained available until the system was retired in late 2003.\n\n

				Code-named Project Reality, the console's design was mostly finalized by mid-1995, though Nintendo 64's launch was delayed until 1996. As part of the fifth generation of gaming, the system competed primarily with the PlayStation and the Sega Saturn. The Nintendo 64 was launched with three games: Super Mario 64 and Pilotwings 64, released worldwide; and Saikyō Habu Shōgi, released only in Japan. The Nintendo 64's suggested retail price at its United States launch was US$199.99 and it was later marketed with the slogan ""Get N, or get Out!\\""\n\n

				With 32.93 million units worldwide, the console was ultimately released in a range of different colors and designs, and an assortment of limited-edition controllers were sold or used as contest prizes during the system's lifespan. IGN named it the 9th greatest video GameObject console of all time; and in 1996, Time magazine named it Machine of the Year. As of 2016, the system remains a popular retro system in North America.",
                ReleaseDate = "09/26/1996",

                CoverArt = "BoxArtFront",
                FanArt = new List<string>(),
                CoverArtFrameWidth = Platform.CoverSizes.RectangleHorizontal.CoverArtFrameWidth,
                CoverArtFrameHeight = Platform.CoverSizes.RectangleHorizontal.CoverArtFrameHeight,
                CoverArtWidth = Platform.CoverSizes.RectangleHorizontal.CoverArtWidth,
                CoverArtHeight = Platform.CoverSizes.RectangleHorizontal.CoverArtHeight,
                BoxArtFront = new List<string>(),
                BoxArtBack = new List<string>(),

                Developer = "Nintendo",
                ClearLogoPath = "",
                MusicPath = "",
                VideoPath = @"Videos\Nintendo\Nintendo 64\Platform\",
                RomPaths = new List<string>(),

                GameCount = 0,

                UsesEmulators = true,
                Emulator = null,
                Core = null
            };
        }
    }
}

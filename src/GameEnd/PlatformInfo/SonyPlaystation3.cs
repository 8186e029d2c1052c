/*
 * Creates the catalogue entry for the third console in the series, with every value fixed in the
 * constructor. The entry carries a multi-paragraph description, a release date string, the
 * vertical-rectangle cover dimensions and a relative video folder. All of its list fields start as
 * new empty lists. The entry marks the platform as emulator-driven but leaves the emulator and
 * core unset, so anything that launches games must supply them first.
 */
using System.Collections.Generic;

namespace GameEnd.PlatformInfo
{
    /// <summary>
    /// Holds a single Platform instance and exposes it through Info.
    /// </summary>
    class SonyPlaystation3
    {
        /// <summary>
        /// Each instance gets its own Platform and its own empty lists, so editing one instance's
        /// lists does not affect another's.
        /// </summary>
        public Platform Info { get; set; }

        public SonyPlaystation3()
        {
            // The commas here sit in mixed positions, but this is still one object initializer.
            // The four cover dimensions come from RectangleVertical, the same preset that other
            // vertical-box platforms use. Description is verbatim, so its four paragraphs keep the
            // literal \n\n characters along with the real line breaks and tab indentation.
            // GameCount is zero and RomPaths is empty until games are scanned in.
            this.Info = new Platform()
            {
                Name = "Sony Playstation 3"
            ,
                ShortCode = "SPS3"
            ,
                Description =
                @"The PlayStation 3 (abbreviated as PS3) is a home video game console developed by Sony Computer Entertainment. It is the successor to PlayStation 2, and is part of the PlayStation brand of consoles. It competed with Microsoft's Xbox 360 and Nintendo's Wii as part of the seventh generation of video GameObject consoles. It was first released on November 11, 2006, in Japan, November 17, 2006 in North America, and March 23, 2007 in Europe and Australia.\n\n

				The console was first officially announced at E3 2005, and was released at the end of 2006. It was the first console to use Blu-ray Disc as its primary storage medium. The console was the first PlayStation to integrate social gaming services, included it being the first to introduce Sony's social gaming service, PlayStation Network, and its remote connectivity with PlayStation Portable and PlayStation Vita, being able to remote control the console from the devices.\n\n
	
				In September 2009, the Slim model of the PlayStation 3 was released. It no longer provided the hardware ability to run PS2 games. It was lighter and thinner than the original version, and featured a redesigned logo and marketing design, as well as a minor start-up change in software. A Super Slim variation was then released in late 2012, further refining and redesigning the console.\n\n

				The system had a slow start in the market but managed to recover, particularly after the introduction of the Slim model. As of March 2016, PlayStation 3 has sold 85 million units worldwide, putting it about on-par with Xbox 360, but behind the Wii. Its successor, the PlayStation 4, was released later in November 2013. On September 29, 2015, Sony confirmed that sales of the PlayStation 3 were to be discontinued in New Zealand, but the system remains in production in other markets.",
                ReleaseDate = "11/17/2006",
                CoverArt = "BoxArtFront",
                FanArt = new List<string>(),
                CoverArtFrameWidth = Platform.CoverSizes.RectangleVertical.CoverArtFrameWidth,
                CoverArtFrameHeight = Platform.CoverSizes.RectangleVertical.CoverArtFrameHeight,
                CoverArtWidth = Platform.CoverSizes.RectangleVertical.CoverArtWidth,
                CoverArtHeight = Platform.CoverSizes.RectangleVertical.CoverArtHeight,
                BoxArtFront = new List<string>(),
                BoxArtBack = new List<string>(),
                Developer = "Sony",
                ClearLogoPath = "",
			    MusicPath = "",
			    VideoPath = "Videos\\Sony\\Sony Playstation 3\\Platform\\"
			    , RomPaths = new List<string>()
                , GameCount = 0
			    , UsesEmulators = true
			    , Emulator = null
			    , Core = null
            };
        }
    }
}

/*
 * Produces the fixed catalogue entry for the second console in the series as a Platform object
 * built in the constructor. It follows the same field layout as the neighbouring console entries.
 * It differs in name, short code, text, release date and video folder, and it uses the
 * vertical-rectangle cover size set instead of the square one. The fan art, box art and rom lists
 * start empty, and no emulator or core is attached.
 */
using System.Collections.Generic;

namespace GameEnd.PlatformInfo
{
    /// <summary>
    /// Has no behaviour of its own beyond holding the Platform that its constructor fills.
    /// </summary>
    class SonyPlaystation2
    {
        /// <summary>
        /// Publicly settable, so the entry can be replaced or edited after construction.
        /// </summary>
        public Platform Info { get; set; }

        public SonyPlaystation2()
        {
            // The frame and art sizes are all taken from RectangleVertical, so the cover keeps one
            // consistent aspect. ReleaseDate is a plain month/day/year string, not a parsed date.
            // As in the verbatim Description, the \n\n sequences are literal characters and the
            // embedded line breaks and tabs are kept. UsesEmulators is true while Emulator and
            // Core are left null here, and GameCount starts at zero with an empty RomPaths list.
            this.Info = new Platform()
            {
                Name = "Sony Playstation 2"
            , ShortCode = "SPS2"
            , Description = @"The PlayStation 2 (abbreviated as PS2) is a home video GameObject console that was developed by Sony Computer Entertainment. It is the successor to the PlayStation, and is the second installment in the PlayStation lineup of consoles. It was released on March 4, 2000 in Japan, October 26, 2000 in North America, November 24, 2000 in Europe, and November 17, 2000 in Australia. It competed with Sega's Dreamcast, Microsoft's Xbox, and Nintendo's GameCube in the sixth generation of video GameObject consoles.\n\n

				Announced in 1999, the PlayStation 2 was the first PlayStation console to offer backwards compatibility for its predecessor's DualShock controller, as well as for its games. The PlayStation 2 is the best-selling video GameObject console of all time, selling over 155 million units, with 150 million confirmed by Sony in 2011. More than 3,874 GameObject titles have been released for the PS2 since launch, and more than 1.5 billion copies have been sold. Sony later manufactured several smaller, lighter revisions of the console known as Slimline models in 2004 and well on, and in 2006, announced and launched its successor, the PlayStation 3.\n\n

				Even with the release of its successor, the PlayStation 2 remained popular well into the seventh generation and continued to be produced until January 4, 2013, almost 2 years after the beginning of the eighth generation. When Sony finally announced that the PlayStation 2 had been discontinued after 13 years of production – one of the longest runs for a video GameObject console. Despite the announcement, new games for the console continued to be produced until the end of 2013, including Final Fantasy XI: Seekers of Adoulin for Japan, Pro Evolution Soccer 2014 for North America and Europe, and FIFA 14 for Brazil."
            , ReleaseDate = "03/04/2000"
            , CoverArt = "BoxArtFront"
            , FanArt = new List<string>()
            , CoverArtFrameWidth = Platform.CoverSizes.RectangleVertical.CoverArtFrameWidth
            , CoverArtFrameHeight = Platform.CoverSizes.RectangleVertical.CoverArtFrameHeight
            , CoverArtWidth = Platform.CoverSizes.RectangleVertical.CoverArtWidth
            , CoverArtHeight = Platform.CoverSizes.RectangleVertical.CoverArtHeight
            , BoxArtFront = new List<string>()
            , BoxArtBack = new List<string>()
            , Developer = "Sony"
            , ClearLogoPath = ""
			, MusicPath = ""
			, VideoPath = "Videos\\Sony\\Sony Playstation 2\\Platform\\"
			, RomPaths = new List<string>()
            , GameCount = 0
			, UsesEmulators = true
			, Emulator = null
			, Core = null
            };
        }
    }
}

/*
 * Defines the fixed catalogue entry for the handheld console, built as one Platform in the
 * constructor. It shares the layout of the other console entries. It uses the vertical-rectangle
 * cover sizes, a relative video folder under the maker's directory, empty fan art, box art and rom
 * lists, and a zero game count. The platform is flagged as needing an emulator, with Emulator and
 * Core left null for later assignment.
 */
using System.Collections.Generic;

namespace GameEnd.PlatformInfo
{
    /// <summary>
    /// Serves only to carry the Platform built by its constructor.
    /// </summary>
    class SonyPlaystationPortable
    {
        /// <summary>
        /// Read this after construction to get the entry; the setter allows it to be swapped out.
        /// </summary>
        public Platform Info { get; set; }

        public SonyPlaystationPortable()
        {
            // The doubled quotes around the model nickname in the verbatim Description produce
            // ordinary quote marks, and the \n\n pairs are kept as literal backslash-n text beside
            // the real line breaks. All four size fields are read from RectangleVertical so that
            // the frame and the art agree. ReleaseDate is stored as a month/day/year string.
            // CoverArt names the BoxArtFront field as the image source, and that list starts
            // empty.
            this.Info = new Platform()
            {
                Name = "Sony Playstation Portable",
                ShortCode = "SPSP",
                Description = @"The PlayStation Portable (PSP) is a handheld GameObject console developed by Sony. Development of the console was announced during E3 2003, and it was unveiled on May 11, 2004, at a Sony press conference before E3 2004. The system was released in Japan on December 12, 2004, in North America on March 24, 2005, and in the PAL region on September 1, 2005. It primarily competed with the Nintendo DS, as part of the seventh generation of video games.\n\n

				The PlayStation Portable became the most powerful portable system when launched, just after the Nintendo DS in 2004. It was the first real competitor to Nintendo's handheld domination, where many challengers, such as SNK's Neo Geo Pocket and Nokia's N-Gage, failed. Its GPU encompassed high-end graphics on a handheld, while its 4.3 inch viewing screen and multi-media capabilities, such as its video player and TV tuner, made the PlayStation Portable a major mobile entertainment device at the time. It also features connectivity with the PlayStation 3, other PSPs and the Internet. It is the only handheld console to use an optical disc format, Universal Media Disc (UMD), as its primary storage medium.\n\n

				The original PSP model (PSP-1000) was replaced by a slimmer model with design changes (PSP-2000/""Slim & Lite"") in 2007. Another remodeling followed in 2008, PSP-3000, which included a new screen and an inbuilt microphone. A complete redesign, PSP Go, came in 2009, followed by a budget model, PSP-E1000, in 2011. The PSP line was succeeded by the PlayStation Vita, released in December 2011 in Japan, and in February 2012 worldwide. The PlayStation Vita features backward compatibility with many PlayStation Portable games digitally released on the PlayStation Network, via PlayStation Store. Shipments of the PlayStation Portable ended throughout 2014 worldwide, having sold 80 million units in its 10-year lifetime.",
                ReleaseDate = "03/24/2005",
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
			    VideoPath = "Videos\\Sony\\Sony Playstation Portable\\Platform\\"
			    , RomPaths = new List<string>()
                , GameCount = 0
				, UsesEmulators = true
				, Emulator = null
				, Core = null
            };
        }
    }
}

/*
 * Builds the catalogue entry for one console as a single Platform object filled with fixed values,
 * so every instance carries the same data. All the work happens in the constructor. It sets the
 * text fields, a square cover-art size set, empty art and rom lists, and emulator settings that
 * say an emulator is needed while none is attached.
 */
using System.Collections.Generic;

namespace GameEnd.PlatformInfo
{
    /// <summary>
    /// Wraps one ready-made Platform, which callers read through Info once construction has
    /// finished.
    /// </summary>
    class SonyPlaystation
    {
        /// <summary>
        /// Has a public setter, so a caller can replace the entry after construction; each new
        /// instance starts from the values set below.
        /// </summary>
        public Platform Info { get; set; }

        public SonyPlaystation()
        {
            // Description is a verbatim string: the \n\n pairs stay as a backslash followed by the
            // letter n, the source line breaks and leading tabs become part of the text, and each
            // doubled quote gives one quote mark. All four frame and art dimensions are read from
            // the Square preset so they match each other; VideoPath is relative and ends in a
            // separator, so a file name can be appended to it directly.
            this.Info = new Platform() { Name = "Sony Playstation", ShortCode = "SPS", Description = @"The PlayStation (officially abbreviated to PS, and commonly known as the PS1 or PSX) is a home video GameObject console developed and marketed by Sony Computer Entertainment. The console was released on 3 December 1994 in Japan, 9 September 1995 in North America, 29 September 1995 in Europe, and for 15 November 1995 in Australia. The console was the first of the PlayStation lineup of home video GameObject consoles. It primarily competed with the Nintendo 64 and the Sega Saturn as part of the fifth generation of video GameObject consoles.\n\n

				The PlayStation is the first ""computer entertainment platform"" to ship 100 million units, which it had reached 9 years and 6 months after its initial launch. In 2000, a redesigned, slim version called the PSone was released, replacing the original grey console and named appropriately to avoid confusion with its successor, the PlayStation 2.\n\n

				In 1999, Sony announced the successor to the PlayStation, the PlayStation 2, which is backwards compatible with the PlayStation's DualShock controller and games, and launched the console in 2000. The last PSone units were sold in winter 2004 before it was officially discontinued in March 2005, for a total of 102 million units shipped since its launch 10 years earlier. Games for the PlayStation continued to sell until Sony ceased production of PlayStation games on 23 March 2006 – over 11 years after it had been released, and less than a year before the debut of the PlayStation 3."
            , ReleaseDate = "09/09/1995"
            , CoverArt = "BoxArtFront"
            , FanArt = new List<string>()
            , CoverArtFrameWidth = Platform.CoverSizes.Square.CoverArtFrameWidth
            , CoverArtFrameHeight = Platform.CoverSizes.Square.CoverArtFrameHeight
            , CoverArtWidth = Platform.CoverSizes.Square.CoverArtWidth
            , CoverArtHeight = Platform.CoverSizes.Square.CoverArtHeight
            , BoxArtFront = new List<string>()
            , BoxArtBack = new List<string>()
            , Developer = "Sony"
            , ClearLogoPath = ""
			, MusicPath = ""
			, VideoPath = "Videos\\Sony\\Sony Playstation\\Platform\\"
            , RomPaths = new List<string>()
            , GameCount = 0
			, UsesEmulators = true
			, Emulator = null
			, Core = null
            };
        }
    }
}

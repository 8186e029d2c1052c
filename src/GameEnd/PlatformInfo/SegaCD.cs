/*
 * Builds the Sega CD catalog entry, with a name that depends on the machine's region. The
 * constructor reads the current region once and chooses between two spellings, Sega CD and Sega
 * Mega CD. That choice sets Name, ShortCode and VideoPath, while Description, ReleaseDate and the
 * rectangular cover sizes stay the same either way. As in the other entries, the art and ROM lists
 * are empty, the count is zero and no emulator or core is set.
 */
using System.Collections.Generic;
using System.Linq;

namespace GameEnd.PlatformInfo
{
    /// <summary>
    /// Internal, because the class has no access modifier.
    /// </summary>
    class SegaCD
    {
        /// <summary>
        /// The constructor assigns it once, and the public setter allows later replacement.
        /// </summary>
        public Platform Info { get; set; }

        /// <summary>
        /// The region is read only here, so changing the system region after construction does not
        /// rename an existing instance; only a new SegaCD picks up the new region.
        /// </summary>
        public SegaCD()
        {
            // Compares the current region's ISO code with "US" using ordinary case-sensitive
            // string equality. For example, a machine set to the United States gives true, and one
            // set to Germany gives false.
            var isDefinedAsUs = System.Globalization.RegionInfo.CurrentRegion.TwoLetterISORegionName == "US";
            // Feeds both Name and VideoPath, which keeps the display name and the folder name in
            // step. With US it gives "Sega CD" and "Videos\Sega\Sega CD\Platform\"; with any other
            // region it gives "Sega Mega CD" and "Videos\Sega\Sega Mega CD\Platform\".
            var cdName = isDefinedAsUs ? "CD" : "Mega CD";

            // ShortCode follows the same flag, SCD for US and SMCD for every other region. The
            // Description text always says Sega CD, whichever name was chosen.
            Info = new Platform()
            {
                Name = $"Sega {cdName}",
                ShortCode = isDefinedAsUs ? "SCD" : "SMCD",
                Description = "The Sega CD, released as the Mega-CD in most regions outside North America, is a CD-ROM accessory for the Sega Genesis video GameObject console designed and produced by Sega as part of the fourth generation of video GameObject consoles. The add-on was released on December 12, 1991 in Japan, October 15, 1992 in North America, and 1993 in Europe. The Sega CD lets the user play CD-based games and adds extra hardware functionality, such as a faster central processing unit and graphic enhancements. It can also play audio CDs and CD+G discs.\\n\\n\r\n\r\n\t\t\t\tSeeking to create an add-on device for the Genesis, Sega developed the unit to read compact discs as its storage medium. The main benefit of CD technology was greater storage capacity, which allowed for games to be nearly 320 times larger than their Genesis cartridge counterparts. This benefit manifested in the form of full motion video (FMV) games like the controversial Night Trap, which became a focus of the 1993 Congressional hearings on issues of video GameObject violence and ratings. Sega Enterprises in Japan partnered with JVC to design the add-on and refused to consult with Sega of America until the project was completed.\\n\\n\r\n\r\n\t\t\t\tSega of America assembled parts from various \"dummy\" units to obtain a working prototype. While the add-on became known for several well-received games such as Sonic the Hedgehog CD and Lunar: Eternal Blue, its GameObject library contained a large number of Genesis ports and FMV titles. The Sega CD was redesigned a number of times, including once by Sega and several times by licensed third-party developers.\\n\\n\r\n\r\n\t\t\t\t2.24 million Sega CD units were sold by March 1996, after which the system was officially discontinued as Sega shifted its focus to the Sega Saturn.Retrospective reception to the add - on is mixed, praising the Sega CD for its individual offerings and additions to the Genesis' functions, but offering criticism to the GameObject library for its depth issues, the high price of the unit, and how the add-on was supported by Sega.",
                ReleaseDate = "10/15/1992",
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
                VideoPath = $"Videos\\Sega\\Sega {cdName}\\Platform\\",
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

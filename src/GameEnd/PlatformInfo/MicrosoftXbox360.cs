/*
 * Defines the metadata for one platform that runs games through emulators. The constructor sets
 * Info to a new Platform with a name, short code, three-paragraph description, release date and
 * developer, and copies the four vertical-rectangle cover measurements. VideoPath points at a
 * relative folder, the art and ROM lists start empty, the game count is zero and both emulator
 * links are null.
 */
using System.Collections.Generic;
using System.Linq;

namespace GameEnd.PlatformInfo
{
	class MicrosoftXbox360
    {
        /// <summary>
        /// Assigned only in the constructor below; the public setter lets callers swap in a
        /// different record.
        /// </summary>
        public Platform Info { get; set; }

        public MicrosoftXbox360()
        {
            // Inside the verbatim description each doubled quote is stored as one quote character,
            // and each \n\n remains a literal backslash followed by n. The actual line breaks and
            // tab indentation between paragraphs are also part of the stored string. The text
            // contains a non-ASCII dash, so the file's encoding must be preserved for it to read
            // correctly. ReleaseDate is month/day/year text, not a parsed date.
            Info = new Platform()
            {
                Name = "Microsoft Xbox 360",
                ShortCode = "MXB360",
                Description =
    @"The Xbox 360 is a home video GameObject console developed by Microsoft. As the successor to the original Xbox, it is the second console in the Xbox series. The Xbox 360 competed with Sony's PlayStation 3 and Nintendo's Wii as part of the seventh generation of video GameObject consoles. The Xbox 360 was officially unveiled on MTV on May 12, 2005, with detailed launch and GameObject information divulged later that month at the Electronic Entertainment Expo (E3).\n\n

				The Xbox 360 features an online service, Xbox Live, which was expanded from its previous iteration on the original Xbox and received regular updates during the console's lifetime. Available in free and subscription-based varieties, Xbox Live allows users to: play games online; download games (through Xbox Live Arcade) and GameObject demos; purchase and stream music, television programs, and films through the Xbox Music and Xbox Video portals; and access third-party content services through media streaming applications. In addition to online multimedia features, the Xbox 360 allows users to stream media from local PCs. Several peripherals have been released, including wireless controllers, expanded hard drive storage, and the Kinect motion sensing camera. The release of these additional services and peripherals helped the Xbox brand grow from gaming-only to encompassing all multimedia, turning it into a hub for living-room computing entertainment.\n\n

				Launched worldwide across 2005–2006, the Xbox 360 was initially in short supply in many regions, including North America and Europe. The earliest versions of the console suffered from a high failure rate, indicated by the so-called ""Red Ring of Death"", necessitating an extension of the device's warranty period. Microsoft released two redesigned models of the console: the Xbox 360 S in 2010, and the Xbox 360 E in 2013. As of June 2014, 84 million Xbox 360 consoles have been sold worldwide, making it the sixth-highest-selling video GameObject console in history, and the highest-selling console made by an American company. Although not the best-selling console of its generation, the Xbox 360 was deemed by TechRadar to be the most influential through its emphasis on digital media distribution and multiplayer gaming on Xbox Live.",
                ReleaseDate = "11/22/2005",

                CoverArt = "BoxArtFront",
                FanArt = new List<string>(),
                CoverArtFrameWidth = Platform.CoverSizes.RectangleVertical.CoverArtFrameWidth,
                CoverArtFrameHeight = Platform.CoverSizes.RectangleVertical.CoverArtFrameHeight,
                CoverArtWidth = Platform.CoverSizes.RectangleVertical.CoverArtWidth,
                CoverArtHeight = Platform.CoverSizes.RectangleVertical.CoverArtHeight,
                BoxArtFront = new List<string>(),
                BoxArtBack = new List<string>(),

                Developer = "Microsoft",
                ClearLogoPath = "",
                MusicPath = "",
                VideoPath = @"Videos\Microsoft\Microsoft Xbox 360\Platform\",
                RomPaths = new List<string>(),

                GameCount = 0,

                UsesEmulators = true,
                Emulator = null,
                Core = null
            };
        }
    }
}

/*
 * Builds a Platform record for one emulator-backed system that carries fuller metadata: a short
 * code, a two-paragraph description and a release date. It also gets the shared vertical-rectangle
 * cover sizes, a relative video folder, empty art and ROM lists, a zero game count and null
 * emulator links.
 */
using System.Collections.Generic;

namespace GameEnd.PlatformInfo
{
    class MicrosoftXbox
    {
        public Platform Info { get; set; }

        public MicrosoftXbox()
        {
            // The description is a verbatim string, so each \n\n stays as a literal backslash
            // followed by n, and the real line break and leading tabs between paragraphs are kept
            // in the value too. ReleaseDate is stored as month/day/year text and nothing here
            // parses it.
            Info = new Platform()
            {
                Name = "Microsoft Xbox",
                ShortCode = "MXB",
                Description = @"Xbox is a video gaming brand created and owned by Microsoft. It represents a series of video GameObject consoles developed by Microsoft, with three consoles released in the sixth, seventh, and eighth generations respectively. The brand also represents applications (games), streaming services, and an online service by the name of Xbox Live. The brand was first introduced on November 15, 2001 in the United States, with the launch of the original Xbox console.\n\n

				That original device was the first video GameObject console offered by an American company after the Atari Jaguar stopped sales in 1996. It reached over 24 million units sold as of May 10, 2006. Microsoft's second console, the Xbox 360, was released in 2005 and has sold over 77.2 million consoles worldwide as of April 18, 2013.",
                ReleaseDate = "11/15/2001",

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
                VideoPath = @"Videos\Microsoft\Microsoft Xbox\Platform\",
                RomPaths = new List<string>(),

                GameCount = 0,

                UsesEmulators = true,
                Emulator = null,
                Core = null
            };
        }
    }
}

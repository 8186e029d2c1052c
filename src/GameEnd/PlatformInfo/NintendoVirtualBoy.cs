/*
 * Supplies the Nintendo Virtual Boy catalog entry. When the class is constructed, it sets Info to
 * one Platform with a name, short code, long description, release date, square cover dimensions
 * and a relative video folder. The lists for art and ROM paths are empty, GameCount is 0 and no
 * emulator or core is set, so those have to be filled by whatever code later works with this
 * record.
 */
using System.Collections.Generic;

namespace GameEnd.PlatformInfo
{
    /// <summary>
    /// Internal, since the declaration has no access modifier.
    /// </summary>
    class NintendoVirtualBoy
    {
        /// <summary>
        /// The constructor assigns it and callers may replace it through the public setter; nothing
        /// else in the class reads it.
        /// </summary>
        public Platform Info { get; set; }

        /// <summary>
        /// New lists are made on every construction, so instances never share the list objects they
        /// hold.
        /// </summary>
        public NintendoVirtualBoy()
        {
            // Description is one regular string literal, so each \\n\\n becomes a backslash and an
            // n twice, while the real line breaks are the \r\n pairs and the tabs after them.
            // ReleaseDate is text in month/day/year order, as 16 in 08/16/1995 cannot be a month.
            // The four cover values are copied from Platform.CoverSizes.Square, and VideoPath is a
            // relative folder that ends in a backslash.
            Info = new Platform()
            {
                Name = "Nintendo Virtual Boy",
                ShortCode = "NVB",
                Description = "The Virtual Boy is a 32-bit table-top video GameObject console developed and manufactured by Nintendo. Released in 1995, it was marketed as the first console capable of displaying stereoscopic 3D graphics, a form of virtual reality. The player uses the console in a manner similar to a head-mounted display, placing their head against the eyepiece to see a red monochrome display. The games use a parallax effect to create the illusion of depth. Sales failed to meet targets, and by early 1996, Nintendo ceased distribution and GameObject development after shipping 1.26 million units and releasing 22 games.\\n\\n\r\n\r\n\t\t\t\tDevelopment of the Virtual Boy lasted four years, and began originally under the project name of VR32. Nintendo entered a licensing agreement to utilize a 3D LED eyepiece technology originally developed by US-based company Reflection Technology. They also built a factory in China to be used exclusively for Virtual Boy manufacturing. Over the course of development, the console technology was down-scaled due to high costs and potential health concerns. Furthermore, an increasing amount of company resources were being re-allocated to Nintendo 64 development. Lead Nintendo GameObject designer, Shigeru Miyamoto, had little involvement with the Virtual Boy software. The console was pushed to market in an unfinished state in 1995 to focus on Nintendo 64 development.\\n\\n\r\n\r\n\t\t\t\tThe Virtual Boy was panned by critics and a commercial failure. Its failure has been cited as due to its high price, monochrome display, unimpressive 3D effect, lack of true portability, health concerns, and low quality games. Its negative reception was unaffected by continued price drops. 3D technology in video GameObject consoles re-emerged in later years to more success, including in Nintendo's own 3DS handheld console. The Virtual Boy is Nintendo's second lowest-selling platform after the 64DD.",
                ReleaseDate = "08/16/1995",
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
                Developer = "Nintendo",
                ClearLogoPath = "",
                MusicPath = "",
                VideoPath = "Videos\\Nintendo\\Nintendo Virtual Boy\\Platform\\",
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

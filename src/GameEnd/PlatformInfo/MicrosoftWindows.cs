/*
 * Builds the metadata record for the one platform shown here that sets UsesEmulators to false. The
 * constructor assigns a new Platform to Info with a name, short code, two-paragraph description,
 * release date, developer and a relative video folder. It copies the vertical-rectangle cover
 * sizes, starts every list empty and sets GameCount to zero.
 */
using System.Collections.Generic;

namespace GameEnd.PlatformInfo
{
    class MicrosoftWindows
    {
        /// <summary>
        /// Set once by the constructor; the public setter lets other code replace the whole record.
        /// </summary>
        public Platform Info { get; set; }

        public MicrosoftWindows()
        {
            // The description is a verbatim string, so each \n\n stays as the literal characters
            // backslash and n, and the real line break and tab indentation inside the literal also
            // become part of the text. ReleaseDate is plain month/day/year text and is not parsed
            // here. Emulator and Core stay null, consistent with UsesEmulators being false.
            Info = new Platform()
            {
                Name = "Microsoft Windows",
                ShortCode = "MSWIN",
                Description =
    @"Microsoft Windows (or simply Windows) is a metafamily of graphical operating systems developed, marketed, and sold by Microsoft. It consists of several families of operating systems, each of which cater to a certain sector of the computing industry with the OS typically associated with IBM PC compatible architecture. Active Windows families include Windows NT, Windows Embedded and Windows Phone; these may encompass subfamilies, e.g. Windows Embedded Compact (Windows CE) or Windows Server. Defunct Windows families include Windows 9x; Windows 10 Mobile is an active product, unrelated to the defunct family Windows Mobile.\n\n

				Microsoft introduced an operating environment named Windows on November 20, 1985, as a graphical operating system shell for MS-DOS in response to the growing interest in graphical user interfaces (GUIs).[4] Microsoft Windows came to dominate the world's personal computer (PC) market with over 90% market share, overtaking Mac OS, which had been introduced in 1984. Apple came to see Windows as an unfair encroachment on their innovation in GUI development as implemented on products such as the Lisa and Macintosh (eventually settled in court in Microsoft's favor in 1993). On PCs, Windows is still the most popular operating system. However, in 2014, Microsoft admitted losing the majority of the overall operating system market to Android, because of the massive growth in sales of Android smartphones. In 2014, the number of Windows devices sold were less than 25% of Android devices sold. This comparisons, however, may not be fully relevant as the two operating systems traditionally targeted different platforms.",
                ReleaseDate = "11/20/1985",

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
                VideoPath = @"Videos\Microsoft\Microsoft Windows\Platform\",
                RomPaths = new List<string>(),

                GameCount = 0,

                UsesEmulators = false,
                Emulator = null,
                Core = null
            };
        }
    }
}

/*
 * Constructs the metadata record for one platform marked to use emulators. Info gets a name, short
 * code, three-paragraph description, release date and developer, the vertical-rectangle cover
 * sizes and a relative video folder. The art and ROM lists start empty, the game count at zero,
 * and Emulator and Core are null.
 */
using System.Collections.Generic;

namespace GameEnd.PlatformInfo
{
    class NintendoGameCube
    {
        /// <summary>
        /// Set once by the constructor; other code can replace it through the public setter.
        /// </summary>
        public Platform Info { get; set; }

        public NintendoGameCube()
        {
            // The verbatim description keeps each \n\n, including the pair at its very end, as
            // literal backslash-n text, and keeps the real line breaks and tabs too. Here FanArt
            // is assigned after the cover sizes rather than before them, but it still gets its own
            // new empty list. ReleaseDate is month/day/year text.
            Info = new Platform()
            {
                Name = "Nintendo GameCube",
                ShortCode = "NGC",
                Description =
    @"The GameCube, officially called the Nintendo GameCube, abbreviated NGC in Japan and GCN in Europe and North America) is a home video GameObject console released by Nintendo in Japan on September 14, 2001; in North America on November 18, 2001; in Europe on May 3, 2002; and in Australia on May 17, 2002. The sixth-generation console is the successor to the Nintendo 64 and competed with Sony Computer Entertainment's PlayStation 2 and Microsoft's Xbox.\n\n

				The GameCube is the first Nintendo console to use optical discs as its primary storage medium. The discs are similar to the miniDVD format; as a result of their smaller size and the console's small disc compartment, the system was not designed to play standard DVDs or audio CDs. The console supports online gaming for a small number of titles via the broadband or modem adapter and connects to the Game Boy Advance via the link cable, allowing players to access exclusive in-GameObject features using the handheld as a second screen and controller.\n\n

				Contemporary reception of the GameCube was generally positive. The console was praised for its controller, extensive software library and high-quality games, but was criticized for its exterior design and lack of features. Nintendo sold 21.74 million GameCube units worldwide before it was discontinued in 2007. Its successor, the Wii, was released in November 2006.\n\n",
                ReleaseDate = "11/18/2001",

                CoverArt = "BoxArtFront",
                CoverArtFrameWidth = Platform.CoverSizes.RectangleVertical.CoverArtFrameWidth,
                CoverArtFrameHeight = Platform.CoverSizes.RectangleVertical.CoverArtFrameHeight,
                CoverArtWidth = Platform.CoverSizes.RectangleVertical.CoverArtWidth,
                CoverArtHeight = Platform.CoverSizes.RectangleVertical.CoverArtHeight,
                FanArt = new List<string>(),
                BoxArtFront = new List<string>(),
                BoxArtBack = new List<string>(),

                Developer = "Nintendo",
                ClearLogoPath = "",
                MusicPath = "",
                VideoPath = @"Videos\Nintendo\Nintendo GameCube\Platform\",
                RomPaths = new List<string>(),

                GameCount = 0,

                UsesEmulators = true,
                Emulator = null,
                Core = null
            };
        }
    }
}

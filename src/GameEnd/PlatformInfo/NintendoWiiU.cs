/*
 * Sets up the metadata record for one emulated platform. Constructing the class fills Info with a
 * name, short code, four-paragraph description, release date, developer and a relative video
 * folder under Videos, and copies the vertical-rectangle cover frame and image sizes. The art and
 * ROM lists start empty, GameCount is zero, and no emulator or core is set.
 */
using System.Collections.Generic;

namespace GameEnd.PlatformInfo
{
    class NintendoWiiU
    {
        /// <summary>
        /// The public setter lets other code replace the record after construction.
        /// </summary>
        public Platform Info { get; set; }

        public NintendoWiiU()
        {
            // The description is verbatim: each \n\n stays as literal backslash-n text and the
            // real line breaks and tab indentation are kept. It also contains a non-ASCII dash, so
            // the source file's encoding must be preserved for the text to read correctly.
            // ReleaseDate is month/day/year text that nothing here parses.
            Info = new Platform()
            {
                Name = "Nintendo Wii U",
                ShortCode = "NWU",
                Description =
    @"The Wii U is a home video GameObject console developed by Nintendo, and the successor to the Wii. The console was released in November 2012 and was the first eighth-generation video GameObject console, as it competes with Sony's PlayStation 4 and Microsoft's Xbox One.\n\n

				The Wii U is the first Nintendo console to support HD graphics. The system's primary controller is the Wii U GamePad, which features an embedded touchscreen, and combines directional buttons, analog sticks, and action buttons. The screen can be used either as a supplement to the main display (either providing an alternate, asymmetric gameplay experience, or a means of local multiplayer without resorting to a split screen), or in supported games, to play the GameObject directly on the GamePad independently of the television.\n\n

				The Wii U is backward compatible with all Wii software and accessories – games can support any combination of the GamePad, Wii Remote, Nunchuk, Balance Board, or Nintendo's more traditionally designed Classic Controller or Wii U Pro Controller for input. Online functionality centers around the Nintendo Network platform and Miiverse, an integrated social networking service which allows users to share content in GameObject-specific communities.\n\n

				The Wii U was met with a generally positive reception; praising its GamePad controller, improvements to online functionality over the Wii, backwards compatibility with existing Wii software and controllers, affordability in comparison to other eighth-generation consoles, and non-reliance on a subscription for online functionality, while criticizing the GamePad's battery life and issues with the console's user interface and functionality, along with a weak lineup of launch titles and a lack of clear goals. The Wii U was met with slow consumer adoption, with low sales primarily credited to a weak lineup of launch titles and third-party support, and marketing reasons. Wii U production officially ended in January 2017.",
                ReleaseDate = "11/18/2012",

                CoverArt = "BoxArtFront",
                FanArt = new List<string>(),
                CoverArtFrameWidth = Platform.CoverSizes.RectangleVertical.CoverArtFrameWidth,
                CoverArtFrameHeight = Platform.CoverSizes.RectangleVertical.CoverArtFrameHeight,
                CoverArtWidth = Platform.CoverSizes.RectangleVertical.CoverArtWidth,
                CoverArtHeight = Platform.CoverSizes.RectangleVertical.CoverArtHeight,
                BoxArtFront = new List<string>(),
                BoxArtBack = new List<string>(),

                Developer = "Nintendo",
                ClearLogoPath = "",
                MusicPath = "",
                VideoPath = @"Videos\Nintendo\Nintendo Wii U\Platform\",
                RomPaths = new List<string>(),

                GameCount = 0,

                UsesEmulators = true,
                Emulator = null,
                Core = null
            };
        }
    }
}

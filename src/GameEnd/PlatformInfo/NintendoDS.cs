using System.Collections.Generic;

namespace GameEnd.PlatformInfo
{
    /// <summary>
    /// Platform entry for the Nintendo DS. Its Square cover dimensions must all come from the same
    /// CoverSizes entry.
    /// </summary>
    class NintendoDS
    {
        public Platform Info { get; set; }

        public NintendoDS()
        {
            // Regular string: \" around Developers' System and third pillar yields plain quotes.
            // \\n\\n is literal backslash-n text, while \r\n and \t give the actual breaks and
            // tabs. ReleaseDate "11/21/2004" is 21 November 2004. VideoPath keeps the
            // Videos\Developer\Name\Platform\ pattern with a trailing backslash.
            Info = new Platform()
            {
                Name = "Nintendo DS",
                ShortCode = "NDS",
                Description = "The Nintendo DS or simply, DS, is a 32-bit dual-screen handheld GameObject console developed and released by Nintendo. The device went on sale in North America on November 21, 2004. The DS, short for \"Developers' System\" or \"Dual Screen\", introduced distinctive new features to handheld gaming: two LCD screens working in tandem (the bottom one featuring a touchscreen), a built-in microphone, and support for wireless connectivity. Both screens are encompassed within a clamshell design similar to the Game Boy Advance SP.\\n\\n\r\n\r\n\t\t\t\tThe Nintendo DS also features the ability for multiple DS consoles to directly interact with each other over Wi-Fi within a short range without the need to connect to an existing wireless network. Alternatively, they could interact online using the now-closed Nintendo Wi-Fi Connection service. Its main competitor was Sony's PlayStation Portable as part of the seventh generation era.\\n\\n\r\n\r\n\t\t\t\tPrior to its release, the Nintendo DS was marketed as an experimental, \"third pillar\" in Nintendo's console lineup, meant to complement the Game Boy Advance and GameCube. However, backward compatibility with Game Boy Advance titles and strong sales ultimately established it as the successor to the Game Boy series. On March 2, 2006, Nintendo launched the Nintendo DS Lite, a slimmer and lighter redesign of the original Nintendo DS with brighter screens.\\n\\n\r\n\r\n\t\t\t\tOn November 1, 2008, Nintendo released the Nintendo DSi, another redesign with several hardware improvements and new features. All Nintendo DS models combined have sold 154.02 million units, making it the best selling handheld GameObject console to date, and the second best selling video GameObject console of all time. The Nintendo DS line was succeeded by the Nintendo 3DS line in 2011.",
                ReleaseDate = "11/21/2004",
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
                VideoPath = "Videos\\Nintendo\\Nintendo DS\\Platform\\",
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

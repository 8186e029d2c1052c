/*
 * Supplies a fixed catalog entry for the Nintendo 3DS. The constructor fills one Platform object
 * with display text, a release date, cover-art dimensions and a relative video folder, and exposes
 * it through Info. Nothing is loaded or checked here. The art and ROM lists start empty, the game
 * count is zero and no emulator or core is chosen, so anything that reads Info gets these
 * placeholders until other code fills them in.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameEnd.PlatformInfo
{
    /// <summary>
    /// Internal by default, since no access modifier is given; its only state is Info.
    /// </summary>
    class Nintendo3Ds
    {
        /// <summary>
        /// The setter is public, so a caller can replace the whole Platform after construction; the
        /// constructor always assigns it, so it is not null right after new.
        /// </summary>
        public Platform Info { get; set; }

        /// <summary>
        /// Each call builds new List instances, so two Nintendo3Ds objects never share their
        /// FanArt, BoxArt or RomPaths lists, and adding to one leaves the other unchanged.
        /// </summary>
        public Nintendo3Ds()
        {
            // The \\n\\n pairs in Description sit in a regular string literal, so the text holds a
            // backslash and an n rather than a newline; the real line breaks are the \r\n\r\n and
            // tabs that follow them. ReleaseDate is plain text with the month first, since 27 in
            // 03/27/2011 can only be a day. Cover sizes are copied from
            // Platform.CoverSizes.Square, and VideoPath is relative and ends in a backslash.
            Info = new Platform()
            {
                Name = "Nintendo 3DS",
                ShortCode = "N3DS",
                Description = "The Nintendo 3DS, abbreviated to 3DS) is a portable GameObject console produced by Nintendo. It is capable of displaying stereoscopic 3D effects without the use of 3D glasses or additional accessories. Nintendo announced the device in March 2010 and officially unveiled it at E3 2010 on June 15, 2010. The console succeeds the Nintendo DS, featuring backward compatibility with older Nintendo DS and Nintendo DSi video games. Its primary competitor is the PlayStation Vita from Sony.\\n\\n\r\n\r\n\t\t\t\tThe handheld offers new features such as the StreetPass and SpotPass tag modes, powered by Nintendo Network; augmented reality, using its 3D cameras; and Virtual Console, which allows owners to download and play games originally released on older video GameObject systems. It is also pre-loaded with various applications including these: an online distribution store called Nintendo eShop, a social networking service called Miiverse; an Internet Browser; the Netflix, Hulu Plus and YouTube streaming video services; Nintendo Video; a messaging application called Swapnote (known as Nintendo Letter Box in Europe and Australia); and Mii Maker.\\n\\n\r\n\r\n\t\t\t\tThe Nintendo 3DS was first released in Japan on February 26, 2011, and worldwide beginning in March 2011. Less than six months later on July 28, 2011, Nintendo announced a significant price reduction from US$249 to US$169 amid disappointing launch sales. The company offered ten free Nintendo Entertainment System games and ten free Game Boy Advance games from the Nintendo eShop to consumers who bought the system at the original launch price. This strategy was considered a major success, and the console has gone on to become one of Nintendo's most successfully sold handheld consoles in the first two years of its release. As of September 30, 2016, the Nintendo 3DS family of systems combined have sold 61.57 million units.\\n\\n\r\n\r\n\t\t\t\tSeveral redesigns have been made since; the Nintendo 3DS XL, a larger model, first released in Japan and Europe in July 2012, featuring a 90% larger screen. An \"entry - level\" version of the console, the Nintendo 2DS, with a fixed \"slate\" form factor and lacking autostereoscopic (3D) functionality, was released in Western markets in October 2013. The New Nintendo 3DS (and XL) features a more powerful CPU, a second analog stick called the C-Stick, additional buttons, an improved camera, and other changes, and was first released in Japan in October 2014.",
                ReleaseDate = "03/27/2011",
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
                VideoPath = "Videos\\Nintendo\\Nintendo 3DS\\Platform\\",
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

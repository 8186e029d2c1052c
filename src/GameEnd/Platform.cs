/*
 * Describes one platform in the library, with its artwork, media paths, ROM folders and emulator
 * choice, and supplies preset cover sizes for laying out its game covers.
 */
using System.Collections.Generic;

namespace GameEnd
{
    public class Platform
    {
        /// <summary>
        /// Each preset frame is 50 units larger than its art in both directions: horizontal puts
        /// 300 by 200 art in a 350 by 250 frame, vertical swaps the two axes, and square puts 250
        /// art in a 300 frame.
        /// </summary>
        public static class CoverSizes
        {
            public static class RectangleHorizontal
            {
                public const double CoverArtFrameWidth = 350;
                public const double CoverArtFrameHeight = 250;

                public const double CoverArtWidth = 300;
                public const double CoverArtHeight = 200;
            }
            public static class RectangleVertical
            {
                public const double CoverArtFrameWidth = 250;
                public const double CoverArtFrameHeight = 350;

                public const double CoverArtWidth = 200;
                public const double CoverArtHeight = 300;
            }
            public static class Square
            {
                public const double CoverArtFrameWidth = 300;
                public const double CoverArtFrameHeight = 300;

                public const double CoverArtWidth = 250;
                public const double CoverArtHeight = 250;
            }
        }

        public string Name { get; set; }
        public string ShortCode { get; set; }
        public string Description { get; set; }
        public string ReleaseDate { get; set; }
        public string CoverArt { get; set; }
        public double CoverArtFrameWidth { get; set; }
        public double CoverArtFrameHeight { get; set; }
        public double CoverArtWidth { get; set; }
        public double CoverArtHeight { get; set; }
        /// <summary>
        /// Starts at 1, while the other size properties start at 0 until they are set.
        /// </summary>
        public double CoverSizeMultiplier { get; set; } = 1;
        public List<string> FanArt { get; set; }
        public List<string> BoxArtFront { get; set; }
        public List<string> BoxArtBack { get; set; }
        public string Developer { get; set; }
        public string ClearLogoPath { get; set; }
        public string MusicPath { get; set; }
        public string VideoPath { get; set; }
        public List<string> RomPaths { get; set; }
        public uint GameCount { get; set; }
        public string Emulator{ get; set; }
        public string Core { get; set; }
        public bool UsesEmulators { get; set; }
    }
}

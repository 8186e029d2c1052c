namespace GameEnd.Scrapers.IGDB
{
    /// <summary>
    /// The size names that IGDB image URLs hold.
    /// </summary>
    public static class ImageSizes
    {
        public static readonly string Thumbnail = "t_thumb";
        public static readonly string CoverLarge = "t_cover_big";
    }
}

// Stand-in for Bass.Net (Un4seen's .NET wrapper of BASS), which no registry here serves: only the tag members GameEnd's Audio uses; files are not decoded.
using System.IO;

namespace Un4seen.Bass.AddOn.Tags
{
    /// <summary>
    /// The tags of a sound file: its title, taken from the file name, and its duration in seconds.
    /// </summary>
    public class TAG_INFO
    {
        public double duration;

        private readonly string Title;

        internal TAG_INFO(string title)
        {
            Title = title;
        }

        public override string ToString()
        {
            return Title;
        }
    }

    public static class BassTags
    {
        /// <summary>
        /// Returns the tags of an existing file (duration 0, as nothing is decoded), or null for a missing one.
        /// </summary>
        public static TAG_INFO BASS_TAG_GetFromFile(string file)
        {
            return File.Exists(file) ? new TAG_INFO(Path.GetFileNameWithoutExtension(file)) : null;
        }
    }
}

/*
 * Extension method that picks a directory for a path. It defaults to the running assembly's folder
 * and switches to the path's own folder when StringHelper reports an extension at least two
 * characters long.
 */
using System.IO;
using System.Reflection;

namespace GameEnd.Utilities
{
    static class FileHelper
    {
        public static string GetDirectoryForFilePath(this string filePath)
        {
            string directory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            if (StringHelper.GetFileExtension(filePath) != null && StringHelper.GetFileExtension(filePath).Length >= 2)
            {
                directory = Path.GetDirectoryName(filePath);
            }

            return directory;
        }
    }
}

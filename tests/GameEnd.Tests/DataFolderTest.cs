using System;
using System.IO;
using Xunit;

// The lists read and write Data\… relative to the current directory, which the tests change.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GameEnd.Tests
{
    /// <summary>
    /// Runs each test in a fresh temporary folder as the current directory.
    /// </summary>
    public abstract class DataFolderTest : IDisposable
    {
        /// <summary>
        /// Captured before the constructor changes the current directory, so Dispose can restore
        /// it.
        /// </summary>
        private readonly string previousDirectory = Environment.CurrentDirectory;

        protected DataFolderTest()
        {
            // A random name gives each test a new, empty folder.
            Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Folder);
            Environment.CurrentDirectory = Folder;
        }

        protected string Folder { get; }

        public void Dispose()
        {
            // Windows will not delete a folder that is the current directory, so this must come
            // before the delete.
            Environment.CurrentDirectory = previousDirectory;
            Directory.Delete(Folder, true);
        }
    }
}

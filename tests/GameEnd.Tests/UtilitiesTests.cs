/*
 * Checks three string helpers; they touch no data folder, so this class does not derive from
 * DataFolderTest.
 */
using System.IO;
using GameEnd.Utilities;
using Xunit;

namespace GameEnd.Tests
{
    public class UtilitiesTests
    {
        [Fact]
        public void ContainsWords_TellsWhetherEveryWordIsFound()
        {
            // Both words occur in the title, so Contains is true with two matches; in the next
            // call one of the two words is missing, so Contains is false with one match.
            var allFound = "Zelda: Ocarina".ContainsWords("The Legend of Zelda - Ocarina of Time");
            var oneMissing = "Zelda Majora".ContainsWords("The Legend of Zelda - Ocarina of Time");

            Assert.True(allFound.Contains);
            Assert.Equal(2, allFound.TotalWordMatches);
            Assert.False(oneMissing.Contains);
            Assert.Equal(1, oneMissing.TotalWordMatches);
        }

        [Fact]
        public void RemoveSpecialCharacters_KeepsLettersDigitsAndSpaces()
        {
            Assert.Equal("Mario  Luigi 2", "Mario & Luigi: 2!".RemoveSpecialCharacters());
        }

        [Fact]
        public void GetDirectoryForFilePath_GivesTheFilesFolder_OrTheProgramsForANameWithoutExtension()
        {
            Assert.Equal("/games/n64", "/games/n64/mario.z64".GetDirectoryForFilePath());
            // A name with no extension gives the folder of the assembly that holds FileHelper.
            Assert.Equal(Path.GetDirectoryName(typeof(FileHelper).Assembly.Location), "mario".GetDirectoryForFilePath());
        }
    }
}

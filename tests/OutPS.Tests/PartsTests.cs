/*
 * Checks two helpers on their own: ConvertPath joins a folder and a file name with exactly one
 * backslash and gives null for a null folder, and ConfigSerializer reading a file that does not
 * exist returns null.
 */
using ConfigInfo;
using calviNo;
using Xunit;

namespace OutPS.Tests
{
    public class PartsTests
    {
        [Fact]
        public void ConvertPath_JoinsWithOneSeparator()
        {
            // Whether the folder ends with a backslash, the name starts with one, both or neither,
            // the result has one separator.
            Assert.Equal(@"C:\out\a.sql", calviNo.calviNo.ConvertPath(@"C:\out", "a.sql"));
            Assert.Equal(@"C:\out\a.sql", calviNo.calviNo.ConvertPath(@"C:\out\", "a.sql"));
            Assert.Equal(@"C:\out\a.sql", calviNo.calviNo.ConvertPath(@"C:\out", @"\a.sql"));
            Assert.Equal(@"C:\out\a.sql", calviNo.calviNo.ConvertPath(@"C:\out\", @"\a.sql"));
            Assert.Null(calviNo.calviNo.ConvertPath(null, "a.sql"));
        }

        [Fact]
        public void ConfigSerializer_MissingFileGivesNull()
        {
            // The file sits under a directory that does not exist, and reading gives null rather
            // than throwing.
            Assert.Null(new ConfigSerializer(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "no-such-dir", "Info.xml"))
                .ReadConfigInfo());
        }
    }
}

using System.Reflection;
using ConfigInfo;
using calviNo;
using Xunit;

namespace OutPS.Tests
{
    public class PartsTests
    {
        private static byte[] Key(string name)
        {
            using (frmMain form = new frmMain())
            {
                return (byte[])typeof(frmMain).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic)
                    .GetValue(form);
            }
        }

        [Fact]
        public void Cryptogram_RoundTripWithProgramKeys()
        {
            byte[] keyI = Key("m_keyI");
            byte[] keyII = Key("m_keyII");
            string secret;
            Assert.True(dravivoCryptogram.CreateCryptogram("パス word;1", keyI, keyII, out secret));
            Assert.Matches("^([0-9]{3})+$", secret);
            Assert.DoesNotContain("word", secret);

            string plain;
            Assert.True(dravivoCryptogram.AnalyzeCryptogram(secret, keyI, keyII, out plain));
            Assert.Equal("パス word;1", plain);
        }

        [Fact]
        public void ConvertPath_JoinsWithOneSeparator()
        {
            Assert.Equal(@"C:\out\a.sql", calviNo.calviNo.ConvertPath(@"C:\out", "a.sql"));
            Assert.Equal(@"C:\out\a.sql", calviNo.calviNo.ConvertPath(@"C:\out\", "a.sql"));
            Assert.Equal(@"C:\out\a.sql", calviNo.calviNo.ConvertPath(@"C:\out", @"\a.sql"));
            Assert.Equal(@"C:\out\a.sql", calviNo.calviNo.ConvertPath(@"C:\out\", @"\a.sql"));
            Assert.Null(calviNo.calviNo.ConvertPath(null, "a.sql"));
        }

        [Fact]
        public void ConfigSerializer_MissingFileGivesNull()
        {
            Assert.Null(new ConfigSerializer(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "no-such-dir", "Info.xml"))
                .ReadConfigInfo());
        }
    }
}

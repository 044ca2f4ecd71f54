/*
 * Checks that the form stores its state in Info.xml when it closes and restores it when it opens
 * again. That state covers the connection fields, search conditions, output settings and the rows
 * chosen for output. The password is kept, encrypted, only while chkConPassFlag is checked. The
 * cryptogram helpers must also round-trip text with the form's own keys.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using calviNo;
using Xunit;

namespace OutPS.Tests
{
    public class SettingsTests : FormDriver
    {
        [Fact]
        public void Settings_SavedOnCloseAndRestoredAtNextStart()
        {
            Open();
            Login();
            Check("chkExtTypeProcedure", false);
            SetText("txtExtName", "%");
            SetText("txtExtCreateDateFrom", "2020/01/01");
            SetText("txtExtCreateDateTo", "2030/12/31");
            SetText("txtExtRefrashDateFrom", "2021/01/01");
            SetText("txtExtRefrashDateTo", "2029/12/31");
            Check("chkExtStatusValid", false);
            Check("chkExtStatusValid", true);
            SetText("txtOutPath", WorkDir);
            SetText("txtOutFileName", "all.sql");
            Get<RadioButton>("rdOut2").Checked = true;
            Click("btnExecSource");
            // With PROCEDURE unchecked the list is EMP_PKG (PACKAGE), EMP_PKG (PACKAGE BODY) and
            // GET_TAX, so rows 1 and 2 are the body and GET_TAX.
            Select("dgvShowData", 1, 2);
            Click("btnSend");
            // Closing runs FormClosing, which writes Info.xml into WorkDir, the current directory.
            Close();

            Assert.True(File.Exists(Path.Combine(WorkDir, "Info.xml")));
            Open();

            Assert.Equal("outps", Text("txtConUserID"));
            // chkConPassFlag was left unchecked, so the password comes back empty.
            Assert.Equal("", Text("txtConPassword"));
            Assert.Equal("localhost/orcl", Text("txtConHost"));
            Assert.False(Get<CheckBox>("chkExtTypeProcedure").Checked);
            Assert.True(Get<CheckBox>("chkExtTypeFunction").Checked);
            Assert.Equal("%", Text("txtExtName"));
            Assert.Equal("2020/01/01", Text("txtExtCreateDateFrom"));
            Assert.Equal("2030/12/31", Text("txtExtCreateDateTo"));
            Assert.Equal("2021/01/01", Text("txtExtRefrashDateFrom"));
            Assert.Equal("2029/12/31", Text("txtExtRefrashDateTo"));
            Assert.Equal(WorkDir, Text("txtOutPath"));
            Assert.Equal("all.sql", Text("txtOutFileName"));
            Assert.True(Get<RadioButton>("rdOut2").Checked);

            SetText("txtConPassword", "outps");
            // Extracting again with the restored conditions leaves only EMP_PKG (PACKAGE) on the
            // left, while the two chosen rows are back in the output grid, so the chosen objects
            // were saved as well.
            Click("btnExecSource");
            Assert.Equal(new[] { "EMP_PKG||PACKAGE|2023/04/01|2024/02/10" }, Rows("dgvShowData"));
            Assert.Equal(new[] {
                "EMP_PKG||PACKAGE BODY|2023/04/01|2024/06/15",
                "GET_TAX|*|FUNCTION|2024/01/05|2024/03/01" }, Rows("dgvOutData").OrderBy(r => r));
            Assert.Equal("1", Text("StripStatusInSrc"));
            Assert.Equal("2", Text("StripStatusOutSrc"));
        }

        [Fact]
        public void Password_StoredEncryptedOnlyWhenAsked()
        {
            Open();
            Login();
            Check("chkConPassFlag", true);
            Close();

            string xml = File.ReadAllText(Path.Combine(WorkDir, "Info.xml"));
            // The stored password consists of digits only, never the plain text.
            Assert.Matches("<g_ConPassword>[0-9]{24}</g_ConPassword>", xml);
            Open();
            Assert.Equal("outps", Text("txtConPassword"));
            Assert.True(Get<CheckBox>("chkConPassFlag").Checked);

            Check("chkConPassFlag", false);
            Close();
            // Once the flag is cleared, the password element is left out of the file altogether.
            Assert.DoesNotContain("<g_ConPassword>", File.ReadAllText(Path.Combine(WorkDir, "Info.xml")));
            Open();
            Assert.Equal("", Text("txtConPassword"));
        }

        [Fact]
        public void Cryptogram_RoundTripWithProgramKeys()
        {
            Open();
            // The keys come from the form's private fields, so this round trip uses the same keys
            // the program uses.
            byte[] keyI = Get<byte[]>("m_keyI");
            byte[] keyII = Get<byte[]>("m_keyII");
            string secret;
            Assert.True(dravivoCryptogram.CreateCryptogram("パス word;1", keyI, keyII, out secret));
            // The cryptogram is made of three-digit groups and does not contain the plain text.
            Assert.Matches("^([0-9]{3})+$", secret);
            Assert.DoesNotContain("word", secret);

            string plain;
            Assert.True(dravivoCryptogram.AnalyzeCryptogram(secret, keyI, keyII, out plain));
            Assert.Equal("パス word;1", plain);

            // 途中や最後の改行も失われない
            Assert.True(dravivoCryptogram.CreateCryptogram("1行目\n2行目\r\n", keyI, keyII, out secret));
            Assert.True(dravivoCryptogram.AnalyzeCryptogram(secret, keyI, keyII, out plain));
            Assert.Equal("1行目\n2行目\r\n", plain);
        }
    }
}

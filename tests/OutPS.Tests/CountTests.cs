/*
 * Drives the main form's count button through FormDriver. A successful count against the database
 * entered by Login reports three matching objects and leaves the status strip showing no
 * connection. A wrong password brings up the server's own error text. Invalid search conditions
 * are turned away with their own messages, each before any connection is tried.
 */
using System.Windows.Forms;
using Xunit;

namespace OutPS.Tests
{
    public class CountTests : FormDriver
    {
        [Fact]
        public void Count_ShowsNumberOfMatchingObjects()
        {
            Open();
            Login();
            // Of the four objects the extraction lists, one is the FUNCTION, so clearing that type
            // leaves the 3 reported here.
            Check("chkExtTypeFunction", false);

            Assert.Equal(new[] { "接続に成功しました。\n件数は、3です。" }, Click("btnExecCount"));
            // After counting, the status strip is back to no connection, so the count closes what
            // it opened.
            Assert.Equal("接続なし", Text("StripStatusConnect"));
        }

        [Fact]
        public void Count_WrongPassword_ShowsServerMessage()
        {
            Open();
            Login();
            // Only the password is spoiled, so user and host still reach the server and the
            // failure is the server's authentication error.
            SetText("txtConPassword", "wrong");

            string message = Assert.Single(Click("btnExecCount"));
            Assert.StartsWith("接続に失敗しました。\n", message);
            Assert.Contains("password authentication failed", message);
        }

        [Fact]
        public void Count_InvalidConditions_RefusedBeforeConnecting()
        {
            Open();
            // 接続先が無いので、接続まで進めば「接続に失敗しました」になる
            SetText("txtConHost", "nowhere.invalid/none");

            string[] types = { "chkExtTypePackageS", "chkExtTypePackageH", "chkExtTypeProcedure", "chkExtTypeFunction" };
            // With all four type boxes cleared the type rule fires; one box is then re-checked so
            // that later clicks get past it to the name and date rules.
            foreach (string type in types) { Check(type, false); }
            Assert.Equal(new[] { "TYPEは、どれか一つを選択してください。" }, Click("btnExecCount"));
            Check("chkExtTypeProcedure", true);

            foreach (string name in new[] { "A;B", "A'B" })
            {
                SetText("txtExtName", name);
                Assert.Equal(new[] { "名称に、； および ' は入力できません。" }, Click("btnExecCount"));
            }
            SetText("txtExtName", "");

            string[,] dates = {
                { "txtExtCreateDateFrom", "作成日(From)" }, { "txtExtCreateDateTo", "作成日(To)" },
                { "txtExtRefrashDateFrom", "更新日(From)" }, { "txtExtRefrashDateTo", "更新日(To)" } };
            for (int i = 0; i < dates.GetLength(0); i++)
            {
                // Month 13 and day 45 fit the yyyy/mm/dd shape, so this also shows that
                // out-of-range dates are refused; each field is emptied again so that only the
                // next field's message appears.
                SetText(dates[i, 0], "2024/13/45");
                Assert.Equal(new[] { dates[i, 1] + "の入力形式が正しくありません。\nyyyy/mm/dd形式で入力してください。" },
                    Click("btnExecCount"));
                SetText(dates[i, 0], "");
            }

            Check("chkExtStatusValid", false);
            Check("chkExtStatusInvalid", false);
            Assert.Equal(new[] { "STATUSは、どれか一つを選択してください。" }, Click("btnExecCount"));
        }
    }
}

/*
 * Saves a connection setting, opens the form, and checks that the user and host fields show the
 * saved values and that the status bar starts with no connection and zero counts.
 */
using System.Collections;
using System.Windows.Forms;
using ConfigInfo;
using Xunit;

namespace OutPS.Tests
{
    public class StartTests : FormDriver
    {
        [Fact]
        public void Start_ReadsSettingsAndShowsInitialStatus()
        {
            ConfigInfo.ConfigInfo info = new ConfigInfo.ConfigInfo();
            info.g_ConUserID = "outps";
            info.g_ConHost = "localhost/orcl";
            // The settings are written before Open so that the form finds these values when it
            // starts.
            new ConfigSerializer().WriteConfigInfo(new ArrayList { info });

            Open();

            Assert.Equal("outps", Text("txtConUserID"));
            Assert.Equal("localhost/orcl", Text("txtConHost"));
            // 出力オプションがどちらも保存されていなければ、1つ目を選ぶ
            Assert.True(Get<RadioButton>("rdOut1").Checked);
            Assert.Equal("接続なし", Text("StripStatusConnect"));
            Assert.Equal("0", Text("StripStatusInSrc"));
            Assert.Equal("0", Text("StripStatusOutSrc"));
            Assert.Equal("0", Text("StripStatusSum"));
        }
    }
}

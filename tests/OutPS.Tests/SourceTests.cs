/*
 * Checks the extraction button. Every seeded object is listed with the counters set, and each
 * search condition narrows the list on its own. The date ranges include both end days. A search
 * with no match shows a message and leaves the grid as it was.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace OutPS.Tests
{
    public class SourceTests : FormDriver
    {
        [Fact]
        public void Source_ListsObjectsAndCounters()
        {
            Open();
            Login();

            Assert.Empty(Click("btnExecSource"));

            // The columns are name, the second column, type, created and updated; only GET_TAX has
            // an asterisk in the second column.
            Assert.Equal(new[] {
                "EMP_PKG||PACKAGE|2023/04/01|2024/02/10",
                "EMP_PKG||PACKAGE BODY|2023/04/01|2024/06/15",
                "LOG_MESSAGE||PROCEDURE|2022/11/20|2022/11/20",
                "GET_TAX|*|FUNCTION|2024/01/05|2024/03/01" }, Rows("dgvShowData"));
            Assert.Empty(Rows("dgvOutData"));
            Assert.Equal("4", Text("StripStatusInSrc"));
            Assert.Equal("0", Text("StripStatusOutSrc"));
            Assert.Equal("4", Text("StripStatusSum"));
        }

        /// <summary>各条件で絞り込んだ名称（TYPE）の一覧</summary>
        private string Names()
        {
            Assert.Empty(Click("btnExecSource"));
            List<string> names = new List<string>();
            foreach (string row in Rows("dgvShowData"))
            {
                string[] cells = row.Split('|');
                // Each row is reduced to NAME(TYPE), and the rows are joined with commas.
                names.Add(cells[0] + "(" + cells[2] + ")");
            }
            return string.Join(",", names);
        }

        [Fact]
        public void Source_EachConditionNarrows()
        {
            Open();
            Login();

            Check("chkExtTypePackageS", false);
            Check("chkExtTypeProcedure", false);
            // Clearing these two types removes EMP_PKG (PACKAGE) and LOG_MESSAGE.
            Assert.Equal("EMP_PKG(PACKAGE BODY),GET_TAX(FUNCTION)", Names());
            Check("chkExtTypePackageS", true);
            Check("chkExtTypeProcedure", true);

            SetText("txtExtName", "%_PKG");
            Assert.Equal("EMP_PKG(PACKAGE),EMP_PKG(PACKAGE BODY)", Names());
            SetText("txtExtName", "");

            // 日付の範囲は両端の日を含む
            SetText("txtExtCreateDateFrom", "2023/04/01");
            // The created dates of EMP_PKG (2023/04/01) and GET_TAX (2024/01/05) sit on the two
            // ends and are kept; LOG_MESSAGE (2022/11/20) is dropped.
            SetText("txtExtCreateDateTo", "2024/01/05");
            Assert.Equal("EMP_PKG(PACKAGE),EMP_PKG(PACKAGE BODY),GET_TAX(FUNCTION)", Names());
            SetText("txtExtCreateDateFrom", "");
            SetText("txtExtCreateDateTo", "");

            SetText("txtExtRefrashDateFrom", "2022/11/20");
            // Only EMP_PKG (PACKAGE BODY), updated 2024/06/15, falls outside this update range.
            SetText("txtExtRefrashDateTo", "2024/03/01");
            Assert.Equal("EMP_PKG(PACKAGE),LOG_MESSAGE(PROCEDURE),GET_TAX(FUNCTION)", Names());
            SetText("txtExtRefrashDateFrom", "");
            SetText("txtExtRefrashDateTo", "");

            Check("chkExtStatusValid", false);
            // GET_TAX is the only object left when only the invalid status is checked, and the
            // other three are the valid ones.
            Assert.Equal("GET_TAX(FUNCTION)", Names());
            Check("chkExtStatusValid", true);
            Check("chkExtStatusInvalid", false);
            Assert.Equal("EMP_PKG(PACKAGE),EMP_PKG(PACKAGE BODY),LOG_MESSAGE(PROCEDURE)", Names());
        }

        [Fact]
        public void Source_NoMatch_KeepsGrids()
        {
            Open();
            Login();
            Assert.Empty(Click("btnExecSource"));

            SetText("txtExtName", "NO_SUCH_OBJECT");
            // A search with no match reports that there is no data and leaves the four earlier
            // rows in the grid.
            Assert.Equal(new[] { "データがありません。\n条件を変更してください。" }, Click("btnExecSource"));
            Assert.Equal(4, Rows("dgvShowData").Count);
        }
    }
}

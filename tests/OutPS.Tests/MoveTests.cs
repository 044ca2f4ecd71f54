/*
 * Checks that rows move between the extracted grid and the output grid with the send and back
 * buttons and with double-clicks, and that the three status counters follow each move. The total
 * of four stays the same throughout.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace OutPS.Tests
{
    public class MoveTests : FormDriver
    {
        private void DoubleClick(string grid, int row)
        {
            Select(grid, row);
            // The protected OnCellDoubleClick is invoked by reflection to raise CellDoubleClick as
            // a user's double-click would, after the row has been selected.
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Get<DataGridView>(grid), new object[] { new DataGridViewCellEventArgs(0, row) });
        }

        private void AssertCounters(string inSrc, string outSrc)
        {
            Assert.Equal(inSrc, Text("StripStatusInSrc"));
            Assert.Equal(outSrc, Text("StripStatusOutSrc"));
            Assert.Equal("4", Text("StripStatusSum"));
        }

        [Fact]
        public void Move_ButtonsAndDoubleClicksMoveSelectedRows()
        {
            Open();
            Login();
            Click("btnExecSource");

            // Rows 0 and 3 are EMP_PKG (PACKAGE) and GET_TAX, so EMP_PKG (PACKAGE BODY) and
            // LOG_MESSAGE stay behind; the output grid's order is not checked, only its contents.
            Select("dgvShowData", 0, 3);
            Click("btnSend");
            Assert.Equal(new[] { "EMP_PKG", "LOG_MESSAGE" }, Names("dgvShowData"));
            Assert.Equal(2, Rows("dgvOutData").Count);
            Assert.Contains("GET_TAX|*|FUNCTION|2024/01/05|2024/03/01", Rows("dgvOutData"));
            AssertCounters("2", "2");

            // Row 1 is LOG_MESSAGE, so the counters go from 2/2 to 1/3.
            DoubleClick("dgvShowData", 1);
            Assert.Equal(new[] { "EMP_PKG" }, Names("dgvShowData"));
            AssertCounters("1", "3");

            Select("dgvOutData", 0);
            Click("btnBack");
            AssertCounters("2", "2");

            // Moving row 0 back takes the counters from 2/2 to 3/1.
            DoubleClick("dgvOutData", 0);
            AssertCounters("3", "1");
        }

        private string[] Names(string grid)
        {
            return Rows(grid).ConvertAll(r => r.Split('|')[0]).ToArray();
        }
    }
}

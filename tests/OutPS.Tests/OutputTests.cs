/*
 * Checks the export button. In one-file mode every chosen object is written into a single .sql
 * file inside a new time-named folder under the output path. In per-object mode there is one file
 * per object. Each refusal message is checked in turn, and an existing file must be confirmed
 * before it is overwritten.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OutPS.Tests
{
    public class OutputTests : FormDriver
    {
        /// <summary>
        /// Each object's text ends with a blank line, a slash and another blank line; a written
        /// file adds one Environment.NewLine after the last object.
        /// </summary>
        private const string Package =
            "CREATE OR REPLACE PACKAGE EMP_PKG AS\n" +
            "  PROCEDURE RAISE_SALARY(P_ID NUMBER, P_PCT NUMBER);\n" +
            "END EMP_PKG;\n\n/\n\n";
        private const string Procedure =
            "CREATE OR REPLACE PROCEDURE LOG_MESSAGE(P_TEXT VARCHAR2) IS\n" +
            "BEGIN\n" +
            "  DBMS_OUTPUT.PUT_LINE(P_TEXT);\n" +
            "END LOG_MESSAGE;\n\n/\n\n";

        /// <summary>抽出して、指定の行を出力対象ソースに移す</summary>
        private void Choose(params int[] rows)
        {
            Login();
            Click("btnExecSource");
            Select("dgvShowData", rows);
            Click("btnSend");
        }

        /// <summary>出力先の下に作られた、時刻名のフォルダ</summary>
        private string RunFolder(string outPath)
        {
            // Exactly one run folder must exist, named with 14 digits to match the yyyyMMddHHmmss
            // format used below.
            string folder = Assert.Single(Directory.GetDirectories(outPath));
            Assert.Matches(@"^\d{14}$", Path.GetFileName(folder));
            return folder;
        }

        [Fact]
        public void OutputOneFile_WritesAllChosenObjects()
        {
            Open();
            // Rows 0 and 2 of the extraction are EMP_PKG (PACKAGE) and LOG_MESSAGE.
            Choose(0, 2);
            string outPath = Path.Combine(WorkDir, "out");
            SetText("txtOutPath", outPath);
            SetText("txtOutFileName", "all");

            // The create-directory prompt gets the default OK, the missing .sql extension is added
            // with a notice, and then the export finishes.
            Assert.Equal(new[] {
                "ディレクトリが存在しません。作成しますか？",
                "ファイル名に拡張子が入力されていません。\n拡張子 .sqlを付加します。",
                "出力完了" }, Click("btnOut"));

            Assert.Equal("all.sql", Text("txtOutFileName"));
            string file = Path.Combine(RunFolder(outPath), "all.sql");
            string text = File.ReadAllText(file);
            // 出力対象ソースの並び順に書かれる
            bool packageFirst = Rows("dgvOutData")[0].StartsWith("EMP_PKG|");
            Assert.Equal((packageFirst ? Package + Procedure : Procedure + Package) + Environment.NewLine, text);
        }

        [Fact]
        public void OutputOneFile_Refusals()
        {
            Open();
            SetText("txtOutPath", WorkDir);
            SetText("txtOutFileName", "a.sql");
            // With no chosen rows the export is refused even though path and file name are valid.
            Assert.Equal(new[] { "出力対象のソースが選択されていません。" }, Click("btnOut"));

            Choose(0);
            SetText("txtOutPath", "");
            Assert.Equal(new[] { "パスが入力されていません。" }, Click("btnOut"));

            SetText("txtOutPath", Path.Combine(WorkDir, "missing"));
            Assert.Equal(new[] { "ディレクトリが存在しません。作成しますか？", "ディレクトリが存在しません。" },
                Click("btnOut", DialogResult.Cancel));
            Assert.False(Directory.Exists(Path.Combine(WorkDir, "missing")));

            SetText("txtOutPath", WorkDir);
            SetText("txtOutFileName", "");
            Assert.Equal(new[] { "ファイル名が入力されていません。" }, Click("btnOut"));
        }

        [Fact]
        public void OutputOneFile_ExistingFileAsksBeforeOverwriting()
        {
            Open();
            Choose(0);
            string outPath = Path.Combine(WorkDir, "out");
            SetText("txtOutPath", outPath);
            SetText("txtOutFileName", "a.sql");
            // 実行時刻のフォルダに同名のファイルを先に置いておく
            DateTime now = DateTime.Now;
            // The run folder is named after the second of the export, so folders for now and the
            // next four seconds each get an a.sql, covering whichever second the click lands in.
            for (int i = 0; i < 5; i++)
            {
                string folder = Path.Combine(outPath, now.AddSeconds(i).ToString("yyyyMMddHHmmss"));
                Directory.CreateDirectory(folder);
                File.WriteAllText(Path.Combine(folder, "a.sql"), "old");
            }

            Assert.Equal(new[] { "ファイルが存在します。上書きしてよろしいですか？", "処理を中断しました。" },
                Click("btnOut", DialogResult.Cancel));
            // 中断しても接続は閉じられる
            Assert.Equal("接続なし", Text("StripStatusConnect"));
            Assert.Equal(new[] { "ファイルが存在します。上書きしてよろしいですか？", "出力完了" },
                Click("btnOut", DialogResult.OK));

            // Exactly one of the five files carries the new package text; the others still read
            // old.
            int written = 0;
            foreach (string folder in Directory.GetDirectories(outPath))
            {
                if (File.ReadAllText(Path.Combine(folder, "a.sql")) == Package + Environment.NewLine) { written++; }
            }
            Assert.Equal(1, written);
        }

        [Fact]
        public void OutputPerObject_WritesOneFileEach()
        {
            Open();
            Choose(0, 2);
            SetText("txtOutPath", WorkDir);
            SetText("txtOutFileName", "");
            // In per-object mode an empty file name is accepted.
            Get<RadioButton>("rdOut2").Checked = true;

            Assert.Equal(new[] { "出力完了" }, Click("btnOut"));

            string folder = RunFolder(WorkDir);
            // Files are named NAME_TYPE.sql; they are sorted so the directory's listing order does
            // not matter.
            Assert.Equal(new[] { "EMP_PKG_PACKAGE.sql", "LOG_MESSAGE_PROCEDURE.sql" },
                Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Equal(Package + Environment.NewLine, File.ReadAllText(Path.Combine(folder, "EMP_PKG_PACKAGE.sql")));
            Assert.Equal(Procedure + Environment.NewLine, File.ReadAllText(Path.Combine(folder, "LOG_MESSAGE_PROCEDURE.sql")));
        }
    }
}

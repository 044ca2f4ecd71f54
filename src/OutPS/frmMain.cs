/*
 * Drives a Windows Forms tool that lists PL/SQL objects from an Oracle schema's USER_OBJECTS view,
 * lets the user choose some, and writes their USER_SOURCE text to .sql files. The filter controls
 * feed CreateSqlUserObjects, whose result fills two grids bound to copies of one DataTable:
 * extracted objects on the left and chosen ones on the right, with MoveData shifting selected rows
 * between them. Output runs CreateSqlUserSource once per chosen row, wraps each text with
 * EditSource and writes it through SaveFile, either as one file or one file per object. Each
 * database action opens its own connection with OpenDatabase and drops it with CloseDatabase.
 * Settings, an optionally stored password and the chosen object list are read on load and written
 * back on close.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;

using ConfigInfo;
using calviNo;
using DorroLia;

namespace OutPS
{
    /// <summary>
    /// メイン処理クラス
    /// </summary>
    /// <returns>なし</returns>
    /// <remarks>なし</remarks>
    public partial class frmMain : Form
    {
        /// <summary>
        /// Connection for the current command only. OpenDatabase replaces it with a new instance
        /// each time, and CloseDatabase disconnects it and sets it back to null, so between
        /// commands it is null.
        /// </summary>
        private DbOracle m_dbo;
        /// <summary>
        /// True while idle. btnExecCount_Click and btnExecSource_Click set it false for their run,
        /// and the command, output, browse and open handlers return at once while it is false.
        /// </summary>
        private bool m_CommandCancelFlag = true;

        /// <summary>
        /// Settings read at startup by OpenInfo. Afterwards only its g_Src list is used, by
        /// btnExecSource_Click, to re-pick the objects chosen in the last session. SaveInfo builds
        /// a fresh object instead of updating this one.
        /// </summary>
        private ConfigInfo.ConfigInfo m_Info = new ConfigInfo.ConfigInfo();
        /// <summary>
        /// Passed with m_keyII as the two key arguments to dravivoCryptogram when SaveInfo stores a
        /// password and when OpenInfo restores it. Both sides must use the same values, or a stored
        /// password cannot be read back.
        /// </summary>
        private byte[] m_keyI = new byte[]{
			0x5D,0x2D,0x1A,0x05,0x49,0x66,0x2F,0x22};
        private byte[] m_keyII = new byte[]{
			0x13,0xD3,0x32,0xAA,0x6D,0xE6,0x05,0x76};

        /// <summary>
        /// メイン処理設定
        /// </summary>
        /// <returns>なし</returns>
        /// <remarks>なし</remarks>
        public frmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// フォーム表示
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        /// <returns>なし</returns>
        /// <remarks>なし</remarks>
        private void frmMain_Load(object sender, EventArgs e)
        {
            // 処理情報の取得
            OpenInfo();
            // OpenInfo runs first so the restored settings are in place. The status labels then
            // start at no connection and zero counts, because no grid is bound yet.
            StripStatusConnect.Text = "接続なし";
            StripStatusInSrc.Text = "0";
            StripStatusOutSrc.Text = "0";
            StripStatusSum.Text = "0";
        }

        /// <summary>
        /// 件数確認コマンド
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        /// <returns>なし</returns>
        /// <remarks>なし</remarks>
        private void btnExecCount_Click(object sender, EventArgs e)
        {
            // A click that arrives while another command holds the flag is ignored, not queued.
            if (!m_CommandCancelFlag)
            {
                return;
            }
            Cursor oldCursor = this.Cursor;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.btnExecCount.Enabled = false;
                // Cleared before the query so the other guarded handlers stay inactive until the
                // finally block resets it.
                m_CommandCancelFlag = false;
                GetCountUserObjects();
            }
            finally
            {
                // Pending input is handled here while the flag is still false. Clicks made during
                // the query therefore reach their handlers and return at once, instead of starting
                // a new command afterwards.
                Application.DoEvents();
                this.Cursor = oldCursor;
                this.btnExecCount.Enabled = true;
                m_CommandCancelFlag = true;
            }
        }

        /// <summary>
        /// 抽出ソース確認コマンド
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        /// <returns>なし</returns>
        /// <remarks>なし</remarks>
        private void btnExecSource_Click(object sender, EventArgs e)
        {
            if (!m_CommandCancelFlag)
            {
                return;
            }
            Cursor oldCursor = this.Cursor;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.btnExecSource.Enabled = false;
                m_CommandCancelFlag = false;
                GetDataUserObjects();
                // GetDataUserObjects can stop early on invalid input or a failed query. If no list
                // was saved from the last session, nothing is pre-selected and the method leaves,
                // while the finally block still restores the form.
                if (m_Info.g_Src == null)
                {
                    return;
                }
                // For each saved Name/Type pair, the first matching row in the extracted grid is
                // added to the selection. Both columns are compared because a package spec and its
                // body share a name and differ only in TYPE (column 2). MoveData then carries
                // every selected row, including any the user had already selected, to the output
                // grid.
                for (int i = 0; i < m_Info.g_Src.Length; i++)
                {
                    for (int j = 0; j < dgvShowData.Rows.Count; j++)
                    {
                        if (m_Info.g_Src[i].Name == dgvShowData.Rows[j].Cells[0].Value as string &&
                            m_Info.g_Src[i].Type == dgvShowData.Rows[j].Cells[2].Value as string)
                        {
                            dgvShowData.Rows[j].Selected = true;
							break;
                        }
                    }
                }
                MoveData(dgvShowData, dgvOutData);
            }
            finally
            {
                Application.DoEvents();
                this.Cursor = oldCursor;
                this.btnExecSource.Enabled = true;
                m_CommandCancelFlag = true;
            }
        }

        /// <summary>
        /// 抽出データのチェック
        /// </summary>
        /// <param name="">なし</param>
        /// <returns>なし</returns>
        /// <remarks>なし</remarks>
		private bool CheckExtraction()
        {
            // TYPE
            if (!this.chkExtTypePackageS.Checked &&
                !this.chkExtTypePackageH.Checked &&
                !this.chkExtTypeProcedure.Checked &&
                !this.chkExtTypeFunction.Checked)
            {
                // Each failed check shows a message, moves focus to the offending control and
                // returns false. Checks run top to bottom, so at most one problem is reported per
                // call.
                MessageBox.Show("TYPEは、どれか一つを選択してください。",
                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.chkExtTypePackageS.Focus();
                // At least one type is required because CreateSqlUserObjects writes AND before
                // later conditions only after a type clause exists. This check keeps the WHERE
                // clause from starting with AND.
                return false;
            }
            // 名称
            if (-1 != this.txtExtName.Text.IndexOf(';') ||
                -1 != this.txtExtName.Text.IndexOf('\''))
            {
                // Semicolons and single quotes are refused because the name goes inside a quoted
                // LIKE literal, where % and _ still act as wildcards.
                MessageBox.Show("名称に、； および ' は入力できません。",
                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.txtExtName.SelectAll();
                this.txtExtName.Focus();
                return false;
            }
            // 作成日(From)
            DateTime set;
            // An empty date field means no bound. A non-empty one must parse with
            // DateTime.TryParse under the current culture, which accepts more forms than the
            // yyyy/mm/dd the message asks for.
            if (!string.IsNullOrEmpty(this.txtExtCreateDateFrom.Text) &&
                !DateTime.TryParse(this.txtExtCreateDateFrom.Text, out set))
            {
                MessageBox.Show("作成日(From)の入力形式が正しくありません。\nyyyy/mm/dd形式で入力してください。",
                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.txtExtCreateDateFrom.SelectAll();
                this.txtExtCreateDateFrom.Focus();
                return false;
            }
            // 作成日(To)
            if (!string.IsNullOrEmpty(this.txtExtCreateDateTo.Text) &&
               !DateTime.TryParse(this.txtExtCreateDateTo.Text, out set))
            {
                MessageBox.Show("作成日(To)の入力形式が正しくありません。\nyyyy/mm/dd形式で入力してください。",
                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.txtExtCreateDateTo.SelectAll();
                this.txtExtCreateDateTo.Focus();
                return false;
            }
            // 更新日(From)
            if (!string.IsNullOrEmpty(this.txtExtRefrashDateFrom.Text) &&
               !DateTime.TryParse(this.txtExtRefrashDateFrom.Text, out set))
            {
                MessageBox.Show("更新日(From)の入力形式が正しくありません。\nyyyy/mm/dd形式で入力してください。",
                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.txtExtRefrashDateFrom.SelectAll();
                this.txtExtRefrashDateFrom.Focus();
                return false;
            }
            // 更新日(To)
            if (!string.IsNullOrEmpty(this.txtExtRefrashDateTo.Text) &&
               !DateTime.TryParse(this.txtExtRefrashDateTo.Text, out set))
            {
                MessageBox.Show("更新日(To)の入力形式が正しくありません。\nyyyy/mm/dd形式で入力してください。",
                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.txtExtRefrashDateTo.SelectAll();
                this.txtExtRefrashDateTo.Focus();
                return false;
            }
            // STATUS
            if (!this.chkExtStatusValid.Checked &&
                !this.chkExtStatusInvalid.Checked)
            {
                // At least one status must be checked. With both checked, CreateSqlUserObjects
                // writes a bracketed OR pair.
                MessageBox.Show("STATUSは、どれか一つを選択してください。",
                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.chkExtStatusValid.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 件数表示
        /// </summary>
        /// <param name="">なし</param>
        /// <returns>なし</returns>
        /// <remarks>なし</remarks>
        private void GetCountUserObjects()
        {
            // Validation runs before connecting, so bad input never opens a connection.
            if (!CheckExtraction()) { return; }
            if (!OpenDatabase()) { return; }

            DataTable dt = new DataTable();
            string sqlText = CreateSqlUserObjects();
            // The whole object list is fetched and counted on the client with dt.Rows.Count. A
            // return of -1 is the failure value checked below.
            long ret = m_dbo.OpenSnapShot(ref dt, sqlText, "UserObjects", 0L);
            if (ret == -1)
            {
                MessageBox.Show("件数取得に失敗しました。\n" + m_dbo.ErrorMessage,
                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show("接続に成功しました。\n件数は、" + dt.Rows.Count + "です。",
                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // Reached on both outcomes, so the connection is closed whether or not the query
            // succeeded.
            CloseDatabase();
            dt.Dispose();
        }

        /// <summary>
        /// データ抽出（抽出ソース表示）
        /// </summary>
        /// <param name="">なし</param>
        /// <returns>
        /// 	なし
        /// </returns>
        /// <remarks>
        /// 	なし
        /// </remarks>
        private void GetDataUserObjects()
        {
            if (!CheckExtraction()) { return; }
            if (!OpenDatabase()) { return; }

            DataTable dt = new DataTable();
            string sqlText = CreateSqlUserObjects();
            long ret = m_dbo.OpenSnapShot(ref dt, sqlText, "UserObjects", 0L);
            if (ret == -1)
            {
                MessageBox.Show("データ取得に失敗しました。\n" + m_dbo.ErrorMessage,
                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (ret == 0)
            {
                // A return of 0 is reported as no matching objects, and both grids are left as
                // they were.
                MessageBox.Show("データがありません。\n条件を変更してください。",
                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // The left grid gets its own copy, so rows can be deleted from it without touching
                // dt, which is disposed below.
                dgvShowData.DataSource = dt.Copy();
                InitDataGridView(ref dgvShowData);
                // The right grid gets a second copy emptied of rows. It keeps the five columns
                // that MoveData and InitDataGridView rely on but starts with nothing chosen, so
                // each new extraction replaces any previous choice.
                DataTable dt2 = dt.Copy();
                dgvOutData.DataSource = dt2;
                dt2.Clear();
                InitDataGridView(ref dgvOutData);
                // The counters restart with every row on the left and none on the right, so the
                // sum equals the left count.
                StripStatusInSrc.Text = dgvShowData.Rows.Count.ToString();
                StripStatusOutSrc.Text = "0";
                StripStatusSum.Text = dgvShowData.Rows.Count.ToString();
            }
            CloseDatabase();
            dt.Dispose();
        }

        /// <summary>
        /// ソース作成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        /// <remarks>なし</remarks>
        private void btnOut_Click(object sender, EventArgs e)
        {
            // Output only reads the flag. During the run, the output button itself is disabled.
            if (!m_CommandCancelFlag)
            {
                return;
            }
            Cursor oldCursor = this.Cursor;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.btnOut.Enabled = false;
                // The progress bar is shown only during output. OutMode1 or OutMode2 sets its
                // Maximum to the number of chosen rows.
                this.toolStripProgressBar.Visible = true;
                // The radio button's Name is passed as the mode key that CheckOut and
                // GetDataUserSource compare against. If neither button is checked, nothing is
                // written.
                if (this.rdOut1.Checked)
                {
                    GetDataUserSource(this.rdOut1.Name);
                }
                else if (this.rdOut2.Checked)
                {
                    GetDataUserSource(this.rdOut2.Name);
                }
            }
            catch (Exception err)
            {
                // Errors from the output path end the whole run and are shown here. These include
                // a cancelled overwrite in SaveFile and a failed USER_SOURCE query. In per-object
                // mode, files already written stay on disk.
                MessageBox.Show(err.Message,
                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // A run that stopped with an exception must not leave its connection open.
                CloseDatabase();
                // The bar is reset to 0 and hidden so the next run starts empty.
                this.toolStripProgressBar.Value = 0;
                this.toolStripProgressBar.Visible = false;
                this.Cursor = oldCursor;
                this.btnOut.Enabled = true;
            }
        }

        /// <summary>
        /// ユーザソース抽出
        /// </summary>
        /// <param name="pModeName"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private void GetDataUserSource(string pModeName)
        {
            // CheckOut may create the output folder or add .sql to the file name before anything
            // is queried.
            if (!CheckOut(pModeName)) { return; }
			// OpenDatabase has already reported a failed connection, so this returns without
			// another message.
			if (!OpenDatabase()) { return; }
            // btnOut_Click passes in the chosen radio button's Name.
            if (this.rdOut1.Name == pModeName)
            {
                OutMode1();
            }
            else if (this.rdOut2.Name == pModeName)
            {
                OutMode2();
            }
            // Shown only when the chosen mode returned normally. An exception skips this message,
            // and btnOut_Click then closes the connection.
            MessageBox.Show("出力完了",
                this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // btnOut_Click closes the connection again in its finally block. CloseDatabase's null
            // check means the second call only resets the status label.
            CloseDatabase();
        }

        /// <summary>
        /// 出力先ファイル
        /// </summary>
        /// <param name="">なし</param>
        /// <returns>なし</returns>
        /// <remarks>なし</remarks>
        private void OutMode1()
        {
            string sqlText;
            StringBuilder sb = new StringBuilder();
            DataTable dt = new DataTable();
            // Each run writes into a folder built by calviNo.ConvertPath from the output path and
            // the current time as a 14-digit yyyyMMddHHmmss stamp.
            string outPath = calviNo.calviNo.ConvertPath(
                this.txtOutPath.Text, DateTime.Now.ToString("yyyyMMddHHmmss"));
            toolStripProgressBar.Maximum = this.dgvOutData.Rows.Count;
			for (int i = 0; i < this.dgvOutData.Rows.Count; i++)
            {
                // Column 0 holds OBJECT_NAME and column 2 holds OBJECT_TYPE, as laid out by
                // CreateSqlUserObjects. One query runs per chosen object, in grid order.
                sqlText = CreateSqlUserSource(
					this.dgvOutData.Rows[i].Cells[0].Value.ToString(),
					this.dgvOutData.Rows[i].Cells[2].Value.ToString());
                // -1 is the failure value. Throwing ends the run, and btnOut_Click shows the
                // message and closes the connection.
                if (-1 == m_dbo.OpenSnapShot(ref dt, sqlText, "UserSource", 0L))
                {
                    throw new Exception(m_dbo.ErrorMessage);
                }
                // All objects are gathered in memory and written once after the loop, so nothing
                // is written if any query fails.
                sb.Append(EditSource(dt));
                // dt is reused across iterations, so its rows are cleared before the next object
                // is fetched into it.
                dt.Clear();
                toolStripProgressBar.Value = i;
            }
            // フォルダ作成
            System.IO.Directory.CreateDirectory(outPath);
            // 書き込み
            SaveFile(sb.ToString(),
                calviNo.calviNo.ConvertPath(outPath, this.txtOutFileName.Text));
            dt.Dispose();
        }

        /// <summary>
        /// 出力先ファイル
        /// </summary>
        /// <param name="">なし</param>
        /// <returns>なし</returns>
        /// <remarks>なし</remarks>
        private void OutMode2()
        {
            string sqlText;
            StringBuilder sb = new StringBuilder();
            DataTable dt = new DataTable();
            // Same timestamped folder as OutMode1, but it is created before the loop because each
            // object is written as soon as it is fetched.
            string outPath = calviNo.calviNo.ConvertPath(
                this.txtOutPath.Text, DateTime.Now.ToString("yyyyMMddHHmmss"));
            // フォルダ作成
            System.IO.Directory.CreateDirectory(outPath);
            toolStripProgressBar.Maximum = this.dgvOutData.Rows.Count;
            for (int i = 0; i < this.dgvOutData.Rows.Count; i++)
            {
                sqlText = CreateSqlUserSource(
                    this.dgvOutData.Rows[i].Cells[0].Value.ToString(),
                    this.dgvOutData.Rows[i].Cells[2].Value.ToString());
                if (-1 == m_dbo.OpenSnapShot(ref dt, sqlText, "UserSource", 0L))
                {
                    throw new Exception(m_dbo.ErrorMessage);
                }
                sb.Append(EditSource(dt));
                dt.Clear();
                // Each object goes to its own file named OBJECT_NAME_OBJECT_TYPE.sql. For example,
                // a row MY_PKG / PACKAGE BODY gives 'MY_PKG_PACKAGE BODY.sql' with the space kept,
                // so a package's spec and body land in separate files.
                SaveFile(sb.ToString(),
                    calviNo.calviNo.ConvertPath(outPath,
                    this.dgvOutData.Rows[i].Cells[0].Value.ToString() + "_" +
                    this.dgvOutData.Rows[i].Cells[2].Value.ToString() + ".sql"));
                // The builder is emptied so the next file holds only its own object.
                sb.Remove(0, sb.Length);
                toolStripProgressBar.Value = i;
            }
            dt.Dispose();
        }

        /// <summary>
        /// 出力チェック
        /// </summary>
        /// <param name="pModeName"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private bool CheckOut(string pModeName)
        {
            // Checks run in order: at least one object chosen, a path given, the folder present or
            // created on request, and then, in single-file mode only, a file name.
            if (this.dgvOutData.Rows.Count == 0)
            {
                MessageBox.Show("出力対象のソースが選択されていません。",
                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrEmpty(this.txtOutPath.Text))
            {
                MessageBox.Show("パスが入力されていません。",
                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.txtOutPath.Focus();
                return false;
            }
            else if (!System.IO.Directory.Exists(this.txtOutPath.Text))
            {
                // OK creates the folder and carries on. Cancel shows a second message and stops.
                if (MessageBox.Show("ディレクトリが存在しません。作成しますか？",
                    this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question)
                    == DialogResult.OK)
                {
                    System.IO.Directory.CreateDirectory(this.txtOutPath.Text);
                }
                else
                {
                    MessageBox.Show("ディレクトリが存在しません。",
                        this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtOutPath.Focus();
                    return false;
                }
            }

            if (this.rdOut1.Name == pModeName)
            {
                if (string.IsNullOrEmpty(this.txtOutFileName.Text))
                {
                    MessageBox.Show("ファイル名が入力されていません。",
                        this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtOutFileName.Focus();
                    return false;
                }
                // Any dot counts as an extension, so 'all' becomes 'all.sql' while 'v1.0_all' is
                // kept as typed. The text box itself is changed, so the added extension is also
                // saved on exit.
                if (-1 == this.txtOutFileName.Text.IndexOf('.'))
                {
                    MessageBox.Show("ファイル名に拡張子が入力されていません。\n拡張子 .sqlを付加します。",
                        this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtOutFileName.Text = this.txtOutFileName.Text + ".sql";
                }
            }
            return true;
        }

        /// <summary>
        /// ファイル出力フォーマット
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        /// <remarks>なし</remarks>
        private string EditSource(DataTable dt)
        {
            StringBuilder sourceText = new StringBuilder();

            // Builds the output for one object: this prefix, then every TEXT row joined with no
            // separator, then a line holding only '/'. Line breaks come from the TEXT values
            // themselves. USER_SOURCE text starts at the PACKAGE, PROCEDURE or FUNCTION keyword,
            // so the prefix turns it into a runnable CREATE statement.
            sourceText.Append("CREATE OR REPLACE ");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                sourceText.Append(dt.Rows[i][0].ToString());
            }

            // A '/' on its own line is what Oracle's command-line tools take as the end of a
            // PL/SQL block. The extra blank line separates objects in single-file output.
            sourceText.Append("\n/\n\n");
            return sourceText.ToString();
        }

        /// <summary>
        /// ファイルに書き込み
        /// </summary>
        /// <param name="pBuff"></param>
        /// <param name="Path"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private bool SaveFile(string pBuff, string Path)
        {
            // An existing file is overwritten only after the user confirms. Cancel throws, which
            // ends the whole output run in btnOut_Click, not just this file.
            if (System.IO.File.Exists(Path))
            {

                if (MessageBox.Show(@"ファイルが存在します。上書きしてよろしいですか？", this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    System.IO.File.Delete(Path);
                }
                else
                {
                    throw new Exception(@"処理を中断しました。");
                }
            }

            // File.CreateText writes UTF-8 without a byte-order mark, and WriteLine adds one more
            // line break after the text. The method always returns true, and failures surface as
            // exceptions.
            using (System.IO.StreamWriter sw = System.IO.File.CreateText(Path))
            {
                sw.WriteLine(pBuff);

                sw.Close();
            }
            return true;
        }

        /// <summary>
        /// グリット表示の初期化
        /// </summary>
        /// <param name="dgv"></param>
        /// <returns>なし</returns>
        /// <remarks>なし</remarks>
        private void InitDataGridView(ref DataGridView dgv)
        {
            // Makes the grid a read-only, whole-row picker, so SelectedRows holds complete rows
            // for MoveData and no uncommitted new row is shown.
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToResizeRows = false;
            dgv.RowHeadersVisible = false;
            dgv.ReadOnly = true;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // The widths assume the five columns from CreateSqlUserObjects in order: name, invalid
            // marker, type, created, last DDL. Together they are 120+23+100+79+79 = 401 pixels,
            // inside the 423-pixel grid.
            dgv.Columns[0].Width = 120;
            dgv.Columns[1].Width = 23;
            dgv.Columns[2].Width = 100;
            dgv.Columns[3].Width = 79;
            dgv.Columns[4].Width = 79;
        }

        /// <summary>
        /// SQL文作成（USER_SOURCE)
        /// </summary>
        /// <param name="pName"></param>
		/// <param name="pType"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private string CreateSqlUserSource(string pName, string pType)
        {

            StringBuilder sqlText = new StringBuilder();
            // Reads the stored source lines of one object. ORDER BY LINE keeps them in source
            // order, which EditSource relies on when joining them.
            sqlText.Append(" SELECT TEXT "); 
			sqlText.Append(" FROM USER_SOURCE ");
			sqlText.Append(" WHERE ");
            // Single quotes are doubled so the values fit inside the quoted literals, and a null
            // becomes an empty string.
            sqlText.AppendFormat(" NAME = '{0}' AND TYPE = '{1}' ",
                (pName ?? string.Empty).Replace("'", "''"),
                (pType ?? string.Empty).Replace("'", "''"));
            sqlText.Append(" ORDER BY LINE");

            return sqlText.ToString();
        }

        /// <summary>
        /// SQL文作成（USER_OBJECTS）
        /// </summary>
        /// <param name="">なし</param>
        /// <returns>なし</returns>
        /// <remarks>なし</remarks>
        private string CreateSqlUserObjects()
        {
            StringBuilder sqlText = new StringBuilder();
			// These five columns, whose aliases appear as grid headers, are the layout every other
			// method indexes by position. Column 0 is the name, 1 is '*' when STATUS is INVALID, 2
			// is the type, and 3 and 4 are the dates as YYYY/MM/DD text.
			sqlText.Append(" SELECT OBJECT_NAME AS 名称, (CASE STATUS WHEN 'INVALID' THEN '*' ELSE NULL END) AS コ, OBJECT_TYPE AS TYPE, " +
                "TO_CHAR(CREATED, 'YYYY/MM/DD') AS 作成日, TO_CHAR(LAST_DDL_TIME, 'YYYY/MM/DD') AS 更新日 ");
            sqlText.Append(" FROM USER_OBJECTS ");
			sqlText.Append(" WHERE ");
            // flag records whether a type condition has been written, and later conditions are
            // preceded by AND only when it is true. CheckExtraction requires at least one type, so
            // after the type checks it is true.
            bool flag = false;
            if (this.chkExtTypePackageS.Checked)
            {
                // The first checked type opens the bracket, and each later checked type adds OR.
                // With spec and procedure checked this gives (OBJECT_TYPE = 'PACKAGE' OR
                // OBJECT_TYPE = 'PROCEDURE' ).
                sqlText.Append("(OBJECT_TYPE = 'PACKAGE'");
                flag = true;
            }
            if(this.chkExtTypePackageH.Checked)
            {
                if (flag)
                {
                    sqlText.Append(" OR ");
                }
                else
                {
                    sqlText.Append(" ( ");
                }
                sqlText.Append("OBJECT_TYPE = 'PACKAGE BODY'");
                flag = true;
            }
            if (this.chkExtTypeProcedure.Checked)
            {
                if (flag)
                {
                    sqlText.Append(" OR ");
                }
                else
                {
                    sqlText.Append(" ( ");
                }
                sqlText.Append("OBJECT_TYPE = 'PROCEDURE'");
                flag = true;
            }
            if (this.chkExtTypeFunction.Checked)
            {
                if (flag)
                {
                    sqlText.Append(" OR ");
                }
                else
                {
                    sqlText.Append(" ( ");
                }
                sqlText.Append("OBJECT_TYPE = 'FUNCTION'");
                flag = true;
            }
            if (flag)
            {
                // Closes the OR group so the AND conditions below apply to every listed type.
                sqlText.Append(" ) ");
            }
			if (!string.IsNullOrEmpty(this.txtExtName.Text))
			{
				if (flag) { sqlText.Append(" AND "); }
                string strName = this.txtExtName.Text.Replace("'", "''");
                // LIKE lets % and _ typed by the user act as wildcards. Without them, the name
                // must match exactly.
                sqlText.AppendFormat("OBJECT_NAME LIKE '{0}'", strName);
			}
			if (!string.IsNullOrEmpty(this.txtExtCreateDateFrom.Text))
			{
				if (flag) { sqlText.Append(" AND "); }
                // Both sides are compared as eight-digit yyyymmdd strings. Fixed width makes
                // string order equal date order, and dropping the time of day makes the bounds
                // whole, inclusive days.
                sqlText.AppendFormat("TO_CHAR(CREATED, 'yyyymmdd') >= '{0}'",
                    Convert.ToDateTime(this.txtExtCreateDateFrom.Text).ToString("yyyyMMdd"));
			}
			if (!string.IsNullOrEmpty(this.txtExtCreateDateTo.Text))
			{
                if (flag) { sqlText.Append(" AND "); }
                sqlText.AppendFormat("TO_CHAR(CREATED, 'yyyymmdd') <= '{0}'",
                    Convert.ToDateTime(this.txtExtCreateDateTo.Text).ToString("yyyyMMdd"));
			}
            if (!string.IsNullOrEmpty(this.txtExtRefrashDateFrom.Text))
			{
                if (flag) { sqlText.Append(" AND "); }
                sqlText.AppendFormat("TO_CHAR(LAST_DDL_TIME, 'yyyymmdd') >= '{0}'",
                    Convert.ToDateTime(this.txtExtRefrashDateFrom.Text).ToString("yyyyMMdd"));
			}
            if (!string.IsNullOrEmpty(this.txtExtRefrashDateTo.Text))
			{
                if (flag) { sqlText.Append(" AND "); }
                sqlText.AppendFormat("TO_CHAR(LAST_DDL_TIME, 'yyyymmdd') <= '{0}'",
                    Convert.ToDateTime(this.txtExtRefrashDateTo.Text).ToString("yyyyMMdd"));
			}
            if (this.chkExtStatusValid.Checked && this.chkExtStatusInvalid.Checked)
			{
                // With both statuses, the OR pair is bracketed so it cannot bind with the
                // preceding ANDs. For example, spec and procedure with name ABC% and both statuses
                // give WHERE (OBJECT_TYPE = 'PACKAGE' OR OBJECT_TYPE = 'PROCEDURE' ) AND
                // OBJECT_NAME LIKE 'ABC%' AND ( STATUS = 'VALID' OR STATUS = 'INVALID' ).
                if (flag) { sqlText.Append(" AND ( "); }
                sqlText.Append("STATUS = 'VALID' OR STATUS = 'INVALID'");
                if (flag) { sqlText.Append(" ) "); }
			}
			else if (this.chkExtStatusValid.Checked)
			{
                if (flag) { sqlText.Append(" AND "); }
                sqlText.Append("STATUS = 'VALID' ");
			}
            else if (this.chkExtStatusInvalid.Checked)
			{
                if (flag) { sqlText.Append(" AND "); }
                sqlText.Append("STATUS = 'INVALID'");
			}
            return sqlText.ToString();
        }

        /// <summary>
        /// 出力先の参照
        /// </summary>
        /// <param name="">なし</param>
        /// <returns>なし</returns>
        /// <remarks>なし</remarks>
        private void btnOutRefer_Click(object sender, EventArgs e)
        {
            if (!m_CommandCancelFlag)
            {
                return;
            }
            // The chosen folder replaces the path text. Cancelling the dialog leaves the path
            // unchanged.
            using (FolderBrowserDialog frmFD = new FolderBrowserDialog())
            {
                if (frmFD.ShowDialog() == DialogResult.OK)
                {
                    this.txtOutPath.Text = frmFD.SelectedPath;
                }
            }
        }

        /// <summary>
        /// 出力先を開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        /// <remarks>なし</remarks>
        private void btnOutOpen_Click(object sender, EventArgs e)
        {
            if (!m_CommandCancelFlag)
            {
                return;
            }
            Cursor oldCursor = this.Cursor;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.btnOutOpen.Enabled = false;
                // Process.Start on a folder path opens it in Explorer. Mono's Process.Start does not
                // hand a folder on to xdg-open, so on Unix an existing folder goes to xdg-open
                // directly. An empty or invalid path ends up in the catch below.
                if (Environment.OSVersion.Platform == PlatformID.Unix &&
                    System.IO.Directory.Exists(this.txtOutPath.Text))
                {
                    System.Diagnostics.Process.Start("xdg-open", "\"" + this.txtOutPath.Text + "\"");
                }
                else
                {
                    System.Diagnostics.Process.Start(this.txtOutPath.Text);
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message,
                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = oldCursor;
                this.btnOutOpen.Enabled = true;
            }
        }

        /// <summary>
        /// 抽出ソースから出力対象のソースに移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private void btnSend_Click(object sender, EventArgs e)
        {
            MoveData(dgvShowData, dgvOutData);
        }

        /// <summary>
        /// 出力対象ソースから抽出ソースに移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private void btnBack_Click(object sender, EventArgs e)
        {
            MoveData(dgvOutData, dgvShowData);
        }

        /// <summary>
        /// 抽出ソースから出力対象のソースに移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        /// <remarks>なし</remarks>
        private void dgvShowData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            MoveData(dgvShowData, dgvOutData);
        }

        /// <summary>
        /// 出力対象ソースから抽出ソースに移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        /// <remarks>なし</remarks>
        private void dgvOutData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            MoveData(dgvOutData, dgvShowData);
        }

        /// <summary>
        /// 選択行を指定のグリットから別のグリットに移動
        /// </summary>
        /// <param name="dgvMoto">移動元のグリット</param>
        /// <param name="dgvSaki">移動先のグリット</param>
        /// <returns>なし</returns>
        /// <remarks>なし</remarks>
        private void MoveData(DataGridView dgvMoto, DataGridView dgvSaki)
        {
            // Expects both grids to be bound to DataTables with the same five columns, as
            // GetDataUserObjects sets up. Rows are added to the target's table, and the grid shows
            // them through its binding.
            DataTable newTable = dgvSaki.DataSource as DataTable;
            foreach (DataGridViewRow row in dgvMoto.SelectedRows)
            {
                // Values are copied by position into a new row, so the target table must keep the
                // source's column order.
                newTable.Rows.Add(row.Cells[0].Value, row.Cells[1].Value, row.Cells[2].Value,
                                  row.Cells[3].Value, row.Cells[4].Value);
                // The uncommitted new-row placeholder cannot be removed. InitDataGridView turns
                // off AllowUserToAddRows, so no such row is normally present.
                // The bound row is deleted from the grid's DataTable. Rows.Remove on a bound grid
                // leaves the DataTable as it is and drops another row under Mono.
                if (!row.IsNewRow)
                {
                    ((DataRowView)row.DataBoundItem).Delete();
                }
            }
            // Counts are recomputed from both grids after every move. For example, with 10
            // extracted rows, moving 3 gives 7 and 3, and the sum stays 10.
            StripStatusInSrc.Text = dgvShowData.Rows.Count.ToString();
            StripStatusOutSrc.Text = dgvOutData.Rows.Count.ToString();
            StripStatusSum.Text = (dgvShowData.Rows.Count + dgvOutData.Rows.Count).ToString();
        }

        /// <summary>
        /// 処理情報の保存
        /// </summary>
        /// <param name="">なし</param>
        /// <returns>なし</returns>
        /// <remarks>なし</remarks>
        private void SaveInfo()
        {
            // A fresh object is filled from the controls instead of reusing m_Info.
            ConfigInfo.ConfigInfo configInfo = new ConfigInfo.ConfigInfo();

			configInfo.g_ConUserID = this.txtConUserID.Text;
            configInfo.g_ConPasswordFlag = this.chkConPassFlag.Checked;
            // The password is kept only when its box is checked, passed through
            // dravivoCryptogram.CreateCryptogram with both key arrays. Otherwise g_ConPassword is
            // left unset.
            if (configInfo.g_ConPasswordFlag)
            {
                dravivoCryptogram.CreateCryptogram(this.txtConPassword.Text,
                    m_keyI, m_keyII, out configInfo.g_ConPassword);
            }
            configInfo.g_ConHost = this.txtConHost.Text;

            configInfo.g_ExtTypePackageS = this.chkExtTypePackageS.Checked;
            configInfo.g_ExtTypePackageH = this.chkExtTypePackageH.Checked;
            configInfo.g_ExtTypeProcedure = this.chkExtTypeProcedure.Checked;
            configInfo.g_ExtTypeFunction = this.chkExtTypeFunction.Checked;
            configInfo.g_ExtName = this.txtExtName.Text;
            configInfo.g_ExtCreateDateFrom = this.txtExtCreateDateFrom.Text;
            configInfo.g_ExtCreateDateTo = this.txtExtCreateDateTo.Text;
            configInfo.g_ExtRefrashDateFrom = this.txtExtRefrashDateFrom.Text;
            configInfo.g_ExtRefrashDateTo = this.txtExtRefrashDateTo.Text;
            configInfo.g_ExtStatusValid = this.chkExtStatusValid.Checked;
            configInfo.g_ExtStatusInvalid = this.chkExtStatusInvalid.Checked;
            
			configInfo.g_OutFilePath = this.txtOutPath.Text;
            configInfo.g_OutFileName = this.txtOutFileName.Text;
            configInfo.g_OutOption1 = this.rdOut1.Checked;
            configInfo.g_OutOption2 = this.rdOut2.Checked;

            // Only the Name and Type of each chosen row are kept, in grid order, and
            // btnExecSource_Click matches on the same pair next session. With no chosen rows,
            // g_Src is left unset.
            if (this.dgvOutData.Rows.Count > 0)
            {
                configInfo.g_Src = new SrcInfo[this.dgvOutData.Rows.Count];
                for (int i = 0; i < this.dgvOutData.Rows.Count; i++)
                {
                    configInfo.g_Src[i].Name = this.dgvOutData.Rows[i].Cells[0].Value as string;
                    configInfo.g_Src[i].Type = this.dgvOutData.Rows[i].Cells[2].Value as string;
                }
            }

            // The serializer takes a list, and OpenInfo reads back only its first entry.
            ArrayList configInfoList = new ArrayList();
            configInfoList.Add(configInfo);

            ConfigSerializer configSerializer = new ConfigSerializer();
            configSerializer.WriteConfigInfo(configInfoList);
        }

        /// <summary>
        /// 処理情報の引渡し
        /// </summary>
        /// <param name="">なし</param>
        /// <returns>なし</returns>
        /// <remarks>なし</remarks>
        private void OpenInfo()
        {
            //パラメータの取得
            try
            {
                // Any exception while reading or applying settings is caught below, including an
                // empty result where configInfo[0] does not exist. Controls not yet set keep their
                // designer defaults.
                ConfigInfo.ConfigSerializer configSerializer = new ConfigInfo.ConfigSerializer();
                ConfigInfo.ConfigInfo[] configInfo = configSerializer.ReadConfigInfo();

                if (configInfo != null)
                {
                    this.txtConUserID.Text = configInfo[0].g_ConUserID;
                    // The password field is filled only if a password was stored.
                    // AnalyzeCryptogram with the same two key arrays reverses what SaveInfo did.
                    if (configInfo[0].g_ConPasswordFlag)
                    {
                        string strBuff;
                        dravivoCryptogram.AnalyzeCryptogram(
                            configInfo[0].g_ConPassword, m_keyI, m_keyII, out strBuff);
                        this.txtConPassword.Text = strBuff;
                    }
					
                    this.txtConHost.Text = configInfo[0].g_ConHost;
                    this.chkConPassFlag.Checked = configInfo[0].g_ConPasswordFlag;

                    this.chkExtTypePackageS.Checked = configInfo[0].g_ExtTypePackageS;
                    this.chkExtTypePackageH.Checked = configInfo[0].g_ExtTypePackageH;
                    this.chkExtTypeProcedure.Checked = configInfo[0].g_ExtTypeProcedure;
                    this.chkExtTypeFunction.Checked = configInfo[0].g_ExtTypeFunction;
                    this.txtExtName.Text = configInfo[0].g_ExtName;
                    this.txtExtCreateDateFrom.Text = configInfo[0].g_ExtCreateDateFrom;
                    this.txtExtCreateDateTo.Text = configInfo[0].g_ExtCreateDateTo;
                    this.txtExtRefrashDateFrom.Text = configInfo[0].g_ExtRefrashDateFrom;
                    this.txtExtRefrashDateTo.Text = configInfo[0].g_ExtRefrashDateTo;
                    this.chkExtStatusValid.Checked = configInfo[0].g_ExtStatusValid;
                    this.chkExtStatusInvalid.Checked = configInfo[0].g_ExtStatusInvalid;

                    this.txtOutPath.Text = configInfo[0].g_OutFilePath;
                    this.txtOutFileName.Text = configInfo[0].g_OutFileName;
                    // If neither option was saved as checked, single-file output is selected so
                    // one radio button is always on.
                    if (!configInfo[0].g_OutOption1 && !configInfo[0].g_OutOption2)
                    {
                        this.rdOut1.Checked = true;
                    }
                    else
                    {
                        this.rdOut1.Checked = configInfo[0].g_OutOption1;
                        this.rdOut2.Checked = configInfo[0].g_OutOption2;
                    }
                    // Kept so btnExecSource_Click can re-select the objects chosen in the last
                    // session.
                    m_Info = configInfo[0];
                }
            }
            catch (Exception)
            {
                MessageBox.Show("設定情報の読み込みに失敗しました。", 
                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// DB接続
        /// </summary>
        /// <param name="">なし</param>
        /// <returns></returns>
        /// <remarks>なし</remarks>
        private bool OpenDatabase()
        {
            bool flag = false;
            // A new DbOracle is created on every call, replacing any earlier one. Callers pair
            // each successful call with CloseDatabase.
            m_dbo = new DbOracle();
            try
            {
                if (m_dbo.ConnectDatabase(
                    this.txtConUserID.Text, this.txtConPassword.Text, this.txtConHost.Text))
                {
                    StripStatusConnect.Text = "接続中";
                    flag = true;
                }
                else
                {
                    // A false result becomes an exception so both failure paths share the message
                    // below, which shows DbOracle's ErrorMessage.
                    throw new Exception();
                }
            }
            catch (Exception)
            {
                MessageBox.Show("接続に失敗しました。\n" + m_dbo.ErrorMessage,
                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // True only when ConnectDatabase succeeded.
            return flag;
        }

        /// <summary>
        /// DB切断
        /// </summary>
        /// <param name="">なし</param>
        /// <returns></returns>
        /// <remarks>なし</remarks>
        private bool CloseDatabase()
        {
            // The null check lets this run when no connection is open, as on form closing or after
            // a command has already closed it. The label is reset either way.
            if (null != m_dbo)
            {
                m_dbo.DisConnectDatabase();
                m_dbo = null;
            }
            StripStatusConnect.Text = "接続なし";
            return true;
        }

        /// <summary>
        /// アプリケーションの終了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        /// <remarks>なし</remarks>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The connection is closed first. SaveInfo then writes the current form state,
            // including the chosen objects, every time the form closes, whatever the reason for
            // closing.
            CloseDatabase();
            SaveInfo();
        }

        /// <summary>
        /// 名称を入力した時のキー入力
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        /// <remarks>なし</remarks>
        private void txtExtName_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
	}
}

/*
 * Base for the form tests, run one at a time because they change the current directory and
 * environment variables, which belong to the whole process. Each test instance gets its own
 * temporary current directory. Open builds frmMain, and the helpers reach its private controls by
 * reflection. Click presses a button while a Dialogs timer reads and answers any dialogs the
 * button opens. Dispose closes the form, puts the directory back and deletes the work folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using OutPS;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OutPS.Tests
{
    /// <summary>
    /// frmMain をテストのスレッドで開き、そのコントロールを名前で操作する。
    /// 作業フォルダは毎回新しい一時フォルダにするので、Info.xml はテストごとに別になる。
    /// </summary>
    public abstract class FormDriver : IDisposable
    {
        protected readonly string WorkDir;
        /// <summary>
        /// Field initialisers run before the constructor body, so this captures the directory that
        /// was current before the constructor switches to WorkDir.
        /// </summary>
        private readonly string m_oldDir = Directory.GetCurrentDirectory();
        protected frmMain Form;

        protected FormDriver()
        {
            // Format "N" gives 32 hex digits without dashes, so each test instance gets a folder
            // of its own.
            WorkDir = Path.Combine(Path.GetTempPath(), "outps-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(WorkDir);
            // Files the form reads or writes by relative path now resolve inside WorkDir.
            Directory.SetCurrentDirectory(WorkDir);
        }

        /// <summary>Main と同じく frmMain を作って表示する（frmMain_Load が走る）</summary>
        protected void Open()
        {
            Form = new frmMain();
            Form.Show();
            // Lets queued window messages run before the test starts touching controls.
            Application.DoEvents();
        }

        /// <summary>フォームを閉じる（frmMain_FormClosing が走る）</summary>
        protected void Close()
        {
            Form.Close();
            Form.Dispose();
            // Setting Form to null stops Dispose from closing the form a second time.
            Form = null;
        }

        /// <summary>stubs/start-db.sh が用意する接続先を入力する</summary>
        protected void Login()
        {
            SetText("txtConUserID", "outps");
            SetText("txtConPassword", "outps");
            SetText("txtConHost", "localhost/orcl");
        }

        /// <summary>グリッドの各行を「名称|コ|TYPE|作成日|更新日」の形で返す</summary>
        protected List<string> Rows(string grid)
        {
            List<string> rows = new List<string>();
            foreach (DataGridViewRow row in Get<DataGridView>(grid).Rows)
            {
                List<string> cells = new List<string>();
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // Convert.ToString turns a null cell into an empty string, which is why rows
                    // read like EMP_PKG||PACKAGE.
                    cells.Add(Convert.ToString(cell.Value));
                }
                rows.Add(string.Join("|", cells));
            }
            return rows;
        }

        /// <summary>グリッドの選択を、指定の行だけにする</summary>
        protected void Select(string grid, params int[] rows)
        {
            DataGridView dgv = Get<DataGridView>(grid);
            // The selection is cleared first so that only the listed rows stay selected; an index
            // past the last row throws.
            dgv.ClearSelection();
            foreach (int row in rows)
            {
                dgv.Rows[row].Selected = true;
            }
        }

        protected T Get<T>(string name) where T : class
        {
            // Fields are looked up on frmMain by name; GetField gives null for an unknown name, so
            // GetValue then throws, and a field of another type comes back as null through the as
            // cast.
            return typeof(frmMain).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic)
                .GetValue(Form) as T;
        }

        protected string Text(string name)
        {
            object c = Get<object>(name);
            // Status strip entries are ToolStripItem, not Control, so they need their own branch.
            return c is ToolStripItem ? ((ToolStripItem)c).Text : ((Control)c).Text;
        }

        protected void SetText(string name, string text)
        {
            Get<Control>(name).Text = text;
        }

        protected void Check(string name, bool value)
        {
            Get<CheckBox>(name).Checked = value;
        }

        /// <summary>ボタンを押し、その間に出たメッセージボックスの本文を返す</summary>
        protected List<string> Click(string button, params DialogResult[] answers)
        {
            return Click(button, null, answers);
        }

        /// <summary>ボタンを押し、フォルダの参照ダイアログでは folder を選ぶ（null なら取り消す）</summary>
        protected List<string> Click(string button, string folder, params DialogResult[] answers)
        {
            // Dialogs is started before the click so that its timer ticks inside the modal loop of
            // any dialog the handler opens; PerformClick returns only after those dialogs close.
            using (Dialogs dialogs = new Dialogs(answers))
            {
                dialogs.Folder = folder;
                Get<Button>(button).PerformClick();
                Application.DoEvents();
                // Texts holds the message bodies in the order they appeared; using then disposes
                // Dialogs, which stops its timer.
                return dialogs.Texts;
            }
        }

        public virtual void Dispose()
        {
            if (Form != null)
            {
                Close();
            }
            // フォームのフォントをここで後始末させる。終了時の後始末に残すと、Mono の
            // libgdiplus が終了処理中に二重解放で落ちることがある
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Directory.SetCurrentDirectory(m_oldDir);
            // Only IOException is ignored, so a folder that is still in use is left behind while
            // any other error fails the test.
            try { Directory.Delete(WorkDir, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// Mono ではメッセージボックスも Application.OpenForms の Form になる。
    /// モーダルループの中で動く Timer がその本文を読み、決めた順に答える（足りなければ OK）。
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        private readonly Queue<DialogResult> m_answers;
        /// <summary>
        /// This is the Windows Forms timer, which ticks on the UI thread's message loop, including
        /// the nested loop of a modal dialog.
        /// </summary>
        private readonly Timer m_timer = new Timer();

        public Dialogs(params DialogResult[] answers)
        {
            m_answers = new Queue<DialogResult>(answers);
            m_timer.Interval = 50;
            m_timer.Tick += Answer;
            m_timer.Start();
        }

        /// <summary>フォルダの参照ダイアログで選ぶフォルダ</summary>
        public string Folder;

        private void Answer(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms)
            {
                // Dialog forms are recognised by the private Mono field names owner and
                // msgbox_text; other forms are passed over, and each tick answers at most one
                // dialog before returning.
                FieldInfo owner = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);
                if (owner != null && owner.GetValue(f) is FolderBrowserDialog)
                {
                    ((FolderBrowserDialog)owner.GetValue(f)).SelectedPath = Folder;
                    // A null Folder cancels the browse, so the caller's path stays as it was.
                    f.DialogResult = Folder == null ? DialogResult.Cancel : DialogResult.OK;
                    return;
                }
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (text != null)
                {
                    Texts.Add((string)text.GetValue(f));
                    // Answers are used in the order given; once the queue is empty every further
                    // box gets OK.
                    f.DialogResult = m_answers.Count > 0 ? m_answers.Dequeue() : DialogResult.OK;
                    return;
                }
            }
        }

        public void Dispose()
        {
            m_timer.Dispose();
        }
    }
}

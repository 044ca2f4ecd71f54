/*
 * Exercises the output-folder buttons. The browse button is answered through Dialogs: a null
 * choice cancels and keeps the old path, while a folder choice fills txtOutPath. The open button
 * should hand the folder to xdg-open, which a small script stands in for here, and it should show
 * one message when the path is empty or missing.
 */
using System.IO;
using Xunit;

namespace OutPS.Tests
{
    public class FolderTests : FormDriver
    {
        [Fact]
        public void Refer_PutsChosenFolderIntoOutputPath()
        {
            Open();
            SetText("txtOutPath", "before");
            string chosen = Directory.CreateDirectory(Path.Combine(WorkDir, "chosen")).FullName;

            // The cast makes the call bind to the folder overload; an uncast null would be taken
            // as the answers array instead.
            Assert.Empty(Click("btnOutRefer", (string)null));
            Assert.Equal("before", Text("txtOutPath"));

            Assert.Empty(Click("btnOutRefer", chosen));
            Assert.Equal(chosen, Text("txtOutPath"));
        }

        [Fact]
        public void Open_HandsFolderToXdgOpenOrShowsError()
        {
            Open();
            // xdg-open は、フォルダを開くアプリが登録されていなければ $BROWSER に渡す
            foreach (string xdg in new[] { "XDG_DATA_HOME", "XDG_DATA_DIRS", "XDG_CONFIG_HOME", "XDG_CONFIG_DIRS" })
            {
                // Every XDG directory points at the empty work folder, so no folder handler is
                // registered and the BROWSER variable is used.
                System.Environment.SetEnvironmentVariable(xdg, WorkDir);
            }
            string opener = Path.Combine(WorkDir, "opener.sh");
            string opened = Path.Combine(WorkDir, "opened.txt");
            // The script writes its first argument, unchanged, into opened.txt.
            File.WriteAllText(opener, "#!/bin/sh\nprintf '%s' \"$1\" > '" + opened + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x \"" + opener + "\"").WaitForExit();
            System.Environment.SetEnvironmentVariable("BROWSER", opener);
            // A space and Japanese characters in the name check that the path reaches the opener
            // as a single argument.
            string folder = Directory.CreateDirectory(Path.Combine(WorkDir, "出力 先")).FullName;

            SetText("txtOutPath", folder);
            Assert.Empty(Click("btnOutOpen"));
            // The opener runs on its own, so the test waits up to 100 × 100 ms = 10 s for the
            // file, then 200 ms more so that printf has finished writing.
            for (int i = 0; i < 100 && !File.Exists(opened); i++) { System.Threading.Thread.Sleep(100); }
            System.Threading.Thread.Sleep(200);
            Assert.Equal(folder, File.ReadAllText(opened));

            SetText("txtOutPath", "");
            // An empty path and a path that does not exist each give exactly one message box.
            Assert.Single(Click("btnOutOpen"));
            SetText("txtOutPath", Path.Combine(WorkDir, "missing"));
            Assert.Single(Click("btnOutOpen"));
        }
    }
}

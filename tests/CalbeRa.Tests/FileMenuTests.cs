/*
 * Exercises the File menu and test-play commands of MainForm by clicking private menu items and
 * buttons fetched through reflection. Each test reads the commands the form sends to a FakeEngine.
 * Level saving, autosave, brush save and open, and test play are checked by the command text, the
 * window title and which panes are visible. Dialogs.Answer and Dialogs.ChooseFile are queued
 * before the click that opens the dialog they answer.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace CalbeRa.Tests
{
    public class FileMenuTests
    {
        [Fact]
        public void SaveWritesTheNamedLevelAndTheAutosaveWritesBesideIt()
        {
            using (MainForm form = TestApp.CreateMainForm())
            using (FakeEngine engine = new FakeEngine())
            {
                // Sets the current level name directly, so Save sends this path without any file
                // dialog being answered.
                form.mCurrentLevelName = "/levels/castle.dgw";
                Panes.Field<ToolStripMenuItem>(form, "saveToolStripMenuItem").PerformClick();
                // Save sends the named path after the flag 1 and makes it the window title.
                Assert.Equal("serializelevel 1 /levels/castle.dgw", Panes.ReadUntil(engine, "serializelevel"));
                Assert.Equal("/levels/castle.dgw", form.Text);

                engine.Send("leveldirty");
                FakeEngine.Pump(() => form.mIsLevelDirty);
                Timer autosave = Panes.Field<Timer>(form, "mAutoSaveTimer");
                // Timer.OnTick is protected, so it is invoked through reflection to raise the
                // autosave Tick at once.
                typeof(Timer).GetMethod("OnTick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(autosave, new object[] { EventArgs.Empty });
                // The autosave name puts _autosave before the extension: /levels/castle.dgw
                // becomes /levels/castle_autosave.dgw, while the title keeps the named level.
                Assert.Equal("serializelevel 1 /levels/castle_autosave.dgw", Panes.ReadUntil(engine, "serializelevel"));
                Assert.Equal("/levels/castle.dgw", form.Text);

                // the edits reached only the autosave file, so a new level still asks to save them
                bool asked = false;
                Dialogs.Answer("Save Changes?", box =>
                {
                    asked = true;
                    Dialogs.Click(box, "Cancel");
                });
                Panes.Field<ToolStripMenuItem>(form, "newToolStripMenuItem").PerformClick();
                Assert.True(asked);
                Assert.Equal("/levels/castle.dgw", form.Text);
            }
        }

        [Fact]
        public void BrushIsSavedAndOpenedUnderThePathsChosenInTheFileDialogs()
        {
            // The random name carries a space, so the assertion below shows that the whole path,
            // space included, is sent after the flag.
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + " brush.dgb");
            try
            {
                using (MainForm form = TestApp.CreateMainForm())
                using (FakeEngine engine = new FakeEngine())
                {
                    Dialogs.ChooseFile("Save Brush", path);
                    Panes.Field<ToolStripMenuItem>(form, "saveBrush").PerformClick();
                    // Saving a brush sends flag 1, and opening one below sends flag 0; each is
                    // followed by the chosen path.
                    Assert.Equal("serializebrush 1 " + path, Panes.ReadUntil(engine, "serializebrush"));

                    // the engine writes the brush; the open dialog takes only a file that exists
                    File.WriteAllText(path, "");
                    Dialogs.ChooseFile("Load Brush", path);
                    Panes.Field<ToolStripMenuItem>(form, "openBrush").PerformClick();
                    Assert.Equal("serializebrush 0 " + path, Panes.ReadUntil(engine, "serializebrush"));
                }
            }
            finally
            {
                // Runs even if an assertion fails, so the temp file is removed either way.
                File.Delete(path);
            }
        }

        [Fact]
        public void TestPlayRunsATemporaryLevelUntilTheEngineAsksForTheEditorBack()
        {
            using (MainForm form = TestApp.CreateMainForm())
            using (FakeEngine engine = new FakeEngine())
            {
                form.Show();
                form.mCurrentLevelName = "/levels/castle.dgw";
                // the engine always holds a base keyframe, which leaving test play selects
                engine.Send("blocktransformationdata Base 0 0");
                // Waits until the keyframe list holds the Base entry before starting test play.
                FakeEngine.Pump(() => Panes.Field<ListBox>(form.BlockTransformationWindow, "mKeyframeList").Items.Count == 1);

                Panes.Field<ToolStripButton>(form, "toolbarTestMap").PerformClick();
                string start = Panes.ReadUntil(engine, "testmap");
                // Test play sends flag 1 with a temporary .dgw under the system temp path, and
                // hides the block and property panes meanwhile.
                Assert.StartsWith("testmap 1 " + Path.GetTempPath(), start);
                Assert.EndsWith(".dgw", start);
                Assert.False(form.BlockWindow.Visible);
                Assert.False(form.PropertyWindow.Visible);

                engine.Send("requestswitchtoeditormode");
                // Leaving test play sends flag 0 with the same temporary path, shows both panes
                // again and keeps the named level as the title.
                Assert.Equal("testmap 0 " + start.Substring("testmap 1 ".Length), Panes.ReadUntil(engine, "testmap"));
                Assert.True(form.BlockWindow.Visible);
                Assert.True(form.PropertyWindow.Visible);
                Assert.Equal("/levels/castle.dgw", form.Text);
            }
        }
    }
}

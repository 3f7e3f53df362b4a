/*
 * Tests saving and editing in ScriptEditorWindow and PropertyEditor, calling private handlers and
 * fields through reflection. The first test saves a new mission to a file and reads it back with
 * its notes. The second checks which event the editor shows after deletions. The third checks that
 * a typed value reaches the object before it is committed, and that it is committed once on
 * leaving.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using HPE;
using Xunit;

namespace CalbeRa.Tests
{
    public class ScriptSaveTests
    {
        [Fact]
        public void NewMissionIsSavedByTheScriptEditorAndReadBack()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".mission");
            using (ScriptEditorWindow window = new ScriptEditorWindow())
            {
                // the window starts with a new mission; a file name skips the save dialog
                typeof(ScriptEditorWindow).GetField("mFileLocation", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(window, path);
                typeof(ScriptEditorWindow).GetField("mMissionScriptNotes", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(window, "first draft");
                // The click handler gets a null sender and null arguments, and saves the window's
                // new mission with its notes to mFileLocation.
                typeof(ScriptEditorWindow).GetMethod("mSaveToolStripButton_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, new object[] { null, null });
            }
            string notes = null;
            object loaded = HPSerializable.LoadFromXMLFile(path, ref notes);
            File.Delete(path);
            // The saved root is exactly a MissionDescription, and the notes read back unchanged.
            Assert.IsType<MissionDescription>(loaded);
            Assert.Equal("first draft", notes);
        }

        [Fact]
        public void DeletingTheLastEventSelectsNoneAndARefreshShowsTheFirst()
        {
            MissionScriptDescription script = new MissionScriptDescription();
            script.mScriptEvents.Add(new WaitTimeMissionEvent { mWaitTime = 1 });
            script.mScriptEvents.Add(new WaitTimeMissionEvent { mWaitTime = 2 });
            using (ScriptEditorWindow window = new ScriptEditorWindow())
            {
                MethodInfo click = typeof(ScriptEditorWindow).GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance);
                typeof(ScriptEditorWindow).GetMethod("SetupPanels", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, new object[] { script, "" });
                FlowLayoutPanel list = Panes.Field<FlowLayoutPanel>(window, "mListLayoutPanel");
                FlowLayoutPanel editors = Panes.Field<FlowLayoutPanel>(window, "mEditorLayoutPanel");
                // Clicking the second list entry selects the last event, which the delete button
                // then removes.
                click.Invoke(window, new object[] { list.Controls[1], null });
                Panes.Field<ToolStripButton>(window, "mDeleteEventToolStripButton").PerformClick();

                // After the last event is deleted nothing is selected; Refresh then shows the
                // editor of the first event, with wait time 1.
                window.Refresh();
                Assert.Equal("1", PropertyEditorTests.Control<TextBox>(editors, "mWaitTime").Text);

                // Removing the remaining event clears every editor.
                window.RemoveObject(script.mScriptEvents[0], editors);
                Assert.Empty(editors.Controls);
                // The window set up by SetupPanels is removed from the application message filters
                // before it is disposed.
                Application.RemoveMessageFilter(window);
            }
        }

        [Fact]
        public void TypedValueIsSavedBeforeItsCommitAndCommittedOnLeaving()
        {
            WaitTimeMissionEvent wait = new WaitTimeMissionEvent();
            MissionScriptDescription script = new MissionScriptDescription();
            script.mScriptEvents.Add(wait);
            int calls = 0;
            PropertyEditor editor = new PropertyEditor(wait, () => calls++);
            TextBox box = PropertyEditorTests.Control<TextBox>(editor, "mWaitTime");

            // typed without Enter: under Mono the script editor saves before the Enter it sends arrives
            box.Text = "7.5";
            string path = Path.GetTempFileName();
            string notes = null;
            HPSerializable.SaveToXMLFile(script, path, ref notes);
            MissionScriptDescription loaded = (MissionScriptDescription)HPSerializable.LoadFromXMLFile(path, ref notes);
            File.Delete(path);
            Assert.Equal(7.5f, ((WaitTimeMissionEvent)loaded.mScriptEvents[0]).mWaitTime);
            Assert.Equal(0, calls);

            box.Text = "9";
            PropertyEditorTests.Raise(box, "OnLostFocus", EventArgs.Empty);
            // The second lost focus commits nothing new, so 9 is committed with a single callback.
            PropertyEditorTests.Raise(box, "OnLostFocus", EventArgs.Empty);
            Assert.Equal(9f, wait.mWaitTime);
            Assert.Equal(1, calls);
        }
    }
}

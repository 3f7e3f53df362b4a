/*
 * Tests the smaller editor panes against a fake engine: the selection filter's flags, the workshop
 * form's progress, status and publish command, and the camera extents toggle. It also covers block
 * group naming and reloading, and the world assets list. Panes holds the shared helpers: ReadUntil
 * skips engine commands up to an expected prefix, Field reads private controls by reflection, and
 * All walks a control tree. Tests either drive controls and read the command text the engine
 * receives, or send engine commands and pump until the form shows them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace CalbeRa.Tests
{
    internal static class Panes
    {
        /// <summary>Skips the commands sent on connect up to the first one starting with prefix.</summary>
        public static string ReadUntil(FakeEngine engine, string prefix)
        {
            // Commands before the match are consumed and lost, so a test that waits for two
            // commands has to read them in the order they are sent.
            string text;
            do
                text = engine.ReadText();
            while (!text.StartsWith(prefix));
            return text;
        }

        public static T Field<T>(object owner, string name)
        {
            // Only non-public instance fields are searched. A wrong name makes GetField return
            // null, and the GetValue call then throws NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>The control's descendants of type T, in the order of their Controls.</summary>
        public static List<T> All<T>(Control control) where T : Control
        {
            // Each child comes before its own descendants, and a matching child is still searched,
            // so nested T controls are all included.
            return control.Controls.Cast<Control>().SelectMany(c => (c is T ? new List<T> { (T)c } : new List<T>()).Concat(All<T>(c))).ToList();
        }
    }

    public class SelectionFilterWindowTests
    {
        [Fact]
        public void ConnectingListsEveryKindCheckedAndSendsThemAll()
        {
            using (MainForm form = TestApp.CreateMainForm())
            using (FakeEngine engine = new FakeEngine())
            {
                // All seven kinds start checked and the first filter sent is 127. initialize is
                // expected false once the connect has been handled.
                Assert.Equal("setselectionfilter 127", Panes.ReadUntil(engine, "setselectionfilter"));
                Assert.False(form.SelectionFilterWindow.initialize);
                Assert.Equal(new[] { "Buildable", "Road", "Spawn", "PowerCore", "Walkable", "Annotation", "LightObject" },
                    Panes.All<CheckBox>(form.SelectionFilterWindow).Where(b => b.Checked).Select(b => b.Text));
            }
        }

        [Fact]
        public void UncheckingRoadSendsAtOnceAndAReconnectSendsTheCurrentFlags()
        {
            using (MainForm form = TestApp.CreateMainForm())
            {
                using (FakeEngine engine = new FakeEngine())
                {
                    Panes.ReadUntil(engine, "setselectionfilter");
                    // Unchecking only Road sends at once and drops the value from 127 to 125,
                    // which is 127 less 2.
                    Panes.All<CheckBox>(form.SelectionFilterWindow).Single(b => b.Text == "Road").Checked = false;
                    Assert.Equal("setselectionfilter 125", Panes.ReadUntil(engine, "setselectionfilter"));
                }
                // A second engine means a fresh connect; the form must resend its current 125, not
                // the starting 127.
                using (FakeEngine engine = new FakeEngine())
                    Assert.Equal("setselectionfilter 125", Panes.ReadUntil(engine, "setselectionfilter"));
            }
        }
    }

    public class WorkshopFormTests
    {
        [Fact]
        public void SteamMessagesMoveTheBarOrShowAsTheStatus()
        {
            using (MainForm form = TestApp.CreateMainForm())
            using (FakeEngine engine = new FakeEngine())
            {
                // A number after "steam progress" sets the bar. Other text becomes the status
                // label, expected with only its first letter lowered.
                engine.Send("steam progress 40");
                engine.Send("steam Error not signed in");
                // The progress message is sent first, so once the label has text the bar is
                // expected to hold 40 already.
                FakeEngine.Pump(() => Panes.Field<Label>(form.WorkshopForm, "mStatusLabel").Text != "");

                Assert.Equal(40, Panes.Field<ProgressBar>(form.WorkshopForm, "mProgressBar").Value);
                Assert.Equal("error not signed in", Panes.Field<Label>(form.WorkshopForm, "mStatusLabel").Text);
            }
        }

        [Fact]
        public void PublishIsOffForAnUntitledLevelAndSendsTheSavedPath()
        {
            using (FakeEngine engine = new FakeEngine())
            using (WorkshopForm form = new WorkshopForm())
            {
                // The form is built on its own, without MainForm, and talks to the engine
                // directly.
                Button publish = Panes.Field<Button>(form, "mPublishButton");
                form.Show();
                // A saved path enables Publish and an empty path, as for an untitled level,
                // disables it. The path is later sent unquoted, spaces included.
                form.SetLevelPath("/levels/my level.dgw");
                Assert.True(publish.Enabled);
                form.SetLevelPath("");
                Assert.False(publish.Enabled);

                form.SetLevelPath("/levels/my level.dgw");
                publish.PerformClick();
                Assert.Equal("uploadtoworkshop /levels/my level.dgw", Panes.ReadUntil(engine, "uploadtoworkshop"));
            }
        }
    }

    public class CameraExtentsButtonTests
    {
        [Fact]
        public void ButtonOpensTheExtentsWindowAndASecondClickClosesIt()
        {
            using (MainForm form = TestApp.CreateMainForm())
            using (FakeEngine engine = new FakeEngine())
            {
                // The first click opens a single CameraExtentsWindow and sends mode 1; the second
                // closes it and sends mode 0.
                ToolStripButton button = Panes.Field<ToolStripButton>(form, "toolbarSetCameraExtents");
                button.PerformClick();
                Assert.Single(Application.OpenForms.OfType<CameraExtentsWindow>());
                Assert.Equal("setcameraextentsmode 1", Panes.ReadUntil(engine, "setcameraextentsmode"));

                button.PerformClick();
                Assert.Empty(Application.OpenForms.OfType<CameraExtentsWindow>());
                Assert.Equal("setcameraextentsmode 0", Panes.ReadUntil(engine, "setcameraextentsmode"));
            }
        }
    }

    public class SelectionGroupingWindowTests
    {
        private static void NewGroup(MainForm form, FakeEngine engine, string name)
        {
            // The button proposes the next free name. The entry only appears after the engine
            // answers with a bare "addblockgroup", hence the Pump on the last entry's name.
            Panes.Field<ToolStripButton>(form.SelectionGroupingWindow, "mNewGroupButton").PerformClick();
            Assert.Equal("addblockgroup " + name, Panes.ReadUntil(engine, "addblockgroup"));
            engine.Send("addblockgroup");
            FakeEngine.Pump(() => form.SelectionGroupingWindow.mEntries.LastOrDefault()?.mName == name);
        }

        private static void Rename(GroupEntry entry, string name)
        {
            // Registered before the double click that opens the input box; it types the name and
            // confirms.
            Dialogs.Answer("Group Name:", input =>
            {
                ((SimpleTextInputBox)input).InputText = name;
                Dialogs.Click(input, "OK");
            });
            // Raise calls the label's protected OnDoubleClick, standing in for a real double
            // click.
            PropertyEditorTests.Raise(Panes.Field<Label>(entry, "mNameButton"), "OnDoubleClick", System.EventArgs.Empty);
        }

        [Fact]
        public void NewGroupsGetTheNextNameAndARenameToATakenNameIsRefused()
        {
            using (MainForm form = TestApp.CreateMainForm())
            using (FakeEngine engine = new FakeEngine())
            {
                NewGroup(form, engine, "Group1");
                NewGroup(form, engine, "Group2");
                GroupEntry second = form.SelectionGroupingWindow.mEntries[1];

                bool refused = false;
                // A rename to a name already in use is expected to show an "Error" box; the
                // handler records it and dismisses it.
                Dialogs.Answer("Error", box =>
                {
                    refused = true;
                    Dialogs.Click(box, "OK");
                });
                Rename(second, "Group1");
                Assert.True(refused);
                Assert.Equal("Group2", second.mName);

                // the refused name was not sent: the next name the engine hears is this one
                Rename(second, "Gate");
                // The group is addressed by its index: the second entry is 1.
                Assert.Equal("setblockgroupname 1 Gate", Panes.ReadUntil(engine, "setblockgroupname"));

                // reloaded groups replace the selected one, so Delete has nothing to delete
                engine.Send("reloadblockgroup");
                engine.Send("blockgroupdata Wall 1 0");
                engine.Send("blockgroupdatafinished");
                FakeEngine.Pump(() => form.SelectionGroupingWindow.mEntries.Select(e => e.mName).SequenceEqual(new[] { "Wall" }));
                Panes.Field<ToolStripButton>(form.SelectionGroupingWindow, "mDeleteGroupButton").PerformClick();
                Assert.Single(form.SelectionGroupingWindow.mEntries);
            }
        }
    }

    public class WorldAssetsWindowTests
    {
        [Fact]
        public void AssetsAreListedByNameAndSelectedOrDeletedInTheEngineById()
        {
            using (MainForm form = TestApp.CreateMainForm())
            using (FakeEngine engine = new FakeEngine())
            {
                form.Show();
                ListBox list = Panes.Field<ListBox>(form.WorldAssetsWindow, "mListBox");
                // Each message carries a name and an id; a bare "worldblockdata 0" follows the
                // last one. The list shows names sorted, so Bridge, Lamp, Tower.
                engine.Send("worldblockdata Tower 7");
                engine.Send("worldblockdata Lamp 3");
                engine.Send("worldblockdata Bridge 9");
                engine.Send("worldblockdata 0");
                FakeEngine.Pump(() => list.Items.Count == 3);
                Assert.Equal(new[] { "Bridge", "Lamp", "Tower" }, list.Items.Cast<object>().Select(i => i.ToString()));

                // Index 1 is Lamp, id 3. The form clears the engine's selection and then adds 3,
                // sent in that order.
                list.SetSelected(1, true);
                Panes.ReadUntil(engine, "clearselection");
                Assert.Equal("addselectedblock 3", engine.ReadText());
                list.SetSelected(2, true);
                // Adding Tower (index 2, id 7) keeps Lamp selected, so Delete is expected to send
                // both ids in list order: "3 7".
                PropertyEditorTests.Raise(list, "OnKeyDown", new KeyEventArgs(Keys.Delete));
                Assert.Equal("deleteselectedblocks 3 7", Panes.ReadUntil(engine, "deleteselectedblocks"));
            }
        }
    }
}

/*
 * Drives the block window through a fake engine link. Connect waits for the form to ask for block
 * descriptions, then answers with serialized BlockDescription payloads. The tests check the
 * resulting list view: its alphabetical order, its group headers and lookup by id, search
 * filtering with the placeholder text, the selection event and the brush command it sends, and the
 * properties dialog opened for the block id the engine reports as selected.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using HPE;
using Xunit;

namespace CalbeRa.Tests
{
    public class BlockWindowTests
    {
        /// <summary>
        /// Serializes a description into the byte payload that follows a "blockdescription"
        /// command, as the engine sends it.
        /// </summary>
        private static byte[] Block(uint id, string name, BlockAttributeFlags flags)
        {
            return HPSerializable.ExportToBinaryBytes(new BlockDescription { mId = id, mNameLocalized = name, mAttributeFlags = flags });
        }

        /// <summary>
        /// Single throws unless the window holds exactly one BlockExplorer, so a layout change
        /// fails loudly here.
        /// </summary>
        private static BlockExplorer Explorer(MainForm form)
        {
            return form.BlockWindow.Controls.OfType<BlockExplorer>().Single();
        }

        private static string[] Names(MainForm form)
        {
            // Item texts in display order, which the assertions compare against alphabetical
            // order.
            return Explorer(form).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        /// <summary>
        /// Connects the engine to the shown form and answers its request for block descriptions, one
        /// block sent twice, as the engine sends them.
        /// </summary>
        internal static void Connect(MainForm form, FakeEngine engine)
        {
            // Earlier connect commands are skipped; the blocks are sent only once the form has
            // asked for them.
            Panes.ReadUntil(engine, "requestblockdescriptions");
            engine.Send("blockdescription", Block(1, "Dirt Road", BlockAttributeFlags.Walkable));
            engine.Send("blockdescription", Block(2, "Platform", BlockAttributeFlags.Buildable | BlockAttributeFlags.Road));
            engine.Send("blockdescription", Block(3, "Asphalt", BlockAttributeFlags.Road | BlockAttributeFlags.Walkable));
            // Id 1 again with a new name and flags: it is expected to replace "Dirt Road", leaving
            // three blocks.
            engine.Send("blockdescription", Block(1, "Gravel Road", BlockAttributeFlags.Road));
            engine.Send("blockdescription 0");
            FakeEngine.Pump(() => Explorer(form).Items.Count > 0);
        }

        [Fact]
        public void ReceivedBlocksLandSortedInTheirGroupsAndTheSameIdReplaces()
        {
            using (MainForm form = TestApp.CreateMainForm())
            using (FakeEngine engine = new FakeEngine())
            {
                form.Show();
                Connect(form, engine);

                // After the replacement the list holds Asphalt, Gravel Road and Platform. The
                // expected counts put each block in one group only: Platform (Buildable|Road)
                // counts as Buildable, Asphalt (Road|Walkable) as Road, and Gravel Road as Road.
                // That gives Road 2, Buildable 1 and Walkable 0.
                Assert.Equal(new[] { "Asphalt", "Gravel Road", "Platform" }, Names(form));
                string[] headers = Explorer(form).Groups.Cast<ListViewGroup>().Select(g => g.Header).ToArray();
                Assert.Contains("Road (2 blocks)", headers);
                Assert.Contains("Buildable (1 block)", headers);
                Assert.Contains("Walkable (0 blocks)", headers);
                Assert.Equal("Platform", form.BlockWindow.GetBlockDescription(2).mNameLocalized);
                // An id that was never sent gives null rather than an exception.
                Assert.Null(form.BlockWindow.GetBlockDescription(4));

                // On this command the list is expected to empty and the form to request the
                // descriptions again.
                engine.Send("blockdescriptionschanged");
                FakeEngine.Pump(() => Explorer(form).Items.Count == 0);
                Panes.ReadUntil(engine, "requestblockdescriptions");
            }
        }

        [Fact]
        public void SearchTextNarrowsTheBlocksAndThePlaceholderFiltersNothing()
        {
            using (MainForm form = TestApp.CreateMainForm())
            using (FakeEngine engine = new FakeEngine())
            {
                form.Show();
                Connect(form, engine);
                SearchBox search = form.BlockWindow.Controls.OfType<SearchBox>().Single();

                search.Focus();
                // Lower-case "road" matches "Gravel Road" but not Asphalt or Platform, although
                // both carry the Road flag. So the search matches names case-insensitively, not
                // groups.
                search.Text = "road";
                Assert.Equal(new[] { "Gravel Road" }, Names(form));

                // coming back to the box keeps the search
                Explorer(form).Focus();
                search.Focus();
                Assert.Equal("road", search.Text);
                Assert.Equal(new[] { "Gravel Road" }, Names(form));

                // Leaving an emptied box puts the "Search" placeholder back, and the placeholder
                // must not act as a filter, so all three blocks return.
                search.Text = "";
                Explorer(form).Focus();
                Assert.Equal("Search", search.Text);
                Assert.Equal(3, Explorer(form).Items.Count);
            }
        }

        [Fact]
        public void SelectingABlockRaisesItemSelectionChangedWithItsDescription()
        {
            using (MainForm form = TestApp.CreateMainForm())
            using (FakeEngine engine = new FakeEngine())
            {
                form.Show();
                Connect(form, engine);
                BlockDescription selected = null;
                form.BlockWindow.ItemSelectionChanged += (sender, e) => selected = e.BlockDescription;

                // Index 2 of the sorted list is Platform, id 2. The event must carry the very
                // instance the window stores, and the engine must receive "setblockbrush 2 0".
                Explorer(form).Items[2].Selected = true;

                Assert.Same(form.BlockWindow.GetBlockDescription(2), selected);
                Panes.ReadUntil(engine, "setblockbrush 2 0");
            }
        }

        [Fact]
        public void SelectedBlockOpensItsPropertiesDialog()
        {
            using (MainForm form = TestApp.CreateMainForm())
            using (FakeEngine engine = new FakeEngine())
            {
                form.Show();
                Connect(form, engine);
                string[] shown = null;
                // Registered before the click because the dialog only opens after the engine's
                // reply. It copies the id and name text boxes, then closes the dialog so the test
                // can go on.
                Dialogs.Answer("BlockPropertyWindow", dialog =>
                {
                    shown = new[] { "mId", "mNameLocalized" }.Select(p => PropertyEditorTests.Control<TextBox>(dialog, p).Text).ToArray();
                    dialog.Close();
                });

                // The button first asks the engine for its selected block; the reply
                // "selectedblockid 2" makes the form open the dialog for Platform.
                Panes.Field<ToolStripButton>(form.PropertyWindow, "mBlockPropertyButton").PerformClick();
                Panes.ReadUntil(engine, "requestselectedblockid");
                engine.Send("selectedblockid 2");
                FakeEngine.Pump(() => shown != null);
                Assert.Equal(new[] { "2", "Platform" }, shown);
            }
        }
    }
}

using System.Linq;
using System.Windows.Forms;
using HPE;
using Xunit;

namespace CalbeRa.Tests
{
    public class BlockWindowTests
    {
        private static BlockDescription Block(uint id, string name, BlockAttributeFlags flags)
        {
            return new BlockDescription { mId = id, mNameLocalized = name, mAttributeFlags = flags };
        }

        /// <summary>Shows a palette holding three blocks, set as MainForm sets a received list.</summary>
        private static BlockWindow ShowPalette()
        {
            BlockWindow window = new BlockWindow();
            window.Show();
            window.DisableFilterUpdate();
            window.SetBlockDescription(Block(1, "Dirt Road", BlockAttributeFlags.Road));
            window.SetBlockDescription(Block(2, "Platform", BlockAttributeFlags.Buildable | BlockAttributeFlags.Road));
            window.SetBlockDescription(Block(3, "Asphalt", BlockAttributeFlags.Road | BlockAttributeFlags.Walkable));
            window.SortBlocks();
            window.EnableFilterUpdate();
            return window;
        }

        private static BlockExplorer Explorer(BlockWindow window)
        {
            return window.Controls.OfType<BlockExplorer>().Single();
        }

        private static string[] Names(BlockWindow window)
        {
            return Explorer(window).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        [Fact]
        public void ReceivedBlocksLandSortedInTheirGroupsAndTheSameIdReplaces()
        {
            using (BlockWindow window = ShowPalette())
            {
                Assert.Equal(new[] { "Asphalt", "Dirt Road", "Platform" }, Names(window));
                string[] headers = Explorer(window).Groups.Cast<ListViewGroup>().Select(g => g.Header).ToArray();
                Assert.Contains("Road (2 blocks)", headers);
                Assert.Contains("Buildable (1 block)", headers);
                Assert.Contains("Light (0 blocks)", headers);

                window.SetBlockDescription(Block(1, "Gravel Road", BlockAttributeFlags.Walkable));

                Assert.Equal(new[] { "Asphalt", "Gravel Road", "Platform" }, Names(window));
                Assert.Equal("Walkable", Explorer(window).Items[1].Group.Header.Split(' ')[0]);
                Assert.Equal("Gravel Road", window.GetBlockDescription(1).mNameLocalized);
                Assert.Null(window.GetBlockDescription(4));
            }
        }

        [Fact]
        public void SearchTextNarrowsTheBlocksAndThePlaceholderFiltersNothing()
        {
            using (BlockWindow window = ShowPalette())
            {
                SearchBox search = window.Controls.OfType<SearchBox>().Single();
                search.Focus();
                search.Text = "road";
                Assert.Equal(new[] { "Dirt Road" }, Names(window));

                search.Text = "";
                Explorer(window).Focus();
                Assert.Equal("Search", search.Text);
                Assert.Equal(3, Explorer(window).Items.Count);
            }
        }

        [Fact]
        public void SelectingABlockRaisesItemSelectionChangedWithItsDescription()
        {
            using (BlockWindow window = ShowPalette())
            {
                BlockWindow.BlockWindowItemSelectionChangedEventArgs raised = null;
                window.ItemSelectionChanged += (sender, e) => { if (e.IsSelected) raised = e; };

                Explorer(window).Items[2].Selected = true;

                Assert.NotNull(raised);
                Assert.Same(window.GetBlockDescription(2), raised.BlockDescription);
            }
        }
    }
}

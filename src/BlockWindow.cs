using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using HPE;

namespace CalbeRa
{
    /// <summary>
    /// The block palette: a search box above the block explorer, which shows the engine's block
    /// descriptions.
    /// </summary>
    public partial class BlockWindow : DockableWindow
    {
        public class BlockWindowItemSelectionChangedEventArgs : EventArgs
        {
            public BlockDescription BlockDescription { get; set; }
            public bool IsSelected { get; set; }
        }

        public delegate void BlockWindowItemSelectionChangedEventHandler(object sender, BlockWindowItemSelectionChangedEventArgs e);

        public event BlockWindowItemSelectionChangedEventHandler ItemSelectionChanged;

        /// <summary>
        /// The explorer is bound to this list, so every change here rebuilds its items (unless
        /// filter updates are off).
        /// </summary>
        private BindingList<BlockDescription> mBlockDescriptions = new BindingList<BlockDescription>();

        public BlockWindow()
        {
            InitializeComponent();

            mBlockExplorer.BindToList(mBlockDescriptions);
        }

        /// <summary>
        /// Empties the list; the engine answers with one blockdescription message per block.
        /// </summary>
        public void ReloadAllBlockDescriptions()
        {
            mBlockDescriptions.Clear();
            EngineInterface.RequestBlockDescriptions();
        }

        /// <summary>
        /// Replaces the description with the same id, or adds it when there is none.
        /// </summary>
        public void SetBlockDescription(BlockDescription description)
        {
            for (int i = 0; i < mBlockDescriptions.Count; i++)
            {
                if (mBlockDescriptions[i].mId == description.mId)
                {
                    mBlockDescriptions[i] = description;
                    return;
                }
            }

            mBlockDescriptions.Add(description);
        }

        /// <summary>
        /// Orders the list by localized name, then raises one Reset for the explorer.
        /// </summary>
        public void SortBlocks()
        {
            BlockDescription[] sorted = mBlockDescriptions.OrderBy(bd => bd.mNameLocalized).ToArray();

            mBlockDescriptions.RaiseListChangedEvents = false;
            mBlockDescriptions.Clear();
            foreach (BlockDescription bd in sorted)
            {
                mBlockDescriptions.Add(bd);
            }
            mBlockDescriptions.RaiseListChangedEvents = true;
            mBlockDescriptions.ResetBindings();
        }

        public void DisableFilterUpdate()
        {
            mBlockExplorer.DisableFilterUpdate();
        }

        public void EnableFilterUpdate()
        {
            mBlockExplorer.EnableFilterUpdate();
        }

        public void SetBlockThumbnail(string key, string type, string location)
        {
            mBlockExplorer.SetBlockThumbnail(key, type, location);
        }

        public void SetFocusBlockById(uint id)
        {
            mBlockExplorer.SetFocusBlockById(id);
        }

        public BlockDescription GetBlockDescription(uint id)
        {
            return mBlockDescriptions.FirstOrDefault(bd => bd.mId == id);
        }

        private void mSearchBox_TextChanged(object sender, EventArgs e)
        {
            // The search box raises TextChanged only for real search text, never for its "Search"
            // placeholder.
            mBlockExplorer.Filter = mSearchBox.Text;
        }

        private void mBlockExplorer_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (ItemSelectionChanged != null)
            {
                BlockWindowItemSelectionChangedEventArgs args = new BlockWindowItemSelectionChangedEventArgs();
                args.BlockDescription = e.Item.Tag as BlockDescription;
                args.IsSelected = e.IsSelected;
                ItemSelectionChanged(this, args);
            }
        }
    }
}

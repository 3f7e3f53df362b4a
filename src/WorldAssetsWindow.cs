using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using HPE;

namespace CalbeRa
{
    public partial class WorldAssetsWindow : DockableWindow
    {
        /// <summary>
        /// Maps each block key to its display name. Adding an existing key replaces its name, so a
        /// key is never listed twice.
        /// </summary>
        private Dictionary<uint, string> mBlockDataMap     = new Dictionary<uint, string>();
        private List<string>             mNameList         = new List<string>();
        /// <summary>
        /// Parallel to mNameList: list box row i shows mNameList[i], and mIndexList[i] is that
        /// block's key.
        /// </summary>
        private List<uint>               mIndexList        = new List<uint>();
        private bool                     mbUpdateSelection = true;
        private bool                     mbAllowControlUpdate = true;
        private int                      prevIndex = -1;

        public WorldAssetsWindow()
        {
            InitializeComponent();
        }

        public void AddAssetEntry(string name, uint key)
        {
            mBlockDataMap[key] = name;
        }

        public void ClearDictionary()
        {
            mBlockDataMap.Clear();
        }

        public void UnlockControl()
        {
            mbAllowControlUpdate = true;
        }

        public void UpdateListBox()
        {
            // Mutes the selection handler while the list is rebound and cleared, so those changes
            // don't reset the engine's selection.
            mbUpdateSelection = false;
            
            // Stupid way of keeping the listbox and the name/index lists in sync. (Should be able to do it using a dictionary)
            mNameList.Clear();
            mIndexList.Clear();
            // Rows are sorted by name, so a row's position has nothing to do with its key.
            foreach (KeyValuePair<uint, string> pair in mBlockDataMap.OrderBy(p => p.Value))
            {
                mNameList.Add(pair.Value);
                mIndexList.Add(pair.Key);
            }

            // Create list binding; the rows are the name strings themselves, so no member is named
            mListBox.DataSource = new BindingSource(mNameList, null);
            mListBox.DisplayMember = "";

            mListBox.ClearSelected();
            mbUpdateSelection = true;

            // Do this if we've just deleted something.
            // Try and select the index right before the deleted one so you can keep deleting items if
            // that's what you want to do.
            if (prevIndex > 0)
            {
                // The previous index is in range of the items.count
                if (prevIndex <= mListBox.Items.Count - 1)
                {
                    mListBox.TopIndex = mListBox.Items.Count - 1;
                    mListBox.SetSelected(prevIndex, true);
                }

                // Set the last item in the list as selected
                else
                {
                    mListBox.SetSelected(mListBox.Items.Count - 1, true);
                }
            }

            // The previous index = 0
            else if (prevIndex == 0 && mListBox.Items.Count > 0)
            {
                mListBox.SetSelected(0, true); 
            }

            prevIndex = -1;
            // Lifts the lock set when Delete was pressed, now that the list has been rebuilt.
            mbAllowControlUpdate = true;
        }

        private void mListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mbUpdateSelection && mListBox.SelectedIndex != -1 && mbAllowControlUpdate == true)
            {
                EngineInterface.ClearSelection();
                for (int i = 0; i < mListBox.SelectedIndices.Count; ++i)
                {
                    // Rebuilds the engine selection from every selected row, not just the focused
                    // one.
                    EngineInterface.AddSelectedBlock(mIndexList[mListBox.SelectedIndices[i]]);
                }
            }
        }

        private void mListBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (mListBox.SelectedIndex != -1 && mbAllowControlUpdate == true)
            {
                if (e.KeyCode == Keys.Delete)
                {
                    List<uint> keyList = new List<uint>();
                    for (int i = 0; i < mListBox.SelectedIndices.Count; ++i)
                    {
                        keyList.Add(mIndexList[mListBox.SelectedIndices[i]]);
                    }
                    EngineInterface.DeleteSelectedBlocks(keyList);
                    // Keeps the first selected row so UpdateListBox can reselect near it, and
                    // locks the list until UpdateListBox or UnlockControl runs.
                    prevIndex = mListBox.SelectedIndex;
                    mbAllowControlUpdate = false;
                }

                // Center
                else if (e.KeyCode == Keys.F)
                {
                    EngineInterface.CenterOnSelectedBlock();
                }
            }
        }
    }
}

/*
 * Keeps two list boxes, keyframe names and their interpolation times, in step by row index and
 * passes user actions on them to EngineInterface. Add, delete and swap requests go out through the
 * NotifyEngine methods, while the public list methods change rows and mostly report the
 * now-current row index to the engine. Every add, remove or swap touches both lists at the same
 * position. A delete request blocks later deletes through mAllowKeyframeDelete until DeleteIndex
 * removes the row and resets it.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using HPE;

namespace CalbeRa
{
    public partial class BlockTransformationWindow : DockableWindow
    {
        const int cMaxAllowedKeyframeNameLength = 20;

        /// <summary>
        /// Cleared when a delete is sent and set again only in DeleteIndex, so repeated delete
        /// requests before the row is removed are ignored.
        /// </summary>
        bool mAllowKeyframeDelete = true;

        public BlockTransformationWindow()
        {
            InitializeComponent();
        }

        public void NotifyEngineNewKeyframe()
        {
            SimpleTextInputBox sbi = new SimpleTextInputBox();
            sbi.Text = "Unique Keyframe Name:";
            sbi.ShowDialog();
           
            if (sbi.DialogResult == DialogResult.OK)
            {
                // Each failed check shows an error and returns before anything reaches the engine.
                if (sbi.InputText.IndexOf(" ") != -1)
                {
                    MessageBox.Show("The keyframe name cannot contain spaces.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (sbi.InputText.IndexOf("\"") != -1)
                {
                    MessageBox.Show("The keyframe name cannot contain quotes.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // With the limit of 20, a 21-character name is rejected here.
                if (sbi.InputText.Length > cMaxAllowedKeyframeNameLength)
                {
                    MessageBox.Show("The keyframe name is too long. (" + cMaxAllowedKeyframeNameLength.ToString() + " character limit)", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (sbi.InputText.Length == 0)
                {
                    MessageBox.Show("The keyframe name cannot be empty.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Names are compared exactly, so "Key" and "key" both count as unique.
                foreach (object o in mKeyframeList.Items)
                {
                    if (o.ToString() == sbi.InputText)
                    {
                        MessageBox.Show("The keyframe name is not unique.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            else if (sbi.DialogResult == DialogResult.Cancel)
            {
                return;
            }

            EngineInterface.AddBlockTransformationKeyframe(sbi.InputText);
        }

        public void NotifyEngineDeleteKeyframe()
        {
            if (!mAllowKeyframeDelete)
            {
                return;
            }

            // The rows themselves stay in place until DeleteIndex removes them.
            int index = mKeyframeList.SelectedIndex;
            EngineInterface.DeleteBlockTransformationKeyframe(index);
            mAllowKeyframeDelete = false;
        }

        public void NotifyEngineSwapKeyframe(int indexLocation)
        {
            EngineInterface.SwapKeyframe(indexLocation);
        }

        public void SwapKeyframes(int index1, int index2)
        {
            // Both cells of row index1 are saved before being overwritten by row index2's cells,
            // then written into index2.
            string name = mKeyframeList.Items[index1].ToString();
            string time = mTimeList.Items[index1].ToString();

            mKeyframeList.Items[index1] = mKeyframeList.Items[index2].ToString();
            mTimeList.Items[index1] = mTimeList.Items[index2].ToString();

            mKeyframeList.Items[index2] = name;
            mTimeList.Items[index2] = time;

            // Selection follows the moved row, so swapping rows 1 and 2 leaves the former row 1
            // selected and reported at index 2.
            mKeyframeList.SetSelected(index2, true);
            EngineInterface.ChangeBlockTransformationKeyframe(index2.ToString());
        }

        // index should be the keyframe that is selected
        public void DeleteIndex(int index)
        {
            // Set selected index to 1 above the deleted index
            mKeyframeList.SetSelected(index - 1, true);
            // Selection moves to the row above before removal; deleting row 2 of rows 0 to 3
            // selects and reports row 1.
            EngineInterface.ChangeBlockTransformationKeyframe((index - 1).ToString());
            
            mKeyframeList.Items.RemoveAt(index);
            mTimeList.Items.RemoveAt(index);
            mAllowKeyframeDelete = true;
        }

        public void CreateKeyframeData(string name, string time, bool setSelected = true)
        {
            mKeyframeList.Items.Add(name);
            mTimeList.Items.Add(time);

            if (setSelected)
            {
                // The new row is last, so Count - 1 is its index; adding a third keyframe reports
                // "2".
                mKeyframeList.SetSelected(mKeyframeList.Items.Count - 1, true);
                EngineInterface.ChangeBlockTransformationKeyframe((mKeyframeList.Items.Count - 1).ToString());
            }
        }

        public void ClearKeyframes()
        {
            mKeyframeList.Items.Clear();
            mTimeList.Items.Clear();
        }

        public void SetSelectionIndex(int index, bool state = false)
        {
            // With the default state of false the row is deselected but its index is still
            // reported as current.
            mKeyframeList.SetSelected(index, state);
            EngineInterface.ChangeBlockTransformationKeyframe(index.ToString());
        }

        public void ClearAllButFirstSelection()
        {
            // With one row or none nothing changes; otherwise rows 1 onward are deselected and row
            // 0 becomes current.
            if (mKeyframeList.Items.Count > 1)
            {
                for (int i = 1; i < mKeyframeList.Items.Count; ++i)
                {
                    mKeyframeList.SetSelected(i, false);
                }

                mKeyframeList.SetSelected(0, true);
                EngineInterface.ChangeBlockTransformationKeyframe("0");
            }
        }

        // Spawn data input box for time
        private void ModifyTimeValue(int index)
        {
            SimpleTextInputBox sbi = new SimpleTextInputBox();
            sbi.Text = "Interpolation Time (Seconds)";
            sbi.ShowDialog();
            
            if (sbi.DialogResult == DialogResult.OK)
            {
                float fTime = 0.0f;
                // Text is parsed with the current culture but sent in invariant form, so "1,5" in
                // a comma-decimal locale goes to the engine as "1.5". Unparsable text is dropped
                // without a message.
                bool val = float.TryParse(sbi.InputText, out fTime);
                if (val)
                {
                    mTimeList.Items[index] = fTime.ToString();
                    EngineInterface.ModifyBlockTransformationTime(index.ToString(), mKeyframeList.Items[index].ToString(), fTime.ToString(CultureInfo.InvariantCulture));
                }
            }
        }

        private void mTimeList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            int index = mTimeList.IndexFromPoint(e.Location);
            // Row 0's time cannot be edited, and clicks below the last row give NoMatches.
            if (index != ListBox.NoMatches && index != 0)
            {
                ModifyTimeValue(index);
            }
        }

        private void mKeyframeList_MouseClick(object sender, MouseEventArgs e)
        {
            int index = mKeyframeList.IndexFromPoint(e.Location);
            if (index != ListBox.NoMatches)
            {
                // A click on a name reports that row's index to the engine as current.
                EngineInterface.ChangeBlockTransformationKeyframe(index.ToString());
            }
        }

        private void mTimeList_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter follows the double-click rule: only rows above 0 can have their time edited.
            if (e.KeyCode == Keys.Enter && mTimeList.SelectedIndex > 0)
            {
                ModifyTimeValue(mTimeList.SelectedIndex);
            }
        }
    }
}

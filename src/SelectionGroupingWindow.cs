/*
 * Dockable window that shows block groups as GroupEntry controls and sends adds, deletes, renames,
 * checkbox changes and selections to the engine through EngineInterface, naming each group by its
 * position in mEntries. A new group is first requested from the engine and its entry appears later
 * in AddBlockGroup, or the request ends in AddBlockGroupError. Loading saved groups takes
 * ClearBlockEntries, then AddBlockGroupDeserialized per group, then
 * FinishAddingDeserializedGroups.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using HPE;

namespace CalbeRa
{
    public partial class SelectionGroupingWindow : HPE.DockableWindow
    {
        private EngineWindow mEngineWindow;
        /// <summary>
        /// True from a new-group request until AddBlockGroup or AddBlockGroupError runs; while
        /// true, deletion does nothing.
        /// </summary>
        private bool mGroupBeingMade;
        /// <summary>
        /// Set by ClearBlockEntries unless told not to, cleared by FinishAddingDeserializedGroups;
        /// only while set are deserialized groups accepted.
        /// </summary>
        private bool mWaitingForBlockData;

        /// <summary>
        /// An entry's position here is the group index passed in each EngineInterface call, so it
        /// must match the panel and engine order.
        /// </summary>
        public List<GroupEntry> mEntries { get; private set; }
        public List<GroupEntry> mSelectedEntries { get; private set; }
        public SelectionGroupingWindow()
        {
            InitializeComponent();
            mEntries = new List<GroupEntry>();
            mSelectedEntries = new List<GroupEntry>();
        }

        public void SetEngineWindowRef(EngineWindow window)
        {
            mEngineWindow = window;
        }

        /// <summary>
        /// Starts at 1, so the first name is Group1; only AddBlockGroup advances it and
        /// ClearBlockEntries does not reset it.
        /// </summary>
        uint mGroupNameCounter = 1;
        public string GetGroupName()
        {
            return "Group" + mGroupNameCounter.ToString();
        }

        /// <summary>
        /// Makes the new entry the sole selection and highlight, without calling the engine's
        /// selection method.
        /// </summary>
        public void AddBlockGroup()
        {
            mFlowLayoutPanel.SuspendLayout();
            GroupEntry entry = new GroupEntry();
            entry.Initialize(this);
            mEntries.Add(entry);
            mFlowLayoutPanel.Controls.Add(entry);

            entry.SetDefaultName(GetGroupName());
            mGroupNameCounter++;

            mFlowLayoutPanel.ResumeLayout();
            mFlowLayoutPanel.Refresh();

            mSelectedEntries.Clear();
            mSelectedEntries.Add(entry);

            foreach (var item in mEntries)
            {
                item.SetColorUnselected();
            }
            entry.SetColorSelected();
            mGroupBeingMade = false;
        }
        public void ClearBlockEntries(bool wait = true)
        {
            mEntries.Clear();
            // The selection held the cleared entries, which no longer have a group index.
            mSelectedEntries.Clear();
            mFlowLayoutPanel.Controls.Clear();

            if (wait)
                mWaitingForBlockData = true;
        }
        public void FinishAddingDeserializedGroups()
        {
            mWaitingForBlockData = false;
        }
        /// <summary>
        /// Does nothing unless mWaitingForBlockData is set; unlike AddBlockGroup it tells the
        /// engine nothing, keeps the name counter and selection unchanged.
        /// </summary>
        public void AddBlockGroupDeserialized(string name, bool visible, bool selectable)
        {
            if (!mWaitingForBlockData)
                return;

            mFlowLayoutPanel.SuspendLayout();
            GroupEntry entry = new GroupEntry();
            entry.PreInitialize();
            entry.Initialize(this);

            entry.SetVisibleState(visible);
            entry.SetSelectableState(selectable);
            mEntries.Add(entry);
            mFlowLayoutPanel.Controls.Add(entry);

            entry.SetDefaultName(name);
            entry.FinalizeChanges();
            
            mFlowLayoutPanel.ResumeLayout();
            mFlowLayoutPanel.Refresh();
        }
        public void AddBlockGroupError()
        {
            MessageBox.Show("No selection exists.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            mGroupBeingMade = false;
        }

        /// <summary>
        /// With add false, selects only this entry and unhighlights the rest. With add true, an
        /// entry already selected is removed and unhighlighted without an engine call, any other is
        /// appended. Example: A, B, C with A selected; an add-click on C gives A, C and calls
        /// SelectBlockGroup(2, true); a second one leaves A.
        /// </summary>
        public void SetSelectedGroupIndex(GroupEntry entry, bool add = false)
        {
            for (int i = 0; i < mEntries.Count; i++)
            {
                if (mEntries[i] == entry)
                {
                    if (!add)
                    {
                        mSelectedEntries.Clear();
                    }
                    else
                    {
                        var innerItem = mSelectedEntries.Find(entryInArray => entryInArray == entry);
                        if (innerItem != null)
                        {
                            mSelectedEntries.Remove(innerItem);
                            innerItem.SetColorUnselected();
                            continue;
                        }
                    }
                    mSelectedEntries.Add(entry);
                    EngineInterface.SelectBlockGroup(i, add);
                }
                else
                {
                    if (!add)
                        mEntries[i].SetColorUnselected();
                }
            }
        }
        
        public void GroupNameChanged(GroupEntry entry, string name)
        {
            // IndexOf gives -1 for an entry no longer listed, and then nothing is sent.
            int index = mEntries.IndexOf(entry);
            if (index >= 0)
                EngineInterface.SetBlockGroupName(index, name);
        }
        public void CheckBoxChanged(GroupEntry entry, bool state, CheckBoxType type)
        {
            int index = mEntries.IndexOf(entry);
            if (index >= 0)
            {
                switch (type)
                {
                    case CheckBoxType.visible:
                        EngineInterface.SetBlockGroupVisibility(index, state);
                        break;
                    case CheckBoxType.selectable:
                        EngineInterface.SetBlockGroupSelectable(index, state);
                        break;
                }
            }
        }

        private void mNewGroupButton_Click(object sender, EventArgs e)
        {
            mGroupBeingMade = true;
            EngineInterface.AddBlockGroup(GetGroupName());
        }

        private void mDeleteGroupButton_Click(object sender, EventArgs e)
        {
            if (mSelectedEntries.Count > 0)
            {
                if (!mGroupBeingMade)
                {
                    // Each RemoveAt shifts later entries down, and the engine gets the index found
                    // after earlier removals, so both shift alike. Example: A, B, C with A and C
                    // selected: A goes at 0, then C is found and removed at 1.
                    foreach (var item in mSelectedEntries)
                    {
                        mFlowLayoutPanel.Controls.Remove(item);
                        int innerIndex = mEntries.IndexOf(item);
                        mEntries.RemoveAt(innerIndex);
                        EngineInterface.RemoveBlockGroup(innerIndex);
                    }
                    mSelectedEntries.Clear();
                }
            }
        }

        private void mSetBlockGroupSelection_Click(object sender, EventArgs e)
        {
            if (mSelectedEntries.Count > 0)
            {
                foreach (var item in mSelectedEntries)
                {
                    int innerIndex = mEntries.IndexOf(item);
                    EngineInterface.SetBlockGroupSelection(innerIndex);

                }
            }
        }

        private void SelectionGroupingWindow_Activated(object sender, EventArgs e)
        {
            // When undocked, the click that activates the window is passed on to whichever toolbar
            // button lies under the cursor in client coordinates.
            if (GetDockStyle() == DockStyle.None)
            {
                foreach (ToolStripButton item in mToolStrip.Items)
                {
                    if (item.Bounds.Contains(PointToClient(Cursor.Position)))
                    {
                        item.PerformClick();
                    }
                }

            }
        }
    }
}

/*
 * Shows one row for a named group: a label holding the name, plus Visible and Selectable check
 * boxes, and reports user actions to the owning SelectionGroupingWindow. Initialize must run
 * before any click or check change, since the handlers call into that window. Clicking the row or
 * the name asks the window to select it. Double-clicking opens a rename dialog whose input is
 * checked before it is applied. Checkbox changes are forwarded unless PreInitialize has been
 * called without a matching FinalizeChanges.
 */
namespace CalbeRa
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using HPE;

    /// <summary>
    /// Tells SelectionGroupingWindow.CheckBoxChanged which of the two check boxes changed.
    /// </summary>
    public enum CheckBoxType {visible, selectable};

    public class GroupEntry : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox mCheckboxVisible;
        private System.Windows.Forms.CheckBox mCheckboxSelectable;
        private System.Windows.Forms.Label mNameButton;

        #region Properties
        public String mName
        {
            get { return mNameButton.Text; }
        }
        public Boolean mVisible
        {
            get { return mCheckboxVisible.Checked;  }
        }
        public Boolean mSelectable
        {
            get { return mCheckboxSelectable.Checked; }
        }
        #endregion

        private SelectionGroupingWindow mParentControl;
        private Color mStartingColor;
        /// <summary>
        /// Set by PreInitialize and cleared by FinalizeChanges; while true, both CheckedChanged
        /// handlers skip notifying the parent, so states set through SetVisibleState or
        /// SetSelectableState are not reported back.
        /// </summary>
        private Boolean mInitializing;
        /// <summary>
        /// Names of up to 20 characters pass; 21 or more are rejected by the rename handler.
        /// </summary>
        private int cMaxAllowedGroupNameLength = 20;


        /// <summary>
        /// Clean-up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        private void InitializeComponent()
        {
            this.mCheckboxVisible = new System.Windows.Forms.CheckBox();
            this.mCheckboxSelectable = new System.Windows.Forms.CheckBox();
            this.mNameButton = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mCheckboxVisible
            // 
            this.mCheckboxVisible.AutoSize = true;
            this.mCheckboxVisible.Checked = true;
            this.mCheckboxVisible.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mCheckboxVisible.Location = new System.Drawing.Point(161, 7);
            this.mCheckboxVisible.Name = "mCheckboxVisible";
            this.mCheckboxVisible.Size = new System.Drawing.Size(56, 17);
            this.mCheckboxVisible.TabIndex = 1;
            this.mCheckboxVisible.Text = "Visible";
            this.mCheckboxVisible.UseVisualStyleBackColor = true;
            this.mCheckboxVisible.CheckedChanged += new System.EventHandler(this.mCheckboxVisible_CheckedChanged);
            // 
            // mCheckboxSelectable
            // 
            this.mCheckboxSelectable.AutoSize = true;
            this.mCheckboxSelectable.Checked = true;
            this.mCheckboxSelectable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mCheckboxSelectable.Location = new System.Drawing.Point(223, 7);
            this.mCheckboxSelectable.Name = "mCheckboxSelectable";
            this.mCheckboxSelectable.Size = new System.Drawing.Size(76, 17);
            this.mCheckboxSelectable.TabIndex = 2;
            this.mCheckboxSelectable.Text = "Selectable";
            this.mCheckboxSelectable.UseVisualStyleBackColor = true;
            this.mCheckboxSelectable.CheckedChanged += new System.EventHandler(this.mCheckboxSelectable_CheckedChanged);
            // 
            // mNameButton
            // 
            this.mNameButton.AutoSize = true;
            this.mNameButton.Location = new System.Drawing.Point(7, 8);
            this.mNameButton.Name = "mNameButton";
            this.mNameButton.Size = new System.Drawing.Size(24, 13);
            this.mNameButton.TabIndex = 5;
            this.mNameButton.Text = "test";
            this.mNameButton.Click += new System.EventHandler(this.Clicked);
            this.mNameButton.DoubleClick += new System.EventHandler(this.mNameButton_DoubleClick);
            // 
            // GroupEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.mCheckboxSelectable);
            this.Controls.Add(this.mCheckboxVisible);
            this.Controls.Add(this.mNameButton);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "GroupEntry";
            this.Size = new System.Drawing.Size(300, 29);
            this.Click += new System.EventHandler(this.Clicked);
            this.DoubleClick += new System.EventHandler(this.mNameButton_DoubleClick);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        public GroupEntry()
        {
            InitializeComponent();
        }
        public void Initialize(SelectionGroupingWindow window)
        {
            mParentControl = window;
            // Captures the row's background, which is ControlLight from InitializeComponent unless
            // changed, so SetColorUnselected can restore it after selection darkens the row.
            mStartingColor = this.BackColor;
        }
        public void PreInitialize()
        {
            mInitializing = true;
        }
        public void FinalizeChanges()
        {
            mInitializing = false;
        }
        public void SetDefaultName(String text)
        {
            mNameButton.Text = text;
        }
        public void SetColorUnselected()
        {
            this.BackColor = mStartingColor;
        }
        public void SetColorSelected()
        {
            this.BackColor = SystemColors.ControlDark;
        }
        /// <summary>
        /// Changing Checked raises CheckedChanged, which reports to the parent unless this is
        /// called between PreInitialize and FinalizeChanges.
        /// </summary>
        public void SetVisibleState(Boolean state)
        {
            mCheckboxVisible.Checked = state;
        }
        public void SetSelectableState(Boolean state)
        {
            mCheckboxSelectable.Checked = state;
        }
        private void Clicked(object sender, EventArgs e)
        {
            // Darkens the row to the same shade as SetColorSelected before the parent is told.
            this.BackColor = SystemColors.ControlDark;
            // Only Control on its own counts as a multi-select click; Ctrl+Shift compares unequal
            // to Keys.Control, so false is passed.
            if (ModifierKeys == Keys.Control)
            {
                mParentControl.SetSelectedGroupIndex(this, true);
            }
            else
            {
                mParentControl.SetSelectedGroupIndex(this, false);
            }
        }
        /// <summary>
        /// Also wired to the row's own DoubleClick. The checks run in order: spaces, length, empty,
        /// uniqueness. The first failure shows an error and keeps the old name, so "Boss Wave"
        /// stops at the space check.
        /// </summary>
        private void mNameButton_DoubleClick(object sender, EventArgs e)
        {
            SimpleTextInputBox input = new SimpleTextInputBox();
            input.Text = "Group Name:";
            input.ShowDialog();
            if (input.DialogResult == DialogResult.OK)
            {
                if (input.InputText.IndexOf(" ") != -1)
                {
                    MessageBox.Show("The group name cannot contain spaces.", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (input.InputText.Length > cMaxAllowedGroupNameLength)
                {
                    MessageBox.Show("The group name is too long. (" + cMaxAllowedGroupNameLength.ToString() + " character limit)", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (input.InputText.Length == 0)
                {
                    MessageBox.Show("The group name cannot be empty.", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Compares with ==, so names that differ only in case, such as "Wave" and "wave",
                // count as distinct; the entry's own name is skipped, so re-entering it is
                // accepted.
                foreach (GroupEntry entry in mParentControl.mEntries)
                {
                    if (entry != this && entry.mNameButton.Text == input.InputText)
                    {
                        MessageBox.Show("The group name is not unique.", "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            else if (input.DialogResult == DialogResult.Cancel)
            {
                return;
            }
            // The label changes before the parent is told, so GroupNameChanged can read the new
            // name through mName.
            mNameButton.Text = input.InputText;
            mParentControl.GroupNameChanged(this, mNameButton.Text);
        }
        /// <summary>
        /// The new Checked value is passed along, so the parent need not read mVisible.
        /// </summary>
        private void mCheckboxVisible_CheckedChanged(object sender, EventArgs e)
        {
            if (!mInitializing)
            {
                mParentControl.CheckBoxChanged(this, mCheckboxVisible.Checked, CheckBoxType.visible);
            }
        }
        private void mCheckboxSelectable_CheckedChanged(object sender, EventArgs e)
        {
            if (!mInitializing)
            {
                mParentControl.CheckBoxChanged(this, mCheckboxSelectable.Checked, CheckBoxType.selectable);
            }
        }
    }
}

namespace CalbeRa
{
    partial class SelectionGroupingWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.mToolStrip = new System.Windows.Forms.ToolStrip();
            this.mNewGroupButton = new System.Windows.Forms.ToolStripButton();
            this.mDeleteGroupButton = new System.Windows.Forms.ToolStripButton();
            this.mSetBlockGroupSelection = new System.Windows.Forms.ToolStripButton();
            this.mToolStrip.SuspendLayout();
            this.SuspendLayout();
            // mFlowLayoutPanel
            this.mFlowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.mFlowLayoutPanel.AutoScroll = true;
            this.mFlowLayoutPanel.BackColor = System.Drawing.SystemColors.Control;
            this.mFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.mFlowLayoutPanel.Location = new System.Drawing.Point(3, 28);
            this.mFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.mFlowLayoutPanel.Name = "mFlowLayoutPanel";
            this.mFlowLayoutPanel.Size = new System.Drawing.Size(317, 169);
            this.mFlowLayoutPanel.TabIndex = 0;
            this.mFlowLayoutPanel.WrapContents = false;
            // mToolStrip
            this.mToolStrip.BackColor = System.Drawing.SystemColors.Control;
            this.mToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mNewGroupButton,
            this.mDeleteGroupButton,
            this.mSetBlockGroupSelection});
            this.mToolStrip.Location = new System.Drawing.Point(0, 0);
            this.mToolStrip.Name = "mToolStrip";
            this.mToolStrip.Size = new System.Drawing.Size(320, 25);
            this.mToolStrip.TabIndex = 1;
            this.mToolStrip.Text = "toolStrip1";
            // mNewGroupButton
            this.mNewGroupButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mNewGroupButton.Image = global::CalbeRa.Properties.Resources.newBlockGroup;
            this.mNewGroupButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mNewGroupButton.Name = "mNewGroupButton";
            this.mNewGroupButton.Size = new System.Drawing.Size(23, 22);
            this.mNewGroupButton.Text = "New Group";
            this.mNewGroupButton.ToolTipText = "Add a new group based off a selection.";
            this.mNewGroupButton.Click += new System.EventHandler(this.mNewGroupButton_Click);
            // mDeleteGroupButton
            this.mDeleteGroupButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mDeleteGroupButton.Image = global::CalbeRa.Properties.Resources.deleteBlockGroup;
            this.mDeleteGroupButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mDeleteGroupButton.Name = "mDeleteGroupButton";
            this.mDeleteGroupButton.Size = new System.Drawing.Size(23, 22);
            this.mDeleteGroupButton.Text = "Delete Group";
            this.mDeleteGroupButton.ToolTipText = "Delete selected group.";
            this.mDeleteGroupButton.Click += new System.EventHandler(this.mDeleteGroupButton_Click);
            // mSetBlockGroupSelection
            this.mSetBlockGroupSelection.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mSetBlockGroupSelection.Image = global::CalbeRa.Properties.Resources.setBlockGroupSelection;
            this.mSetBlockGroupSelection.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mSetBlockGroupSelection.Name = "mSetBlockGroupSelection";
            this.mSetBlockGroupSelection.Size = new System.Drawing.Size(23, 22);
            this.mSetBlockGroupSelection.Text = "Set Selection on Block Group";
            this.mSetBlockGroupSelection.ToolTipText = "Make the current selection the selection for this group.";
            this.mSetBlockGroupSelection.Click += new System.EventHandler(this.mSetBlockGroupSelection_Click);
            // SelectionGroupingWindow
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 200);
            this.Controls.Add(this.mToolStrip);
            this.Controls.Add(this.mFlowLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimumSize = new System.Drawing.Size(320, 200);
            this.Name = "SelectionGroupingWindow";
            this.Text = "SelectionGroupingWindow";
            this.Activated += new System.EventHandler(this.SelectionGroupingWindow_Activated);
            this.mToolStrip.ResumeLayout(false);
            this.mToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel mFlowLayoutPanel;
        private System.Windows.Forms.ToolStrip mToolStrip;
        private System.Windows.Forms.ToolStripButton mNewGroupButton;
        private System.Windows.Forms.ToolStripButton mDeleteGroupButton;
        private System.Windows.Forms.ToolStripButton mSetBlockGroupSelection;
    }
}

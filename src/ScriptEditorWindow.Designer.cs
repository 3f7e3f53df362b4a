namespace CalbeRa
{
    partial class ScriptEditorWindow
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScriptEditorWindow));
            this.mMissionLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.mListLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.mEditorLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.mDivider = new System.Windows.Forms.Label();
            this.mStatusStrip = new System.Windows.Forms.StatusStrip();
            this.mToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mWaveKillBonusButton = new System.Windows.Forms.Label();
            this.mNewFileToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.mLoadToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.mSaveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.mNewEventToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.mDeleteEventToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.mScriptAnalysisToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.mInsertNewEventToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.mStatusStrip.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mMissionLayoutPanel
            // 
            this.mMissionLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mMissionLayoutPanel.AutoScroll = true;
            this.mMissionLayoutPanel.Location = new System.Drawing.Point(12, 28);
            this.mMissionLayoutPanel.Name = "mMissionLayoutPanel";
            this.mMissionLayoutPanel.Size = new System.Drawing.Size(994, 700);
            this.mMissionLayoutPanel.TabIndex = 0;
            this.mMissionLayoutPanel.SizeChanged += new System.EventHandler(this.mLayoutPanel_SizeChanged);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mNewFileToolStripButton,
            this.mLoadToolStripButton,
            this.mSaveToolStripButton,
            this.mNewEventToolStripButton,
            this.mInsertNewEventToolStripButton,
            this.mDeleteEventToolStripButton,
            this.mScriptAnalysisToolStripButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1008, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // mListLayoutPanel
            // 
            this.mListLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.mListLayoutPanel.AutoScroll = true;
            this.mListLayoutPanel.Location = new System.Drawing.Point(13, 52);
            this.mListLayoutPanel.Name = "mListLayoutPanel";
            this.mListLayoutPanel.Padding = new System.Windows.Forms.Padding(16, 0, 0, 0);
            this.mListLayoutPanel.Size = new System.Drawing.Size(265, 653);
            this.mListLayoutPanel.TabIndex = 2;
            this.mListLayoutPanel.DragDrop += new System.Windows.Forms.DragEventHandler(this.mListLayoutPanel_DragDrop);
            this.mListLayoutPanel.DragOver += new System.Windows.Forms.DragEventHandler(this.mListLayoutPanel_DragOver);
            // 
            // mEditorLayoutPanel
            // 
            this.mEditorLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mEditorLayoutPanel.AutoScroll = true;
            this.mEditorLayoutPanel.Location = new System.Drawing.Point(305, 52);
            this.mEditorLayoutPanel.Name = "mEditorLayoutPanel";
            this.mEditorLayoutPanel.Size = new System.Drawing.Size(701, 653);
            this.mEditorLayoutPanel.TabIndex = 3;
            this.mEditorLayoutPanel.SizeChanged += new System.EventHandler(this.mLayoutPanel_SizeChanged);
            // 
            // mDivider
            // 
            this.mDivider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.mDivider.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mDivider.Location = new System.Drawing.Point(289, 53);
            this.mDivider.Name = "mDivider";
            this.mDivider.Size = new System.Drawing.Size(5, 652);
            this.mDivider.TabIndex = 5;
            // 
            // mStatusStrip
            // 
            this.mStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mToolStripStatusLabel});
            this.mStatusStrip.Location = new System.Drawing.Point(0, 708);
            this.mStatusStrip.Name = "mStatusStrip";
            this.mStatusStrip.Size = new System.Drawing.Size(1008, 22);
            this.mStatusStrip.TabIndex = 6;
            this.mStatusStrip.Text = "statusStrip1";
            // 
            // mToolStripStatusLabel
            // 
            this.mToolStripStatusLabel.Name = "mToolStripStatusLabel";
            this.mToolStripStatusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1008, 24);
            this.menuStrip1.TabIndex = 7;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.loadToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.newToolStripMenuItem.Text = "New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // loadToolStripMenuItem
            // 
            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            this.loadToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.loadToolStripMenuItem.Text = "Load";
            this.loadToolStripMenuItem.Click += new System.EventHandler(this.loadToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.saveAsToolStripMenuItem.Text = "Save As";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // mWaveKillBonusButton
            // 
            this.mWaveKillBonusButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.mWaveKillBonusButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mWaveKillBonusButton.Location = new System.Drawing.Point(314, 26);
            this.mWaveKillBonusButton.Name = "mWaveKillBonusButton";
            this.mWaveKillBonusButton.Size = new System.Drawing.Size(138, 21);
            this.mWaveKillBonusButton.TabIndex = 0;
            this.mWaveKillBonusButton.Text = "Set Wave Kill Bonus";
            this.mWaveKillBonusButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.mWaveKillBonusButton.Click += new System.EventHandler(this.mWaveKillBonusButton_Click);
            // 
            // mNewFileToolStripButton
            // 
            this.mNewFileToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mNewFileToolStripButton.Image = global::CalbeRa.Properties.Resources.newBlockGroup;
            this.mNewFileToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mNewFileToolStripButton.Name = "mNewFileToolStripButton";
            this.mNewFileToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.mNewFileToolStripButton.Text = "New File";
            this.mNewFileToolStripButton.ToolTipText = "New File";
            this.mNewFileToolStripButton.Click += new System.EventHandler(this.mNewFileToolStripButton_Click);
            // 
            // mLoadToolStripButton
            // 
            this.mLoadToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mLoadToolStripButton.Image = global::CalbeRa.Properties.Resources.load;
            this.mLoadToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mLoadToolStripButton.Name = "mLoadToolStripButton";
            this.mLoadToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.mLoadToolStripButton.Text = "Load";
            this.mLoadToolStripButton.Click += new System.EventHandler(this.mLoadToolStripButton_Click);
            // 
            // mSaveToolStripButton
            // 
            this.mSaveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mSaveToolStripButton.Image = global::CalbeRa.Properties.Resources.save;
            this.mSaveToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mSaveToolStripButton.Name = "mSaveToolStripButton";
            this.mSaveToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.mSaveToolStripButton.Text = "Save";
            this.mSaveToolStripButton.Click += new System.EventHandler(this.mSaveToolStripButton_Click);
            // 
            // mNewEventToolStripButton
            // 
            this.mNewEventToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mNewEventToolStripButton.Image = global::CalbeRa.Properties.Resources.newKeyframe;
            this.mNewEventToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mNewEventToolStripButton.Name = "mNewEventToolStripButton";
            this.mNewEventToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.mNewEventToolStripButton.Text = "New Event";
            this.mNewEventToolStripButton.ToolTipText = "New Event";
            this.mNewEventToolStripButton.Click += new System.EventHandler(this.mNewEventToolStripButton_Click);
            // 
            // mDeleteEventToolStripButton
            // 
            this.mDeleteEventToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mDeleteEventToolStripButton.Image = global::CalbeRa.Properties.Resources.deleteKeyframe;
            this.mDeleteEventToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mDeleteEventToolStripButton.Name = "mDeleteEventToolStripButton";
            this.mDeleteEventToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.mDeleteEventToolStripButton.Text = "Delete Event";
            this.mDeleteEventToolStripButton.Click += new System.EventHandler(this.mDeleteEventToolStripButton_Click);
            // 
            // mScriptAnalysisToolStripButton
            // 
            this.mScriptAnalysisToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mScriptAnalysisToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("mScriptAnalysisToolStripButton.Image")));
            this.mScriptAnalysisToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mScriptAnalysisToolStripButton.Name = "mScriptAnalysisToolStripButton";
            this.mScriptAnalysisToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.mScriptAnalysisToolStripButton.Text = "Script Analysis Tool";
            this.mScriptAnalysisToolStripButton.Click += new System.EventHandler(this.mScriptAnalysisToolStripButton_Click);
            // 
            // mInsertNewEventToolStripButton
            // 
            this.mInsertNewEventToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mInsertNewEventToolStripButton.Image = global::CalbeRa.Properties.Resources.insertNewKeyframe;
            this.mInsertNewEventToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mInsertNewEventToolStripButton.Name = "mInsertNewEventToolStripButton";
            this.mInsertNewEventToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.mInsertNewEventToolStripButton.Text = "Insert New Event";
            this.mInsertNewEventToolStripButton.Click += new System.EventHandler(this.mInsertNewEventToolStripButton_Click);
            // 
            // ScriptEditorWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 730);
            this.Controls.Add(this.mWaveKillBonusButton);
            this.Controls.Add(this.mStatusStrip);
            this.Controls.Add(this.mDivider);
            this.Controls.Add(this.mEditorLayoutPanel);
            this.Controls.Add(this.mListLayoutPanel);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.mMissionLayoutPanel);
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(1024, 768);
            this.Name = "ScriptEditorWindow";
            this.Text = "Script Editor";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.mStatusStrip.ResumeLayout(false);
            this.mStatusStrip.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel mMissionLayoutPanel;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton mLoadToolStripButton;
        private System.Windows.Forms.ToolStripButton mSaveToolStripButton;
        private System.Windows.Forms.ToolStripButton mNewFileToolStripButton;
        private System.Windows.Forms.FlowLayoutPanel mListLayoutPanel;
        private System.Windows.Forms.FlowLayoutPanel mEditorLayoutPanel;
        private System.Windows.Forms.Label mDivider;
        private System.Windows.Forms.StatusStrip mStatusStrip;
        private System.Windows.Forms.ToolStripStatusLabel mToolStripStatusLabel;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton mNewEventToolStripButton;
        private System.Windows.Forms.ToolStripButton mDeleteEventToolStripButton;
        private System.Windows.Forms.ToolStripButton mScriptAnalysisToolStripButton;
        private System.Windows.Forms.Label mWaveKillBonusButton;
        private System.Windows.Forms.ToolStripButton mInsertNewEventToolStripButton; 
    }
}

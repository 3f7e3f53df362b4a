namespace CalbeRa
{
    partial class MobChooser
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mSubSpawnDelayLabel = new System.Windows.Forms.Label();
            this.mSubSpawnDelay = new System.Windows.Forms.TextBox();
            this.mHealthScale = new System.Windows.Forms.TextBox();
            this.mHealthScaleLabel = new System.Windows.Forms.Label();
            this.mMobComboBox = new System.Windows.Forms.ComboBox();
            this.mMobLabel = new System.Windows.Forms.Label();
            this.mPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.mSubSpawnIntervalLabel = new System.Windows.Forms.Label();
            this.mSubSpawnInterval = new System.Windows.Forms.TextBox();
            this.mAddNewSubMobButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // mSubSpawnDelayLabel
            // 
            this.mSubSpawnDelayLabel.AutoSize = true;
            this.mSubSpawnDelayLabel.Location = new System.Drawing.Point(43, 68);
            this.mSubSpawnDelayLabel.Name = "mSubSpawnDelayLabel";
            this.mSubSpawnDelayLabel.Size = new System.Drawing.Size(92, 13);
            this.mSubSpawnDelayLabel.TabIndex = 20;
            this.mSubSpawnDelayLabel.Text = "Sub Spawn Delay";
            // 
            // mSubSpawnDelay
            // 
            this.mSubSpawnDelay.Location = new System.Drawing.Point(41, 84);
            this.mSubSpawnDelay.Name = "mSubSpawnDelay";
            this.mSubSpawnDelay.Size = new System.Drawing.Size(94, 20);
            this.mSubSpawnDelay.TabIndex = 19;
            this.mSubSpawnDelay.Text = "10";
            // 
            // mHealthScale
            // 
            this.mHealthScale.Location = new System.Drawing.Point(41, 45);
            this.mHealthScale.Name = "mHealthScale";
            this.mHealthScale.Size = new System.Drawing.Size(94, 20);
            this.mHealthScale.TabIndex = 14;
            this.mHealthScale.Text = "1";
            // 
            // mHealthScaleLabel
            // 
            this.mHealthScaleLabel.AutoSize = true;
            this.mHealthScaleLabel.Location = new System.Drawing.Point(67, 29);
            this.mHealthScaleLabel.Name = "mHealthScaleLabel";
            this.mHealthScaleLabel.Size = new System.Drawing.Size(68, 13);
            this.mHealthScaleLabel.TabIndex = 17;
            this.mHealthScaleLabel.Text = "Health Scale";
            // 
            // mMobComboBox
            // 
            this.mMobComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mMobComboBox.FormattingEnabled = true;
            this.mMobComboBox.Location = new System.Drawing.Point(41, 3);
            this.mMobComboBox.Name = "mMobComboBox";
            this.mMobComboBox.Size = new System.Drawing.Size(94, 21);
            this.mMobComboBox.TabIndex = 9;
            this.mMobComboBox.SelectedIndexChanged += new System.EventHandler(this.mMobComboBox_SelectedIndexChanged);
            // 
            // mMobLabel
            // 
            this.mMobLabel.Location = new System.Drawing.Point(15, 6);
            this.mMobLabel.Name = "mMobLabel";
            this.mMobLabel.Size = new System.Drawing.Size(15, 15);
            this.mMobLabel.TabIndex = 8;
            this.mMobLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.mMobLabel.Paint += new System.Windows.Forms.PaintEventHandler(this.mMobLabel_Paint);
            // 
            // mPanel
            // 
            this.mPanel.AutoSize = true;
            this.mPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.mPanel.Location = new System.Drawing.Point(-1, 178);
            this.mPanel.Name = "mPanel";
            this.mPanel.Size = new System.Drawing.Size(0, 0);
            this.mPanel.TabIndex = 21;
            // 
            // mSubSpawnIntervalLabel
            // 
            this.mSubSpawnIntervalLabel.AutoSize = true;
            this.mSubSpawnIntervalLabel.Location = new System.Drawing.Point(35, 107);
            this.mSubSpawnIntervalLabel.Name = "mSubSpawnIntervalLabel";
            this.mSubSpawnIntervalLabel.Size = new System.Drawing.Size(100, 13);
            this.mSubSpawnIntervalLabel.TabIndex = 23;
            this.mSubSpawnIntervalLabel.Text = "Sub Spawn Interval";
            // 
            // mSubSpawnInterval
            // 
            this.mSubSpawnInterval.Location = new System.Drawing.Point(41, 123);
            this.mSubSpawnInterval.Name = "mSubSpawnInterval";
            this.mSubSpawnInterval.Size = new System.Drawing.Size(94, 20);
            this.mSubSpawnInterval.TabIndex = 22;
            this.mSubSpawnInterval.Text = "1";
            // 
            // mAddNewSubMobButton
            // 
            this.mAddNewSubMobButton.Location = new System.Drawing.Point(19, 151);
            this.mAddNewSubMobButton.Name = "mAddNewSubMobButton";
            this.mAddNewSubMobButton.Size = new System.Drawing.Size(117, 22);
            this.mAddNewSubMobButton.TabIndex = 24;
            this.mAddNewSubMobButton.Text = "Add New Sub Spawn";
            this.mAddNewSubMobButton.UseVisualStyleBackColor = true;
            this.mAddNewSubMobButton.Click += new System.EventHandler(this.mAddNewSubMobButton_Click);
            // 
            // MobChooser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.mAddNewSubMobButton);
            this.Controls.Add(this.mSubSpawnIntervalLabel);
            this.Controls.Add(this.mSubSpawnInterval);
            this.Controls.Add(this.mPanel);
            this.Controls.Add(this.mHealthScale);
            this.Controls.Add(this.mSubSpawnDelayLabel);
            this.Controls.Add(this.mSubSpawnDelay);
            this.Controls.Add(this.mHealthScaleLabel);
            this.Controls.Add(this.mMobLabel);
            this.Controls.Add(this.mMobComboBox);
            this.Name = "MobChooser";
            this.Size = new System.Drawing.Size(139, 181);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label mSubSpawnDelayLabel;
        private System.Windows.Forms.TextBox mSubSpawnDelay;
        private System.Windows.Forms.TextBox mHealthScale;
        private System.Windows.Forms.Label mHealthScaleLabel;
        private System.Windows.Forms.ComboBox mMobComboBox;
        private System.Windows.Forms.Label mMobLabel;
        private System.Windows.Forms.FlowLayoutPanel mPanel;
        private System.Windows.Forms.Label mSubSpawnIntervalLabel;
        private System.Windows.Forms.TextBox mSubSpawnInterval;
        private System.Windows.Forms.Button mAddNewSubMobButton;
    }
}

namespace CalbeRa
{
    partial class ScriptAnalysisWindow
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.mDataGrid = new System.Windows.Forms.DataGridView();
            this.mPathingValue = new System.Windows.Forms.TextBox();
            this.mStartingResources = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.mScoreSettingsButton = new System.Windows.Forms.Button();
            this.mApplyMultipliersButton = new System.Windows.Forms.Button();
            this.mTowerInfoLabel = new System.Windows.Forms.Label();
            this.colWave = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWaveTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWaveBonus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTotalWaitTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHPrime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResPerTick = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBaseWaveHP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResPerWave = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTotalResources = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCurrentHealthMultiplier = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCurrentDifficulty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOptimalHealthMultiplier = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDifficultyAdjustor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.mDataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // mDataGrid
            // 
            this.mDataGrid.AllowUserToAddRows = false;
            this.mDataGrid.AllowUserToDeleteRows = false;
            this.mDataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.mDataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.mDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.mDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colWave,
            this.colWaveTime,
            this.colWaveBonus,
            this.colTotalWaitTime,
            this.colHPrime,
            this.colResPerTick,
            this.colBaseWaveHP,
            this.colResPerWave,
            this.colTotalResources,
            this.colCurrentHealthMultiplier,
            this.colCurrentDifficulty,
            this.colOptimalHealthMultiplier,
            this.colDifficultyAdjustor});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.mDataGrid.DefaultCellStyle = dataGridViewCellStyle3;
            this.mDataGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.mDataGrid.Location = new System.Drawing.Point(13, 13);
            this.mDataGrid.Name = "mDataGrid";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.mDataGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.mDataGrid.Size = new System.Drawing.Size(1404, 531);
            this.mDataGrid.TabIndex = 0;
            this.mDataGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.mDataGrid_CellContentClick);
            this.mDataGrid.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.mDataGrid_CellValidating);
            // 
            // mPathingValue
            // 
            this.mPathingValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mPathingValue.Location = new System.Drawing.Point(135, 576);
            this.mPathingValue.Name = "mPathingValue";
            this.mPathingValue.Size = new System.Drawing.Size(100, 20);
            this.mPathingValue.TabIndex = 1;
            this.mPathingValue.Text = "1";
            this.mPathingValue.TextChanged += new System.EventHandler(this.mPathingValue_TextChanged);
            // 
            // mStartingResources
            // 
            this.mStartingResources.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mStartingResources.Location = new System.Drawing.Point(13, 576);
            this.mStartingResources.Name = "mStartingResources";
            this.mStartingResources.Size = new System.Drawing.Size(100, 20);
            this.mStartingResources.TabIndex = 2;
            this.mStartingResources.Text = "200";
            this.mStartingResources.TextChanged += new System.EventHandler(this.mStartingResources_TextChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 560);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Starting Resources";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(132, 560);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Pathing Value";
            // 
            // mScoreSettingsButton
            // 
            this.mScoreSettingsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mScoreSettingsButton.Location = new System.Drawing.Point(259, 560);
            this.mScoreSettingsButton.Name = "mScoreSettingsButton";
            this.mScoreSettingsButton.Size = new System.Drawing.Size(239, 36);
            this.mScoreSettingsButton.TabIndex = 5;
            this.mScoreSettingsButton.Text = "scoreSettings";
            this.mScoreSettingsButton.UseVisualStyleBackColor = true;
            this.mScoreSettingsButton.Click += new System.EventHandler(this.mScoreSettingsButton_Click);
            // 
            // mApplyMultipliersButton
            // 
            this.mApplyMultipliersButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mApplyMultipliersButton.Location = new System.Drawing.Point(504, 560);
            this.mApplyMultipliersButton.Name = "mApplyMultipliersButton";
            this.mApplyMultipliersButton.Size = new System.Drawing.Size(161, 36);
            this.mApplyMultipliersButton.TabIndex = 6;
            this.mApplyMultipliersButton.Text = "Apply Optimal Multipliers";
            this.mApplyMultipliersButton.UseVisualStyleBackColor = true;
            this.mApplyMultipliersButton.Click += new System.EventHandler(this.mApplyMultipliersButton_Click);
            // 
            // mTowerInfoLabel
            // 
            this.mTowerInfoLabel.AutoSize = true;
            this.mTowerInfoLabel.Location = new System.Drawing.Point(690, 579);
            this.mTowerInfoLabel.Name = "mTowerInfoLabel";
            this.mTowerInfoLabel.Size = new System.Drawing.Size(10, 13);
            this.mTowerInfoLabel.TabIndex = 7;
            this.mTowerInfoLabel.Text = ":";
            // 
            // colWave
            // 
            this.colWave.HeaderText = "Wave";
            this.colWave.Name = "colWave";
            this.colWave.ReadOnly = true;
            this.colWave.Width = 50;
            // 
            // colWaveTime
            // 
            this.colWaveTime.HeaderText = "Wave Time";
            this.colWaveTime.Name = "colWaveTime";
            this.colWaveTime.ReadOnly = true;
            this.colWaveTime.Width = 90;
            // 
            // colWaveBonus
            // 
            this.colWaveBonus.HeaderText = "Wave Bonus";
            this.colWaveBonus.Name = "colWaveBonus";
            this.colWaveBonus.ReadOnly = true;
            // 
            // colTotalWaitTime
            // 
            this.colTotalWaitTime.HeaderText = "Total Wait Time From Last Wave";
            this.colTotalWaitTime.Name = "colTotalWaitTime";
            this.colTotalWaitTime.ReadOnly = true;
            this.colTotalWaitTime.Width = 120;
            // 
            // colHPrime
            // 
            this.colHPrime.HeaderText = "HPrime";
            this.colHPrime.Name = "colHPrime";
            this.colHPrime.ReadOnly = true;
            this.colHPrime.Visible = false;
            // 
            // colResPerTick
            // 
            this.colResPerTick.HeaderText = "Resources Per Tick";
            this.colResPerTick.Name = "colResPerTick";
            this.colResPerTick.ReadOnly = true;
            this.colResPerTick.Width = 130;
            // 
            // colBaseWaveHP
            // 
            this.colBaseWaveHP.HeaderText = "Estimated Wave HP (* Fudge Factor)";
            this.colBaseWaveHP.Name = "colBaseWaveHP";
            this.colBaseWaveHP.ReadOnly = true;
            this.colBaseWaveHP.Width = 130;
            // 
            // colResPerWave
            // 
            this.colResPerWave.HeaderText = "Resources Per Wave (Includes Wave Bonus)";
            this.colResPerWave.Name = "colResPerWave";
            this.colResPerWave.ReadOnly = true;
            this.colResPerWave.Width = 150;
            // 
            // colTotalResources
            // 
            this.colTotalResources.HeaderText = "Total Current Resources";
            this.colTotalResources.Name = "colTotalResources";
            this.colTotalResources.ReadOnly = true;
            // 
            // colCurrentHealthMultiplier
            // 
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Blue;
            this.colCurrentHealthMultiplier.DefaultCellStyle = dataGridViewCellStyle6;
            this.colCurrentHealthMultiplier.HeaderText = "Current Health Multiplier (Last Picker)";
            this.colCurrentHealthMultiplier.Name = "colCurrentHealthMultiplier";
            this.colCurrentHealthMultiplier.ReadOnly = true;
            this.colCurrentHealthMultiplier.Width = 140;
            // 
            // colCurrentDifficulty
            // 
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Teal;
            this.colCurrentDifficulty.DefaultCellStyle = dataGridViewCellStyle7;
            this.colCurrentDifficulty.HeaderText = "Current Difficulty (Compared to Optimal)";
            this.colCurrentDifficulty.Name = "colCurrentDifficulty";
            this.colCurrentDifficulty.ReadOnly = true;
            this.colCurrentDifficulty.Width = 140;
            // 
            // colOptimalHealthMultiplier
            // 
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.ForestGreen;
            this.colOptimalHealthMultiplier.DefaultCellStyle = dataGridViewCellStyle8;
            this.colOptimalHealthMultiplier.HeaderText = "Optimal Health Multiplier";
            this.colOptimalHealthMultiplier.Name = "colOptimalHealthMultiplier";
            this.colOptimalHealthMultiplier.ReadOnly = true;
            this.colOptimalHealthMultiplier.Width = 150;
            // 
            // colDifficultyAdjustor
            // 
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.Maroon;
            this.colDifficultyAdjustor.DefaultCellStyle = dataGridViewCellStyle9;
            this.colDifficultyAdjustor.HeaderText = "Difficulty Adjustor";
            this.colDifficultyAdjustor.Name = "colDifficultyAdjustor";
            this.colDifficultyAdjustor.Width = 80;
            // 
            // ScriptAnalysisWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1429, 608);
            this.Controls.Add(this.mTowerInfoLabel);
            this.Controls.Add(this.mApplyMultipliersButton);
            this.Controls.Add(this.mScoreSettingsButton);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.mStartingResources);
            this.Controls.Add(this.mPathingValue);
            this.Controls.Add(this.mDataGrid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "ScriptAnalysisWindow";
            this.Text = "Script Analysis";
            ((System.ComponentModel.ISupportInitialize)(this.mDataGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView mDataGrid;
        private System.Windows.Forms.TextBox mPathingValue;
        private System.Windows.Forms.TextBox mStartingResources;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button mScoreSettingsButton;
        private System.Windows.Forms.Button mApplyMultipliersButton;
        private System.Windows.Forms.Label mTowerInfoLabel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWave;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWaveTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWaveBonus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTotalWaitTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHPrime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResPerTick;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBaseWaveHP;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResPerWave;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTotalResources;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCurrentHealthMultiplier;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCurrentDifficulty;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOptimalHealthMultiplier;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDifficultyAdjustor;
    }
}

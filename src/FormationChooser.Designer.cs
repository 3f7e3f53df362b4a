namespace CalbeRa
{
    partial class FormationChooser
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
            this.mFormationLabel = new System.Windows.Forms.Label();
            this.mFormationComboBox = new System.Windows.Forms.ComboBox();
            this.mFormationQuantityLabel = new System.Windows.Forms.Label();
            this.mFormationQuantity = new System.Windows.Forms.TextBox();
            this.mFormationSpawnIntervalLabel = new System.Windows.Forms.Label();
            this.mFormationSpawnInterval = new System.Windows.Forms.TextBox();
            this.mDelayBetweenFormationsLabel = new System.Windows.Forms.Label();
            this.mDelayBetweenFormations = new System.Windows.Forms.TextBox();
            this.mFormationEntrySpawnLabel = new System.Windows.Forms.Label();
            this.mFormationEntrySpawn = new System.Windows.Forms.TextBox();
            this.mFormationExitSpawnLabel = new System.Windows.Forms.Label();
            this.mFormationExitSpawn = new System.Windows.Forms.TextBox();
            this.mMobChooserA = new CalbeRa.MobChooser();
            this.mMobChooserB = new CalbeRa.MobChooser();
            this.mMobChooserC = new CalbeRa.MobChooser();
            this.mMobChooserD = new CalbeRa.MobChooser();
            this.SuspendLayout();
            // 
            // mFormationLabel
            // 
            this.mFormationLabel.AutoSize = true;
            this.mFormationLabel.Location = new System.Drawing.Point(3, 3);
            this.mFormationLabel.Name = "mFormationLabel";
            this.mFormationLabel.Size = new System.Drawing.Size(80, 13);
            this.mFormationLabel.TabIndex = 0;
            this.mFormationLabel.Text = "Formation";
            // 
            // mFormationComboBox
            // 
            this.mFormationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mFormationComboBox.FormattingEnabled = true;
            this.mFormationComboBox.Location = new System.Drawing.Point(3, 19);
            this.mFormationComboBox.Name = "mFormationComboBox";
            this.mFormationComboBox.Size = new System.Drawing.Size(94, 21);
            this.mFormationComboBox.TabIndex = 1;
            // 
            // mFormationQuantityLabel
            // 
            this.mFormationQuantityLabel.AutoSize = true;
            this.mFormationQuantityLabel.Location = new System.Drawing.Point(103, 3);
            this.mFormationQuantityLabel.Name = "mFormationQuantityLabel";
            this.mFormationQuantityLabel.Size = new System.Drawing.Size(80, 13);
            this.mFormationQuantityLabel.TabIndex = 2;
            this.mFormationQuantityLabel.Text = "Quantity";
            // 
            // mFormationQuantity
            // 
            this.mFormationQuantity.Text = "1";
            this.mFormationQuantity.Location = new System.Drawing.Point(103, 19);
            this.mFormationQuantity.Name = "mFormationQuantity";
            this.mFormationQuantity.Size = new System.Drawing.Size(94, 20);
            this.mFormationQuantity.TabIndex = 3;
            // 
            // mFormationSpawnIntervalLabel
            // 
            this.mFormationSpawnIntervalLabel.AutoSize = true;
            this.mFormationSpawnIntervalLabel.Location = new System.Drawing.Point(203, 3);
            this.mFormationSpawnIntervalLabel.Name = "mFormationSpawnIntervalLabel";
            this.mFormationSpawnIntervalLabel.Size = new System.Drawing.Size(80, 13);
            this.mFormationSpawnIntervalLabel.TabIndex = 4;
            this.mFormationSpawnIntervalLabel.Text = "Spawn Interval";
            // 
            // mFormationSpawnInterval
            // 
            this.mFormationSpawnInterval.Text = "1";
            this.mFormationSpawnInterval.Location = new System.Drawing.Point(203, 19);
            this.mFormationSpawnInterval.Name = "mFormationSpawnInterval";
            this.mFormationSpawnInterval.Size = new System.Drawing.Size(94, 20);
            this.mFormationSpawnInterval.TabIndex = 5;
            // 
            // mDelayBetweenFormationsLabel
            // 
            this.mDelayBetweenFormationsLabel.AutoSize = true;
            this.mDelayBetweenFormationsLabel.Location = new System.Drawing.Point(303, 3);
            this.mDelayBetweenFormationsLabel.Name = "mDelayBetweenFormationsLabel";
            this.mDelayBetweenFormationsLabel.Size = new System.Drawing.Size(80, 13);
            this.mDelayBetweenFormationsLabel.TabIndex = 6;
            this.mDelayBetweenFormationsLabel.Text = "Formation Delay";
            // 
            // mDelayBetweenFormations
            // 
            this.mDelayBetweenFormations.Text = "1";
            this.mDelayBetweenFormations.Location = new System.Drawing.Point(303, 19);
            this.mDelayBetweenFormations.Name = "mDelayBetweenFormations";
            this.mDelayBetweenFormations.Size = new System.Drawing.Size(94, 20);
            this.mDelayBetweenFormations.TabIndex = 7;
            // 
            // mFormationEntrySpawnLabel
            // 
            this.mFormationEntrySpawnLabel.AutoSize = true;
            this.mFormationEntrySpawnLabel.Location = new System.Drawing.Point(403, 3);
            this.mFormationEntrySpawnLabel.Name = "mFormationEntrySpawnLabel";
            this.mFormationEntrySpawnLabel.Size = new System.Drawing.Size(80, 13);
            this.mFormationEntrySpawnLabel.TabIndex = 8;
            this.mFormationEntrySpawnLabel.Text = "Entry Spawn";
            // 
            // mFormationEntrySpawn
            // 
            this.mFormationEntrySpawn.Location = new System.Drawing.Point(403, 19);
            this.mFormationEntrySpawn.Name = "mFormationEntrySpawn";
            this.mFormationEntrySpawn.Size = new System.Drawing.Size(94, 20);
            this.mFormationEntrySpawn.TabIndex = 9;
            // 
            // mFormationExitSpawnLabel
            // 
            this.mFormationExitSpawnLabel.AutoSize = true;
            this.mFormationExitSpawnLabel.Location = new System.Drawing.Point(503, 3);
            this.mFormationExitSpawnLabel.Name = "mFormationExitSpawnLabel";
            this.mFormationExitSpawnLabel.Size = new System.Drawing.Size(80, 13);
            this.mFormationExitSpawnLabel.TabIndex = 10;
            this.mFormationExitSpawnLabel.Text = "Exit Spawn";
            // 
            // mFormationExitSpawn
            // 
            this.mFormationExitSpawn.Location = new System.Drawing.Point(503, 19);
            this.mFormationExitSpawn.Name = "mFormationExitSpawn";
            this.mFormationExitSpawn.Size = new System.Drawing.Size(94, 20);
            this.mFormationExitSpawn.TabIndex = 11;
            // 
            // mMobChooserA
            // 
            this.mMobChooserA.AutoSize = true;
            this.mMobChooserA.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mMobChooserA.Location = new System.Drawing.Point(3, 48);
            this.mMobChooserA.mMobGlyph = "A";
            this.mMobChooserA.Name = "mMobChooserA";
            this.mMobChooserA.Size = new System.Drawing.Size(139, 181);
            this.mMobChooserA.TabIndex = 12;
            // 
            // mMobChooserB
            // 
            this.mMobChooserB.AutoSize = true;
            this.mMobChooserB.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mMobChooserB.Location = new System.Drawing.Point(148, 48);
            this.mMobChooserB.mMobGlyph = "B";
            this.mMobChooserB.Name = "mMobChooserB";
            this.mMobChooserB.Size = new System.Drawing.Size(139, 181);
            this.mMobChooserB.TabIndex = 13;
            // 
            // mMobChooserC
            // 
            this.mMobChooserC.AutoSize = true;
            this.mMobChooserC.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mMobChooserC.Location = new System.Drawing.Point(293, 48);
            this.mMobChooserC.mMobGlyph = "C";
            this.mMobChooserC.Name = "mMobChooserC";
            this.mMobChooserC.Size = new System.Drawing.Size(139, 181);
            this.mMobChooserC.TabIndex = 14;
            // 
            // mMobChooserD
            // 
            this.mMobChooserD.AutoSize = true;
            this.mMobChooserD.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mMobChooserD.Location = new System.Drawing.Point(438, 48);
            this.mMobChooserD.mMobGlyph = "D";
            this.mMobChooserD.Name = "mMobChooserD";
            this.mMobChooserD.Size = new System.Drawing.Size(139, 181);
            this.mMobChooserD.TabIndex = 15;
            // 
            // FormationChooser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.mMobChooserD);
            this.Controls.Add(this.mMobChooserC);
            this.Controls.Add(this.mMobChooserB);
            this.Controls.Add(this.mMobChooserA);
            this.Controls.Add(this.mFormationExitSpawn);
            this.Controls.Add(this.mFormationExitSpawnLabel);
            this.Controls.Add(this.mFormationEntrySpawn);
            this.Controls.Add(this.mFormationEntrySpawnLabel);
            this.Controls.Add(this.mDelayBetweenFormations);
            this.Controls.Add(this.mDelayBetweenFormationsLabel);
            this.Controls.Add(this.mFormationSpawnInterval);
            this.Controls.Add(this.mFormationSpawnIntervalLabel);
            this.Controls.Add(this.mFormationQuantity);
            this.Controls.Add(this.mFormationQuantityLabel);
            this.Controls.Add(this.mFormationComboBox);
            this.Controls.Add(this.mFormationLabel);
            this.Name = "FormationChooser";
            this.Size = new System.Drawing.Size(600, 232);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label mFormationLabel;
        private System.Windows.Forms.ComboBox mFormationComboBox;
        private System.Windows.Forms.Label mFormationQuantityLabel;
        private System.Windows.Forms.TextBox mFormationQuantity;
        private System.Windows.Forms.Label mFormationSpawnIntervalLabel;
        private System.Windows.Forms.TextBox mFormationSpawnInterval;
        private System.Windows.Forms.Label mDelayBetweenFormationsLabel;
        private System.Windows.Forms.TextBox mDelayBetweenFormations;
        private System.Windows.Forms.Label mFormationEntrySpawnLabel;
        private System.Windows.Forms.TextBox mFormationEntrySpawn;
        private System.Windows.Forms.Label mFormationExitSpawnLabel;
        private System.Windows.Forms.TextBox mFormationExitSpawn;
        private CalbeRa.MobChooser mMobChooserA;
        private CalbeRa.MobChooser mMobChooserB;
        private CalbeRa.MobChooser mMobChooserC;
        private CalbeRa.MobChooser mMobChooserD;
    }
}

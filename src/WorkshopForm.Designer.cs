namespace CalbeRa
{
    partial class WorkshopForm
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
            this.mLevelPathLabel = new System.Windows.Forms.Label();
            this.mPublishButton = new System.Windows.Forms.Button();
            this.mProgressBar = new System.Windows.Forms.ProgressBar();
            this.mStatusLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mLevelPathLabel
            // 
            this.mLevelPathLabel.AutoSize = true;
            this.mLevelPathLabel.Location = new System.Drawing.Point(12, 15);
            this.mLevelPathLabel.MaximumSize = new System.Drawing.Size(400, 0);
            this.mLevelPathLabel.Name = "mLevelPathLabel";
            this.mLevelPathLabel.Size = new System.Drawing.Size(0, 13);
            this.mLevelPathLabel.TabIndex = 0;
            // 
            // mPublishButton
            // 
            this.mPublishButton.Enabled = false;
            this.mPublishButton.Location = new System.Drawing.Point(337, 50);
            this.mPublishButton.Name = "mPublishButton";
            this.mPublishButton.Size = new System.Drawing.Size(75, 23);
            this.mPublishButton.TabIndex = 1;
            this.mPublishButton.Text = "Publish";
            this.mPublishButton.UseVisualStyleBackColor = true;
            this.mPublishButton.Click += new System.EventHandler(this.mPublishButton_Click);
            // 
            // mProgressBar
            // 
            this.mProgressBar.Location = new System.Drawing.Point(15, 50);
            this.mProgressBar.Name = "mProgressBar";
            this.mProgressBar.Size = new System.Drawing.Size(310, 23);
            this.mProgressBar.TabIndex = 2;
            // 
            // mStatusLabel
            // 
            this.mStatusLabel.AutoSize = true;
            this.mStatusLabel.Location = new System.Drawing.Point(12, 85);
            this.mStatusLabel.MaximumSize = new System.Drawing.Size(400, 0);
            this.mStatusLabel.Name = "mStatusLabel";
            this.mStatusLabel.Size = new System.Drawing.Size(0, 13);
            this.mStatusLabel.TabIndex = 3;
            // 
            // WorkshopForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 110);
            this.Controls.Add(this.mStatusLabel);
            this.Controls.Add(this.mProgressBar);
            this.Controls.Add(this.mPublishButton);
            this.Controls.Add(this.mLevelPathLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "WorkshopForm";
            this.Text = "Upload to Workshop";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label mLevelPathLabel;
        private System.Windows.Forms.Button mPublishButton;
        private System.Windows.Forms.ProgressBar mProgressBar;
        private System.Windows.Forms.Label mStatusLabel;
    }
}

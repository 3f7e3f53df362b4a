namespace CalbeRa
{
    partial class MessageBoxWithFlag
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
            this.mLabel = new System.Windows.Forms.Label();
            this.mCheckBox = new System.Windows.Forms.CheckBox();
            this.mYesButton = new System.Windows.Forms.Button();
            this.mNoButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // mLabel
            // 
            this.mLabel.Location = new System.Drawing.Point(12, 12);
            this.mLabel.Name = "mLabel";
            this.mLabel.Size = new System.Drawing.Size(320, 50);
            this.mLabel.TabIndex = 0;
            // 
            // mCheckBox
            // 
            this.mCheckBox.AutoSize = true;
            this.mCheckBox.Location = new System.Drawing.Point(15, 72);
            this.mCheckBox.Name = "mCheckBox";
            this.mCheckBox.Size = new System.Drawing.Size(135, 17);
            this.mCheckBox.TabIndex = 3;
            this.mCheckBox.Text = "Don't show this again";
            this.mCheckBox.UseVisualStyleBackColor = true;
            // 
            // mYesButton
            // 
            this.mYesButton.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.mYesButton.Location = new System.Drawing.Point(176, 99);
            this.mYesButton.Name = "mYesButton";
            this.mYesButton.Size = new System.Drawing.Size(75, 23);
            this.mYesButton.TabIndex = 1;
            this.mYesButton.Text = "Yes";
            this.mYesButton.UseVisualStyleBackColor = true;
            // 
            // mNoButton
            // 
            this.mNoButton.DialogResult = System.Windows.Forms.DialogResult.No;
            this.mNoButton.Location = new System.Drawing.Point(257, 99);
            this.mNoButton.Name = "mNoButton";
            this.mNoButton.Size = new System.Drawing.Size(75, 23);
            this.mNoButton.TabIndex = 2;
            this.mNoButton.Text = "No";
            this.mNoButton.UseVisualStyleBackColor = true;
            // 
            // MessageBoxWithFlag
            // 
            this.AcceptButton = this.mYesButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mNoButton;
            this.ClientSize = new System.Drawing.Size(344, 134);
            this.Controls.Add(this.mNoButton);
            this.Controls.Add(this.mYesButton);
            this.Controls.Add(this.mCheckBox);
            this.Controls.Add(this.mLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageBoxWithFlag";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MessageBoxWithFlag";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label mLabel;
        private System.Windows.Forms.CheckBox mCheckBox;
        private System.Windows.Forms.Button mYesButton;
        private System.Windows.Forms.Button mNoButton;
    }
}

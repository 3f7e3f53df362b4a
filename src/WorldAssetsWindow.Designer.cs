namespace CalbeRa
{
    partial class WorldAssetsWindow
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
            this.mMessageTextBox = new System.Windows.Forms.RichTextBox();
            this.mListBox = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // mMessageTextBox
            // 
            this.mMessageTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mMessageTextBox.Location = new System.Drawing.Point(0, 0);
            this.mMessageTextBox.Name = "mMessageTextBox";
            this.mMessageTextBox.ReadOnly = true;
            this.mMessageTextBox.Size = new System.Drawing.Size(264, 355);
            this.mMessageTextBox.TabIndex = 0;
            this.mMessageTextBox.Text = "";
            // 
            // mListBox
            // 
            this.mListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mListBox.FormattingEnabled = true;
            this.mListBox.Location = new System.Drawing.Point(13, 13);
            this.mListBox.Name = "mListBox";
            this.mListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.mListBox.Size = new System.Drawing.Size(239, 329);
            this.mListBox.TabIndex = 1;
            this.mListBox.SelectedIndexChanged += new System.EventHandler(this.mListBox_SelectedIndexChanged);
            this.mListBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mListBox_KeyDown);
            // 
            // WorldAssetsWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(264, 355);
            this.Controls.Add(this.mListBox);
            this.Controls.Add(this.mMessageTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "WorldAssetsWindow";
            this.ShowInTaskbar = false;
            this.Text = "WorldAssetsWindow";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RichTextBox mMessageTextBox;
        private System.Windows.Forms.ListBox mListBox;




    }
}

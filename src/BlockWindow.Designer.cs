namespace CalbeRa
{
    partial class BlockWindow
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
            this.mSearchBox = new CalbeRa.SearchBox();
            this.mBlockExplorer = new CalbeRa.BlockExplorer();
            this.SuspendLayout();
            // 
            // mSearchBox
            // 
            this.mSearchBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.mSearchBox.Location = new System.Drawing.Point(0, 0);
            this.mSearchBox.Name = "mSearchBox";
            this.mSearchBox.Size = new System.Drawing.Size(250, 20);
            this.mSearchBox.TabIndex = 0;
            this.mSearchBox.TextChanged += new System.EventHandler(this.mSearchBox_TextChanged);
            // 
            // mBlockExplorer
            // 
            this.mBlockExplorer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mBlockExplorer.Location = new System.Drawing.Point(0, 20);
            this.mBlockExplorer.Name = "mBlockExplorer";
            this.mBlockExplorer.Size = new System.Drawing.Size(250, 580);
            this.mBlockExplorer.TabIndex = 1;
            this.mBlockExplorer.UseCompatibleStateImageBehavior = false;
            this.mBlockExplorer.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.mBlockExplorer_ItemSelectionChanged);
            // 
            // BlockWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(250, 600);
            this.Controls.Add(this.mBlockExplorer);
            this.Controls.Add(this.mSearchBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "BlockWindow";
            this.ShowInTaskbar = false;
            this.Text = "Blocks";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SearchBox mSearchBox;
        private BlockExplorer mBlockExplorer;
    }
}

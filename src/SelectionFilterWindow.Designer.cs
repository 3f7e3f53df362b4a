namespace CalbeRa
{
    partial class SelectionFilterWindow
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
            this.mFilterPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // mFilterPanel
            this.mFilterPanel.AutoScroll = true;
            this.mFilterPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mFilterPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.mFilterPanel.Location = new System.Drawing.Point(0, 0);
            this.mFilterPanel.Name = "mFilterPanel";
            this.mFilterPanel.Size = new System.Drawing.Size(200, 150);
            this.mFilterPanel.TabIndex = 0;
            // SelectionFilterWindow
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(200, 150);
            this.Controls.Add(this.mFilterPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SelectionFilterWindow";
            this.Text = "Selection Filter";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel mFilterPanel;
    }
}

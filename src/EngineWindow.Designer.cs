namespace CalbeRa
{
    partial class EngineWindow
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
            this.mStatusLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mStatusLabel
            // 
            this.mStatusLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mStatusLabel.Location = new System.Drawing.Point(0, 0);
            this.mStatusLabel.Name = "mStatusLabel";
            this.mStatusLabel.Padding = new System.Windows.Forms.Padding(8);
            this.mStatusLabel.Size = new System.Drawing.Size(624, 441);
            this.mStatusLabel.TabIndex = 0;
            this.mStatusLabel.Text = "No engine started";
            // 
            // EngineWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 441);
            this.Controls.Add(this.mStatusLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "EngineWindow";
            this.Text = "EngineWindow";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label mStatusLabel;
    }
}

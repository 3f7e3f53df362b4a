namespace CalbeRa
{
    partial class BlockTransformationWindow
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
            this.mKeyframeList = new System.Windows.Forms.ListBox();
            this.mTimeList = new System.Windows.Forms.ListBox();
            this.textKeyframes = new System.Windows.Forms.Label();
            this.textTime = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mKeyframeList
            // 
            this.mKeyframeList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left));
            this.mKeyframeList.FormattingEnabled = true;
            this.mKeyframeList.Location = new System.Drawing.Point(13, 39);
            this.mKeyframeList.Name = "mKeyframeList";
            this.mKeyframeList.Size = new System.Drawing.Size(110, 212);
            this.mKeyframeList.TabIndex = 0;
            this.mKeyframeList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mKeyframeList_MouseClick);
            // 
            // mTimeList
            // 
            this.mTimeList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mTimeList.FormattingEnabled = true;
            this.mTimeList.Location = new System.Drawing.Point(129, 39);
            this.mTimeList.Name = "mTimeList";
            this.mTimeList.Size = new System.Drawing.Size(74, 212);
            this.mTimeList.TabIndex = 1;
            this.mTimeList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mTimeList_KeyDown);
            this.mTimeList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.mTimeList_MouseDoubleClick);
            // 
            // textKeyframes
            // 
            this.textKeyframes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left));
            this.textKeyframes.AutoSize = true;
            this.textKeyframes.Location = new System.Drawing.Point(13, 13);
            this.textKeyframes.Name = "textKeyframes";
            this.textKeyframes.Size = new System.Drawing.Size(56, 13);
            this.textKeyframes.TabIndex = 2;
            this.textKeyframes.Text = "Keyframes";
            // 
            // textTime
            // 
            this.textTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left));
            this.textTime.AutoSize = true;
            this.textTime.Location = new System.Drawing.Point(129, 13);
            this.textTime.Name = "textTime";
            this.textTime.Size = new System.Drawing.Size(91, 13);
            this.textTime.TabIndex = 3;
            this.textTime.Text = "Time Interpolation";
            // 
            // BlockTransformationWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(215, 262);
            this.Controls.Add(this.textTime);
            this.Controls.Add(this.textKeyframes);
            this.Controls.Add(this.mTimeList);
            this.Controls.Add(this.mKeyframeList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "BlockTransformationWindow";
            this.Text = "Keyframes";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListBox mKeyframeList;
        private System.Windows.Forms.ListBox mTimeList;
        private System.Windows.Forms.Label textKeyframes;
        private System.Windows.Forms.Label textTime;
    }
}

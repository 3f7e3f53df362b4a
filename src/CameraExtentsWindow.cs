/*
 * A small always-on-top dialog that switches the engine into camera extents mode while it is open.
 * Creating the window turns the mode on, and FormClosing turns it off. The buttons ask the engine
 * to set the minimum or maximum bound at the current camera position, or to restore the defaults.
 */
using System;
using System.Windows.Forms;
using HPE;

namespace CalbeRa
{
    public class CameraExtentsWindow : Form
    {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private Button mMinimumBoundButton;
        private Button mMaximumBoundButton;
        private Button mDefaultsButton;
        private Button mExitButton;

        public CameraExtentsWindow()
        {
            InitializeComponent();

            EngineInterface.SetCameraExtentsMode(true);
        }

        private void mDefaultsButton_Click(object sender, EventArgs e)
        {
            EngineInterface.SetDefaultCameraExtents();
        }

        private void mExitButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void CameraExtentsWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close path, including Exit and the title-bar close box, so the mode is
            // always switched back off.
            EngineInterface.SetCameraExtentsMode(false);
        }

        private void mMaximumBoundButton_Click(object sender, EventArgs e)
        {
            EngineInterface.SetMaxCameraExtent();
        }

        private void mMinimumBoundButton_Click(object sender, EventArgs e)
        {
            EngineInterface.SetMinCameraExtent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.mMinimumBoundButton = new System.Windows.Forms.Button();
            this.mMaximumBoundButton = new System.Windows.Forms.Button();
            this.mDefaultsButton = new System.Windows.Forms.Button();
            this.mExitButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.MaximumSize = new System.Drawing.Size(400, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(399, 26);
            this.label1.TabIndex = 0;
            this.label1.Text = "Click the buttons below in order to set those extents at the current camera position. (Limited to the XY plane)";
            //
            // mMinimumBoundButton
            //
            this.mMinimumBoundButton.Location = new System.Drawing.Point(16, 58);
            this.mMinimumBoundButton.Name = "mMinimumBoundButton";
            this.mMinimumBoundButton.Size = new System.Drawing.Size(92, 23);
            this.mMinimumBoundButton.TabIndex = 1;
            this.mMinimumBoundButton.Text = "Minimum Bound";
            this.mMinimumBoundButton.UseVisualStyleBackColor = true;
            this.mMinimumBoundButton.Click += new System.EventHandler(this.mMinimumBoundButton_Click);
            //
            // mMaximumBoundButton
            //
            this.mMaximumBoundButton.Location = new System.Drawing.Point(114, 58);
            this.mMaximumBoundButton.Name = "mMaximumBoundButton";
            this.mMaximumBoundButton.Size = new System.Drawing.Size(93, 23);
            this.mMaximumBoundButton.TabIndex = 2;
            this.mMaximumBoundButton.Text = "Maximum Bound";
            this.mMaximumBoundButton.UseVisualStyleBackColor = true;
            this.mMaximumBoundButton.Click += new System.EventHandler(this.mMaximumBoundButton_Click);
            //
            // mDefaultsButton
            //
            this.mDefaultsButton.Location = new System.Drawing.Point(213, 58);
            this.mDefaultsButton.Name = "mDefaultsButton";
            this.mDefaultsButton.Size = new System.Drawing.Size(95, 23);
            this.mDefaultsButton.TabIndex = 3;
            this.mDefaultsButton.Text = "Defaults";
            this.mDefaultsButton.UseVisualStyleBackColor = true;
            this.mDefaultsButton.Click += new System.EventHandler(this.mDefaultsButton_Click);
            //
            // mExitButton
            //
            this.mExitButton.Location = new System.Drawing.Point(314, 58);
            this.mExitButton.Name = "mExitButton";
            this.mExitButton.Size = new System.Drawing.Size(93, 23);
            this.mExitButton.TabIndex = 4;
            this.mExitButton.Text = "Exit";
            this.mExitButton.UseVisualStyleBackColor = true;
            this.mExitButton.Click += new System.EventHandler(this.mExitButton_Click);
            //
            // CameraExtentsWindow
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(422, 93);
            this.Controls.Add(this.mExitButton);
            this.Controls.Add(this.mDefaultsButton);
            this.Controls.Add(this.mMaximumBoundButton);
            this.Controls.Add(this.mMinimumBoundButton);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CameraExtentsWindow";
            this.Text = "Set Camera Extents";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CameraExtentsWindow_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

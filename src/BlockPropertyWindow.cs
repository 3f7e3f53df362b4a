/*
 * A tool window that stacks one PropertyEditor per object in a scrolling flow panel, with the
 * newest editor at the top. AddObject and RemoveObject keep the panel and the object-to-editor map
 * in step, and both refit every editor's width to the panel afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CalbeRa
{
    public class BlockPropertyWindow : Form
    {
        System.ComponentModel.IContainer components;

        FlowLayoutPanel mLayoutPanel;

        /// <summary>
        /// Keyed by the object itself, so adding the same object twice throws from Dictionary.Add.
        /// </summary>
        Dictionary<object, PropertyEditor> mEditors = new Dictionary<object, PropertyEditor>();

        public BlockPropertyWindow()
        {
            InitializeComponent();
        }

        public void AddObject(object obj, PropertyEditor.PropertyChanged propertyChangedEvent)
        {
            SuspendLayout();
            
            PropertyEditor editor = new PropertyEditor(obj, propertyChangedEvent);

            mLayoutPanel.Controls.Add(editor);
            // Child index 0 puts the newest editor first in the flow order.
            mLayoutPanel.Controls.SetChildIndex(editor, 0);
            mEditors.Add(obj, editor);

            mLayoutPanel_SizeChanged(this, new EventArgs());
            ResumeLayout();
        }

        public void RemoveObject(object obj)
        {
            // Returning early on null avoids the exception that a Dictionary lookup throws for a
            // null key.
            if (obj == null)
            {
                return;
            }

            PropertyEditor editor = null;
            if (mEditors.TryGetValue(obj, out editor))
            {
                SuspendLayout();
                mEditors.Remove(obj);
                mLayoutPanel.Controls.Remove(editor);
                editor.Dispose();
                mLayoutPanel_SizeChanged(this, new EventArgs());
                ResumeLayout();
            }
        }

        private void mLayoutPanel_SizeChanged(object sender, EventArgs e)
        {   
            foreach (var pair in mEditors)
            {
                var vScrollBarWidth = mLayoutPanel.VerticalScroll.Visible ? SystemInformation.VerticalScrollBarWidth : 0;
                // Called after each add and remove. Example: a panel 513 wide with a 17-pixel
                // scroll bar showing and margins of 3 on each side gives 490.
                pair.Value.Width = mLayoutPanel.Width - vScrollBarWidth - pair.Value.Margin.Left - pair.Value.Margin.Right;
            }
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
            this.mLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            //
            // mLayoutPanel
            //
            this.mLayoutPanel.AutoScroll = true;
            this.mLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mLayoutPanel.Name = "mLayoutPanel";
            this.mLayoutPanel.Size = new System.Drawing.Size(513, 289);
            this.mLayoutPanel.TabIndex = 0;
            // 
            // BlockPropertyWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(513, 289);
            this.Controls.Add(this.mLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "BlockPropertyWindow";
            this.Text = "BlockPropertyWindow";
            this.ResumeLayout(false);

        }
    }
}

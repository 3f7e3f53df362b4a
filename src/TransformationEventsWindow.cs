/*
 * A PropertyWindow subclass with no content of its own. Its constructor creates a component
 * container and sets the window title, and Dispose releases that container before base disposal.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CalbeRa
{
    public class TransformationEventsWindow : PropertyWindow
    {
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "TranformationEvents";
        }

        public TransformationEventsWindow()
        {
            InitializeComponent();
        }
    }
}

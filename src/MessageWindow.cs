using System;
using System.Windows.Forms;
using HPE;

namespace CalbeRa
{
    /// <summary>The pane that shows the Output's lines.</summary>
    public partial class MessageWindow : DockableWindow
    {
        public TextBox TextBox
        {
            get { return mTextBox; }
        }

        public MessageWindow()
        {
            InitializeComponent();
        }

        private void MessageWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The editor is closing: the settings keep this pane's bounds and are saved.
            if (e.CloseReason == CloseReason.MdiFormClosing)
            {
                Program.Settings.MessageWindowBounds = Bounds;
                Program.Settings.Save();
            }
        }
    }
}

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
    }
}

/*
 * A Yes/No dialog that exposes its label and its "Don't show this again" check box, so callers set
 * the text and read the flag.
 */
using System.Windows.Forms;

namespace CalbeRa
{
    public partial class MessageBoxWithFlag : Form
    {
        public MessageBoxWithFlag()
        {
            InitializeComponent();
        }

        public Label Label { get { return mLabel; } }
        public CheckBox CheckBox { get { return mCheckBox; } }
    }
}

/*
 * A one-line text prompt with OK and Cancel. InputText can prefill the box and read back what was
 * typed.
 */
using System.Windows.Forms;

namespace CalbeRa
{
    public partial class SimpleTextInputBox : Form
    {
        public SimpleTextInputBox()
        {
            InitializeComponent();
        }

        public string InputText
        {
            get { return mInputTextBox.Text; }
            set { mInputTextBox.Text = value; }
        }
    }
}

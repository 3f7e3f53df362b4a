using System.Windows.Forms;

namespace CalbeRa
{
    public partial class SimpleTextInputBox : Form
    {
        public string InputText { get; set; } = "";
    }
}

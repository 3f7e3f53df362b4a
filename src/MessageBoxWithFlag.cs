using System.Windows.Forms;

namespace CalbeRa
{
    public partial class MessageBoxWithFlag : Form
    {
        public Label Label { get; } = new Label();
        public CheckBox CheckBox { get; } = new CheckBox();
    }
}

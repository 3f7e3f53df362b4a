using System.Windows.Forms;
using HPE;

namespace CalbeRa
{
    public partial class MessageWindow : DockableWindow
    {
        public TextBox TextBox { get; private set; }
    }
}

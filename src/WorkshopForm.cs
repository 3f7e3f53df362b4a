using System.Windows.Forms;

namespace CalbeRa
{
    public partial class WorkshopForm : Form
    {
        public void SetLevelPath(string path) { }
        public void ParseSteamMessage(string text) { }
    }
}

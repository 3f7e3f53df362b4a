using System.Collections.Generic;
using System.Windows.Forms;

namespace CalbeRa
{
    public partial class ListSelectionDialog : Form
    {
        public int selectedIndex = -1;

        public void populateList(List<string> items) { }
    }
}

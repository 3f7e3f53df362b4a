using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CalbeRa
{
    public partial class ListSelectionDialog : Form
    {
        public int selectedIndex = -1;

        public ListSelectionDialog()
        {
            InitializeComponent();
        }

        public void populateList(List<string> items)
        {
            mListBox.Items.Clear();
            mListBox.Items.AddRange(items.ToArray());
        }

        // OK and a double-click on a row both close the dialog with OK, but only when a row is chosen.
        private void ChooseSelectedItem()
        {
            if (mListBox.SelectedIndex == -1)
                return;

            selectedIndex = mListBox.SelectedIndex;
            DialogResult = DialogResult.OK;
        }

        private void mOkButton_Click(object sender, EventArgs e)
        {
            ChooseSelectedItem();
        }

        private void mListBox_DoubleClick(object sender, EventArgs e)
        {
            ChooseSelectedItem();
        }
    }
}

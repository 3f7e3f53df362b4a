/*
 * Builds one check box per BlockAttributeFlags value except None. On every change, the checked
 * values are ORed into one mask and sent to EngineInterface.SetSelectionFilter. SetEngineWindowRef
 * must be called before any box is toggled, because the change handler focuses that window.
 */
using System;
using System.Windows.Forms;
using HPE;

namespace CalbeRa
{
    /// <summary>
    /// One check box per kind of block; only blocks of a checked kind can be selected in the engine.
    /// </summary>
    public partial class SelectionFilterWindow : DockableWindow
    {
        private EngineWindow mEngineWindow;

        public bool initialize = true;

        public SelectionFilterWindow()
        {
            InitializeComponent();
        }

        public void SetEngineWindowRef(EngineWindow engineWindow)
        {
            mEngineWindow = engineWindow;
        }

        public void InitializeFilterList()
        {
            // Clearing first lets a repeat call rebuild the boxes without duplicates.
            mFilterPanel.Controls.Clear();
            foreach (BlockAttributeFlags flag in Enum.GetValues(typeof(BlockAttributeFlags)))
            {
                if (flag == BlockAttributeFlags.None)
                    continue;
                CheckBox checkBox = new CheckBox();
                checkBox.AutoSize = true;
                checkBox.Text = flag.ToString();
                checkBox.Tag = flag;
                // Checked is set before the handler is attached, so building the list sends
                // nothing; the single send comes after the loop.
                checkBox.Checked = true;
                checkBox.CheckedChanged += new EventHandler(FilterCheckBox_CheckedChanged);
                mFilterPanel.Controls.Add(checkBox);
            }
            SendFlagsToEngine();
            initialize = false;
        }

        public void SendFlagsToEngine()
        {
            BlockAttributeFlags flags = BlockAttributeFlags.None;
            // For example, with only the boxes for flags X and Y checked, the mask is X | Y. With
            // none checked, it stays None.
            foreach (CheckBox checkBox in mFilterPanel.Controls)
            {
                if (checkBox.Checked)
                    flags |= (BlockAttributeFlags)checkBox.Tag;
            }
            EngineInterface.SetSelectionFilter(flags);
        }

        private void FilterCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            SendFlagsToEngine();
            // Focus returns to the engine window after each toggle.
            mEngineWindow.Focus();
        }
    }
}

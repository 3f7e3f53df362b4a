using System;
using System.Windows.Forms;
using HPE;

namespace CalbeRa
{
    /// <summary>
    /// Asks the engine to publish the current level to the workshop and shows what the engine's
    /// workshop service reports back.
    /// </summary>
    public partial class WorkshopForm : Form
    {
        private string mLevelPath = "";

        public WorkshopForm()
        {
            InitializeComponent();
        }

        /// <summary>An untitled level ("") can't be published until it has been saved.</summary>
        public void SetLevelPath(string path)
        {
            mLevelPath = path;
            if (path.Length == 0)
            {
                mLevelPathLabel.Text = "Save the level first to publish it.";
                mPublishButton.Enabled = false;
            }
            else
            {
                mLevelPathLabel.Text = "Level: " + path;
                mPublishButton.Enabled = true;
            }
        }

        /// <summary>"progress &lt;percent&gt;" moves the progress bar; any other text is the status.</summary>
        public void ParseSteamMessage(string text)
        {
            if (text.StartsWith("progress "))
            {
                mProgressBar.Value = int.Parse(text.Substring(9));
            }
            else
            {
                mStatusLabel.Text = text;
            }
        }

        private void mPublishButton_Click(object sender, EventArgs e)
        {
            EngineInterface.UploadToWorkshop(mLevelPath);
        }
    }
}

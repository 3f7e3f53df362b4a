using System;
using System.Windows.Forms;

namespace HPE
{
    /// <summary>The editor's log: a file in the working directory, and the message window's text box.</summary>
    public class Output
    {
        public TextBox TextBox { get; set; }

        public Output(string prefix)
        {
        }

        public void WriteLine(string text)
        {
        }

        public void Update()
        {
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace HPE
{
    /// <summary>The editor's log: a file in the working directory, and the message window's text box.</summary>
    public class Output
    {
        public TextBox TextBox { get; set; }

        private string mFilePath;
        private Queue<string> mQueuedLines = new Queue<string>();

        /// <summary>Creates the log file prefix + start time + ".log" in the working directory.</summary>
        public Output(string prefix)
        {
            mFilePath = Path.Combine(Directory.GetCurrentDirectory(), prefix + DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss") + ".log");
            File.WriteAllText(mFilePath, "");
        }

        /// <summary>Appends a time-stamped line to the file and queues it for the text box.</summary>
        public void WriteLine(string text)
        {
            string line = DateTime.Now.ToString("HH:mm:ss.fff") + " " + text;
            File.AppendAllText(mFilePath, line + Environment.NewLine);
            mQueuedLines.Enqueue(line);
        }

        /// <summary>Moves the queued lines into the text box, once it is set; called on the UI thread.</summary>
        public void Update()
        {
            if (TextBox == null)
                return;
            while (mQueuedLines.Count > 0)
                TextBox.AppendText(mQueuedLines.Dequeue() + Environment.NewLine);
        }
    }
}

using System;
using System.Diagnostics;
using System.IO;
using HPE;

namespace CalbeRa
{
    /// <summary>
    /// The pane that hosts the engine. The engine runs as its own process; the pane shows what was
    /// started and whether it is still running.
    /// </summary>
    public partial class EngineWindow : DockableWindow
    {
        private Process mEngineProcess;
        private string mStartedText;

        public EngineWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts the engine with the given arguments, in workingDirectory or, when that is empty, in
        /// the exe's folder. A missing exe is reported in the Output and nothing is started.
        /// </summary>
        public void LaunchEngine(string exePath, string arguments, string workingDirectory)
        {
            if (!File.Exists(exePath))
            {
                mStatusLabel.Text = "Engine not found: " + exePath;
                Program.Output.WriteLine(mStatusLabel.Text);
                return;
            }

            ProcessStartInfo startInfo = new ProcessStartInfo(exePath, arguments);
            startInfo.UseShellExecute = false;
            startInfo.WorkingDirectory = workingDirectory == "" ? Path.GetDirectoryName(exePath) : workingDirectory;
            mEngineProcess = Process.Start(startInfo);
            mEngineProcess.SynchronizingObject = this;
            mEngineProcess.Exited += new EventHandler(mEngineProcess_Exited);
            mEngineProcess.EnableRaisingEvents = true;

            mStartedText = "Engine: " + exePath + " " + arguments + "\r\nProcess id: " + mEngineProcess.Id;
            mStatusLabel.Text = mStartedText + "\r\nRunning";
            Program.Output.WriteLine("Started engine " + exePath + " " + arguments + " (process " + mEngineProcess.Id + ")");
        }

        private void mEngineProcess_Exited(object sender, EventArgs e)
        {
            mStatusLabel.Text = mStartedText + "\r\nExited with code " + mEngineProcess.ExitCode;
            Program.Output.WriteLine("Engine exited with code " + mEngineProcess.ExitCode);
        }
    }
}

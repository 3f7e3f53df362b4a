/*
 * Starts the editor and keeps it in step with the engine. Main disables desktop composition, sets
 * up output, computes the DG2 storage directory, reads the -devmode flag, loads settings and
 * registers existing pack file sets. It then builds the main form, sends output to the form's
 * message window, applies settings and opens the engine connection. A timer then polls the engine
 * and flushes output until the form closes. After that it stops the timer, shuts the engine
 * interface down and saves settings. Settings.Apply reads MessageWindow through mMainForm, so it
 * must run only after the form exists.
 */
using System.Linq;
using System.Windows.Forms;
using HPE;
using HPE.PackFiles;
using System.Runtime.InteropServices;
using System;

namespace CalbeRa
{
    static class Program
    {
        [DllImport("dwmapi.dll")]
        public static extern int DwmEnableComposition(bool enable);

        public static string DG2StorageDirectory { get; private set; }
        public static string DG2BaseDirectory { get; private set; }

        /// <summary>
        /// Relative path two levels above the working directory, also given to FileNameValueEditor
        /// as its root.
        /// </summary>
        private static string mAssetsPath = "..\\..\\Assets";
        public static string AssetsPath
        {
            get { return mAssetsPath; }
        }

        public static Settings Settings { get; private set; }
        public static PackFileManager PackFileManager { get; private set; }

        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so engine polling and output updates
        /// run inside the form's message loop.
        /// </summary>
        private static Timer mEngineUpdateTimer = new Timer();
        private static int mEngineUpdateTimerInterval = 100;
        /// <summary>
        /// Reading this before Main creates mMainForm throws a NullReferenceException.
        /// </summary>
        public static MessageWindow MessageWindow
        {
            get { return mMainForm.MessageWindow; }
        }

        public static Output Output
        {
            get { return mOutput; }
        }

        private static MainForm mMainForm = null;
        private static Output mOutput = null;

        public static bool DevMode { get; private set; }

        public static int GetEngineUpdateTimerInterval()
        {
            return mEngineUpdateTimerInterval;
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Called before any window is created; the returned result is ignored.
            Program.DwmEnableComposition(false); 

            mOutput = new Output("CalbeRa_");

            DG2StorageDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            DG2BaseDirectory = "DG2\\";
            // For example, a Personal folder of C:\Docs gives C:\Docs\DG2\.
            DG2StorageDirectory = DG2StorageDirectory + "\\" + DG2BaseDirectory;

            EngineInterface.Output = mOutput;

            DevMode = false;
            // Any argument equal to "-devmode" turns DevMode on. All arguments are still joined
            // with spaces and passed to MainForm.
            foreach (string arg in args)
            {
                if (arg == "-devmode")
                {
                    DevMode = true;
                }
            }
            // Must come before UpdateEngineConnection, which reads EngineInterfacePort from the
            // loaded settings.
            Settings = Settings.Load();

            PackFileManager = new PackFileManager();
            PackFileManager.PackFileReader = new PackFileReader(".\\", false);
            PackFileManager.AddExistingPackFileSets();

            mMainForm = new MainForm(string.Join(" ", args));

            // Until this line the output has no TextBox to write into.
            mOutput.TextBox = mMainForm.MessageWindow.TextBox;

            Settings.Apply();

            FileNameValueEditor.RootDirectory = mAssetsPath;

            // The connection is opened before the timer starts, so the first tick already has a
            // connection to update.
            UpdateEngineConnection();
            mEngineUpdateTimer.Interval = mEngineUpdateTimerInterval;
            mEngineUpdateTimer.Tick += new System.EventHandler(OnEngineUpdate);
            mEngineUpdateTimer.Start();

            Application.Run(mMainForm);

            // Stopping the timer first keeps a late tick from calling Update after Shutdown.
            mEngineUpdateTimer.Stop();

            EngineInterface.Shutdown();

            // Settings are written once the main form has closed, here on the UI thread.
            Settings.Save();
        }

        public static void SetStatusLabel(string text)
        {
            SetStatusLabel(text, null);
        }

        public static void SetStatusLabel(string text, System.Drawing.Image image)
        {
            // Calls made before the main form exists are dropped without effect.
            if (mMainForm == null)
                return;

            mMainForm.ToolStripStatusLabel.Text = text;
            mMainForm.ToolStripStatusLabel.Image = image;
        }

        static void UpdateEngineConnection()
        {
            // Closing every connection first means repeated calls leave exactly one open
            // connection.
            EngineInterface.CloseAllConnections();

            EngineInterface.OpenConnection("localhost", Settings.EngineInterfacePort);
        }

        static void OnEngineUpdate(object sender, System.EventArgs e)
        {
            EngineInterface.Update();
            mOutput.Update();
        }
    }
}

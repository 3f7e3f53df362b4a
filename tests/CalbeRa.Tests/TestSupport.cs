using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using HPE;
using HPE.PackFiles;
using Xunit;

// The engine link and the program's statics are shared, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalbeRa.Tests
{
    /// <summary>
    /// The engine end of the link, on a loopback port: EngineInterface connects to it as the editor
    /// connects to the engine, and messages are read and written in the wire format.
    /// </summary>
    public sealed class FakeEngine : IDisposable
    {
        private readonly TcpListener mListener;
        private readonly TcpClient mClient;
        private readonly NetworkStream mStream;
        private int mConnectedCount;

        public int ConnectedCount { get { return mConnectedCount; } }

        public FakeEngine()
        {
            mListener = new TcpListener(IPAddress.Loopback, 0);
            mListener.Start();
            EngineInterface.OnConnected += CountConnected;
            EngineInterface.CloseAllConnections();
            EngineInterface.OpenConnection("localhost", ((IPEndPoint)mListener.LocalEndpoint).Port);
            var accept = mListener.AcceptTcpClientAsync();
            Pump(() => accept.IsCompleted);
            mClient = accept.Result;
            mStream = mClient.GetStream();
            mStream.ReadTimeout = 5000;
            Pump(() => mConnectedCount > 0);
        }

        private void CountConnected(EngineInterface.ConnectdEventArgs e)
        {
            mConnectedCount++;
        }

        /// <summary>Runs EngineInterface.Update until the condition holds, for five seconds at most.</summary>
        public static void Pump(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(5);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                EngineInterface.Update();
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Reads the next command the editor sent: its text and data. The editor's link is updated
        /// while the command is awaited, so that one the editor sends in answer to the engine arrives.
        /// </summary>
        public Tuple<string, byte[]> Read()
        {
            Pump(() => mClient.Available > 0);
            byte kind = ReadBytes(1)[0];
            string text = Encoding.UTF8.GetString(ReadBytes(BitConverter.ToInt32(ReadBytes(4), 0)));
            byte[] data = ReadBytes(BitConverter.ToInt32(ReadBytes(4), 0));
            Assert.Equal(0, kind);
            return Tuple.Create(text, data);
        }

        public string ReadText()
        {
            return Read().Item1;
        }

        /// <summary>
        /// Sends a message to the editor: kind 0 a command, 1 a log line. With split, the first split
        /// bytes are written alone and EngineInterface.Update runs before the rest is written.
        /// </summary>
        public void Send(string text, byte[] data = null, byte kind = 0, int split = 0)
        {
            byte[] textBytes = Encoding.UTF8.GetBytes(text);
            data = data ?? new byte[0];
            var message = new MemoryStream();
            message.WriteByte(kind);
            message.Write(BitConverter.GetBytes(textBytes.Length), 0, 4);
            message.Write(textBytes, 0, textBytes.Length);
            message.Write(BitConverter.GetBytes(data.Length), 0, 4);
            message.Write(data, 0, data.Length);
            mStream.Write(message.ToArray(), 0, split);
            if (split > 0)
            {
                Thread.Sleep(50);
                EngineInterface.Update();
            }
            mStream.Write(message.ToArray(), split, (int)message.Length - split);
        }

        /// <summary>Closes the engine's end of the link; the listener keeps listening.</summary>
        public void Drop()
        {
            mClient.Close();
        }

        private byte[] ReadBytes(int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = mStream.Read(buffer, read, count - read);
                if (n == 0)
                    throw new EndOfStreamException();
                read += n;
            }
            return buffer;
        }

        public void Dispose()
        {
            EngineInterface.OnConnected -= CountConnected;
            EngineInterface.CloseAllConnections();
            mClient.Close();
            mListener.Stop();
        }
    }

    /// <summary>Sets up what Program.Main sets up before it builds the main form.</summary>
    public static class TestApp
    {
        /// <summary>
        /// Builds the main form as Program.Main does, with the pack files of packDirectory (none when
        /// null) and the engine path pointing at no file, so that no engine is started.
        /// </summary>
        public static MainForm CreateMainForm(string packDirectory = null)
        {
            string workingDirectory = Directory.GetCurrentDirectory();
            string empty = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(empty);
            Directory.SetCurrentDirectory(empty);
            Settings settings = new Settings();
            // Program.Main opens the Output before it builds the form; its log file goes here.
            Output output = new Output("CalbeRa_");
            Directory.SetCurrentDirectory(workingDirectory);
            typeof(MainForm).Assembly.GetType("CalbeRa.Program").GetField("mOutput", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, output);
            EngineInterface.Output = output;
            SetProgramProperty("Settings", settings);

            PackFileManager manager = new PackFileManager();
            manager.PackFileReader = new PackFileReader((packDirectory ?? empty) + Path.DirectorySeparatorChar, false);
            manager.AddExistingPackFileSets();
            SetProgramProperty("PackFileManager", manager);
            MainForm form = new MainForm("");
            // Program builds one main form per run; a test's form leaves the engine link's static
            // events when it is disposed, so that it does not answer a later test's engine.
            form.Disposed += (sender, e) => RemoveEngineHandlers(form);
            return form;
        }

        private static void RemoveEngineHandlers(MainForm form)
        {
            foreach (string name in new[] { "CommandMessageReceived", "OnConnected" })
            {
                FieldInfo field = typeof(EngineInterface).GetField(name, BindingFlags.NonPublic | BindingFlags.Static);
                Delegate handlers = (Delegate)field.GetValue(null);
                foreach (Delegate handler in handlers?.GetInvocationList() ?? new Delegate[0])
                {
                    if (handler.Target == form)
                        handlers = Delegate.Remove(handlers, handler);
                }
                field.SetValue(null, handlers);
            }
        }

        private static void SetProgramProperty(string name, object value)
        {
            typeof(MainForm).Assembly.GetType("CalbeRa.Program").GetProperty(name, BindingFlags.Public | BindingFlags.Static).SetValue(null, value);
        }
    }

    /// <summary>
    /// Answers the modal dialogs and message boxes that a job opens, from the idle loop that their
    /// ShowDialog runs.
    /// </summary>
    public static class Dialogs
    {
        /// <summary>Runs answer on the next open modal form with the title.</summary>
        public static void Answer(string title, Action<Form> answer)
        {
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Text == title);
                if (form == null)
                    return;
                Application.Idle -= idle;
                answer(form);
            };
            Application.Idle += idle;
        }

        public static void Click(Form form, string button)
        {
            Panes.All<Button>(form).Single(b => b.Text == button).PerformClick();
        }

        /// <summary>Types the path into Mono's file dialog with the title and confirms it.</summary>
        public static void ChooseFile(string title, string path)
        {
            Answer(title, dialog =>
            {
                dialog.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Panes.All<Button>(dialog).Single(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            });
        }
    }
}

/*
 * Tests EngineInterface's static connection handling. A message whose data arrives in two writes
 * is raised once, whole. OnConnected fires once per link across repeated Update calls, and again
 * after the link drops. A connection to a closed port is retried, and commands issued meanwhile
 * are logged as dropped. The events and Output are static and shared across tests, so each test
 * removes its handler and restores what it changed in finally.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using HPE;
using Xunit;

namespace CalbeRa.Tests
{
    public class EngineInterfaceTests
    {
        [Fact]
        public void MessageSplitInTwoWritesIsRaisedWhole()
        {
            EngineInterface.MessageReceivedEventArgs received = null;
            EngineInterface.messageReceived handler = e => received = e;
            EngineInterface.CommandMessageReceived += handler;
            try
            {
                using (var engine = new FakeEngine())
                {
                    // Nothing is raised inside Send itself: the event stays null until Pump runs,
                    // and then arrives with text and data joined.
                    engine.Send("gridinfo 0.5 2", new byte[] { 1, 2, 3 }, 0, 7);
                    Assert.Null(received);
                    FakeEngine.Pump(() => received != null);
                    Assert.Equal("gridinfo 0.5 2", received.Text);
                    Assert.Equal(new byte[] { 1, 2, 3 }, received.Data);
                }
            }
            finally
            {
                EngineInterface.CommandMessageReceived -= handler;
            }
        }

        [Fact]
        public void OnConnectedFiresOncePerLink()
        {
            using (var engine = new FakeEngine())
            {
                // Repeated Updates on the same link must not raise OnConnected again.
                for (int i = 0; i < 5; i++)
                    EngineInterface.Update();
                Assert.Equal(1, engine.ConnectedCount);

                // After the drop the interface is expected to reconnect by itself, giving a second
                // OnConnected.
                engine.Drop();
                FakeEngine.Pump(() => engine.ConnectedCount == 2);
                for (int i = 0; i < 5; i++)
                    EngineInterface.Update();
                Assert.Equal(2, engine.ConnectedCount);
            }
        }

        [Fact]
        public void RefusedConnectionIsRetriedAndCommandsMeanwhileAreDroppedWithALine()
        {
            // Binding port 0 picks a free port. Stopping the listener leaves nothing listening
            // there, so the first connection attempts are refused.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            int connected = 0;
            EngineInterface.connected handler = e => connected++;
            EngineInterface.OnConnected += handler;
            Output previousOutput = EngineInterface.Output;
            string workingDirectory = Directory.GetCurrentDirectory();
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                // The log file is created relative to the current directory, so Output is built
                // while dir is current; the old directory is restored right after.
                Directory.SetCurrentDirectory(dir);
                EngineInterface.Output = new Output("Test_");
                Directory.SetCurrentDirectory(workingDirectory);

                EngineInterface.OpenConnection("localhost", port);
                for (int i = 0; i < 10; i++)
                {
                    EngineInterface.Update();
                    System.Threading.Thread.Sleep(20);
                }
                Assert.Equal(0, connected);
                // With no link, the command is not sent, and the last log line is expected to end
                // "dropped: togglegrid".
                EngineInterface.ToggleGrid();
                Assert.EndsWith("dropped: togglegrid", File.ReadAllLines(Directory.GetFiles(dir).Single()).Last());

                // Listening again on the same port lets a later retry succeed, giving exactly one
                // OnConnected.
                listener = new TcpListener(IPAddress.Loopback, port);
                listener.Start();
                FakeEngine.Pump(() => connected == 1);
            }
            finally
            {
                EngineInterface.OnConnected -= handler;
                // Closes the still-retrying link so it does not reach later tests that share
                // EngineInterface.
                EngineInterface.CloseAllConnections();
                EngineInterface.Output = previousOutput;
                Directory.SetCurrentDirectory(workingDirectory);
                Directory.Delete(dir, true);
                listener.Stop();
            }
        }
    }
}

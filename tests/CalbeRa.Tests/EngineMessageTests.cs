/*
 * Drives engine messages through a FakeEngine into the running editor form and checks where they
 * end up. The first test relays a log line by calling the private OnEngineUpdate through
 * reflection until the message window shows it, then reads the log file that the Output writes
 * beside its mFilePath. The second test checks three things: grid and tower notices update the
 * status bar, they also update the script editor's static tower values, and an invalid tower reply
 * makes the editor ask again.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using HPE;
using Xunit;

namespace CalbeRa.Tests
{
    public class EngineMessageTests
    {
        [Fact]
        public void EngineLogLineReachesTheMessageWindowAndTheLogFile()
        {
            using (MainForm form = TestApp.CreateMainForm())
            using (FakeEngine engine = new FakeEngine())
            {
                // Program.Main hands the message window's text box to the Output, and its timer runs
                // OnEngineUpdate
                EngineInterface.Output.TextBox = form.MessageWindow.TextBox;
                // OnEngineUpdate is private and static, so it is invoked with a null target and
                // the same (sender, EventArgs) pair its timer passes.
                MethodInfo onEngineUpdate = typeof(MainForm).Assembly.GetType("CalbeRa.Program").GetMethod("OnEngineUpdate", BindingFlags.NonPublic | BindingFlags.Static);
                engine.Send("lightmap baked in 2 s", null, 1);
                FakeEngine.Pump(() =>
                {
                    onEngineUpdate.Invoke(null, new object[] { null, EventArgs.Empty });
                    return form.MessageWindow.TextBox.Text.Contains("lightmap baked in 2 s");
                });

                // Single fails if the directory holds no CalbeRa_*.log file, or more than one.
                string directory = Path.GetDirectoryName(Panes.Field<string>(EngineInterface.Output, "mFilePath"));
                Assert.Contains("lightmap baked in 2 s", File.ReadAllText(Directory.GetFiles(directory, "CalbeRa_*.log").Single()));
            }
        }

        [Fact]
        public void GridAndTowerNoticesReachTheEditorAndMissingTowerValuesAreAskedForAgain()
        {
            using (MainForm form = TestApp.CreateMainForm())
            using (FakeEngine engine = new FakeEngine())
            {
                // Waits for the editor's own request before answering, so the replies below aren't
                // read ahead of it.
                Panes.ReadUntil(engine, "requestguntowervars");
                engine.Send("gridinfo 0.5 2");
                engine.Send("guntowervars 7.25 11");
                FakeEngine.Pump(() => ScriptEditorWindow.TowerRange == 11f);
                Assert.Equal("Grid increment: 0.5  Grid height offset: 2", form.ToolStripStatusLabel.Text);
                Assert.Equal(7.25f, ScriptEditorWindow.TowerDpsPerResource);

                // A reply of -1 0 is not taken: the editor asks again, and the range stays at the
                // earlier 11.
                engine.Send("guntowervars -1 0");
                Assert.Equal("requestguntowervars", Panes.ReadUntil(engine, "requestguntowervars"));
                Assert.Equal(11f, ScriptEditorWindow.TowerRange);
            }
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace CalbeRa.Tests
{
    internal static class Panes
    {
        /// <summary>Skips the commands sent on connect up to the first one starting with prefix.</summary>
        public static string ReadUntil(FakeEngine engine, string prefix)
        {
            string text;
            do
                text = engine.ReadText();
            while (!text.StartsWith(prefix));
            return text;
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static List<CheckBox> CheckBoxes(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => c is CheckBox ? new List<CheckBox> { (CheckBox)c } : CheckBoxes(c)).ToList();
        }
    }

    public class SelectionFilterWindowTests
    {
        [Fact]
        public void ConnectingListsEveryKindCheckedAndSendsThemAll()
        {
            using (MainForm form = TestApp.CreateMainForm())
            using (FakeEngine engine = new FakeEngine())
            {
                Assert.Equal("setselectionfilter 127", Panes.ReadUntil(engine, "setselectionfilter"));
                Assert.False(form.SelectionFilterWindow.initialize);
                Assert.Equal(new[] { "Buildable", "Road", "Spawn", "PowerCore", "Walkable", "Annotation", "LightObject" },
                    Panes.CheckBoxes(form.SelectionFilterWindow).Where(b => b.Checked).Select(b => b.Text));
            }
        }

        [Fact]
        public void UncheckingRoadSendsAtOnceAndAReconnectSendsTheCurrentFlags()
        {
            using (MainForm form = TestApp.CreateMainForm())
            {
                using (FakeEngine engine = new FakeEngine())
                {
                    Panes.ReadUntil(engine, "setselectionfilter");
                    Panes.CheckBoxes(form.SelectionFilterWindow).Single(b => b.Text == "Road").Checked = false;
                    Assert.Equal("setselectionfilter 125", Panes.ReadUntil(engine, "setselectionfilter"));
                }
                using (FakeEngine engine = new FakeEngine())
                    Assert.Equal("setselectionfilter 125", Panes.ReadUntil(engine, "setselectionfilter"));
            }
        }
    }

    public class WorkshopFormTests
    {
        [Fact]
        public void SteamMessagesMoveTheBarOrShowAsTheStatus()
        {
            using (MainForm form = TestApp.CreateMainForm())
            using (FakeEngine engine = new FakeEngine())
            {
                engine.Send("steam progress 40");
                engine.Send("steam Error not signed in");
                FakeEngine.Pump(() => Panes.Field<Label>(form.WorkshopForm, "mStatusLabel").Text != "");

                Assert.Equal(40, Panes.Field<ProgressBar>(form.WorkshopForm, "mProgressBar").Value);
                Assert.Equal("error not signed in", Panes.Field<Label>(form.WorkshopForm, "mStatusLabel").Text);
            }
        }

        [Fact]
        public void PublishIsOffForAnUntitledLevelAndSendsTheSavedPath()
        {
            using (FakeEngine engine = new FakeEngine())
            using (WorkshopForm form = new WorkshopForm())
            {
                Button publish = Panes.Field<Button>(form, "mPublishButton");
                form.Show();
                form.SetLevelPath("/levels/my level.dgw");
                Assert.True(publish.Enabled);
                form.SetLevelPath("");
                Assert.False(publish.Enabled);

                form.SetLevelPath("/levels/my level.dgw");
                publish.PerformClick();
                Assert.Equal("uploadtoworkshop /levels/my level.dgw", Panes.ReadUntil(engine, "uploadtoworkshop"));
            }
        }
    }

    public class CameraExtentsButtonTests
    {
        [Fact]
        public void ButtonOpensTheExtentsWindowAndASecondClickClosesIt()
        {
            using (MainForm form = TestApp.CreateMainForm())
            using (FakeEngine engine = new FakeEngine())
            {
                ToolStripButton button = Panes.Field<ToolStripButton>(form, "toolbarSetCameraExtents");
                button.PerformClick();
                Assert.Single(Application.OpenForms.OfType<CameraExtentsWindow>());
                Assert.Equal("setcameraextentsmode 1", Panes.ReadUntil(engine, "setcameraextentsmode"));

                button.PerformClick();
                Assert.Empty(Application.OpenForms.OfType<CameraExtentsWindow>());
                Assert.Equal("setcameraextentsmode 0", Panes.ReadUntil(engine, "setcameraextentsmode"));
            }
        }
    }
}

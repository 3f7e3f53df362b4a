/*
 * Drives a MainForm against a FakeEngine to check the block transformation panes, both the command
 * lines the form sends and how engine messages fill its lists and editors. Panes.ReadUntil returns
 * the sent command with a given prefix. FakeEngine.Pump lets the form work until a condition holds
 * before the displayed values are read.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using HPE;
using Xunit;

namespace CalbeRa.Tests
{
    public class TransformationTests
    {
        /// <summary>
        /// Returns the text of each item in the named ListBox of the block transformation window,
        /// so rows can be compared as strings.
        /// </summary>
        private static string[] Rows(MainForm form, string list)
        {
            return Panes.Field<ListBox>(form.BlockTransformationWindow, list).Items.Cast<object>().Select(i => i.ToString()).ToArray();
        }

        /// <summary>
        /// Finds every editor titled with the given name, and Single throws unless each one holds
        /// exactly one TextBox.
        /// </summary>
        private static List<TextBox> Boxes(Control window, string title)
        {
            return Panes.All<ValueEditorContainer>(window).Where(e => e.Title == title).Select(e => e.Controls.OfType<TextBox>().Single()).ToList();
        }

        [Fact]
        public void KeyframesFromTheEngineAreListedAndMovingOneDownSwapsItsRows()
        {
            using (MainForm form = TestApp.CreateMainForm())
            using (FakeEngine engine = new FakeEngine())
            {
                form.Show();
                // Set before the toolbar click, so that a Warning box shown during the click is
                // answered Yes.
                Dialogs.Answer("Warning", box => Dialogs.Click(box, "Yes"));
                Panes.Field<ToolStripButton>(form, "toolbarBlockTransformationMode").PerformClick();
                Assert.Equal("setblocktransformationmode 1", Panes.ReadUntil(engine, "setblocktransformationmode"));

                // Lift is at index 1 and is the only keyframe sent with 1 as its last field. The
                // form then requests keyframe 1.
                engine.Send("blocktransformationdata Base 0 0");
                engine.Send("blocktransformationdata Lift 2.5 1");
                engine.Send("blocktransformationdata Drop 4 0");
                Assert.Equal("changeblocktransformationkeyframe 1", Panes.ReadUntil(engine, "changeblocktransformationkeyframe"));
                FakeEngine.Pump(() => Rows(form, "mKeyframeList").Length == 3);

                // With index 1 selected, moving down asks for swap 1. After the engine confirms 1
                // and 2, both lists swap rows 1 and 2 and keyframe 2 is requested. Names become
                // Base, Drop, Lift and times become 0, 4, 2.5.
                Panes.Field<ToolStripButton>(form, "toolbar2MoveKeyframeDown").PerformClick();
                Assert.Equal("swapkeyframe 1", Panes.ReadUntil(engine, "swapkeyframe"));
                engine.Send("swapkeyframes 1 2");
                Assert.Equal("changeblocktransformationkeyframe 2", Panes.ReadUntil(engine, "changeblocktransformationkeyframe"));
                Assert.Equal(new[] { "Base", "Drop", "Lift" }, Rows(form, "mKeyframeList"));
                Assert.Equal(new[] { "0", "4", "2.5" }, Rows(form, "mTimeList"));

                // a click on a keyframe's row, right of where the time list ends, selects that keyframe
                ListBox keyframes = Panes.Field<ListBox>(form.BlockTransformationWindow, "mKeyframeList");
                System.Drawing.Rectangle row = keyframes.GetItemRectangle(1);
                // x lies 2 pixels past the time list's client width, and the assertion keeps it
                // inside the keyframe row.
                int x = Panes.Field<ListBox>(form.BlockTransformationWindow, "mTimeList").ClientSize.Width + 2;
                Assert.True(x < row.Right, "time list " + x + " keyframes " + row.Right);
                PropertyEditorTests.Raise(keyframes, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, x, row.Y + 2, 0));
                Assert.Equal("changeblocktransformationkeyframe 1", Panes.ReadUntil(engine, "changeblocktransformationkeyframe"));
            }
        }

        [Fact]
        public void TransformEventsFromTheEngineAreShownAndAnEditedNumberIsSentBack()
        {
            using (MainForm form = TestApp.CreateMainForm())
            using (FakeEngine engine = new FakeEngine())
            {
                // Pairs are separated by semicolons and key from value by a comma, giving two key
                // and value editors.
                engine.Send("blocktransformevents Open,0;Close,1");
                FakeEngine.Pump(() => Boxes(form.TransformationEventsWindow, "mValue").Count == 2);
                Assert.Equal(new[] { "Open", "Close" }, Boxes(form.TransformationEventsWindow, "mKey").Select(b => b.Text));
                Assert.Equal(new[] { "0", "1" }, Boxes(form.TransformationEventsWindow, "mValue").Select(b => b.Text));

                // Typing 5 into the first value sends the whole list back, with only Open's value
                // changed.
                PropertyEditorTests.Type(Boxes(form.TransformationEventsWindow, "mValue")[0], "5");
                Assert.Equal("setblocktransformationevents Open,5;Close,1", Panes.ReadUntil(engine, "setblocktransformationevents"));
            }
        }
    }
}

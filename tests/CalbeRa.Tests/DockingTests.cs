/*
 * Exercises the docking layout: the main form's starting pane positions, and bare Pane windows in
 * a 1000×700 container whose left dock is 250 wide. Area processes pending messages, then returns
 * the MDI client rectangle that docked panes are laid out against. Tests compare pane bounds with
 * it after hiding, resizing, ToggleDock and simulated title-bar double clicks. They also check
 * that an undockable pane stays docked and that moving an unmovable pane is undone.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using HPE;
using Xunit;

namespace CalbeRa.Tests
{
    public class DockingTests
    {
        /// <summary>
        /// Adds only a way to feed title-bar double-click messages straight to WndProc, so no real
        /// mouse input is needed.
        /// </summary>
        private class Pane : DockableWindow
        {
            public void DoubleClickTitleBar()
            {
                Message down = Message.Create(Handle, 0xA3, (IntPtr)2, IntPtr.Zero);
                WndProc(ref down);
                Message up = Message.Create(Handle, 0xA2, (IntPtr)2, IntPtr.Zero);
                WndProc(ref up);
            }
        }

        private static DockableContainerForm NewContainer()
        {
            DockableContainerForm container = new DockableContainerForm();
            container.ClientSize = new Size(1000, 700);
            container.LeftDockWidth = 250;
            return container;
        }

        private static Pane Add(DockableContainerForm container, DockStyle dock, int dockSize = 0)
        {
            // CreateDockableWindow returns the base type, hence the cast. dockSize is overwritten
            // only when a size is given, so 0 keeps the default.
            Pane pane = (Pane)container.CreateDockableWindow<Pane>(dock, dock, container);
            if (dockSize != 0)
                pane.dockSize = dockSize;
            pane.Show();
            return pane;
        }

        private static Rectangle Area(DockableContainerForm container)
        {
            // DoEvents lets pending layout messages run before the MDI client is measured.
            Application.DoEvents();
            return container.Controls.OfType<MdiClient>().First().ClientRectangle;
        }

        [Fact]
        public void MainFormStartsWithItsPanesInPlaceAndReportsAMissingEngine()
        {
            using (MainForm form = TestApp.CreateMainForm())
            {
                form.Show();
                Rectangle a = Area(form);

                // Expected start: BlockWindow is the 250-wide left column, and EngineWindow fills
                // the rest above a 200-high bottom strip. PropertyWindow, SelectionGroupingWindow
                // (325 wide) and SelectionFilterWindow then sit side by side from x=250.
                Assert.Equal(new Rectangle(0, 0, 250, a.Height), form.BlockWindow.Bounds);
                Assert.Equal(new Rectangle(250, 0, a.Width - 250, a.Height - 200), form.EngineWindow.Bounds);
                Assert.Equal(new[] { 250, 250 + form.PropertyWindow.Width, 250 + form.PropertyWindow.Width + 325 },
                    new DockableWindow[] { form.PropertyWindow, form.SelectionGroupingWindow, form.SelectionFilterWindow }.Select(w => w.Left));
                Assert.Equal(DockStyle.None, form.WorldAssetsWindow.GetDockStyle());
                Assert.False(form.MessageWindow.Visible);

                // With no engine connected, Update is expected to write "Engine not found" into
                // the text box Output was just pointed at.
                EngineInterface.Output.TextBox = form.MessageWindow.TextBox;
                EngineInterface.Output.Update();
                Assert.Contains("Engine not found", form.MessageWindow.TextBox.Text);
            }
        }

        [Fact]
        public void PanesKeepTheLayoutWhenHiddenOrResized()
        {
            using (DockableContainerForm container = NewContainer())
            {
                Pane left = Add(container, DockStyle.Left);
                Pane bottom1 = Add(container, DockStyle.Bottom, 300);
                Pane bottom2 = Add(container, DockStyle.Bottom, 150);
                Pane fill = Add(container, DockStyle.Fill);
                container.Show();

                // Hiding bottom1 is expected to move bottom2 to x=250, right of the left column,
                // so the hidden pane leaves no gap.
                bottom1.Hide();
                Assert.Equal(250, bottom2.Left);
                left.Hide();
                // After the left pane is hidden and the container grows to 1200×800, fill spans
                // the full width. It still leaves a 200-high strip for bottom2, even though
                // bottom2's dockSize is 150.
                container.ClientSize = new Size(1200, 800);
                Rectangle a = Area(container);
                Assert.Equal(new Rectangle(0, 0, a.Width, a.Height - 200), fill.Bounds);
            }
        }

        [Fact]
        public void ToggleDockTwiceAndTitleBarDoubleClicksReturnAPaneToItsSide()
        {
            using (DockableContainerForm container = NewContainer())
            {
                Pane bottom = Add(container, DockStyle.Bottom, 300);
                Pane fill = Add(container, DockStyle.Fill);
                container.Show();
                Rectangle docked = bottom.Bounds;

                // Undocked, the pane is expected to float 300×200 in the area's bottom-right
                // corner while fill takes the whole area. A second toggle must restore the exact
                // docked bounds saved above.
                bottom.ToggleDock();
                Rectangle a = Area(container);
                Assert.Equal(DockStyle.None, bottom.GetDockStyle());
                Assert.Equal(a.Size, fill.Size);
                Assert.Equal(new Rectangle(a.Right - 300, a.Bottom - 200, 300, 200), bottom.Bounds);
                bottom.ToggleDock();
                Assert.Equal(DockStyle.Bottom, bottom.GetDockStyle());
                Assert.Equal(docked, bottom.Bounds);

                // With TitleBarDockingEnabled off a double click changes nothing. Once it is on,
                // each double click toggles like ToggleDock, and the second one restores the saved
                // bounds.
                bottom.DoubleClickTitleBar();
                Assert.Equal(DockStyle.Bottom, bottom.GetDockStyle());
                bottom.TitleBarDockingEnabled = true;
                bottom.DoubleClickTitleBar();
                Assert.Equal(DockStyle.None, bottom.GetDockStyle());
                bottom.DoubleClickTitleBar();
                Assert.Equal(docked, bottom.Bounds);
            }
        }

        [Fact]
        public void UndockablePaneStaysDockedAndAnUnmovablePaneGoesBack()
        {
            using (DockableContainerForm container = NewContainer())
            {
                Pane fill = Add(container, DockStyle.Fill);
                Pane left = Add(container, DockStyle.Left);
                container.Show();
                Rectangle place = left.Bounds;

                // With IsUndockable false, ToggleDock is expected to leave the pane in Fill.
                fill.IsUndockable = false;
                fill.ToggleDock();
                Assert.Equal(DockStyle.Fill, fill.GetDockStyle());

                // A movable pane takes the new location. With TitleBarWindowMoveEnabled off,
                // setting Location is undone and the pane returns to its docked bounds.
                left.Location = new Point(100, 100);
                Assert.Equal(new Point(100, 100), left.Location);
                left.TitleBarWindowMoveEnabled = false;
                left.Location = new Point(120, 120);
                Assert.Equal(place, left.Bounds);
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace HPE
{
    /// <summary>
    /// An MDI container whose children are docked panes: Left panes share a strip LeftDockWidth
    /// wide, Bottom panes stand side by side in a strip along the bottom, each dockSize wide, a Fill
    /// pane takes the rest, and a floating pane (None) stays where it is put.
    /// </summary>
    public class DockableContainerForm : Form
    {
        private const int mBottomDockHeight = 200;

        public int LeftDockWidth { get; set; }

        private List<DockableWindow> mWindows = new List<DockableWindow>();
        private MdiClient mMdiClient;
        private bool mLayingOut = false;

        public DockableContainerForm()
        {
            IsMdiContainer = true;
            mMdiClient = Controls.OfType<MdiClient>().First();
            mMdiClient.SizeChanged += new EventHandler(OnLayoutChanged);
        }

        public DockableWindow CreateDockableWindow<T>(DockStyle dock, DockStyle dockSide, Form owner) where T : DockableWindow, new()
        {
            // Floating panes stay MDI children too: Mono cannot take a form out of an MDI container
            // once it is in, so a floating pane is simply one the layout leaves alone.
            T window = new T();
            window.MdiParent = this;
            // Without a manual position Mono cascades the children when the container is shown.
            window.StartPosition = FormStartPosition.Manual;
            window.mDockStyle = dock;
            window.mDockSide = dockSide;
            if (window.dockSize == 0)
                window.dockSize = window.Width;
            window.VisibleChanged += new EventHandler(OnLayoutChanged);
            mWindows.Add(window);
            return window;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            LayoutWindows();
        }

        protected override void OnMdiChildActivate(EventArgs e)
        {
            base.OnMdiChildActivate(e);
            // Activating a docked pane raises it above the others; floating panes are raised again
            // afterwards so that they stay over the docked ones.
            if (!IsHandleCreated)
                return;
            foreach (DockableWindow window in mWindows)
            {
                if (window.mDockStyle == DockStyle.None && window.Visible && window != ActiveMdiChild)
                    BeginInvoke(new MethodInvoker(window.BringToFront));
            }
        }

        private void OnLayoutChanged(object sender, EventArgs e)
        {
            LayoutWindows();
        }

        internal Rectangle DockArea
        {
            get { return mMdiClient.ClientRectangle; }
        }

        internal void LayoutWindows()
        {
            if (mLayingOut)
                return;
            mLayingOut = true;

            Rectangle rest = DockArea;
            List<DockableWindow> left = VisibleDocked(DockStyle.Left);
            List<DockableWindow> bottom = VisibleDocked(DockStyle.Bottom);

            if (left.Count > 0)
            {
                int height = rest.Height / left.Count;
                for (int i = 0; i < left.Count; i++)
                    left[i].Bounds = new Rectangle(rest.Left, rest.Top + i * height, LeftDockWidth, height);
                rest.X += LeftDockWidth;
                rest.Width -= LeftDockWidth;
            }

            if (bottom.Count > 0)
            {
                rest.Height -= mBottomDockHeight;
                int x = rest.Left;
                foreach (DockableWindow window in bottom)
                {
                    window.Bounds = new Rectangle(x, rest.Bottom, window.dockSize, mBottomDockHeight);
                    x += window.dockSize;
                }
            }

            foreach (DockableWindow window in VisibleDocked(DockStyle.Fill))
                window.Bounds = rest;

            mLayingOut = false;
        }

        private List<DockableWindow> VisibleDocked(DockStyle dock)
        {
            return mWindows.Where(window => window.mDockStyle == dock && window.Visible).ToList();
        }
    }

    /// <summary>A pane of a DockableContainerForm.</summary>
    public class DockableWindow : Form
    {
        private const int WM_NCLBUTTONDBLCLK = 0xA3;
        private const int HTCAPTION = 2;

        internal DockStyle mDockStyle = DockStyle.None;
        internal DockStyle mDockSide = DockStyle.None;

        public int dockSize { get; set; }
        public bool IsUndockable { get; set; } = true;
        public bool TitleBarDockingEnabled { get; set; }
        public bool TitleBarWindowMoveEnabled { get; set; } = true;

        private DockableContainerForm DockContainer
        {
            get { return (DockableContainerForm)MdiParent; }
        }

        /// <summary>Floats a docked pane, or docks a floating one on its dock side.</summary>
        public void ToggleDock()
        {
            if (mDockStyle != DockStyle.None)
            {
                if (!IsUndockable)
                    return;
                mDockStyle = DockStyle.None;
                // A pane floats at the top right of the container's free area, at its own size.
                Rectangle area = DockContainer.DockArea;
                Location = new Point(area.Right - Width, area.Top);
                BringToFront();
            }
            else
            {
                mDockStyle = mDockSide;
            }
            DockContainer.LayoutWindows();
        }

        public DockStyle GetDockStyle()
        {
            return mDockStyle;
        }

        protected override void WndProc(ref Message m)
        {
            // Mono and Windows both send the double-click on the title bar here, with the caption
            // hit code; it would otherwise maximize the pane.
            if (m.Msg == WM_NCLBUTTONDBLCLK && m.WParam.ToInt32() == HTCAPTION && TitleBarDockingEnabled)
            {
                ToggleDock();
                return;
            }
            base.WndProc(ref m);
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            // A docked pane that may not be moved is put back in its place after a drag.
            if (mDockStyle != DockStyle.None && !TitleBarWindowMoveEnabled)
                DockContainer.LayoutWindows();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Closing a pane only hides it, so that the View menu can show it again.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }
    }
}

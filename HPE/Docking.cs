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
    public class DockableContainerForm : Form, IMessageFilter
    {
        private const int mBottomDockHeight = 200;
        private const int WM_KEYDOWN = 0x100;

        public int LeftDockWidth { get; set; }

        private List<DockableWindow> mWindows = new List<DockableWindow>();
        private MdiClient mMdiClient;
        private bool mLayingOut = false;

        public DockableContainerForm()
        {
            IsMdiContainer = true;
            mMdiClient = Controls.OfType<MdiClient>().First();
            mMdiClient.SizeChanged += new EventHandler(OnLayoutChanged);
            Application.AddMessageFilter(this);
        }

        protected override void Dispose(bool disposing)
        {
            Application.RemoveMessageFilter(this);
            base.Dispose(disposing);
        }

        /// <summary>
        /// Offers a key pressed in a pane to the pane's ProcessCmdKey first, as Windows does. Under
        /// Mono each container control on the way up from the focused control (a UserControl holding
        /// a text box) first tries the shortcuts of every menu of the focused control's top-level
        /// form, and a pane's top-level form is this container, so this form's shortcuts (File >
        /// Save on Ctrl+S) would win over the pane's own keys.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            DockableWindow pane = m.Msg == WM_KEYDOWN ? mWindows.FirstOrDefault(window => window.ContainsFocus) : null;
            return pane != null && pane.PreviewCmdKey(ref m);
        }

        public DockableWindow CreateDockableWindow<T>(DockStyle dock, DockStyle dockSide, Form owner) where T : DockableWindow, new()
        {
            // Floating panes stay MDI children too: Mono cannot take a form out of an MDI container
            // once it is in, so a floating pane is simply one the layout leaves alone, and the
            // owner (the container in every call) needs no setting.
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

        private void OnLayoutChanged(object sender, EventArgs e)
        {
            LayoutWindows();
        }

        /// <summary>
        /// Where a pane goes when it floats: the bottom right corner, as big as it would be in the
        /// bottom strip. That corner is free unless the bottom strip is full, and a floating pane
        /// there stays visible while the Fill pane is the active one: under Mono the active MDI
        /// child is always the topmost, so a pane floating over the Fill pane would be hidden.
        /// </summary>
        internal Rectangle FloatingBounds(DockableWindow window)
        {
            Rectangle area = mMdiClient.ClientRectangle;
            return new Rectangle(area.Right - window.dockSize, area.Bottom - mBottomDockHeight, window.dockSize, mBottomDockHeight);
        }

        internal void LayoutWindows()
        {
            if (mLayingOut)
                return;
            mLayingOut = true;

            Rectangle rest = mMdiClient.ClientRectangle;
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
        private const int WM_NCLBUTTONUP = 0xA2;
        private const int WM_NCLBUTTONDBLCLK = 0xA3;
        private const int HTCAPTION = 2;

        internal DockStyle mDockStyle = DockStyle.None;
        internal DockStyle mDockSide = DockStyle.None;
        private bool mToggleDockOnButtonUp = false;
        private bool mPreviewingCmdKey = false;

        public int dockSize { get; set; }
        public bool IsUndockable { get; set; } = true;
        public bool TitleBarDockingEnabled { get; set; }
        public bool TitleBarWindowMoveEnabled { get; set; } = true;

        private DockableContainerForm DockContainer
        {
            get { return (DockableContainerForm)MdiParent; }
        }

        /// <summary>
        /// Runs the pane's ProcessCmdKey overrides on a key before the usual route does; the base
        /// (the menu shortcuts) is left to that route.
        /// </summary>
        internal bool PreviewCmdKey(ref Message m)
        {
            mPreviewingCmdKey = true;
            bool handled = ProcessCmdKey(ref m, (Keys)m.WParam.ToInt32() | ModifierKeys);
            mPreviewingCmdKey = false;
            return handled;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return !mPreviewingCmdKey && base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>Floats a docked pane, or docks a floating one on its dock side.</summary>
        public void ToggleDock()
        {
            if (mDockStyle != DockStyle.None)
            {
                if (!IsUndockable)
                    return;
                mDockStyle = DockStyle.None;
                Bounds = DockContainer.FloatingBounds(this);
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
            // hit code; it would otherwise maximize the pane. The pane moves only once the button-up
            // that follows has been handled: Mono matches that button-up against the title bar
            // buttons at the pane's new size and place, and could find the close button there.
            if (m.Msg == WM_NCLBUTTONDBLCLK && m.WParam.ToInt32() == HTCAPTION && TitleBarDockingEnabled)
            {
                mToggleDockOnButtonUp = true;
                return;
            }
            base.WndProc(ref m);
            if (m.Msg == WM_NCLBUTTONUP && mToggleDockOnButtonUp)
            {
                mToggleDockOnButtonUp = false;
                ToggleDock();
            }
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

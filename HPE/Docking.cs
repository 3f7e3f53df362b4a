using System;
using System.Windows.Forms;

namespace HPE
{
    /// <summary>An MDI container whose children are docked panes.</summary>
    public class DockableContainerForm : Form
    {
        public int LeftDockWidth { get; set; }

        public DockableContainerForm()
        {
            IsMdiContainer = true;
        }

        public DockableWindow CreateDockableWindow<T>(DockStyle dock, DockStyle dockSide, Form owner) where T : DockableWindow, new()
        {
            T window = new T();
            window.MdiParent = this;
            return window;
        }
    }

    /// <summary>A pane of a DockableContainerForm.</summary>
    public class DockableWindow : Form
    {
        public int dockSize { get; set; }
        public bool IsUndockable { get; set; } = true;
        public bool TitleBarDockingEnabled { get; set; }
        public bool TitleBarWindowMoveEnabled { get; set; } = true;

        public void ToggleDock()
        {
        }

        public DockStyle GetDockStyle()
        {
            return Dock;
        }
    }
}

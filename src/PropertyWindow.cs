/*
 * Shows one PropertyEditor per added object in a scrolling flow panel and keeps each editor as
 * wide as the panel allows. AddObject and RemoveObject keep the dictionary and the panel in step,
 * then rerun the width pass. OnShown also hooks that pass to panel resizes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using HPE;

namespace CalbeRa
{
    public partial class PropertyWindow : DockableWindow
    {
        /// <summary>
        /// Keyed by the edited object itself; Dictionary.Add throws if the same object is added
        /// again before it is removed.
        /// </summary>
        private Dictionary<Object, PropertyEditor> mEditors = new Dictionary<object, PropertyEditor>();

        public PropertyWindow() : base()
        {
            InitializeComponent();
        }


        protected override void OnShown(EventArgs e)
        {
            // Panel resizes only rerun the width pass from here on, so AddObject sizes its new
            // editor itself.
            mLayoutPanel.SizeChanged += mLayoutPanel_SizeChanged;


            base.OnShown(e);

        }

        public void AddObject(object obj, PropertyEditor.PropertyChanged propertyChangedEvent)
        {
			this.SuspendLayout();
			PropertyEditor pe = new PropertyEditor(obj, propertyChangedEvent);
			mLayoutPanel.Controls.Add(pe);
			// Index 0 puts the newest editor at the top of the flow.
			mLayoutPanel.Controls.SetChildIndex(pe, 0);

            mEditors.Add(obj, pe);

            mLayoutPanel_SizeChanged(this, new EventArgs());

            this.ResumeLayout();
            
        }

        public void RemoveObject(Object obj)
        {
            if (obj == null)
            {
                return;
            }

            PropertyEditor result = null;

            if (mEditors.TryGetValue(obj, out result))
            {
                this.SuspendLayout();
                mEditors.Remove(obj);
                mLayoutPanel.Controls.Remove(result);
                result.Dispose();
                mLayoutPanel_SizeChanged(this, new EventArgs());
                this.ResumeLayout();
            }

        }

        /// <summary>
        /// force all editors to be refreshed from objects
        /// </summary>
        public void ForceUpdateFormFromValues()
        {
           
            foreach (PropertyEditor editor in mEditors.Values)
            {
                editor.ForceUpdateFormFromValues();
            }
        }

        void mLayoutPanel_SizeChanged(object sender, EventArgs e)
        {
            int vertscrollwidth;

            foreach (KeyValuePair<object, PropertyEditor> kv in mEditors)
            {
                 // For example, a 194-wide panel with a visible 17-pixel scrollbar and margins of
                 // 3 and 3 gives an editor width of 194 - 17 - 6 = 171.
                 vertscrollwidth = mLayoutPanel.VerticalScroll.Visible ? SystemInformation.VerticalScrollBarWidth : 0;

                 kv.Value.Width = mLayoutPanel.Width - vertscrollwidth
                    - kv.Value.Margin.Left - kv.Value.Margin.Right;


            }
        }

        private void mBlockPropertyButton_Click(object sender, EventArgs e)
        {
            EngineInterface.RequestSelectedBlockId();
        }


    }
}

using System;
using System.IO;
using System.Windows.Forms;

using HPE;

namespace CalbeRa
{
    public partial class PropertyEditor : UserControl
    {
        /// <summary>
        /// Signature of the owner callback, taking no arguments; the owner must re-read its object
        /// to learn what changed.
        /// </summary>
        public delegate void PropertyChanged();

        private object mObject = null;
        private ValueEditorContainer mEditor;
        public event PropertyChanged PropertyChangedEvent;
        
       
        public PropertyEditor()
        {
            InitializeComponent();                      

        }

        /// <summary>
        /// Builds one container for obj, adds its child editors to the flow panel and forwards
        /// value changes to propertyChangedEvent, which may be null. obj must not be null, since
        /// its ToString becomes the title.
        /// </summary>
        public PropertyEditor(object obj, PropertyChanged propertyChangedEvent)
            : this()
        {
            
            mObject = obj;

            // create the editor
            mEditor = ValueEditorContainer.Create(mObject, ObjectValueChanged);
            mEditor.Title = mObject.ToString();
            // Hooked before the initial children are added so editors created later are also
            // placed in the panel.
            mEditor.EditorAdded += mEditor_EditorAdded;
                                    
            // add the editor to the panel
            foreach (ValueEditorContainer container in mEditor.Editors)
            {
                AddEditorToPanel(container);
            }
            
            // attach externally defined property changed event
            if (propertyChangedEvent != null)
                PropertyChangedEvent += propertyChangedEvent;
                          
        }

        private void AddEditorToPanel(ValueEditorContainer editor)
        {
            this.SuspendLayout();
            mLayoutPanel.Controls.Add(editor);
            // Any child resizing or hiding recomputes this control's height through OnNeedResize.
            editor.SizeChanged += new EventHandler(OnNeedResize);
            editor.VisibleChanged += new EventHandler(OnNeedResize);
            this.ResumeLayout();
        }

        /// <summary>
        /// force the children editors to be checked for changes
        /// helpful when new properties are added dynamically due to other properties
        /// e.g. control mapping object changed that caused new controlled objects
        /// </summary>
        public void ForceUpdateFormFromValues()
        {
            if (mEditor != null)
                mEditor.UpdateFormFromValues();
        }

        private void OnNeedResize(object sender, EventArgs e)
        {
            this.SuspendLayout();
            // calculate needed size.
            int totalHeight = 0;
            // Height is the sum of visible children plus their vertical margins, e.g. two editors
            // of 40 with margins 3 and 3 give 92; hidden editors add nothing, and no visible
            // editors gives height 0.
            foreach (ValueEditorContainer editor in mEditor.Editors)
            {                
                if (editor.Visible)
                {
                    totalHeight = totalHeight + editor.Height + editor.Margin.Top + editor.Margin.Bottom;
                }
            }
            
            this.Height = totalHeight;
	        this.ResumeLayout();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);



            this.SuspendLayout();
            //also resize the child editors
            if (mEditor != null)
            {

                foreach (ValueEditorContainer editor in mEditor.Editors)
                {
                    // Children track this control's width so the owning window's width reaches
                    // every row.
                    editor.Width = this.Width;            
                }
            }
            this.ResumeLayout();
            
        }

        private void ObjectValueChanged()
        {
            // forward to owning object changed event
            if (PropertyChangedEvent != null)
                PropertyChangedEvent();
        }

        void mEditor_EditorAdded(object sender, EditorAddedEventArgs e)
        {
            lock (mEditor)
            {
                int insertionIndex;
                // find instertion indext
                for (insertionIndex = 0; insertionIndex < mEditor.Editors.Count; insertionIndex++)
                {
                    if (e.NewEditor.Equals(mEditor.Editors[insertionIndex]))
                    {
                        // add and set child control
                        
                        AddEditorToPanel(e.NewEditor);
                        // The flow panel order follows the editor list, so the new editor takes
                        // its list index in the panel.
                        mLayoutPanel.Controls.SetChildIndex(e.NewEditor, insertionIndex);
                        break;
                    }
                }
            }

            // resize

            OnNeedResize(null, EventArgs.Empty);

        }

    }

}

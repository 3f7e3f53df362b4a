using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace HPE
{
    public class EditorAddedEventArgs : EventArgs
    {
        public ValueEditorContainer NewEditor { get; set; }
    }

    /// <summary>Edits an object's public read/write properties, one child editor a property.</summary>
    public class ValueEditorContainer : UserControl
    {
        public string Title { get; set; }
        public List<ValueEditorContainer> Editors { get; } = new List<ValueEditorContainer>();
        public event EventHandler<EditorAddedEventArgs> EditorAdded;

        public static ValueEditorContainer Create(object obj, Action valueChanged)
        {
            return new ValueEditorContainer();
        }

        public void UpdateFormFromValues()
        {
        }
    }

    public static class FileNameValueEditor
    {
        public static string RootDirectory { get; set; }
    }
}

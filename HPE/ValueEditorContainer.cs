/*
 * Builds a tree of WinForms editors over an object's data properties by reflection. Create makes a
 * root editor, and CreateEditor picks one of these by the property's type and attributes: a check
 * box, a drop-down, a text box, a list with an Add button, or nested property editors. Each editor
 * reads and writes through getter and setter closures that call the owner again on every access,
 * so a nested object or list item that is replaced later is still reached. An edit goes through
 * Commit to the setter and then to the shared valueChanged callback. UpdateFormFromValues pushes
 * the object back into the controls with mUpdating set, so the events those controls fire do not
 * write anything back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace HPE
{
    /// <summary>
    /// Carries a list row made by the Add button; AddEditor re-raises the event at every level, so
    /// a handler on the root receives rows from any depth.
    /// </summary>
    public class EditorAddedEventArgs : EventArgs
    {
        public ValueEditorContainer NewEditor { get; set; }
    }

    /// <summary>
    /// Marks a property edited with a drop-down whose choices come from a public static method, named
    /// with its full type name ("CalbeRa.MainForm.GetSkyboxTextures") and taking (PropertyInfo, object
    /// owner, int index). It returns List&lt;string&gt;, List&lt;Tuple&lt;string, Image&gt;&gt; (a preview
    /// beside each name) or List&lt;HPStringPair&gt; (mKey is stored, mValue shown).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ValueChoicesAttribute : Attribute
    {
        public string Provider { get; private set; }

        public ValueChoicesAttribute(string provider)
        {
            Provider = provider;
        }
    }

    /// <summary>Edits an object's public read/write properties, one child editor a property.</summary>
    public class ValueEditorContainer : UserControl
    {
        /// <summary>
        /// Height of one row; an editor that holds others stacks them below a title row of this
        /// height.
        /// </summary>
        private const int RowHeight = 24;
        private const int Indent = 12;

        /// <summary>A drop-down entry: Value is stored in the property, Text shown.</summary>
        private class Choice
        {
            public string Value;
            public string Text;
            /// <summary>
            /// Drawn only when the provider returns List&lt;Tuple&lt;string, Image&gt;&gt;, since
            /// only then is the combo owner-drawn.
            /// </summary>
            public Image Image;

            public override string ToString()
            {
                return Text;
            }
        }

        private Label mLabel = new Label();
        // the text box, check box or drop-down; null when this editor holds editors (object, list, root)
        private Control mValueControl;
        private Button mAddButton;
        private Type mType;
        private Func<object> mGetValue;
        private Action<object> mSetValue;
        private Action mValueChanged;
        private PropertyInfo mProperty;
        /// <summary>
        /// Returns the object that owns mProperty and is passed to the choices provider; null for
        /// list items, which never have a provider.
        /// </summary>
        private Func<object> mOwner;
        private MethodInfo mChoicesProvider;
        /// <summary>
        /// Set when no value control was made; only then does ArrangeEditors lay out the children
        /// and size this editor to them.
        /// </summary>
        private bool mHoldsEditors;
        /// <summary>
        /// True while UpdateFormFromValues writes into the controls, so the change events they
        /// raise make Commit and WriteText do nothing.
        /// </summary>
        private bool mUpdating;
        // a text box's value at its last commit: what is typed is written before it is committed
        private object mCommittedValue;
        /// <summary>
        /// Guards against re-entry: setting a child's bounds or this editor's Height raises
        /// SizeChanged, which leads back to ArrangeEditors.
        /// </summary>
        private bool mArranging;

        public string Title
        {
            get { return mLabel.Text; }
            set { mLabel.Text = value; }
        }

        public List<ValueEditorContainer> Editors { get; } = new List<ValueEditorContainer>();
        public event EventHandler<EditorAddedEventArgs> EditorAdded;

        /// <summary>
        /// Private, because only Create and CreateEditor fill in the delegates an editor needs.
        /// </summary>
        private ValueEditorContainer()
        {
            Size = new Size(300, RowHeight);
            mLabel.AutoEllipsis = true;
            Controls.Add(mLabel);
        }

        /// <summary>
        /// The editor of obj: its Editors edit obj's properties, each commit calls valueChanged.
        /// </summary>
        public static ValueEditorContainer Create(object obj, Action valueChanged)
        {
            // The root has no getter, type or value control and never sets mHoldsEditors, so it
            // neither shows, lays out nor sizes its editors; when obj is null it has none.
            ValueEditorContainer root = new ValueEditorContainer();
            root.mValueChanged = valueChanged;
            root.AddPropertyEditors(() => obj);
            return root;
        }

        /// <summary>
        /// The checks run in order, so a ValueChoices attribute wins over the type: a bool with the
        /// attribute gets a drop-down. Any type not matched falls through to nested property
        /// editors of its current value, which gets none when that value is null.
        /// </summary>
        private static ValueEditorContainer CreateEditor(string title, Type type, Func<object> getValue, Action<object> setValue,
            PropertyInfo property, Func<object> owner, Action valueChanged)
        {
            ValueEditorContainer editor = new ValueEditorContainer();
            editor.Title = title;
            editor.mType = type;
            editor.mGetValue = getValue;
            editor.mSetValue = setValue;
            editor.mProperty = property;
            editor.mOwner = owner;
            editor.mValueChanged = valueChanged;

            ValueChoicesAttribute choices = property == null ? null : property.GetCustomAttribute<ValueChoicesAttribute>();
            if (choices != null)
            {
                editor.mChoicesProvider = FindProvider(choices.Provider);
                ComboBox combo = editor.CreateComboBox();
                // The return type is compared exactly, so a provider declared with any other type
                // gets plain text rows; owner-drawn rows are 32 pixels high to fit the preview.
                if (editor.mChoicesProvider != null && editor.mChoicesProvider.ReturnType == typeof(List<Tuple<string, Image>>))
                {
                    combo.DrawMode = DrawMode.OwnerDrawFixed;
                    combo.ItemHeight = 32;
                    combo.DrawItem += editor.Combo_DrawItem;
                }
            }
            else if (type == typeof(bool))
            {
                CheckBox check = new CheckBox();
                // Commits on every toggle; the toggles UpdateFormFromValues makes are stopped
                // inside Commit.
                check.CheckedChanged += (s, e) => editor.Commit(check.Checked);
                editor.AddValueControl(check);
            }
            else if (type.IsEnum)
            {
                editor.CreateComboBox();
            }
            else if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(SerializableList<>))
            {
                editor.mAddButton = new Button();
                editor.mAddButton.Text = "Add";
                // Width - 60 with a width of 58 leaves a 2-pixel right margin, and the anchor
                // keeps the button there as the editor widens.
                editor.mAddButton.SetBounds(editor.Width - 60, 1, 58, RowHeight - 2);
                editor.mAddButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                editor.mAddButton.Click += editor.AddButton_Click;
                editor.Controls.Add(editor.mAddButton);
                // One row is built for each item present now; each row's getter indexes the list
                // again on every access.
                IList list = (IList)getValue();
                for (int i = 0; list != null && i < list.Count; i++)
                {
                    editor.AddEditor(editor.CreateItemEditor(i));
                }
            }
            else if (type == typeof(string) || type.IsPrimitive)
            {
                TextBox text = new TextBox();
                // Each keystroke is written to the object at once, but Commit and the callback run
                // only on Enter or when focus leaves.
                text.TextChanged += (s, e) => editor.WriteText();
                text.KeyDown += editor.Text_KeyDown;
                text.LostFocus += (s, e) => editor.CommitText();
                editor.AddValueControl(text);
            }
            else
            {
                editor.AddPropertyEditors(getValue);
            }

            // No value control means this editor is a list or nested object; its title spans the
            // width, less 62 pixels for the Add button when there is one.
            if (editor.mValueControl == null)
            {
                editor.mHoldsEditors = true;
                editor.mLabel.SetBounds(0, 4, editor.Width - (editor.mAddButton != null ? 62 : 0), RowHeight - 6);
                editor.mLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                editor.ArrangeEditors();
            }
            editor.UpdateFormFromValues();
            return editor;
        }

        private static MethodInfo FindProvider(string name)
        {
            // Splits at the last dot: "A.B.Type.Method" looks up type "A.B.Type" and method
            // "Method". The first assembly that has the type decides; a missing method yields
            // null, and GetChoices then offers no choices.
            int dot = name.LastIndexOf('.');
            // HPE cannot reference the editor, so the type is looked up among the loaded assemblies.
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(name.Substring(0, dot));
                if (type != null)
                {
                    return type.GetMethod(name.Substring(dot + 1), BindingFlags.Public | BindingFlags.Static);
                }
            }
            return null;
        }

        private void AddPropertyEditors(Func<object> owner)
        {
            // owner is called once here only to pick the properties from the object's runtime
            // type; the closures call owner again on each read and write.
            object obj = owner();
            if (obj == null)
            {
                return;
            }
            foreach (PropertyInfo property in HPSerializable.GetDataProperties(obj.GetType()))
            {
                AddEditor(CreateEditor(property.Name, property.PropertyType, () => property.GetValue(owner()),
                    value => property.SetValue(owner(), value), property, owner, mValueChanged));
            }
        }

        private ValueEditorContainer CreateItemEditor(int index)
        {
            Type itemType = mType.GetGenericArguments()[0];
            // The title is the position, e.g. "[2]"; the index is fixed when the row is made, so
            // the row edits whatever item sits at that position.
            return CreateEditor("[" + index + "]", itemType, () => ((IList)mGetValue())[index],
                value => ((IList)mGetValue())[index] = value, null, null, mValueChanged);
        }

        private void AddEditor(ValueEditorContainer editor)
        {
            Editors.Add(editor);
            // An editor made by Create hands its editors to the caller's panel; the others show them.
            if (mGetValue != null)
            {
                Controls.Add(editor);
                // A child's height change re-stacks this editor, and this editor's new height does
                // the same for its own parent.
                editor.SizeChanged += (s, e) => ArrangeEditors();
            }
            // Subscribed at every level, so EditorAdded bubbles up from any depth.
            editor.EditorAdded += (s, e) => OnEditorAdded(e.NewEditor);
        }

        private void OnEditorAdded(ValueEditorContainer newEditor)
        {
            if (EditorAdded != null)
            {
                EditorAdded(this, new EditorAddedEventArgs() { NewEditor = newEditor });
            }
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            IList list = (IList)mGetValue();
            if (list == null)
            {
                // A null list is created and stored through the setter first, so the new item
                // lands in the list the object holds.
                list = (IList)Activator.CreateInstance(mType);
                mSetValue(list);
            }
            Type itemType = mType.GetGenericArguments()[0];
            // A string item starts as "", because string has no parameterless constructor; every
            // other item type is built by Activator and needs one.
            list.Add(itemType == typeof(string) ? "" : Activator.CreateInstance(itemType));

            // The new item is last, so its row gets index Count - 1, e.g. 3 for a list that now
            // holds four items.
            ValueEditorContainer row = CreateItemEditor(list.Count - 1);
            AddEditor(row);
            ArrangeEditors();
            OnEditorAdded(row);
            mValueChanged();
        }

        /// <summary>Stacks the editors below the title, indented, and fits the height to them.</summary>
        private void ArrangeEditors()
        {
            if (!mHoldsEditors || mArranging)
            {
                return;
            }
            mArranging = true;
            // For example, children 24, 72 and 24 pixels high are placed at y = 24, 48 and 120,
            // and Height becomes 144; each child is indented by 12 and is Width - 12 wide.
            int y = RowHeight;
            foreach (ValueEditorContainer editor in Editors)
            {
                editor.SetBounds(Indent, y, Width - Indent, editor.Height);
                y += editor.Height;
            }
            Height = y;
            mArranging = false;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Both are called; each does nothing for the other kind of editor.
            ArrangeEditors();
            ArrangeValueControl();
        }

        /// <summary>The name takes two fifths of the width, the value the rest.</summary>
        private void ArrangeValueControl()
        {
            if (mValueControl != null)
            {
                // For example, a width of 300 gives a 120-pixel label and a value control at x =
                // 120 that is 178 pixels wide.
                int labelWidth = Width * 2 / 5;
                mLabel.SetBounds(0, 4, labelWidth, RowHeight - 6);
                mValueControl.SetBounds(labelWidth, 2, Width - labelWidth - 2, RowHeight - 4);
            }
        }

        private void AddValueControl(Control control)
        {
            Controls.Add(control);
            mValueControl = control;
            ArrangeValueControl();
        }

        private ComboBox CreateComboBox()
        {
            ComboBox combo = new ComboBox();
            // DropDownList allows only listed entries; a pick commits the Choice's stored Value,
            // or for an enum the enum value itself.
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.SelectedIndexChanged += (s, e) =>
            {
                Choice choice = combo.SelectedItem as Choice;
                Commit(choice != null ? choice.Value : combo.SelectedItem);
            };
            AddValueControl(combo);
            return combo;
        }

        private void Combo_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                Choice choice = (Choice)((ComboBox)sender).Items[e.Index];
                int x = e.Bounds.X + 2;
                if (choice.Image != null)
                {
                    // The preview is a square the height of the row, and the text starts 2 pixels
                    // after it.
                    e.Graphics.DrawImage(choice.Image, x, e.Bounds.Y, e.Bounds.Height, e.Bounds.Height);
                    x += e.Bounds.Height + 2;
                }
                TextRenderer.DrawText(e.Graphics, choice.Text, e.Font, new Point(x, e.Bounds.Y + 2), e.ForeColor);
            }
            e.DrawFocusRectangle();
        }

        private void Text_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                CommitText();
                // The key is handled here once the text is committed, so it does not reach the
                // text box.
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Writes what a commit would make of the text box's value as it is typed (the committed value
        /// while it does not parse), without the callback, so that the object holds it before the
        /// commit: the script editor saves without one under Mono, where the Enter it sends first
        /// comes too late.
        /// </summary>
        private void WriteText()
        {
            object value;
            if (!mUpdating)
            {
                // A text that does not parse writes back the last committed value; for an int
                // property, "12a" leaves the last committed number in the object.
                mSetValue(TryParseText(out value) ? value : mCommittedValue);
            }
        }

        /// <summary>Commits the text box's value when it changed; a value that does not parse reverts.</summary>
        private void CommitText()
        {
            object value;
            if (!TryParseText(out value))
            {
                // Re-reads the object, which WriteText kept at the committed value, and so puts
                // that value back in the text box.
                UpdateFormFromValues();
            }
            else if (FormatValue(value) != FormatValue(mCommittedValue))
            {
                mCommittedValue = value;
                Commit(value);
            }
        }

        private bool TryParseText(out object value)
        {
            try
            {
                // The invariant culture makes "1.5" parse the same everywhere. Only format and
                // overflow failures count as not parsing: "" for an int, or "300" for a byte.
                value = Convert.ChangeType(mValueControl.Text, mType, CultureInfo.InvariantCulture);
                return true;
            }
            catch (Exception e) when (e is FormatException || e is OverflowException)
            {
                value = null;
                return false;
            }
        }

        private void Commit(object value)
        {
            if (mUpdating)
            {
                return;
            }
            mSetValue(value);
            mValueChanged();
        }

        private static string FormatValue(object value)
        {
            // Null formats as "", so null and an empty string compare equal in CommitText.
            return Convert.ToString(value, CultureInfo.InvariantCulture) ?? "";
        }

        /// <summary>Re-reads every value, and every choice list, into the controls.</summary>
        public void UpdateFormFromValues()
        {
            // Covers only this editor's own controls; each child sets its own flag when it is
            // updated below.
            mUpdating = true;
            object value = mGetValue == null ? null : mGetValue();
            if (mValueControl is CheckBox)
            {
                ((CheckBox)mValueControl).Checked = (bool)value;
            }
            else if (mValueControl is ComboBox)
            {
                ComboBox combo = (ComboBox)mValueControl;
                combo.BeginUpdate();
                combo.Items.Clear();
                if (mType.IsEnum)
                {
                    foreach (object item in Enum.GetValues(mType))
                    {
                        combo.Items.Add(item);
                    }
                    // a combination of flags is not among the names
                    if (!combo.Items.Contains(value))
                    {
                        combo.Items.Add(value);
                    }
                    combo.SelectedItem = value;
                }
                else
                {
                    foreach (Choice choice in GetChoices())
                    {
                        combo.Items.Add(choice);
                    }
                    string text = FormatValue(value);
                    // An entry is matched by its stored Value, not by the Text shown.
                    Choice selected = combo.Items.Cast<Choice>().FirstOrDefault(c => c.Value == text);
                    // a value the list does not offer (yet) is still shown
                    if (selected == null)
                    {
                        selected = new Choice() { Value = text, Text = text };
                        combo.Items.Add(selected);
                    }
                    combo.SelectedItem = selected;
                }
                combo.EndUpdate();
            }
            else if (mValueControl != null)
            {
                mValueControl.Text = FormatValue(value);
                // Records the value shown, so CommitText compares later edits against what the
                // object holds.
                mCommittedValue = value;
            }
            mUpdating = false;

            foreach (ValueEditorContainer editor in Editors)
            {
                editor.UpdateFormFromValues();
            }
        }

        private List<Choice> GetChoices()
        {
            List<Choice> choices = new List<Choice>();
            // The provider is called again on every refresh with (property, owner, -1), so its
            // list can change between refreshes; no provider or a null result gives no choices,
            // and then only the current value is listed.
            IEnumerable items = mChoicesProvider == null ? null :
                (IEnumerable)mChoicesProvider.Invoke(null, new object[] { mProperty, mOwner(), -1 });
            if (items == null)
            {
                return choices;
            }
            foreach (object item in items)
            {
                if (item is Tuple<string, Image>)
                {
                    Tuple<string, Image> tuple = (Tuple<string, Image>)item;
                    choices.Add(new Choice() { Value = tuple.Item1, Text = tuple.Item1, Image = tuple.Item2 });
                }
                else if (item is HPStringPair)
                {
                    HPStringPair pair = (HPStringPair)item;
                    choices.Add(new Choice() { Value = pair.mKey, Text = pair.mValue });
                }
                else
                {
                    // An item that is neither a tuple nor a pair is taken as a string, used both
                    // as the stored value and as the text shown.
                    choices.Add(new Choice() { Value = (string)item, Text = (string)item });
                }
            }
            return choices;
        }
    }

    public static class FileNameValueEditor
    {
        public static string RootDirectory { get; set; }
    }
}

/*
 * Tests PropertyEditor, which builds one titled ValueEditorContainer per field of an object and
 * reports each committed change through a callback. The helpers here are also used by
 * ScriptSaveTests. They find an editor's control by the field name in its title, and they raise
 * protected Control events through reflection to simulate typing. The tests cover committing and
 * reverting text, adding list items, a combo box fed from a provider list, and the path from a
 * changed property to the engine.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using HPE;
using Xunit;

namespace CalbeRa.Tests
{
    public class PropertyEditorTests
    {
        internal static T Control<T>(Control parent, string title) where T : Control
        {
            // Single fails if the container holds no control of type T, or more than one.
            return Panes.All<ValueEditorContainer>(parent).First(e => e.Title == title).Controls.OfType<T>().Single();
        }

        internal static void Raise(Control control, string method, params object[] args)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, args);
        }

        /// <summary>
        /// Raises both Enter and loss of focus, the two ways a typed value can be committed, so a
        /// test can check that it is committed only once.
        /// </summary>
        internal static void Type(TextBox box, string text)
        {
            box.Text = text;
            Raise(box, "OnKeyDown", new KeyEventArgs(Keys.Enter));
            Raise(box, "OnLostFocus", System.EventArgs.Empty);
        }

        [Fact]
        public void TextEditIsCommittedOnceAndABadNumberReverts()
        {
            ScoreSystemSettings settings = new ScoreSystemSettings();
            int calls = 0;
            PropertyEditor editor = new PropertyEditor(settings, () => calls++);

            Type(Control<TextBox>(editor, "mResourceGrowthSlope"), "2.5");
            Assert.Equal(2.5f, settings.mResourceGrowthSlope);
            // Enter and the lost focus after it commit the value once, so the callback runs once.
            Assert.Equal(1, calls);

            TextBox step = Control<TextBox>(editor, "mWaveStep");
            Type(step, "1.5");
            // 1.5 is not taken for mWaveStep: the field stays 0, the box reverts to "0" and no
            // callback runs.
            Assert.Equal(0, settings.mWaveStep);
            Assert.Equal("0", step.Text);
            Assert.Equal(1, calls);
        }

        [Fact]
        public void AddedListItemIsAnnouncedAndEdited()
        {
            BlockTransformEvents events = new BlockTransformEvents();
            events.mEventMap.Add(new HPStringPair() { mKey = "a", mValue = "1" });
            int calls = 0;
            PropertyEditor editor = new PropertyEditor(events, () => calls++);
            ValueEditorContainer root = (ValueEditorContainer)typeof(PropertyEditor)
                .GetField("mEditor", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(editor);
            List<ValueEditorContainer> added = new List<ValueEditorContainer>();
            root.EditorAdded += (s, e) => added.Add(e.NewEditor);

            // The button of a list field appends an item and raises EditorAdded once with the
            // editor of the new item.
            Control<Button>(editor, "mEventMap").PerformClick();

            Assert.Equal(2, events.mEventMap.Count);
            Assert.Single(added);
            Type(Control<TextBox>(added[0], "mKey"), "b");
            Assert.Equal("b", events.mEventMap[1].mKey);
            Assert.Equal("a", events.mEventMap[0].mKey);
            // Two calls are counted: one for the added item and one for the edited key.
            Assert.Equal(2, calls);
        }

        [Fact]
        public void MarkedPropertyOffersItsProvidersList()
        {
            // The list returned here is the one the editor reads, so changing it changes what the
            // combo offers.
            List<string> skyboxes = MainForm.GetSkyboxTextures(null, null, -1);
            skyboxes.Clear();
            skyboxes.AddRange(new[] { "", "sky_a" });
            GameWorldProperties world = new GameWorldProperties() { mSkyboxTexture = "sky_b" };
            PropertyEditor editor = new PropertyEditor(world, null);

            // sky_b is added after the editor is built; ForceUpdateFormFromValues makes the combo
            // take in the new entry and select the stored value.
            skyboxes.Add("sky_b");
            editor.ForceUpdateFormFromValues();

            ComboBox combo = Control<ComboBox>(editor, "mSkyboxTexture");
            Assert.Equal(skyboxes, combo.Items.Cast<object>().Select(i => i.ToString()));
            Assert.Equal("sky_b", combo.SelectedItem.ToString());
        }

        [Fact]
        public void ChangedPropertiesReachTheEngine()
        {
            List<string> skyboxes = MainForm.GetSkyboxTextures(null, null, -1);
            skyboxes.Clear();
            skyboxes.AddRange(new[] { "", "sky_a" });
            GameWorldProperties world = new GameWorldProperties();
            // The callback is the object's own OnPropertyChanged, which sends the change to the
            // engine.
            PropertyEditor editor = new PropertyEditor(world, world.OnPropertyChanged);

            using (FakeEngine engine = new FakeEngine())
            {
                Control<ComboBox>(editor, "mSkyboxTexture").SelectedIndex = 1;

                // The message name comes first and the serialized object second; importing the
                // object back shows the selected skybox sky_a.
                System.Tuple<string, byte[]> sent = engine.Read();
                Assert.Equal("setgameobjectproperties", sent.Item1);
                HPSerializable imported = new HPSerializable();
                Assert.True(HPSerializable.ImportFromBinaryBytes(ref imported, sent.Item2));
                Assert.Equal("sky_a", ((GameWorldProperties)imported).mSkyboxTexture);
            }
        }
    }
}

/*
 * Tests FormationChooser round trips inside a ScriptEditorWindow, reaching private members of the
 * window and the chooser through reflection. The constructor fills the static
 * ScriptEditorWindow.MobDescriptions list that every test shares, and Dispose clears it again, so
 * each test starts from the same three mobs. One test writes an A1_B2 wave through
 * FinalizeFormations and loads it back. The others check how the chooser treats a mob the list
 * lacks and a quantity that doesn't parse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using HPE;
using Xunit;

namespace CalbeRa.Tests
{
    public class FormationChooserTests : IDisposable
    {
        private readonly ScriptEditorWindow mWindow;

        public FormationChooserTests()
        {
            ScriptEditorWindow.MobDescriptions.Clear();
            ScriptEditorWindow.MobDescriptions.Add(new MobDescription { mMobName = "Grunt" });
            // Only Swarm carries the group ability, which the written spawn event must copy.
            ScriptEditorWindow.MobDescriptions.Add(new MobDescription { mMobName = "Swarm", mAbility = MobAbility.MobAbility_Group });
            ScriptEditorWindow.MobDescriptions.Add(new MobDescription { mMobName = "Tank" });
            mWindow = new ScriptEditorWindow();
            // SetupPanels gets an empty script, so the window's event list starts empty.
            Call("SetupPanels", new MissionScriptDescription(), "");
        }

        public void Dispose()
        {
            // The window is registered as an application message filter, so it is removed from the
            // filters before it is disposed.
            Application.RemoveMessageFilter(mWindow);
            mWindow.Dispose();
            ScriptEditorWindow.MobDescriptions.Clear();
        }

        private object Call(string method, params object[] args)
        {
            return typeof(ScriptEditorWindow).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mWindow, args);
        }

        private static FieldInfo Field(Type type, string name)
        {
            return type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
        }

        /// <summary>A new wave as the event list makes it: a chooser in the editor panel, the block appended.</summary>
        private FormationChooser NewWave()
        {
            FormationChooser fc = (FormationChooser)Call("MakeNewFormationChooser");
            ((FlowLayoutPanel)Field(typeof(ScriptEditorWindow), "mEditorLayoutPanel").GetValue(mWindow)).Controls.Add(fc);
            // Index 0 points the window at the block just made, which FinalizeFormations then
            // writes.
            Field(typeof(ScriptEditorWindow), "mSelectedIndex").SetValue(mWindow, 0);
            return fc;
        }

        private static MobDescription Mob(string name)
        {
            return ScriptEditorWindow.MobDescriptions.Find(m => m.mMobName == name);
        }

        [Fact]
        public void A1B2WaveIsWrittenInOrderAndLoadsBackIntoTheChooser()
        {
            FormationChooser fc = NewWave();
            fc.SelectedFormation = "A1_B2";
            fc.FormationQuantity = 2;
            fc.FormationSpawnInterval = 3;
            fc.DelayBetweenFormations = 7;
            fc.FormationEntrySpawn = "In";
            fc.FormationExitSpawn = "Out";
            fc.SelectedMobTypeA = Mob("Swarm");
            fc.SetSubMobs("A", new SerializableList<int> { 2 }, new SerializableList<float> { 0.5f }, new SerializableList<string> { "Tank" });
            fc.SelectedMobTypeB = Mob("Tank");
            fc.MobHealthScaleTypeB = 1.5f;
            fc.SelectedMobTypeC = Mob("Swarm");
            fc.SetSubMobs("C", new SerializableList<int> { 4 }, new SerializableList<float> { 1 }, new SerializableList<string> { "Grunt" });

            mWindow.FinalizeFormations();

            var events = ((MissionScriptDescription)Field(typeof(ScriptEditorWindow), "mMissionScriptDescription").GetValue(mWindow)).mScriptEvents;
            Type M = typeof(FormationScriptMarker), S = typeof(SpawnGroundMobsEvent), W = typeof(WaitTimeMissionEvent);
            // Expected order for A1_B2 with quantity 2: a marker, the wave event and its formation
            // data come first. Each formation then spawns A, waits the 3 s spawn interval and
            // spawns B twice, with the 7 s delay between the two formations, and a closing marker
            // ends the block.
            Assert.Equal(new[] { M, typeof(WaveMissionEvent), typeof(FormationScriptData), S, W, S, S, W, S, W, S, S, M }, events.Select(e => e.GetType()));
            // Type C was set, but A1_B2 names no C slot, so no C spawns appear.
            Assert.Equal(new[] { "Swarm", "Tank", "Tank", "Swarm", "Tank", "Tank" }, events.OfType<SpawnGroundMobsEvent>().Select(s => s.mMobName));
            Assert.Equal(new[] { 3f, 7f, 3f }, events.OfType<WaitTimeMissionEvent>().Select(w => w.mWaitTime));
            // events[3] is the first spawn, the Swarm of slot A; it carries A's sub-mobs, the
            // group ability as a byte and the entry spawn.
            SpawnGroundMobsEvent swarm = (SpawnGroundMobsEvent)events[3];
            Assert.Equal(new[] { "Tank" }, swarm.mSubMobTypes);
            Assert.Equal((byte)MobAbility.MobAbility_Group, swarm.mAbility);
            Assert.Equal("In", swarm.mEntrySpawnName);

            // The editors are removed first, so the load below builds exactly one chooser from
            // block 0.
            Call("RemoveFormationEditors");
            Call("LoadFormationData", 0);
            FormationChooser loaded = ((List<FormationChooser>)Field(typeof(ScriptEditorWindow), "mCurrentFormationChoosers").GetValue(mWindow)).Single();
            Assert.Equal("A1_B2", loaded.SelectedFormation);
            Assert.Equal(2, loaded.FormationQuantity);
            Assert.Equal(3f, loaded.FormationSpawnInterval);
            Assert.Equal(7f, loaded.DelayBetweenFormations);
            Assert.Equal("Out", loaded.FormationExitSpawn);
            Assert.Equal("Swarm", loaded.SelectedMobTypeA.mMobName);
            Assert.Equal("Tank", loaded.SelectedMobTypeB.mMobName);
            Assert.Equal(1.5f, loaded.MobHealthScaleTypeB);
            Assert.Equal(new[] { "Tank" }, loaded.GetSubMobTypes("A"));
            Assert.Equal(new[] { 2 }, loaded.GetSubMobCounts("A"));
            Assert.Equal(new[] { 0.5f }, loaded.GetSubMobHealthScales("A"));
            Assert.Empty(loaded.GetSubMobTypes("B"));
            // Slot C's sub-mobs come back although no C mob was spawned, so the written events
            // hold them apart from the spawns.
            Assert.Equal(new[] { "Grunt" }, loaded.GetSubMobTypes("C"));
            Assert.Equal(new[] { 4 }, loaded.GetSubMobCounts("C"));
        }

        [Fact]
        public void MobTheListDoesNotHoldKeepsTheChosenMob()
        {
            FormationChooser fc = NewWave();
            fc.SelectedMobTypeA = Mob("Tank");
            // Ghost is not in MobDescriptions, so this assignment leaves Tank selected.
            fc.SelectedMobTypeA = new MobDescription { mMobName = "Ghost" };
            Assert.Equal("Tank", fc.SelectedMobTypeA.mMobName);
        }

        [Fact]
        public void QuantityThatDoesNotParseReadsAsOne()
        {
            FormationChooser fc = NewWave();
            TextBox quantity = (TextBox)Field(typeof(FormationChooser), "mFormationQuantity").GetValue(fc);
            // The text is written straight into the private box, as typing would.
            quantity.Text = "two";

            // A quantity that doesn't parse reads as 1, and the box is rewritten to "1".
            Assert.Equal(1, fc.FormationQuantity);
            Assert.Equal("1", quantity.Text);
        }
    }
}

/*
 * Edits either a mission description or a mission script, depending on the type of object created
 * or loaded, and saves it back to XML. A mission gets a single PropertyEditor. A script gets a
 * numbered button list on the left, with one button per top-level event or per formation block,
 * and the editor for the selected item on the right. Button tags hold indices into mScriptEvents,
 * and UpdateListLayoutControls rewrites them after every change. A formation block sits between
 * two FormationScriptMarker events, and FormationChooser controls edit it. FinalizeFormations
 * rebuilds the block at mSelectedIndex from those choosers, so it must run before the choosers are
 * removed or the selection moves.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using HPE;

namespace CalbeRa
{
    public partial class ScriptEditorWindow : DockableWindow, IMessageFilter
    {
        // Stores [object]->[PropertyEditor] hash for each panel
        private Dictionary<object, Dictionary<object, PropertyEditor>> mPanelEditors = new Dictionary<object, Dictionary<object, PropertyEditor>>();
        /// <summary>
        /// Choosers for the formation block currently shown in the editor panel. FinalizeFormations
        /// turns them into script events, and RemoveFormationEditors empties the list. When the
        /// list is empty, finalizing does nothing.
        /// </summary>
        private List<FormationChooser> mCurrentFormationChoosers = new List<FormationChooser>();
        public static bool UpdatedMobDescriptions = false;
        public static List<MobDescription> MobDescriptions = new List<MobDescription>();
        public static float TowerDpsPerResource = 0;
        public static float TowerRange = 0;
        /// <summary>
        /// This field is static, so each new window replaces the one instance that every window
        /// shares.
        /// </summary>
        public static FormationTypes FormationTypes;
        /// <summary>
        /// Passed by ref to both load and save, so notes read from a loaded file are written back
        /// out when it is saved.
        /// </summary>
        private string mMissionScriptNotes = null;

        /// <summary>
        /// After Reset and SetupPanels, at most one of these two is non-null, and that one decides
        /// the save dialog and which panels are shown.
        /// </summary>
        private MissionDescription mMissionDescription = null;
        private MissionScriptDescription mMissionScriptDescription = null;
        /// <summary>
        /// The object that is actually serialized on save: either the mission or the script
        /// description.
        /// </summary>
        private object mCurrentDescription = null;
        /// <summary>
        /// An empty string means the document has no path yet, so saving opens a dialog first. Save
        /// As clears it to force that dialog.
        /// </summary>
        private string mFileLocation = "";
        /// <summary>
        /// Used as the list label for formation blocks and as the first entry of the new-event
        /// dialog, where the chosen text is compared against it.
        /// </summary>
        private const string cWaveFormationEventString = "WaveFormationEvent";
        /// <summary>
        /// Namespace prefix that is stripped from event type names before display and added back to
        /// map a dialog choice to a Type.
        /// </summary>
        private const string cScriptEventPrefix = "HPE.";
        private string mWindowText = "Untitled";

        private Button mSelectedButton = null;
        /// <summary>
        /// Index in mScriptEvents of the selected item, or -1 when nothing is selected. It equals
        /// mScriptEvents.Count when a new formation has not been finalized yet, which tells
        /// FinalizeFormations to append instead of replace.
        /// </summary>
        private int mSelectedIndex = -1;

        /// <summary>
        /// True while an insert is running. It makes the drop handler take its source and target
        /// from mInsertButtonPair instead of the mouse, and it stops the new button from being
        /// scrolled into view.
        /// </summary>
        private bool mInsertingEvent = false;

        /// <summary>
        /// Key is the button that was selected when the insert began (the drop target). Value is
        /// the button just appended for the new event (the one that is moved).
        /// </summary>
        private KeyValuePair<Button, Button> mInsertButtonPair = new KeyValuePair<Button, Button>();
        /// <summary>
        /// Disposed and replaced whenever the tool is opened again or another file is loaded, so it
        /// never keeps showing an old description.
        /// </summary>
        private ScriptAnalysisWindow scriptAnalysisWindow;

        /// <summary>
        /// When false, OnButtonClick skips FinalizeFormations, so edits in the current choosers are
        /// dropped. RefreshWithoutSaving sets it only for the duration of one call.
        /// </summary>
        private bool saveFormation = true;


        public ScriptEditorWindow()
        {
            InitializeComponent();
            // Only the mission and editor panels get an editor map. The list panel holds buttons,
            // so AddObject and the resize handler ignore it.
            mPanelEditors.Add(mMissionLayoutPanel, new Dictionary<object, PropertyEditor>());
            mPanelEditors.Add(mEditorLayoutPanel, new Dictionary<object, PropertyEditor>());

            // Registers for every message in the application, so PreFilterMessage can clear the
            // status text on any left click.
            Application.AddMessageFilter(this);
            this.Text = mWindowText;
            MissionDescription md = new MissionDescription();
            // The window opens on a blank mission. Reset is not needed here because nothing is
            // loaded yet.
            SetupPanels(md, ""); // Make new file right away
            mListLayoutPanel.AllowDrop = true;
            FormationTypes = new FormationTypes();
            mWaveKillBonusButton.Visible = false;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Ctrl+S goes through the same path as the Save button. The null EventArgs is never
            // read there.
            if (keyData == (Keys.Control | Keys.S))
            {
                mSaveToolStripButton_Click(this, null);
                return true;
            }

            if (keyData == Keys.LButton)
            {
                mToolStripStatusLabel.Text = "";
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        public bool PreFilterMessage(ref Message m)
        {
            // Returning false lets the click carry on to its control. The only effect is clearing
            // a message such as "File saved." on the next click.
            if (m.Msg == 0x201) // WM_LBUTTONDOWN
            {
                mToolStripStatusLabel.Text = "";
            }
            return false;
        }

        /// <summary>
        /// Wraps obj in a new PropertyEditor on the given panel. Dictionary.Add throws if the same
        /// object is already shown on that panel, and a panel without an editor map is ignored.
        /// </summary>
        public void AddObject(object obj, FlowLayoutPanel panel)
        {
            SuspendLayout();
            PropertyEditor pe = new PropertyEditor(obj, null);
            Dictionary<object, PropertyEditor> pairs = null;

            mPanelEditors.TryGetValue(panel, out pairs);

            if (pairs != null)
            {
                pairs.Add(obj, pe);
                panel.Controls.Add(pe);

                // Index 0 puts the editor first in the flow order. The resize call then fits its
                // width to the panel.
                panel.Controls.SetChildIndex(pe, 0);
                mLayoutPanel_SizeChanged(panel, new EventArgs());
                ResumeLayout();
            }
        }

        // Remove the property from the panel
        public void RemoveObject(object obj, FlowLayoutPanel panel)
        {
            // A null object, a panel without a map, or an object not shown there all leave
            // everything unchanged.
            if (obj == null)
                return;

            PropertyEditor pe = null;
            Dictionary<object, PropertyEditor> pairs = null;

            if (mPanelEditors.TryGetValue(panel, out pairs))
            {
                if (pairs.TryGetValue(obj, out pe))
                {
                    SuspendLayout();
                    mLayoutPanel_SizeChanged(panel, new EventArgs());
                    pairs.Remove(obj);
                    panel.Controls.Remove(pe);
                    pe.Dispose();
                    ResumeLayout();
                }
            }
        }

        /// <summary>
        /// Returns the window to a state with no document. Every caller follows it with SetupPanels
        /// to install a new one.
        /// </summary>
        private void Reset()
        {
            // Disposing a control also takes it out of its panel.
            foreach (Control panel in new Control[] { mMissionLayoutPanel, mEditorLayoutPanel, mListLayoutPanel })
            {
                // Runs backwards because each Dispose removes the control from the collection,
                // which would make a forward index skip every second child.
                for (int i = panel.Controls.Count - 1; i >= 0; i--)
                    panel.Controls[i].Dispose();
            }

            Dictionary<object, PropertyEditor> pairs = null;

            mPanelEditors.TryGetValue(mMissionLayoutPanel, out pairs);
            if (pairs != null)
                pairs.Clear();

            mPanelEditors.TryGetValue(mEditorLayoutPanel, out pairs);
            if (pairs != null)
                pairs.Clear();

            mMissionDescription = null;
            mMissionScriptDescription = null;
            mCurrentDescription = null;
            mFileLocation = "";
            this.Text = "Untitled";
            mSelectedButton = null;
            mSelectedIndex = -1;
            RemoveFormationEditors();
        }

        private void mLoadToolStripButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog fd = new OpenFileDialog();
            fd.Title = "Load Mission File";
            fd.Filter = "Defense Grid 2 Mission, Script Files (*.mission, *.script)|*.mission;*.script";
            fd.Multiselect = false;
            fd.RestoreDirectory = true;

            if (fd.ShowDialog() == DialogResult.OK)
            {
                // The analysis window holds the previous script description, so it is closed
                // before that description is replaced.
                if (scriptAnalysisWindow != null)
                {
                    scriptAnalysisWindow.Dispose();
                }

                Reset(); // Set up new file
                // The returned object's runtime type decides in SetupPanels whether a mission or a
                // script layout is shown. The file notes come back through the ref argument.
                object obj = HPSerializable.LoadFromXMLFile(fd.FileName, ref mMissionScriptNotes);
                this.Text = fd.FileName;
                // The loaded path also becomes the save location, so Save overwrites the loaded
                // file without asking.
                SetupPanels(obj, this.Text);
            }
        }

        /// <summary>
        /// An object that is neither description type changes nothing, which after Reset leaves an
        /// empty window with no document.
        /// </summary>
        private void SetupPanels(object obj, string fileName)
        {
            if (obj is MissionDescription)
            {
                mMissionDescription = obj as MissionDescription;
                AddObject(mMissionDescription, mMissionLayoutPanel);

                mListLayoutPanel.Hide();
                mEditorLayoutPanel.Hide();
                mDivider.Hide();
                mMissionLayoutPanel.Show();
                mFileLocation = fileName;
                mCurrentDescription = obj;
            }
            else if (obj is MissionScriptDescription)
            {
                mMissionScriptDescription = obj as MissionScriptDescription;
                mListLayoutPanel.Show();
                mEditorLayoutPanel.Show();
                mDivider.Show();
                mMissionLayoutPanel.Hide();
                mFileLocation = fileName;
                mCurrentDescription = obj;
                // LoadDescriptions creates the buttons and UpdateListLayoutControls then rewrites
                // their texts with wave numbers. The second step depends on the button count that
                // the first step produced.
                LoadDescriptions();
                UpdateListLayoutControls();
            }
        }

        /// <summary>
        /// Only creates the buttons. Their int tags are what FindControlFromEventIndex,
        /// OnButtonClick and the drop handler later use to find events.
        /// </summary>
        private void LoadDescriptions()
        {
            int num = 1;
            bool inFormation = false;

            // A wave formation is stored as an opening FormationScriptMarker, its contents and a
            // closing FormationScriptMarker. inFormation is true while inside such a block. The
            // block gets one button, tagged with the index of its opening marker. Events inside
            // the block get no button, and num advances only on the closing marker. For example,
            // events [X, M, a, b, M, Y] give buttons "1. X" (tag 0), "2. WaveFormationEvent" (tag
            // 1) and "3. Y" (tag 5).
            for (int i = 0; i < mMissionScriptDescription.mScriptEvents.Count; i++)
            {
                MissionScriptEvent mse = mMissionScriptDescription.mScriptEvents[i];

                if (mse is FormationScriptMarker)
                {
                    if (inFormation == false)
                    {
                        Button btn = CreateListControl(num.ToString() + ".   " + cWaveFormationEventString, i);
                        mListLayoutPanel.Controls.Add(btn);
                    }
                    else if (inFormation == true)
                    {
                        num++;
                    }
                    inFormation = !inFormation;
                }
                else
                {
                    if (inFormation == false)
                    {
                        Button btn = CreateListControl(num.ToString() + ".   " + mMissionScriptDescription.mScriptEvents[i].ToString(), i);
                        mListLayoutPanel.Controls.Add(btn);
                        num++;
                    }
                }
            }
        }

        /// <summary>
        /// Every caller passes an int tag, and the other methods cast Tag to int, so the tag must
        /// stay an int event index.
        /// </summary>
        private Button CreateListControl(string name, object tag)
        {
            Button btn = new Button();
            btn.FlatStyle = FlatStyle.Popup;
            btn.Text = name;
            // Replace strips every occurrence of the prefix, turning "3.
            // HPE.WaitTimeMissionEvent" into "3.   WaitTimeMissionEvent".
            btn.Text = btn.Text.Replace(cScriptEventPrefix, "");
            btn.Width = 200;
            btn.Height = 50;
            btn.Tag = tag;
            // The handler runs on MouseDown rather than Click so that pressing a button can start
            // a drag straight away.
            btn.MouseDown += OnButtonClick;
            btn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            return btn;
        }

        private void UnselectAllOther(Button button)
        {
            // Casts every child to Button, which only holds while the list panel contains nothing
            // but CreateListControl buttons.
            foreach (Button b in mListLayoutPanel.Controls)
            {
                if (b == button)
                    b.BackColor = SystemColors.ControlDark;
                else
                    b.BackColor = SystemColors.Control;
            }
        }

        // index is a formation marker index. Returns the size of the formation.
        // return -1 if no formation exists at that index.
        private int GetFormationSize(int index)
        {
            // Any index at or past the end also yields -1, because the loop below never runs.
            if (index == mMissionScriptDescription.mScriptEvents.Count)
                return -1;

            // The count includes both markers. For [M, a, b, M] and index 0, size grows to 3 at b,
            // and the closing M returns 4. Without a later marker the result is -1.
            int i = index + 1;
            int size = 1;

            while (i < mMissionScriptDescription.mScriptEvents.Count)
            {
                if (mMissionScriptDescription.mScriptEvents[i] is FormationScriptMarker)
                    return size + 1;

                i++;
                size++;
            }

            return -1;
        }

        private Control FindControlFromEventIndex(int index)
        {
            // Returns null when no button carries that index, for example an index pointing inside
            // a formation block.
            for (int i = 0; i < mListLayoutPanel.Controls.Count; i++)
            {
                if ((int)mListLayoutPanel.Controls[i].Tag == index)
                    return mListLayoutPanel.Controls[i];
            }

            return null;
        }

        // Update the number and what the button text says.
        private void UpdateListLayoutControls()
        {
            // Expects exactly one button per top-level item, in script order, because the button
            // is addressed as Controls[num - 1]. It retags every button, so tags follow events
            // after inserts, deletes and moves.
            int num = 1;
            uint waveNum = 0;
            bool inFormation = false;
            MissionScriptEvent mse = null;

            for (int i = 0; i < mMissionScriptDescription.mScriptEvents.Count; i++)
            {
                mse = mMissionScriptDescription.mScriptEvents[i];

                if (mse is FormationScriptMarker)
                {
                    if (inFormation == false)
                    {
                        Button btn = mListLayoutPanel.Controls[num - 1] as Button;
                        btn.Tag = i;
                        // waveNum counts formation blocks only. For [X, M, a, M, M, b, M] the
                        // texts are "1.   X", "2.   [1] WaveFormationEvent" and "3.   [2]
                        // WaveFormationEvent".
                        waveNum++;
                        btn.Text = num.ToString() + ".   [" + waveNum + "] " + cWaveFormationEventString;
                    }
                    else if (inFormation == true)
                    {
                        num++;
                    }
                    inFormation = !inFormation;
                }
                else
                {
                    if (inFormation == false)
                    {
                        Button btn = mListLayoutPanel.Controls[num - 1] as Button;
                        btn.Tag = i;
                        btn.Text = num.ToString() + ".   " + mMissionScriptDescription.mScriptEvents[i].ToString();
                        btn.Text = btn.Text.Replace(cScriptEventPrefix, "");
                        num++;
                    }
                }
            }
        }

        private FormationChooser MakeNewFormationChooser()
        {
            FormationChooser fc = new FormationChooser();
            // The caller must still add the chooser to the editor panel. This method only
            // registers it for FinalizeFormations.
            mCurrentFormationChoosers.Add(fc);
            return fc;
        }

        // Call to make the formations out of the Formationchoosers that exist.
        public void FinalizeFormations()
        {
            // Without choosers, for example when a plain event is selected, the script is left
            // untouched.
            if (mCurrentFormationChoosers.Count == 0)
                return;

            List<MissionScriptEvent> scriptEvents = new List<MissionScriptEvent>();
            uint waveBonus = 0;

            // The block starts with a marker and one WaveMissionEvent whose bonus is read back
            // from the bonus button's text.
            scriptEvents.Add(new FormationScriptMarker());
            WaveMissionEvent waveMissionEvent = new WaveMissionEvent();
            waveBonus = waveMissionEvent.mWaveBonus = this.GetWaveKillBonusValue();
            scriptEvents.Add(waveMissionEvent);

            foreach (FormationChooser fc in mCurrentFormationChoosers)
            {
                string selectedFormation = fc.SelectedFormation;
                int formationQuantity = fc.FormationQuantity;
                float formationSpawnInterval = fc.FormationSpawnInterval;
                float delayBetweenFormations = fc.DelayBetweenFormations;
                string formationEntrySpawn = fc.FormationEntrySpawn;
                string formationExitSpawn = fc.FormationExitSpawn;

                // The FormationScriptData keeps every chooser setting inside the script, so
                // LoadFormationData can rebuild the chooser later. The spawn and wait events after
                // it are regenerated from these settings each time.
                FormationScriptData fsd = new FormationScriptData();
                fsd.mFormationType = selectedFormation;
                fsd.mFormationQuantity = formationQuantity;
                fsd.mFormationSpawnInterval = formationSpawnInterval;
                fsd.mDelayBetweenFormations = delayBetweenFormations;
                fsd.mFormationEntrySpawn = formationEntrySpawn;
                fsd.mFormationExitSpawn = formationExitSpawn;

                // Fill the selectedMobTypes/HealthScaleTypes/SpawnInterval in
                fsd.mSelectedMobTypeA = fc.SelectedMobTypeA.mMobName;
                fsd.mMobHealthScaleTypeA = fc.MobHealthScaleTypeA;
                fsd.mSubMobSpawnIntervalTypeA = fc.SubMobSpawnIntervalTypeA;
                fsd.mSubMobTypesA = fc.GetSubMobTypes("A");
                fsd.mSubMobCountsA = fc.GetSubMobCounts("A");
                fsd.mSubMobHealthScalesA = fc.GetSubMobHealthScales("A");
                fsd.mSubMobSpawnDelayTypeA = fc.SubMobSpawnDelayA;

                fsd.mSelectedMobTypeB = fc.SelectedMobTypeB.mMobName;
                fsd.mMobHealthScaleTypeB = fc.MobHealthScaleTypeB;
                fsd.mSubMobSpawnIntervalTypeB = fc.SubMobSpawnIntervalTypeB;
                fsd.mSubMobTypesB = fc.GetSubMobTypes("B");
                fsd.mSubMobCountsB = fc.GetSubMobCounts("B");
                fsd.mSubMobHealthScalesB = fc.GetSubMobHealthScales("B");
                fsd.mSubMobSpawnDelayTypeB = fc.SubMobSpawnDelayB;

                fsd.mSelectedMobTypeC = fc.SelectedMobTypeC.mMobName;
                fsd.mMobHealthScaleTypeC = fc.MobHealthScaleTypeC;
                fsd.mSubMobSpawnIntervalTypeC = fc.SubMobSpawnIntervalTypeC;
                fsd.mSubMobTypesC = fc.GetSubMobTypes("C");
                fsd.mSubMobCountsC = fc.GetSubMobCounts("C");
                fsd.mSubMobHealthScalesC = fc.GetSubMobHealthScales("C");
                fsd.mSubMobSpawnDelayTypeC = fc.SubMobSpawnDelayC;

                fsd.mSelectedMobTypeD = fc.SelectedMobTypeD.mMobName;
                fsd.mMobHealthScaleTypeD = fc.MobHealthScaleTypeD;
                fsd.mSubMobSpawnIntervalTypeD = fc.SubMobSpawnIntervalTypeD;
                fsd.mSubMobTypesD = fc.GetSubMobTypes("D");
                fsd.mSubMobCountsD = fc.GetSubMobCounts("D");
                fsd.mSubMobHealthScalesD = fc.GetSubMobHealthScales("D");
                fsd.mSubMobSpawnDelayTypeD = fc.SubMobSpawnDelayD;

                scriptEvents.Add(fsd);

                // Puts in the right scripted mobs
                for (int i = 0; i < formationQuantity; i++)
                {
                    // Split up the selectedFormation so it reads like "A1_B2_D1 to get the following:
                    // [A, 1]
                    // [B, 2]
                    // [D, 1]

                    string[] subStrings = selectedFormation.Split(new char[] { '_' });
                    // Formation "A1_B2", quantity 2, spawn interval s and delay d give A, Wait(s),
                    // B, B, Wait(d), A, Wait(s), B, B. Parts are separated by the spawn interval
                    // and repetitions by the delay.
                    for (int j = 0; j < subStrings.Length; j++)
                    {
                        string typeSymbol = subStrings[j].Substring(0, 1);
                        // Everything after the letter is the count, so "A12" spawns 12 mobs.
                        // int.Parse throws on a part with no number.
                        int count = int.Parse(subStrings[j].Substring(1));

                        MobDescription selectedMobType = null;
                        SerializableList<string> selectedSubMobTypes = new SerializableList<string>();
                        SerializableList<int> selectedSubMobCounts = new SerializableList<int>();
                        SerializableList<float> selectedSubMobHealthScales = new SerializableList<float>();
                        float selectedHealthScale = -1;
                        float selectedSubMobSpawnInterval = -1;
                        float selectedSubMobSpawnDelay = -1;

                        switch (typeSymbol)
                        {
                            case "A":
                                selectedMobType = fc.SelectedMobTypeA;
                                selectedHealthScale = fc.MobHealthScaleTypeA;
                                selectedSubMobSpawnInterval = fc.SubMobSpawnIntervalTypeA;
                                selectedSubMobSpawnDelay = fc.SubMobSpawnDelayA;
                                break;
                            case "B":
                                selectedMobType = fc.SelectedMobTypeB;
                                selectedHealthScale = fc.MobHealthScaleTypeB;
                                selectedSubMobSpawnInterval = fc.SubMobSpawnIntervalTypeB;
                                selectedSubMobSpawnDelay = fc.SubMobSpawnDelayB;
                                break;
                            case "C":
                                selectedMobType = fc.SelectedMobTypeC;
                                selectedHealthScale = fc.MobHealthScaleTypeC;
                                selectedSubMobSpawnInterval = fc.SubMobSpawnIntervalTypeC;
                                selectedSubMobSpawnDelay = fc.SubMobSpawnDelayC;
                                break;
                            case "D":
                                selectedMobType = fc.SelectedMobTypeD;
                                selectedHealthScale = fc.MobHealthScaleTypeD;
                                selectedSubMobSpawnInterval = fc.SubMobSpawnIntervalTypeD;
                                selectedSubMobSpawnDelay = fc.SubMobSpawnDelayD;
                                break;
                        }

                        selectedSubMobTypes = fc.GetSubMobTypes(typeSymbol);
                        selectedSubMobCounts = fc.GetSubMobCounts(typeSymbol);
                        selectedSubMobHealthScales = fc.GetSubMobHealthScales(typeSymbol);

                        byte selectedMobAbility = (byte)fc.GetMobAbility(typeSymbol);

                        for (int k = 0; k < count; k++)
                        {
                            SpawnGroundMobsEvent sgme = new SpawnGroundMobsEvent();
                            sgme.mMobName = selectedMobType.mMobName;
                            sgme.mHealthScale = selectedHealthScale;
                            sgme.mEntrySpawnName = formationEntrySpawn;
                            sgme.mExitSpawnName = formationExitSpawn;

                            // Every spawn event for this part receives the very list objects
                            // returned by the Get calls above, so they share those lists.
                            sgme.mSubMobTypes = selectedSubMobTypes;
                            sgme.mSubMobCounts = selectedSubMobCounts;
                            sgme.mSubMobHealthScales = selectedSubMobHealthScales;
                            sgme.mAbility = selectedMobAbility;
                            sgme.mSubMobSpawnInterval = selectedSubMobSpawnInterval;
                            sgme.mSubMobSpawnDelay = selectedSubMobSpawnDelay;

                            scriptEvents.Add(sgme);
                        }

                        if (j < (subStrings.Length - 1))
                        {
                            WaitTimeMissionEvent wtme = new WaitTimeMissionEvent();
                            wtme.mWaitTime = formationSpawnInterval;
                            scriptEvents.Add(wtme);
                        }
                    }

                    if (i < (formationQuantity - 1))
                    {
                        WaitTimeMissionEvent wtme = new WaitTimeMissionEvent();
                        wtme.mWaitTime = delayBetweenFormations;
                        scriptEvents.Add(wtme);
                    }
                }

                // A reference comparison with the last chooser, so a delay wait separates
                // consecutive choosers but none comes before the closing marker.
                if (fc != mCurrentFormationChoosers[mCurrentFormationChoosers.Count - 1])
                {
                    WaitTimeMissionEvent wtme = new WaitTimeMissionEvent();
                    wtme.mWaitTime = delayBetweenFormations;
                    scriptEvents.Add(wtme);
                }
            }

            // Add another FormationMarker (this will imply the delayBetweenFormations before it happens since index will exist)
            scriptEvents.Add(new FormationScriptMarker());

            // Only the last spawn event of the whole block carries the wave bonus. All other spawn
            // events keep their default.
            for (int k = scriptEvents.Count - 1; k >= 0; k--)
            {
                if (scriptEvents[k] is SpawnGroundMobsEvent)
                {
                    SpawnGroundMobsEvent spawnEvent = scriptEvents[k] as SpawnGroundMobsEvent;
                    spawnEvent.mWaveBonus = waveBonus;
                    break;
                }
            }

            // Count means a new block that is not yet in the script, so it is appended. Otherwise
            // mSelectedIndex must be this block's opening marker, and the old block is swapped for
            // the new one. After an append mSelectedIndex points at the new opening marker, so a
            // repeat call replaces that block rather than adding a second one.
            if (mSelectedIndex == mMissionScriptDescription.mScriptEvents.Count)
            {
                mMissionScriptDescription.mScriptEvents.AddRange(scriptEvents);
            }
            else
            {
                RemoveFormationBlock(mSelectedIndex);
                mMissionScriptDescription.mScriptEvents.InsertRange(mSelectedIndex, scriptEvents);
            }
        }

        /// <summary>
        /// Rebuilds the editor panel for the block whose opening marker is at index. Spawn and wait
        /// events are skipped, since FinalizeFormations regenerates them from the
        /// FormationScriptData entries.
        /// </summary>
        private void LoadFormationData(int index)
        {
            index++; // Skip marker at beginning

            while (index < mMissionScriptDescription.mScriptEvents.Count)
            {
                if (mMissionScriptDescription.mScriptEvents[index] is WaveMissionEvent)
                {
                    WaveMissionEvent wme = mMissionScriptDescription.mScriptEvents[index] as WaveMissionEvent;
                    mWaveKillBonusButton.Visible = true;

                    // Zero shows the default text, and GetWaveKillBonusValue reads that text as 0,
                    // so a zero bonus survives the round trip.
                    if (wme.mWaveBonus == 0)
                        this.ResetWaveKillBonusText();
                    else
                        SetWaveKillBonusValue(wme.mWaveBonus);
                }
                else if (mMissionScriptDescription.mScriptEvents[index] is FormationScriptData)
                {
                    FormationScriptData fsd = mMissionScriptDescription.mScriptEvents[index] as FormationScriptData;
                    FormationChooser fc = MakeNewFormationChooser();
                    fc.SelectedFormation = fsd.mFormationType;
                    fc.FormationQuantity = fsd.mFormationQuantity;
                    fc.FormationSpawnInterval = fsd.mFormationSpawnInterval;
                    fc.DelayBetweenFormations = fsd.mDelayBetweenFormations;
                    fc.FormationEntrySpawn = fsd.mFormationEntrySpawn;
                    fc.FormationExitSpawn = fsd.mFormationExitSpawn;

                    MobDescription md = new MobDescription();

                    md.mMobName = fsd.mSelectedMobTypeA;
                    fc.SelectedMobTypeA = md;

                    md.mMobName = fsd.mSelectedMobTypeB;
                    fc.SelectedMobTypeB = md;

                    md.mMobName = fsd.mSelectedMobTypeC;
                    fc.SelectedMobTypeC = md;

                    md.mMobName = fsd.mSelectedMobTypeD;
                    fc.SelectedMobTypeD = md;

                    fc.MobHealthScaleTypeA = fsd.mMobHealthScaleTypeA;
                    fc.MobHealthScaleTypeB = fsd.mMobHealthScaleTypeB;
                    fc.MobHealthScaleTypeC = fsd.mMobHealthScaleTypeC;
                    fc.MobHealthScaleTypeD = fsd.mMobHealthScaleTypeD;
                    fc.SubMobSpawnIntervalTypeA = fsd.mSubMobSpawnIntervalTypeA;
                    fc.SubMobSpawnIntervalTypeB = fsd.mSubMobSpawnIntervalTypeB;
                    fc.SubMobSpawnIntervalTypeC = fsd.mSubMobSpawnIntervalTypeC;
                    fc.SubMobSpawnIntervalTypeD = fsd.mSubMobSpawnIntervalTypeD;

                    fc.SubMobSpawnDelayA = fsd.mSubMobSpawnDelayTypeA;
                    fc.SubMobSpawnDelayB = fsd.mSubMobSpawnDelayTypeB;
                    fc.SubMobSpawnDelayC = fsd.mSubMobSpawnDelayTypeC;
                    fc.SubMobSpawnDelayD = fsd.mSubMobSpawnDelayTypeD;

                    fc.SetSubMobs("A", fsd.mSubMobCountsA, fsd.mSubMobHealthScalesA, fsd.mSubMobTypesA);
                    fc.SetSubMobs("B", fsd.mSubMobCountsB, fsd.mSubMobHealthScalesB, fsd.mSubMobTypesB);
                    fc.SetSubMobs("C", fsd.mSubMobCountsC, fsd.mSubMobHealthScalesC, fsd.mSubMobTypesC);
                    fc.SetSubMobs("D", fsd.mSubMobCountsD, fsd.mSubMobHealthScalesD, fsd.mSubMobTypesD);

                    mEditorLayoutPanel.Controls.Add(fc);
                }
                else if (mMissionScriptDescription.mScriptEvents[index] is FormationScriptMarker)
                {
                    // We are done!
                    return;
                }

                index++;
            }
        }

        // Helper function to remove a formation block.
        // Returns List<MissionScriptEvent> equal to the ScriptEvents it took out from the mScriptEvents list.
        private List<MissionScriptEvent> RemoveFormationBlock(int index)
        {
            int formationSize = 1;
            List<MissionScriptEvent> listEvents = new List<MissionScriptEvent>();
            listEvents.Add(mMissionScriptDescription.mScriptEvents[index]);

            int i = index + 1;
            while (i < mMissionScriptDescription.mScriptEvents.Count)
            {
                listEvents.Add(mMissionScriptDescription.mScriptEvents[i]);

                if (mMissionScriptDescription.mScriptEvents[i] is FormationScriptMarker)
                {
                    break;
                }

                i++;
                formationSize++;
            }

            mMissionScriptDescription.mScriptEvents.RemoveRange(index, formationSize + 1);
            return listEvents;
        }

        // Resizes all PropertyEditor widths to fit the panel.
        private void mLayoutPanel_SizeChanged(object sender, EventArgs e)
        {
            // Also called directly by AddObject and RemoveObject. The list panel has no editor
            // map, so the method returns early for it.
            FlowLayoutPanel panel = sender as FlowLayoutPanel;
            Dictionary<object, PropertyEditor> pairs = null;
            mPanelEditors.TryGetValue(panel, out pairs);
            if (pairs == null)
                return;

            foreach (KeyValuePair<object, PropertyEditor> editor in pairs)
            {
                int vScrollBarWidth = panel.VerticalScroll.Visible ? SystemInformation.VerticalScrollBarWidth : 0;
                // Fits each editor inside the panel. With width 701, a visible 17-pixel scrollbar
                // and margins of 3 and 3, the editor becomes 678 wide.
                editor.Value.Width = panel.Width - vScrollBarWidth - editor.Value.Margin.Left - editor.Value.Margin.Right;
            }
        }

        private void RemoveFormationEditors()
        {
            // Disposes every control in the editor panel, including PropertyEditors and the "Add
            // Another Formation" label, not only the choosers. Running backwards avoids skipping
            // children as Dispose removes them.
            for (int i = mEditorLayoutPanel.Controls.Count - 1; i >= 0; i--)
            {
                mEditorLayoutPanel.Controls[i].Dispose();
            }

            mCurrentFormationChoosers.Clear();
            mWaveKillBonusButton.Visible = false;
        }

        /// <summary>
        /// Selects a list button and rebuilds the editor for its item. sender may be null, as from
        /// Refresh, and then item 0 is loaded. A null MouseEventArgs marks a selection made by
        /// code.
        /// </summary>
        private void OnButtonClick(object sender, MouseEventArgs e)
        {
            //Handling enter key within textbox-type controls then finalizing
            System.Windows.Forms.SendKeys.Send("{ENTER}");

            Button button = sender as Button;
            if (button != null)
            {
                // DoDragDrop blocks until the drag finishes, so a plain click also passes through
                // the drop handler before the selection updates. A selection made by the code
                // itself (no mouse event) starts no drag: Mono would wait for a mouse release.
                if (e != null)
                    button.DoDragDrop(button, DragDropEffects.Move);
                UnselectAllOther(button);
                mSelectedButton = button;
            }

            // This runs while mSelectedIndex still holds the previous selection, so the choosers
            // are written back into the block that was selected before.
            if (saveFormation)
            {
                this.FinalizeFormations();
            }

            // Finalizing can change a block's length and shift later events. If a block grows from
            // 5 to 7 events, an event at 10 moves to 12, and retagging first makes button.Tag read
            // 12.
            this.UpdateListLayoutControls();
            RemoveFormationEditors();

            //Remove children
            Dictionary<object, PropertyEditor> pairs = null;
            if (mPanelEditors.TryGetValue(mEditorLayoutPanel, out pairs))
            {
                // The entries are collected first and removed in a second loop, because a
                // Dictionary cannot be changed while it is being enumerated.
                List<KeyValuePair<object, PropertyEditor>> list = new List<KeyValuePair<object,PropertyEditor>>();
                foreach (KeyValuePair<object, PropertyEditor> pe in pairs)
                {
                    mEditorLayoutPanel.Controls.Remove(pe.Value);
                    list.Add(pe);
                }

                foreach (KeyValuePair<object, PropertyEditor> pe in list)
                {
                    pairs.Remove(pe.Key);
                }

                int index = 0;
                if (button != null)
                    index = (int)button.Tag;

                if (mMissionScriptDescription.mScriptEvents[index] is FormationScriptMarker)
                {
                    // The label is sized from the last chooser, so the block must hold at least
                    // one FormationScriptData.
                    LoadFormationData(index);
                    AddAnotherFormationLabel();
                }
                else
                {
                    AddObject(mMissionScriptDescription.mScriptEvents[index], mEditorLayoutPanel);
                }
                mSelectedIndex = index;
            }
        }

        // Place new label at bottom of layout panel for formations
        private void AddAnotherFormationLabel()
        {
            Label label = new Label();
            // Requires at least one control already in the panel, and copies the size of the last
            // one.
            label.Size = mEditorLayoutPanel.Controls[(mEditorLayoutPanel.Controls.Count - 1)].Size;
            label.BackColor = SystemColors.ControlLight;
            label.Text = "Add Another Formation";
            label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            label.MouseEnter += mFormationLabel_MouseEnter;
            label.MouseLeave += mFormationLabel_MouseLeave;
            label.MouseClick += mFormationLabel_MouseClick;

            mEditorLayoutPanel.Controls.Add(label);
        }

        private void mFormationLabel_MouseEnter(object sender, EventArgs e)
        {
            Label label = sender as Label;
            label.BackColor = System.Drawing.Color.LightGray;
        }

        private void mFormationLabel_MouseLeave(object sender, EventArgs e)
        {
            Label label = sender as Label;
            label.BackColor = SystemColors.ControlLight;
        }

        private void mFormationLabel_MouseClick(object sender, MouseEventArgs e)
        {
            // The label is always the last control. It is taken out, the new chooser is appended,
            // and the label is put back so it stays at the bottom. The chooser joins
            // mCurrentFormationChoosers, so the next finalize includes it.
            Control control = mEditorLayoutPanel.Controls[mEditorLayoutPanel.Controls.Count - 1];
            mEditorLayoutPanel.Controls.Remove(control);
            mEditorLayoutPanel.Controls.Add(MakeNewFormationChooser());
            mEditorLayoutPanel.Controls.Add(control);
        }

        // For a dragged button event
        private void mListLayoutPanel_DragOver(object sender, DragEventArgs e)
        {
            // Every drag over the list is accepted as a move, whatever it carries.
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Moves the dragged item, a single event or a whole formation block, to the dropped-on
        /// item. Called with null arguments during an insert, which is safe because that branch
        /// never reads e or sender.
        /// </summary>
        private void mListLayoutPanel_DragDrop(object sender, DragEventArgs e)
        {
            Control dropTarget = null;
            Button droppedButton = null;

            if (!mInsertingEvent)
            {
                // The drop point arrives in screen coordinates and is turned into list coordinates
                // before hit-testing. Dropping on empty space does nothing.
                Point pt = mListLayoutPanel.PointToClient(new Point(e.X, e.Y));
                dropTarget = mListLayoutPanel.GetChildAtPoint(pt);
                if (dropTarget == null)
                    return;

                droppedButton = e.Data.GetData(typeof(Button)) as Button;
            }
            else
            {
                dropTarget = mInsertButtonPair.Key;
                if (dropTarget == null)
                {
                    mInsertingEvent = false;
                    return;
                }
                droppedButton = mInsertButtonPair.Value; 
            }

            int dropIndex = (int)dropTarget.Tag;
            Button dropTargetBtn = dropTarget as Button;

            if (dropTargetBtn == droppedButton) // Don't swap with yourself
                return;

            // The choosers are finalized and removed here, so the FinalizeFormations in
            // OnButtonClick, which runs after DoDragDrop returns, finds no choosers and does
            // nothing.
            FinalizeFormations();
            RemoveFormationEditors();

            int draggedIndex = (int)droppedButton.Tag;
            MissionScriptEvent draggedMSE = mMissionScriptDescription.mScriptEvents[draggedIndex];
            MissionScriptEvent dropTargetMSE = mMissionScriptDescription.mScriptEvents[dropIndex];

            int increment = 0;
            int formationSize = 0;

            // Moving down inserts after the target, and moving up inserts before it.
            if (dropIndex > draggedIndex) 
                increment = 1;

            //Buff the increment to skip over entire Mission Block when moving down
            if ((dropIndex > draggedIndex) && (dropTargetMSE is FormationScriptMarker))
                formationSize = GetFormationSize(dropIndex) - 1;

            if (draggedMSE is FormationScriptMarker)
            {
                List<MissionScriptEvent> scriptEvents = RemoveFormationBlock(draggedIndex);
                // The target is found again by reference, because removing the dragged events
                // shifted the indices read from the tags.
                int insertAt = mMissionScriptDescription.mScriptEvents.IndexOf(dropTargetMSE);
                mMissionScriptDescription.mScriptEvents.InsertRange(insertAt + increment + formationSize, scriptEvents);
            }
            else
            {
                mMissionScriptDescription.mScriptEvents.RemoveAt(draggedIndex);
                int insertAt = mMissionScriptDescription.mScriptEvents.IndexOf(dropTargetMSE);
                mMissionScriptDescription.mScriptEvents.Insert(insertAt + increment + formationSize, draggedMSE);
            }
            
            // Moves the button to the target's slot, which puts it after the target when moving
            // down and before it when moving up. UpdateListLayoutControls then renumbers and
            // retags the buttons to match the script.
            mListLayoutPanel.Controls.SetChildIndex(droppedButton, mListLayoutPanel.Controls.IndexOf(dropTargetBtn));
            if (mInsertingEvent)
            {
                mInsertingEvent = false;
            }

            UpdateListLayoutControls();
        }

        private void mSaveToolStripButton_Click(object sender, EventArgs e)
        {
            // With no document there is nothing to save.
            if (mMissionDescription == null && mMissionScriptDescription == null)
                return;

            if (mFileLocation == "")
            {
                SaveFileDialog sfd = new SaveFileDialog();

                if (mMissionDescription != null)
                {
                    sfd.Title = "Save Mission file";
                    sfd.Filter = "Defense Grid 2 Mission Files (*.mission)|*.mission";
                    sfd.FileName = "";
                }

                else if (mMissionScriptDescription != null)
                {
                    sfd.Title = "Save Script file";
                    sfd.Filter = "Defense Grid 2 Script Files (*.script)|*.script";
                    sfd.FileName = "";
                }

                DialogResult saveResult = sfd.ShowDialog();

                if (saveResult == DialogResult.OK)
                {
                    mFileLocation = sfd.FileName;
                    this.Text = mFileLocation;
                }
                else if (saveResult == DialogResult.Cancel)
                {
                    return;
                }
            }

            // This check comes before the finalize and serialize steps, so a read-only file leaves
            // both the script and the file unchanged.
            FileInfo file = new FileInfo(mFileLocation);
            if (file.Exists && file.IsReadOnly)
            {
                MessageBox.Show("Cannot save on a read-only file.");
                return;
            }

            this.FinalizeFormations();
            //Handling enter key within textbox-type controls then firtst finalizing. 
            //Notice that the formations need to be finalized before this happens.
            System.Windows.Forms.SendKeys.Send("{ENTER}");
            // Wave ids are recomputed on every save of a script, because reordering and inserting
            // change which block a spawn belongs to. A mission has no waves.
            if (mMissionScriptDescription != null)
                SetMobSpawnEventWaveIds();
            HPSerializable.SaveToXMLFile(mCurrentDescription, mFileLocation, ref mMissionScriptNotes);
            mToolStripStatusLabel.Text = "File saved.";
        }

        private void mNewFileToolStripButton_Click(object sender, EventArgs e)
        {
            // Yes makes a mission, No makes a script, and Cancel keeps the current document.
            DialogResult result = MessageBox.Show("Create a mission file first?", "New File", MessageBoxButtons.YesNoCancel);
            if (result == DialogResult.Yes)
            {
                Reset(); // Set up new file
                MissionDescription md = new MissionDescription();
                SetupPanels(md, "");
            }
            else if (result == DialogResult.No)
            {
                Reset(); // Set up new file
                MissionScriptDescription msd = new MissionScriptDescription();
                SetupPanels(msd, "");
            }
        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.mNewFileToolStripButton_Click(sender, e);
        }

        private void loadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.mLoadToolStripButton_Click(sender, e);
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.mSaveToolStripButton_Click(sender, e);
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // If the dialog is cancelled, the path stays empty, so the next plain Save also asks
            // for a file.
            mFileLocation = "";
            this.mSaveToolStripButton_Click(sender, e);
        }

        /// <summary>
        /// Set when the new-event dialog is cancelled, so the insert handler can tell that no
        /// button was added.
        /// </summary>
        private bool canceledInsert = false;

        private void mNewEventToolStripButton_Click(object sender, EventArgs e)
        {
            if (mMissionScriptDescription != null)
            {
                Type eventType = null;

                // The event base type is the element type of the generic SerializableList that
                // holds the script. Its subclasses fill the dialog.
                Type type = mMissionScriptDescription.mScriptEvents.GetType();
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(SerializableList<>))
                    eventType = type.GetGenericArguments()[0];

                List<Type> subclassTypes = HPSerializable.GetSubclassTypes(eventType);
                
                // Sorts by full type name using the culture-sensitive string.CompareTo.
                subclassTypes.Sort(CompareTypes);

                List<string> subclassStrings = new List<string>();
                foreach (Type subType in subclassTypes)
                {
                    string subClassName = subType.ToString();
                    subClassName = subClassName.Replace(cScriptEventPrefix, "");
                    subclassStrings.Add(subClassName);
                }

                // The marker and data types only occur inside blocks built by FinalizeFormations,
                // so the single formation entry at the top stands in for them.
                subclassStrings.Remove("FormationScriptMarker");
                subclassStrings.Remove("FormationScriptData");
                subclassStrings.Insert(0, cWaveFormationEventString);

                bool newFormationEvent = false;

                ListSelectionDialog listSelector = new ListSelectionDialog();
                listSelector.ControlBox = true;
                listSelector.populateList(subclassStrings);

                DialogResult dr = listSelector.ShowDialog(); 
                if (dr == System.Windows.Forms.DialogResult.OK) 
                {
                    if (subclassStrings[listSelector.selectedIndex] == cWaveFormationEventString)
                    {
                        newFormationEvent = true;
                    }
                    else
                    {
                        // Maps the chosen display name back to its Type by adding the prefix
                        // again.
                        eventType = subclassTypes.Find((candidate) => {
                            return (candidate.ToString() == cScriptEventPrefix + subclassStrings[listSelector.selectedIndex]);
                        });
                    }
                }
                else
                {
                    this.canceledInsert = true;
                    return;
                }

                this.FinalizeFormations();
                // A new item starts with the bonus text at its default, so a new formation block
                // gets a bonus of 0 until one is set.
                this.ResetWaveKillBonusText();
                RemoveFormationEditors();
                Button btn = null;
                // New items always go at the end. An insert moves them afterwards through the drop
                // handler.
                int newIndex = mMissionScriptDescription.mScriptEvents.Count;
                if (newFormationEvent == false)
                {
                    object newObj = eventType == typeof(string) ? "" : Activator.CreateInstance(eventType);
                    mMissionScriptDescription.mScriptEvents.Insert(newIndex, newObj as MissionScriptEvent);
                    btn = CreateListControl((mListLayoutPanel.Controls.Count + 1).ToString() + ".   " +  eventType.ToString(), newIndex);
                }
                else
                {
                    btn = CreateListControl((mListLayoutPanel.Controls.Count + 1).ToString() + ".   " + cWaveFormationEventString, newIndex);
                    // No events exist yet for the new block. mSelectedIndex equal to Count makes
                    // the next FinalizeFormations append it, and the OnButtonClick below does
                    // that, retags the new button to the opening marker and loads the block back
                    // into a chooser.
                    mSelectedIndex = newIndex;
                    mEditorLayoutPanel.Controls.Add(MakeNewFormationChooser());
                }
                mListLayoutPanel.Controls.Add(btn);
                if (!mInsertingEvent)
                {
                    mListLayoutPanel.ScrollControlIntoView(btn);
                }
                // There is no mouse event, so no drag starts. For a plain event the choosers were
                // already removed, so nothing is finalized.
                this.OnButtonClick(btn, null);
            }
        }

        private void mDeleteEventToolStripButton_Click(object sender, EventArgs e)
        {
            if (mMissionScriptDescription != null)
            {
                if (mSelectedIndex < 0 || mSelectedIndex >= mMissionScriptDescription.mScriptEvents.Count)
                    return;

                Control c = FindControlFromEventIndex(mSelectedIndex);

                if (c != null)
                {
                    mListLayoutPanel.Controls.Remove(c);

                    int formationSize = 1;
                    // A block is removed whole. For [X, M, a, M, Y] with 1 selected, three events
                    // go and [X, Y] remains.
                    if (mMissionScriptDescription.mScriptEvents[mSelectedIndex] is FormationScriptMarker)
                        formationSize = GetFormationSize(mSelectedIndex);


                    mMissionScriptDescription.mScriptEvents.RemoveRange(mSelectedIndex, formationSize);
                    UpdateListLayoutControls();

                    // After retagging, the item that followed the deleted one has the same index
                    // and becomes the new selection. Deleting the last item clears the selection.
                    c = FindControlFromEventIndex(mSelectedIndex);
                    // The choosers are removed before reselecting, so OnButtonClick's
                    // FinalizeFormations cannot write the deleted block back over the next item.
                    RemoveFormationEditors();
                    mEditorLayoutPanel.Controls.Clear();

                    if (c != null)
                    {
                        OnButtonClick(c, null);
                    }
                    else
                    {
                        mSelectedIndex = -1;
                        mSelectedButton = null;
                    }
                }
            }
        }

        private static int CompareTypes(Type a, Type b)
        {
            return a.FullName.CompareTo(b.FullName);
        }

        /// <summary>
        /// Finalizes first so that edits still in the choosers are part of the description passed
        /// to the tool. A mission document passes nothing.
        /// </summary>
        private void SendWaveDataToAnalysis(ScriptAnalysisWindow tool)
        {
            if (mMissionScriptDescription != null)
            {
                this.FinalizeFormations();

                //Handling enter key within textbox-type controls
                System.Windows.Forms.SendKeys.Send("{ENTER}");
                tool.SetMissionScriptDescription(mMissionScriptDescription);
            }
        }

        private void mScriptAnalysisToolStripButton_Click(object sender, EventArgs e)
        {
            if (scriptAnalysisWindow != null)
            {
                scriptAnalysisWindow.Dispose();
            }
            scriptAnalysisWindow = new ScriptAnalysisWindow();
            SendWaveDataToAnalysis(scriptAnalysisWindow);
            scriptAnalysisWindow.SetScriptEditorWindowInstance(this); //So that script analysis toool can refresh data.
            // Values are calculated only after the description and the window reference are set.
            scriptAnalysisWindow.CalculateValues();
            scriptAnalysisWindow.Show();
        }

        private void mWaveKillBonusButton_Click(object sender, EventArgs e)
        {
            SimpleTextInputBox stib = new SimpleTextInputBox();
            DialogResult dr = stib.ShowDialog();
            if (dr == System.Windows.Forms.DialogResult.OK)
            {
                uint num = 0;
                // The bonus lives only in the button text. Non-numeric or negative input resets
                // the text, which reads back as 0. A cancelled dialog keeps the old value.
                if (uint.TryParse(stib.InputText, out num))
                    mWaveKillBonusButton.Text = "Bonus: " + num;
                else
                    ResetWaveKillBonusText();
            }
        }

        private void ResetWaveKillBonusText()
        {
            mWaveKillBonusButton.Text = "Set Wave Kill Bonus";
        }

        private uint GetWaveKillBonusValue()
        {
            if (mWaveKillBonusButton.Text.Contains("Bonus: "))
            {
                // "Bonus: " is 7 characters long, so "Bonus: 250" yields 250.
                return uint.Parse(mWaveKillBonusButton.Text.Substring(7));
            }

            return 0;
        }

        private void SetWaveKillBonusValue(uint num)
        {
            mWaveKillBonusButton.Text = "Bonus: " + num;
        }

        /// <summary>
        /// Numbers spawn events by the formation block they follow. For [S0, M, S1, M, M, S2, M,
        /// S3], S0 gets 0, S1 gets 1, and S2 and S3 get 2, so a spawn after a block keeps that
        /// block's id.
        /// </summary>
        private void SetMobSpawnEventWaveIds()
        {
            uint waveId = 0;
            bool inFormation = false;
            MissionScriptEvent mse = null;

            for (int i = 0; i < mMissionScriptDescription.mScriptEvents.Count; i++)
            {
                mse = mMissionScriptDescription.mScriptEvents[i];
                if (mse is FormationScriptMarker)
                {
                    if (inFormation == false)
                    {
                        waveId++;
                    }
                    inFormation = !inFormation;
                }
                else if (mse is SpawnGroundMobsEvent)
                {
                    SpawnGroundMobsEvent spawnEvent = mse as SpawnGroundMobsEvent;
                    spawnEvent.mWaveId = waveId;
                }
            }
        }

        private void mInsertNewEventToolStripButton_Click(object sender, EventArgs e)
        {
            // With nothing selected there is no place to insert before, so the new event is just
            // appended.
            if (mSelectedButton == null)
            {
                this.mNewEventToolStripButton_Click(null, null);
                return;
            }
            mInsertingEvent = true;
            Button button = mSelectedButton;
            this.canceledInsert = false;
            this.mNewEventToolStripButton_Click(null, null);
            if (this.canceledInsert)
            {
                mInsertingEvent = false;
                this.canceledInsert = false;
                return;
            }
            // The new-event handler always appends its button last. The drop handler then moves
            // that button and its events in front of the previously selected item, so an item at
            // position 2 is pushed to 3.
            Button newEventButton = mListLayoutPanel.Controls[mListLayoutPanel.Controls.Count - 1] as Button;
            this.mInsertButtonPair = new KeyValuePair<Button, Button>(button, newEventButton);
            this.mListLayoutPanel_DragDrop(null, null);
            this.OnButtonClick(newEventButton, null);
        }

        /// <summary>
        /// Reselects the current button, which writes the choosers back first and then rebuilds the
        /// editor from the script.
        /// </summary>
        public void Refresh()
        {
            this.OnButtonClick(mSelectedButton, null);
        }

        public void RefreshWithoutSaving()
        {
            // The flag is restored after the call, so only this one reselect discards the
            // choosers' edits.
            this.saveFormation = false;
            this.OnButtonClick(mSelectedButton, null);
            this.saveFormation = true;
        }
    }
}

/*
 * Edits one formation spawn entry. It holds a formation name list, three numeric boxes, two spawn
 * name boxes and four MobChooser controls addressed by the letters A to D. Nothing is cached:
 * every property reads or writes a control, so the controls are the only store. The numeric
 * getters also rewrite bad text in their box as a side effect. The per-letter methods route
 * through GetMobChooser to the matching MobChooser.
 */
using System.Windows.Forms;
using HPE;

namespace CalbeRa
{
    public partial class FormationChooser : UserControl
    {
        public FormationChooser()
        {
            InitializeComponent();

            // The formation list is copied into the box here in the constructor. The first entry
            // is then preselected, so SelectedFormation is null only when the list is empty.
            mFormationComboBox.Items.AddRange(ScriptEditorWindow.FormationTypes.Formations.ToArray());
            if (mFormationComboBox.Items.Count > 0)
                mFormationComboBox.SelectedIndex = 0;
        }

        public string SelectedFormation
        {
            // With nothing selected, SelectedItem is null, and casting null to string gives null.
            get { return (string)mFormationComboBox.SelectedItem; }
            set { mFormationComboBox.SelectedItem = value; }
        }

        // Text that does not parse is reset to the designer default in the box, and that default is
        // returned, as MobChooser does.
        public int FormationQuantity
        {
            // For example, "12" returns 12. Empty text, "abc" or "2.5" fails int.TryParse, so the
            // box is set to "1" and 1 is returned.
            get { int result; if (int.TryParse(mFormationQuantity.Text, out result)) return result; else { result = 1; mFormationQuantity.Text = result.ToString(); return result; } }
            set { mFormationQuantity.Text = value.ToString(); }
        }

        public float FormationSpawnInterval
        {
            // Both float.TryParse and value.ToString use the current culture, so a value set here
            // reads back the same under that culture. Text that fails to parse becomes "1" in the
            // box, and 1 is returned.
            get { float result; if (float.TryParse(mFormationSpawnInterval.Text, out result)) return result; else { result = 1; mFormationSpawnInterval.Text = result.ToString(); return result; } }
            set { mFormationSpawnInterval.Text = value.ToString(); }
        }

        public float DelayBetweenFormations
        {
            // Follows the same rule as FormationSpawnInterval: unparsable text is replaced by "1"
            // and 1 is returned.
            get { float result; if (float.TryParse(mDelayBetweenFormations.Text, out result)) return result; else { result = 1; mDelayBetweenFormations.Text = result.ToString(); return result; } }
            set { mDelayBetweenFormations.Text = value.ToString(); }
        }

        public string FormationEntrySpawn
        {
            // Free text with no check; a blank box returns an empty string.
            get { return mFormationEntrySpawn.Text; }
            set { mFormationEntrySpawn.Text = value; }
        }

        public string FormationExitSpawn
        {
            get { return mFormationExitSpawn.Text; }
            set { mFormationExitSpawn.Text = value; }
        }

        /// <summary>
        /// These sixteen properties hold no state: each forwards to the same-named member of the
        /// MobChooser for its letter.
        /// </summary>
        public MobDescription SelectedMobTypeA { get { return mMobChooserA.SelectedMob; } set { mMobChooserA.SelectedMob = value; } }
        public MobDescription SelectedMobTypeB { get { return mMobChooserB.SelectedMob; } set { mMobChooserB.SelectedMob = value; } }
        public MobDescription SelectedMobTypeC { get { return mMobChooserC.SelectedMob; } set { mMobChooserC.SelectedMob = value; } }
        public MobDescription SelectedMobTypeD { get { return mMobChooserD.SelectedMob; } set { mMobChooserD.SelectedMob = value; } }
        public float MobHealthScaleTypeA { get { return mMobChooserA.HealthScale; } set { mMobChooserA.HealthScale = value; } }
        public float MobHealthScaleTypeB { get { return mMobChooserB.HealthScale; } set { mMobChooserB.HealthScale = value; } }
        public float MobHealthScaleTypeC { get { return mMobChooserC.HealthScale; } set { mMobChooserC.HealthScale = value; } }
        public float MobHealthScaleTypeD { get { return mMobChooserD.HealthScale; } set { mMobChooserD.HealthScale = value; } }
        public float SubMobSpawnIntervalTypeA { get { return mMobChooserA.SubSpawnInterval; } set { mMobChooserA.SubSpawnInterval = value; } }
        public float SubMobSpawnIntervalTypeB { get { return mMobChooserB.SubSpawnInterval; } set { mMobChooserB.SubSpawnInterval = value; } }
        public float SubMobSpawnIntervalTypeC { get { return mMobChooserC.SubSpawnInterval; } set { mMobChooserC.SubSpawnInterval = value; } }
        public float SubMobSpawnIntervalTypeD { get { return mMobChooserD.SubSpawnInterval; } set { mMobChooserD.SubSpawnInterval = value; } }
        public float SubMobSpawnDelayA { get { return mMobChooserA.SubSpawnDelay; } set { mMobChooserA.SubSpawnDelay = value; } }
        public float SubMobSpawnDelayB { get { return mMobChooserB.SubSpawnDelay; } set { mMobChooserB.SubSpawnDelay = value; } }
        public float SubMobSpawnDelayC { get { return mMobChooserC.SubSpawnDelay; } set { mMobChooserC.SubSpawnDelay = value; } }
        public float SubMobSpawnDelayD { get { return mMobChooserD.SubSpawnDelay; } set { mMobChooserD.SubSpawnDelay = value; } }

        /// <summary>
        /// The letter goes through GetMobChooser, so anything other than "A" to "D" gets null
        /// there, and these calls then throw NullReferenceException.
        /// </summary>
        public SerializableList<string> GetSubMobTypes(string letter) { return GetMobChooser(letter).GetSubMobTypes(); }
        public SerializableList<int> GetSubMobCounts(string letter) { return GetMobChooser(letter).GetSubMobCounts(); }
        public SerializableList<float> GetSubMobHealthScales(string letter) { return GetMobChooser(letter).GetSubMobHealthScales(); }
        public MobAbility GetMobAbility(string letter) { return GetMobChooser(letter).GetMobAbility(); }

        public void SetSubMobs(string letter, SerializableList<int> counts, SerializableList<float> healthScales, SerializableList<string> types)
        {
            // The three lists are handed over unchanged; matching their lengths is up to
            // MobChooser.SetSubMobs.
            GetMobChooser(letter).SetSubMobs(counts, healthScales, types);
        }

        // letter is one of "A" to "D", the letters of a formation name.
        private MobChooser GetMobChooser(string letter)
        {
            // The switch compares strings exactly, so a lowercase "a" goes to default.
            switch (letter)
            {
                case "A":
                    return mMobChooserA;
                case "B":
                    return mMobChooserB;
                case "C":
                    return mMobChooserC;
                case "D":
                    return mMobChooserD;
                default:
                    // Callers in this class dereference the result without a check.
                    return null;
            }
        }
    }
}

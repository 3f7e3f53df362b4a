/*
 * Lets the user pick a mob from a drop-down bound to the shared mob descriptions, type its health
 * scale and sub-spawn timings, and keep a column of SubMobChooser rows in mPanel. Changing the
 * chosen mob disposes every row and shows or hides the sub-spawn controls by the mob's ability.
 * The rows are read out as three parallel lists (count, health scale, type name) in panel order,
 * and SetSubMobs rebuilds rows from lists of the same shape. Set SelectedMob before calling
 * SetSubMobs, because a change of selection wipes the rows.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using HPE;

namespace CalbeRa
{
    public partial class MobChooser : UserControl
    {
        /// <summary>
        /// Browsable exposes the glyph letter in the designer's property grid; mMobLabel_Paint
        /// reads it to choose which shape to draw.
        /// </summary>
        [Browsable(true)]
        public string mMobGlyph { get; set; }

        private BindingList<MobDescription> mMobList;

        public MobChooser()
        {
            InitializeComponent();

            // The binding list is built only when descriptions exist; otherwise the combo box gets
            // a null data source and lists nothing.
            if (ScriptEditorWindow.MobDescriptions != null)
            {
                mMobList = new BindingList<MobDescription>(ScriptEditorWindow.MobDescriptions);
            }

            //from combo box
            mMobComboBox.DataSource = mMobList;

            //What the box displays for each item
            mMobComboBox.DisplayMember = "mMobName";
        }

        public MobDescription SelectedMob
        {
            // With DataSource set and no ValueMember, SelectedValue is the bound MobDescription
            // itself, so the cast returns the list item.
            get { return (MobDescription)mMobComboBox.SelectedValue; }
            // FindStringExact matches the whole name and returns -1 when nothing matches. A name
            // the list does not hold, like a null value, is ignored and keeps the current choice,
            // since the chooser always has a mob selected.
            set { if (value != null) { int index = mMobComboBox.FindStringExact(value.mMobName); if (index != -1) mMobComboBox.SelectedIndex = index; } }
        }

        public float HealthScale 
        {
            // Text that does not parse is replaced by the default and the default is returned. For
            // example, "abc" becomes "1" in the box and the getter returns 1.
            get { float result; if (float.TryParse(mHealthScale.Text, out result)) return result; else { result = 1; mHealthScale.Text = result.ToString(); return result; } }
            set { mHealthScale.Text = value.ToString(); }
        }

        public float SubSpawnDelay
        {
            // Same pattern as HealthScale, but the fallback is 10, matching the designer's initial
            // text.
            get { float result; if (float.TryParse(mSubSpawnDelay.Text, out result)) return result; else { result = 10; mSubSpawnDelay.Text = result.ToString(); return result; } }
            set { mSubSpawnDelay.Text = value.ToString(); }
        }

        public float SubSpawnInterval
        {
            get { float result; if (float.TryParse(mSubSpawnInterval.Text, out result)) return result; else { result = 1; mSubSpawnInterval.Text = result.ToString(); return result; } }
            set { mSubSpawnInterval.Text = value.ToString(); }
        }

        /// <summary>
        /// Each of the three getters walks mPanel.Controls in the same order, so index i in every
        /// returned list describes the same row. The cast assumes the panel holds only
        /// SubMobChooser controls, which is all this class adds.
        /// </summary>
        public SerializableList<int> GetSubMobCounts() 
        {
            SerializableList<int> counts = new SerializableList<int>();

            foreach (SubMobChooser subMobChoosers in mPanel.Controls) 
            {
                counts.Add(subMobChoosers.SubMobQuantity);
            }

            return counts;
        }

        public SerializableList<float> GetSubMobHealthScales()
        {
            SerializableList<float> healthScales = new SerializableList<float>();

            foreach (SubMobChooser subMobChoosers in mPanel.Controls)
            {
                healthScales.Add(subMobChoosers.SubMobHealthScale);
            }

            return healthScales;
        }

        public SerializableList<string> GetSubMobTypes()
        {

            SerializableList<string> types = new SerializableList<string>();

            foreach (SubMobChooser subMobChoosers in mPanel.Controls)
            {
                types.Add(subMobChoosers.SelectedSubMob.mMobName);
            }
            return types;
        }

        /// <summary>
        /// The row count comes from counts, so healthScales and types need at least as many
        /// entries. Each row takes the ability of the currently selected mob.
        /// </summary>
        public void SetSubMobs(SerializableList<int> counts, SerializableList<float> healthScales, SerializableList<string> types)
        {
            mPanel.Controls.Clear();

            for(int i = 0; i < counts.Count; i++)
            {
                SubMobChooser subMobChooser = new SubMobChooser();
                subMobChooser.SubMobQuantity = counts[i];
                subMobChooser.SubMobHealthScale = healthScales[i];
                subMobChooser.SetMobAbility(SelectedMob.mAbility);

                // Only mMobName is filled in; the name is what the row is given to select its mob
                // by.
                MobDescription mob = new MobDescription();
                mob.mMobName = types[i];
                subMobChooser.SelectedSubMob = mob;

                mPanel.Controls.Add(subMobChooser);
            }
        }

        public MobAbility GetMobAbility() 
        {
            return SelectedMob.mAbility;
        }

        private void mMobComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Disposing a control removes it from its parent's collection, so the loop runs
            // backwards to keep the remaining indices valid.
            for (int i = mPanel.Controls.Count - 1; i >= 0; i--)
            {
                mPanel.Controls[i].Dispose();
            }

            // Everything is hidden first, so any ability other than Group or Merge leaves only the
            // mob picker and health scale visible.
            mPanel.Visible                      = false;
            mSubSpawnDelayLabel.Visible         = false;
            mSubSpawnDelay.Visible              = false;
            mSubSpawnIntervalLabel.Visible      = false;
            mSubSpawnInterval.Visible           = false;
            mAddNewSubMobButton.Visible         = false;

            //if it is a swarm, then enable additional controls
            if (SelectedMob.mAbility == MobAbility.MobAbility_Group)
            {
                mPanel.Visible                      = true;
                mSubSpawnDelayLabel.Visible         = true;
                mSubSpawnDelay.Visible              = true;
                mSubSpawnIntervalLabel.Visible      = true;
                mSubSpawnInterval.Visible           = true;

                // Group mobs can edit delay and interval, so these are re-enabled in case an
                // earlier Merge choice disabled them.
                mSubSpawnDelayLabel.Enabled         = true;
                mSubSpawnDelay.Enabled              = true;
                mSubSpawnIntervalLabel.Enabled      = true;
                mSubSpawnInterval.Enabled           = true;

                mAddNewSubMobButton.Visible         = true;
                // The return skips the Merge check below.
                return;
            }

            //if it is a merge, then enable additional controls
            if (SelectedMob.mAbility == MobAbility.MobAbility_Merge)
            {
                mPanel.Visible                      = true;
                mSubSpawnDelayLabel.Visible         = true;
                mSubSpawnDelay.Visible              = true;
                mSubSpawnIntervalLabel.Visible      = true;
                mSubSpawnInterval.Visible           = true;

                // Merge mobs show the timing fields but greyed out, so their values can be seen
                // but not edited.
                mSubSpawnDelayLabel.Enabled         = false;
                mSubSpawnDelay.Enabled              = false;
                mSubSpawnIntervalLabel.Enabled      = false;
                mSubSpawnInterval.Enabled           = false;

                mAddNewSubMobButton.Visible         = true;
            }
        }

        private void mMobLabel_Paint(object sender, PaintEventArgs e)
        {
            // Each known letter draws a black 12×12 shape inside the 15×15 label: "A" a circle,
            // "B" a triangle, "C" an X, "D" a square. Any other value draws nothing.
            switch (mMobGlyph) 
            {
                case "A":
                    e.Graphics.DrawEllipse(Pens.Black, 2, 2, 12, 12);
                    break;
                case "B":
                    e.Graphics.DrawLines(Pens.Black, new Point[] { new Point(2, 12), new Point(6, 2), new Point(12, 12), new Point(2, 12) });
                    break;
                case "C":
                    e.Graphics.DrawLine(Pens.Black, 2, 2, 12, 12);
                    e.Graphics.DrawLine(Pens.Black, 2, 12, 12, 2);
                    break;
                case "D":
                    e.Graphics.DrawRectangle(Pens.Black, 2, 2, 12, 12);
                    break;
                default:
                    break;
            }
        }

        private void mAddNewSubMobButton_Click(object sender, System.EventArgs e)
        {
            // The new row starts with SubMobChooser's own defaults and takes the current mob's
            // ability, the same as rows built by SetSubMobs.
            SubMobChooser subMobChooser = new SubMobChooser();
            subMobChooser.SetMobAbility(SelectedMob.mAbility);

            mPanel.Controls.Add(subMobChooser);
        }
    }
}

/*
 * Lets the user pick a mob to spawn, how many of it, and a health scale, and exposes each through
 * a typed property. The mob list comes from ScriptEditorWindow.MobDescriptions when the control is
 * built and is shown by mMobName. If that list is null at construction, the drop-down stays
 * unbound. SetMobAbility hides the quantity box for the Dummy ability, while its value stays
 * readable through SubMobQuantity.
 */
namespace CalbeRa
{
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;
    using HPE;

    public class SubMobChooser : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label mSubMobHealthScaleLabel;
        private System.Windows.Forms.TextBox mSubMobHealthScale;
        private System.Windows.Forms.Label mSubMobSpawnLabel;
        private System.Windows.Forms.NumericUpDown mSubMobQuantity;
        private System.Windows.Forms.ComboBox mSubMobSpawnComboBox;
        private System.Windows.Forms.Label mDivider;
        /// <summary>
        /// Wraps the shared mob descriptions as the combo box's data source; null when none were
        /// available at construction.
        /// </summary>
        private BindingList<MobDescription> mSubMobList;

        /// <summary>
        /// Clean-up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        private void InitializeComponent()
        {
            this.mSubMobHealthScaleLabel = new System.Windows.Forms.Label();
            this.mSubMobHealthScale = new System.Windows.Forms.TextBox();
            this.mSubMobSpawnLabel = new System.Windows.Forms.Label();
            this.mSubMobQuantity = new System.Windows.Forms.NumericUpDown();
            this.mSubMobSpawnComboBox = new System.Windows.Forms.ComboBox();
            this.mDivider = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.mSubMobQuantity)).BeginInit();
            this.SuspendLayout();
            // 
            // mSubMobHealthScaleLabel
            // 
            this.mSubMobHealthScaleLabel.AutoSize = true;
            this.mSubMobHealthScaleLabel.Location = new System.Drawing.Point(65, 50);
            this.mSubMobHealthScaleLabel.Name = "mSubMobHealthScaleLabel";
            this.mSubMobHealthScaleLabel.Size = new System.Drawing.Size(68, 13);
            this.mSubMobHealthScaleLabel.TabIndex = 23;
            this.mSubMobHealthScaleLabel.Text = "Health Scale";
            // 
            // mSubMobHealthScale
            // 
            this.mSubMobHealthScale.Location = new System.Drawing.Point(39, 67);
            this.mSubMobHealthScale.Name = "mSubMobHealthScale";
            this.mSubMobHealthScale.Size = new System.Drawing.Size(94, 20);
            this.mSubMobHealthScale.TabIndex = 22;
            this.mSubMobHealthScale.Text = "1";
            // 
            // mSubMobSpawnLabel
            // 
            this.mSubMobSpawnLabel.AutoSize = true;
            this.mSubMobSpawnLabel.Location = new System.Drawing.Point(69, 8);
            this.mSubMobSpawnLabel.Name = "mSubMobSpawnLabel";
            this.mSubMobSpawnLabel.Size = new System.Drawing.Size(64, 13);
            this.mSubMobSpawnLabel.TabIndex = 21;
            this.mSubMobSpawnLabel.Text = "Spawn Mob";
            // 
            // mSubMobQuantity
            // 
            this.mSubMobQuantity.Location = new System.Drawing.Point(3, 24);
            this.mSubMobQuantity.Name = "mSubMobQuantity";
            this.mSubMobQuantity.Size = new System.Drawing.Size(32, 20);
            this.mSubMobQuantity.TabIndex = 20;
            this.mSubMobQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mSubMobQuantity.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // mSubMobSpawnComboBox
            // 
            this.mSubMobSpawnComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mSubMobSpawnComboBox.FormattingEnabled = true;
            this.mSubMobSpawnComboBox.Location = new System.Drawing.Point(39, 24);
            this.mSubMobSpawnComboBox.Name = "mSubMobSpawnComboBox";
            this.mSubMobSpawnComboBox.Size = new System.Drawing.Size(94, 21);
            this.mSubMobSpawnComboBox.TabIndex = 19;
            // 
            // mDivider
            // 
            this.mDivider.BackColor = System.Drawing.Color.DarkGray;
            this.mDivider.Location = new System.Drawing.Point(4, 0);
            this.mDivider.Name = "mDivider";
            this.mDivider.Size = new System.Drawing.Size(136, 1);
            this.mDivider.TabIndex = 24;
            // 
            // SubMobChooser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.mDivider);
            this.Controls.Add(this.mSubMobHealthScaleLabel);
            this.Controls.Add(this.mSubMobHealthScale);
            this.Controls.Add(this.mSubMobSpawnLabel);
            this.Controls.Add(this.mSubMobQuantity);
            this.Controls.Add(this.mSubMobSpawnComboBox);
            this.Name = "SubMobChooser";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.Size = new System.Drawing.Size(143, 94);
            ((System.ComponentModel.ISupportInitialize)(this.mSubMobQuantity)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        public MobDescription SelectedSubMob
        {
            // With a DataSource and no ValueMember, SelectedValue is the selected MobDescription
            // itself.
            get { return (MobDescription)mSubMobSpawnComboBox.SelectedValue; }
            set 
            {
                // A null value leaves the selection unchanged.
                if (value != null)
                {
                    // FindStringExact matches the whole name and returns -1 when nothing
                    // matches; such a name keeps the current selection, as in MobChooser.
                    int index = mSubMobSpawnComboBox.FindStringExact(value.mMobName);
                    if (index != -1)
                        mSubMobSpawnComboBox.SelectedIndex = index;
                }
            }
        }
        public float SubMobHealthScale 
        {
            get
            {
                float result;
                // TryParse follows the current culture's number format.
                if (float.TryParse(mSubMobHealthScale.Text, out result))
                {
                    return result;
                }
                else
                {
                    // Unparsable text, such as "abc" or an empty box, is replaced by "1" and 1.0
                    // is returned, so reading this property can change the text box.
                    float defaultHealthScale = 1.0f;
                    mSubMobHealthScale.Text = defaultHealthScale.ToString();
                    return defaultHealthScale;
                }
            }
            set
            {
                mSubMobHealthScale.Text = value.ToString();
            }
        }
        public int SubMobQuantity 
        {
            // Casting the decimal truncates, though the box shows whole numbers because no decimal
            // places are set.
            get { return (int)mSubMobQuantity.Value; }
            // NumericUpDown throws ArgumentOutOfRangeException for values outside its Minimum and
            // Maximum, which keep their defaults of 0 and 100 here.
            set { mSubMobQuantity.Value = value; }
        }
        public SubMobChooser()
        {
            InitializeComponent();
            if (ScriptEditorWindow.MobDescriptions != null)
            {
                mSubMobList = new BindingList<MobDescription>(ScriptEditorWindow.MobDescriptions);
                mSubMobSpawnComboBox.DataSource = mSubMobList;
                mSubMobSpawnComboBox.DisplayMember = "mMobName";
            }
        }
        /// <summary>
        /// Only the quantity box's visibility changes; the labels and other inputs stay as they
        /// are.
        /// </summary>
        public void SetMobAbility(MobAbility ability)
        {
            if (ability == MobAbility.Dummy)
            {
                mSubMobQuantity.Visible = false;
            }
            else
            {
                mSubMobQuantity.Visible = true;
            }
        }

    }
}

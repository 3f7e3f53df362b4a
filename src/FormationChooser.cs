using System.Windows.Forms;
using HPE;

namespace CalbeRa
{
    public partial class FormationChooser : UserControl
    {
        public string SelectedFormation { get; set; }
        public int FormationQuantity { get; set; }
        public float FormationSpawnInterval { get; set; }
        public float DelayBetweenFormations { get; set; }
        public string FormationEntrySpawn { get; set; }
        public string FormationExitSpawn { get; set; }

        public MobDescription SelectedMobTypeA { get; set; }
        public MobDescription SelectedMobTypeB { get; set; }
        public MobDescription SelectedMobTypeC { get; set; }
        public MobDescription SelectedMobTypeD { get; set; }
        public float MobHealthScaleTypeA { get; set; }
        public float MobHealthScaleTypeB { get; set; }
        public float MobHealthScaleTypeC { get; set; }
        public float MobHealthScaleTypeD { get; set; }
        public float SubMobSpawnIntervalTypeA { get; set; }
        public float SubMobSpawnIntervalTypeB { get; set; }
        public float SubMobSpawnIntervalTypeC { get; set; }
        public float SubMobSpawnIntervalTypeD { get; set; }
        public float SubMobSpawnDelayA { get; set; }
        public float SubMobSpawnDelayB { get; set; }
        public float SubMobSpawnDelayC { get; set; }
        public float SubMobSpawnDelayD { get; set; }

        public SerializableList<string> GetSubMobTypes(string letter) { return null; }
        public SerializableList<int> GetSubMobCounts(string letter) { return null; }
        public SerializableList<float> GetSubMobHealthScales(string letter) { return null; }
        public MobAbility GetMobAbility(string letter) { return MobAbility.MobAbility_None; }
        public void SetSubMobs(string letter, SerializableList<int> counts, SerializableList<float> healthScales, SerializableList<string> types) { }
    }
}

/*
 * Plain data classes that HPSerializable turns into the engine's binary form and into XML by
 * reflection. Every public read/write property becomes one field, taken base class first and then
 * in declaration order, so reordering, adding or removing a property here changes the binary
 * layout the engine reads. The XML form matches properties by name instead. Mission scripts hold a
 * list of events, and each item carries its concrete class name. The editor-property classes send
 * the whole object back to the engine through EngineInterface from OnPropertyChanged.
 */
using System;

namespace HPE
{
    /// <summary>
    /// Values combine bitwise: Buildable | Walkable is 1 + 16 = 17. The binary form is the uint
    /// underlying value in four bytes. XML writes the names, as "Buildable, Walkable", and
    /// Enum.Parse reads that back.
    /// </summary>
    [Flags]
    public enum BlockAttributeFlags : uint
    {
        None = 0,
        Buildable = 1 << 0,
        Road = 1 << 1,
        Spawn = 1 << 2,
        PowerCore = 1 << 3,
        Walkable = 1 << 4,
        Annotation = 1 << 5,
        LightObject = 1 << 6,
    }

    /// <summary>
    /// The binary layout follows this declaration order, so mId is the first four bytes after the
    /// type name.
    /// </summary>
    public class BlockDescription : HPSerializable
    {
        public uint mId { get; set; }
        public string mNameLocalized { get; set; }
        public string mBlockMidAssetName { get; set; }
        public string mStringTags { get; set; }
        public string mBlockEditorThumbnail { get; set; }
        /// <summary>
        /// Written as its uint value in four bytes, not as names.
        /// </summary>
        public BlockAttributeFlags mAttributeFlags { get; set; }
    }

    /// <summary>
    /// Backed by byte, so the binary form is one byte. The implicit values are Dummy = 1,
    /// MobAbility_Group = 2 and MobAbility_Merge = 3. Inserting a member before them renumbers
    /// every member that follows.
    /// </summary>
    public enum MobAbility : byte
    {
        MobAbility_None = 0,
        Dummy,
        MobAbility_Group,
        MobAbility_Merge,
    }

    public class MobDescription : HPSerializable
    {
        public string mMobName { get; set; }
        public MobAbility mAbility { get; set; }
        public float mHealth { get; set; }
        public float mDifficultyFudgeFactor { get; set; }
        public float mSpeed { get; set; }
    }

    /// <summary>A .mission file; the editor shows it in the property editor only.</summary>
    public class MissionDescription : HPSerializable
    {
    }

    public class MissionScriptDescription : HPSerializable
    {
        /// <summary>
        /// Each event is written with its concrete class name, so the list can mix subclasses. An
        /// item read back must name a concrete MissionScriptEvent subclass, or the whole read
        /// fails. In XML each item is an element named after its type.
        /// </summary>
        public SerializableList<MissionScriptEvent> mScriptEvents { get; set; } = new SerializableList<MissionScriptEvent>();
    }

    /// <summary>
    /// Abstract, so it is never created by name: FindType skips abstract types. Only subclasses
    /// appear in a stream or file.
    /// </summary>
    public abstract class MissionScriptEvent : HPSerializable
    {
    }

    /// <summary>
    /// Has no properties, so its binary form is only its type name.
    /// </summary>
    public class FormationScriptMarker : MissionScriptEvent
    {
    }

    /// <summary>
    /// Groups A to D repeat the same seven fields. Each list is serialized with its own count, and
    /// nothing in these types ties the lengths of a group's three lists together.
    /// </summary>
    public class FormationScriptData : MissionScriptEvent
    {
        public string mFormationType { get; set; }
        public int mFormationQuantity { get; set; }
        public float mFormationSpawnInterval { get; set; }
        public float mDelayBetweenFormations { get; set; }
        public string mFormationEntrySpawn { get; set; }
        public string mFormationExitSpawn { get; set; }

        public string mSelectedMobTypeA { get; set; }
        public float mMobHealthScaleTypeA { get; set; }
        public float mSubMobSpawnIntervalTypeA { get; set; }
        public SerializableList<string> mSubMobTypesA { get; set; } = new SerializableList<string>();
        public SerializableList<int> mSubMobCountsA { get; set; } = new SerializableList<int>();
        public SerializableList<float> mSubMobHealthScalesA { get; set; } = new SerializableList<float>();
        public float mSubMobSpawnDelayTypeA { get; set; }

        public string mSelectedMobTypeB { get; set; }
        public float mMobHealthScaleTypeB { get; set; }
        public float mSubMobSpawnIntervalTypeB { get; set; }
        public SerializableList<string> mSubMobTypesB { get; set; } = new SerializableList<string>();
        public SerializableList<int> mSubMobCountsB { get; set; } = new SerializableList<int>();
        public SerializableList<float> mSubMobHealthScalesB { get; set; } = new SerializableList<float>();
        public float mSubMobSpawnDelayTypeB { get; set; }

        public string mSelectedMobTypeC { get; set; }
        public float mMobHealthScaleTypeC { get; set; }
        public float mSubMobSpawnIntervalTypeC { get; set; }
        public SerializableList<string> mSubMobTypesC { get; set; } = new SerializableList<string>();
        public SerializableList<int> mSubMobCountsC { get; set; } = new SerializableList<int>();
        public SerializableList<float> mSubMobHealthScalesC { get; set; } = new SerializableList<float>();
        public float mSubMobSpawnDelayTypeC { get; set; }

        public string mSelectedMobTypeD { get; set; }
        public float mMobHealthScaleTypeD { get; set; }
        public float mSubMobSpawnIntervalTypeD { get; set; }
        public SerializableList<string> mSubMobTypesD { get; set; } = new SerializableList<string>();
        public SerializableList<int> mSubMobCountsD { get; set; } = new SerializableList<int>();
        public SerializableList<float> mSubMobHealthScalesD { get; set; } = new SerializableList<float>();
        public float mSubMobSpawnDelayTypeD { get; set; }
    }

    public class WaveMissionEvent : MissionScriptEvent
    {
        public uint mWaveBonus { get; set; }
    }

    public class SpawnMobsEvent : MissionScriptEvent
    {
        public string mMobName { get; set; }
        public float mHealthScale { get; set; }
    }

    /// <summary>
    /// The binary layout starts with SpawnMobsEvent's mMobName and mHealthScale, then continues
    /// with mEntrySpawnName and the rest in the order below.
    /// </summary>
    public class SpawnGroundMobsEvent : SpawnMobsEvent
    {
        public string mEntrySpawnName { get; set; }
        public string mExitSpawnName { get; set; }
        public SerializableList<string> mSubMobTypes { get; set; } = new SerializableList<string>();
        public SerializableList<int> mSubMobCounts { get; set; } = new SerializableList<int>();
        public SerializableList<float> mSubMobHealthScales { get; set; } = new SerializableList<float>();
        /// <summary>
        /// Declared as byte rather than MobAbility, so it is the same single byte in binary. In
        /// XML, however, it is written as a number such as "2", where a MobAbility property would
        /// be written as its name.
        /// </summary>
        public byte mAbility { get; set; }
        public float mSubMobSpawnInterval { get; set; }
        public float mSubMobSpawnDelay { get; set; }
        public uint mWaveBonus { get; set; }
        public uint mWaveId { get; set; }
    }

    public class WaitTimeMissionEvent : MissionScriptEvent
    {
        public float mWaitTime { get; set; }
    }

    public class ScoreSystemSettings : HPSerializable
    {
        public int mResourceGrowthOffset { get; set; }
        public float mResourceGrowthSlope { get; set; }
        public int mWaveStep { get; set; }
    }

    public class HPStringPair : HPSerializable
    {
        public string mKey { get; set; }
        public string mValue { get; set; }
    }

    public class BlockTransformEvents : HPSerializable
    {
        /// <summary>
        /// EngineInterface.SetBlockTransformationEvents sends such pairs as one text argument, e.g.
        /// ("a","b"), ("c","d") becomes "a,b;c,d".
        /// </summary>
        public SerializableList<HPStringPair> mEventMap { get; set; } = new SerializableList<HPStringPair>();
    }

    /// <summary>
    /// Backed by int, so a channel is four bytes in binary. MATERIAL_CHANNEL_TYPE_DIFFUSE is 0.
    /// </summary>
    public enum HPMaterialChannel
    {
        MATERIAL_CHANNEL_TYPE_DIFFUSE,
    }

    public class HPMaterialChannelDescription : HPSerializable
    {
        public HPMaterialChannel mChannel { get; set; }
        public string mTextureName { get; set; }
    }

    public class HPMaterialDescription : HPSerializable
    {
        public SerializableList<HPMaterialChannelDescription> mChannels { get; set; } = new SerializableList<HPMaterialChannelDescription>();
    }

    public class HPMaterialListDescription : HPSerializable
    {
        public SerializableList<HPMaterialDescription> mMaterials { get; set; } = new SerializableList<HPMaterialDescription>();
    }

    /// <summary>The properties of what is selected in the engine, or of the game world.</summary>
    public class GameObjectEditorProperties : HPSerializable
    {
        /// <summary>Sends the edited object back to the engine.</summary>
        public void OnPropertyChanged()
        {
            // The engine receives the header, the concrete type name and then every property,
            // base-class ones included. The object travels as message data, with the command word
            // as the only text.
            EngineInterface.SetGameObjectProperties(this);
        }
    }

    /// <summary>The game world's properties, sent by the engine for newgameworldproperties.</summary>
    public class GameWorldProperties : GameObjectEditorProperties
    {
        /// <summary>
        /// The serializers look only at a property's type, so these attributes change neither the
        /// binary nor the XML form.
        /// </summary>
        [ValueChoices("CalbeRa.MainForm.GetStringTableValues")]
        public string mLevelName { get; set; }
        [ValueChoices("CalbeRa.MainForm.GetSkyboxTextures")]
        public string mSkyboxTexture { get; set; }
        [ValueChoices("CalbeRa.MainForm.GetBiomeChoices")]
        public string mBiome { get; set; }
        [ValueChoices("CalbeRa.MainForm.GetLUTTextures")]
        public string mLUTTexture { get; set; }
        [ValueChoices("CalbeRa.MainForm.GetParticleEffectNames")]
        public string mAmbientParticleEffect { get; set; }
        [ValueChoices("CalbeRa.MainForm.GetRoadMaterials")]
        public string mRoadMaterial { get; set; }
    }

    public class MultiBlockSameIdEditorProperties : GameObjectEditorProperties
    {
        public SerializableList<string> mMaterialNames { get; set; } = new SerializableList<string>();
        [ValueChoices("CalbeRa.MainForm.GetBlockSupportedMaterials")]
        public string mMaterialName { get; set; }
    }

    /// <summary>
    /// The binary order is mMaterialNames and mMaterialName from the base class, then mBlockId,
    /// mBoneNames and mBoneName.
    /// </summary>
    public class BlockEditorProperties : MultiBlockSameIdEditorProperties
    {
        public uint mBlockId { get; set; }
        public SerializableList<string> mBoneNames { get; set; } = new SerializableList<string>();
        [ValueChoices("CalbeRa.MainForm.GetBoneNames")]
        public string mBoneName { get; set; }
    }
}

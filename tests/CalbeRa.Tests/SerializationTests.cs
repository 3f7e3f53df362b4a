/*
 * Checks that HPSerializable round-trips a mission script through an XML file, notes included. It
 * also checks that binary import refuses truncated, padded, empty or unusable-type input, and that
 * stream reads fail value by value. Hand-written XML must load, while malformed, unparsable,
 * abstract or missing files must give null. Each test builds its input in memory or in a temporary
 * location, and removes any files in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using HPE;
using Xunit;

namespace CalbeRa.Tests
{
    public class SerializationTests
    {
        [Fact]
        public void ScriptWithFormationBlockSavesAndLoadsBackWithNotes()
        {
            MissionScriptDescription script = new MissionScriptDescription();
            // The sub-mob lists get one entry each, so that list fields take part in the XML round
            // trip and in the later byte comparison.
            FormationScriptData data = new FormationScriptData { mFormationType = "A1_B2", mFormationQuantity = 2, mFormationSpawnInterval = 0.1f, mSelectedMobTypeA = "Walker" };
            data.mSubMobTypesA.Add("Swarm");
            data.mSubMobCountsA.Add(3);
            data.mSubMobHealthScalesA.Add(1.25f);
            SpawnGroundMobsEvent spawn = new SpawnGroundMobsEvent { mMobName = "Walker", mHealthScale = 1.5f, mEntrySpawnName = "Spawn 1", mAbility = 2, mWaveBonus = 40, mWaveId = 1 };
            spawn.mSubMobTypes.Add("Swarm");
            // The formation data and spawn event sit between two FormationScriptMarker entries.
            // The test requires all seven events to come back as the same types in the same order.
            // The last mob name holds angle brackets, an ampersand and quotes, which must survive
            // XML escaping.
            script.mScriptEvents.AddRange(new MissionScriptEvent[] {
                new FormationScriptMarker(), new WaveMissionEvent { mWaveBonus = 40 }, data, spawn, new FormationScriptMarker(),
                new WaitTimeMissionEvent { mWaitTime = 2.5f }, new SpawnMobsEvent { mMobName = "Blob <big> & \"fast\"", mHealthScale = 0.75f } });
            string path = Path.GetTempFileName();
            // The notes hold a CRLF line break and a double hyphen, and the load must return them
            // character for character.
            string notes = "first line\r\nsecond -- line";
            try
            {
                HPSerializable.SaveToXMLFile(script, path, ref notes);
                string loadedNotes = null;
                MissionScriptDescription loaded = HPSerializable.LoadFromXMLFile(path, ref loadedNotes) as MissionScriptDescription;

                Assert.Equal(notes, loadedNotes);
                Assert.Equal(script.mScriptEvents.Select(e => e.GetType()), loaded.mScriptEvents.Select(e => e.GetType()));
                Assert.Equal("HPE.WaitTimeMissionEvent", loaded.mScriptEvents[5u].ToString());
                // An exact float comparison is made, so 0.1f must come back with the same bits and
                // not a nearby value.
                Assert.Equal(0.1f, ((FormationScriptData)loaded.mScriptEvents[2]).mFormationSpawnInterval);
                Assert.Equal("Blob <big> & \"fast\"", ((SpawnMobsEvent)loaded.mScriptEvents[6]).mMobName);
                // The script editor's new-event list offers every concrete event type.
                Assert.Equal(script.mScriptEvents.Select(e => e.GetType()).Distinct().OrderBy(t => t.Name),
                    HPSerializable.GetSubclassTypes(typeof(MissionScriptEvent)).OrderBy(t => t.Name));
                // Every value of every event, lists included, is the same.
                Assert.Equal(HPSerializable.ExportToBinaryBytes(script), HPSerializable.ExportToBinaryBytes(loaded));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void BadOrShortBinaryGivesFalse()
        {
            // These bytes hold one complete event and are the valid baseline that the cut and
            // padded variants are built from.
            byte[] good = HPSerializable.ExportToBinaryBytes(new WaitTimeMissionEvent { mWaitTime = 1 });
            HPSerializable serializable = new HPSerializable();
            // One byte short is rejected, and so is one trailing zero byte, so an import succeeds
            // only when the data is used up exactly.
            Assert.False(HPSerializable.ImportFromBinaryBytes(ref serializable, good.Take(good.Length - 1).ToArray()));
            Assert.False(HPSerializable.ImportFromBinaryBytes(ref serializable, good.Concat(new byte[] { 0 }).ToArray()));
            Assert.False(HPSerializable.ImportFromBinaryBytes(ref serializable, new byte[0]));
            // An abstract type and a name that is no HPE type are refused alike.
            foreach (string typeName in new[] { "MissionScriptEvent", "NoSuchType" })
            {
                // Each stream holds only a header and a type name, so finding the type is the
                // first step that can fail.
                HPStream stream = new HPStream();
                string name = typeName;
                HPSerializable.SerializeBegin(null, stream, true);
                HPSerializable.Serialize(null, stream, true, ref name);
                Assert.False(HPSerializable.ImportFromBinaryBytes(ref serializable, stream.ToArray()));
            }
            // None of the failed imports replaced the object passed by ref.
            Assert.Equal(typeof(HPSerializable), serializable.GetType());
        }

        [Fact]
        public void ShortStreamOrMissingHeaderFailsToRead()
        {
            HPStream stream = new HPStream();
            HPSerializationContext context = new HPSerializationContext();
            // A long, a uint and a non-ASCII string are written between SerializeBegin and
            // SerializeEnd.
            long time = 1234567890123;
            uint count = 7;
            string text = "Grüße";
            HPSerializable.SerializeBegin(context, stream, true);
            HPSerializable.Serialize<long>(context, stream, true, ref time);
            HPSerializable.Serialize<uint>(context, stream, true, ref count);
            HPSerializable.Serialize(context, stream, true, ref text);
            HPSerializable.SerializeEnd(context, stream, true);
            byte[] bytes = stream.ToArray();

            HPStream shortStream = new HPStream();
            // With the last byte cut, the header, long and uint still read successfully and only
            // the string read reports failure. Each Serialize call therefore checks its own value.
            shortStream.OpenMemoryStream(bytes.Take(bytes.Length - 1).ToArray());
            Assert.True(HPSerializable.SerializeBegin(context, shortStream, false));
            Assert.True(HPSerializable.Serialize<long>(context, shortStream, false, ref time));
            Assert.True(HPSerializable.Serialize<uint>(context, shortStream, false, ref count));
            Assert.False(HPSerializable.Serialize(context, shortStream, false, ref text));

            HPStream noHeader = new HPStream();
            // Dropping the first byte is enough to make SerializeBegin fail.
            noHeader.OpenMemoryStream(bytes.Skip(1).ToArray());
            Assert.False(HPSerializable.SerializeBegin(context, noHeader, false));
        }

        [Fact]
        public void XmlInTheSharedFormLoadsAndMalformedOrMissingGivesNull()
        {
            // A random subfolder keeps these fixed file names apart from other runs, and the
            // recursive delete in finally removes it.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string notes = "kept";
            try
            {
                // Element names match the field names, and the flags field is written as
                // comma-separated enum names. It is expected to load as Buildable combined with
                // Road.
                File.WriteAllText(Path.Combine(dir, "block.xml"), "<BlockDescription><mId>7</mId><mNameLocalized>Road</mNameLocalized><mAttributeFlags>Buildable, Road</mAttributeFlags></BlockDescription>");
                BlockDescription block = (BlockDescription)HPSerializable.LoadFromXMLFile(Path.Combine(dir, "block.xml"), ref notes);
                Assert.Equal(7u, block.mId);
                Assert.Equal(BlockAttributeFlags.Buildable | BlockAttributeFlags.Road, block.mAttributeFlags);

                // These cover an unclosed document, a non-numeric float, and an abstract root
                // type. A fourth name is never created, so it covers a missing file.
                File.WriteAllText(Path.Combine(dir, "bad.script"), "<MissionScriptDescription><mScriptEvents>");
                File.WriteAllText(Path.Combine(dir, "badvalue.xml"), "<WaitTimeMissionEvent><mWaitTime>soon</mWaitTime></WaitTimeMissionEvent>");
                File.WriteAllText(Path.Combine(dir, "abstract.xml"), "<MissionScriptEvent />");
                foreach (string name in new[] { "bad.script", "badvalue.xml", "abstract.xml", "missing.script" })
                    Assert.Null(HPSerializable.LoadFromXMLFile(Path.Combine(dir, name), ref notes));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}

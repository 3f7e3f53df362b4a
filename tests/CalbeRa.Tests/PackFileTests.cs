/*
 * Builds .pack files, which are zip archives, in fresh temp directories and checks how the editor
 * reads them. A serialized string table and a DDS thumbnail are placed in packs that MainForm
 * loads from the directory it is given. PackFileManager is also driven directly to test how child
 * files are matched by name and pattern. DdsAsset writes a small image whose single red pixel
 * shows whether rows come out in the right order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using HPE;
using HPE.PackFiles;
using Xunit;

namespace CalbeRa.Tests
{
    public class PackFileTests
    {
        /// <summary>Writes a .pack (zip) holding the entries into a new directory and returns the directory.</summary>
        private static string WritePack(Dictionary<string, byte[]> entries)
        {
            // A random directory name keeps the packs of different tests apart.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            using (ZipArchive zip = ZipFile.Open(Path.Combine(dir, "test.pack"), ZipArchiveMode.Create))
            {
                foreach (KeyValuePair<string, byte[]> entry in entries)
                {
                    using (Stream stream = zip.CreateEntry(entry.Key).Open())
                    {
                        stream.Write(entry.Value, 0, entry.Value.Length);
                    }
                }
            }
            return dir;
        }

        /// <summary>An image asset: tag byte 0, then an uncompressed 32-bit DDS, red at the top left, blue elsewhere.</summary>
        private static byte[] DdsAsset(int width, int height)
        {
            var writer = new BinaryWriter(new MemoryStream());
            writer.Write((byte)0);
            writer.Write(0x20534444); // "DDS "
            int[] header = new int[31];
            // header[2] and header[3] hold the height and width, and header[4] the row size at 4
            // bytes per pixel: 12 bytes for the 3-wide thumbnail.
            header[0] = 124; header[1] = 0x100F; header[2] = height; header[3] = width; header[4] = width * 4;
            header[18] = 32; header[19] = 0x41; header[21] = 32;
            header[22] = 0x00FF0000; header[23] = 0x0000FF00; header[24] = 0x000000FF; header[25] = unchecked((int)0xFF000000);
            header[26] = 0x1000;
            foreach (int value in header)
                writer.Write(value);
            for (int i = 0; i < width * height; i++)
                writer.Write(i == 0 ? unchecked((int)0xFFFF0000) : unchecked((int)0xFF0000FF));
            return ((MemoryStream)writer.BaseStream).ToArray();
        }

        [Fact]
        public void StringTableInPackIsOfferedAsLanguageZeroKeys()
        {
            HPSerializationContext context = new HPSerializationContext();
            HPStream table = new HPStream();
            long time = 0;
            uint count = 2;
            // Writes the layout a string table is read with: a time stamp and a language count,
            // then for each language its id, an entry count of 1 and one key/value pair, closed by
            // SerializeEnd.
            HPSerializable.SerializeBegin(context, table, true);
            HPSerializable.Serialize(context, table, true, ref time);
            HPSerializable.Serialize(context, table, true, ref count);
            for (uint language = 0; language < count; language++)
            {
                uint id = language;
                uint size = 1;
                string key = "LevelName";
                string value = language == 0 ? "Sunrise" : "Aube";
                HPSerializable.Serialize(context, table, true, ref id);
                HPSerializable.Serialize(context, table, true, ref size);
                HPSerializable.Serialize(context, table, true, ref key);
                HPSerializable.Serialize(context, table, true, ref value);
            }
            HPSerializable.SerializeEnd(context, table, true);
            string dir = WritePack(new Dictionary<string, byte[]> { { "Text/English.StringTable", table.ToArray() } });

            using (MainForm form = TestApp.CreateMainForm(dir))
            {
                // Language 0 yields a single pair whose key gains a leading $, while Aube of
                // language 1 is not offered.
                HPStringPair pair = Assert.Single(MainForm.GetStringTableValues(null, null, 0));
                Assert.Equal("$LevelName", pair.mKey);
                Assert.Equal("Sunrise", pair.mValue);
            }
        }

        [Fact]
        public void PackedThumbnailIsDecodedIntoThePaletteAndRepaintsIt()
        {
            string dir = WritePack(new Dictionary<string, byte[]> { { "Thumbs/thumb_grass", DdsAsset(3, 2) } });
            using (MainForm form = TestApp.CreateMainForm(dir))
            using (FakeEngine engine = new FakeEngine())
            {
                form.Show();
                BlockExplorer palette = form.BlockWindow.Controls.OfType<BlockExplorer>().Single();
                int invalidated = 0;
                palette.Invalidated += (sender, e) => invalidated++;

                // The parts split on | name the block, the word packed and the entry's path within
                // the pack.
                engine.Send("blockthumbnaillocation|thumb_grass|packed|Thumbs/thumb_grass");
                // Pump waits until the image list holds the decoded thumbnail under the block
                // name.
                FakeEngine.Pump(() => palette.LargeImageList.Images.ContainsKey("thumb_grass"));

                Bitmap thumbnail = (Bitmap)palette.LargeImageList.Images["thumb_grass"];
                Assert.Equal(Color.Red.ToArgb(), thumbnail.GetPixel(0, 0).ToArgb());
                // Red at the top left and blue on the bottom row show that the rows were not
                // flipped when decoded.
                Assert.Equal(Color.Blue.ToArgb(), thumbnail.GetPixel(0, thumbnail.Height - 1).ToArgb());
                // The palette must repaint after the image arrives, which is counted through its
                // Invalidated event.
                Assert.True(invalidated > 0);
            }
        }

        [Fact]
        public void ChildFilesMatchPathOrNameCaseInsensitivelyAndByWildcard()
        {
            string dir = WritePack(new Dictionary<string, byte[]>
            {
                { "Assets/Text/Main.StringTable", new byte[] { 7 } },
                { "Assets/Blocks/road1.dds", new byte[0] },
                { "Assets/Blocks/road22.dds", new byte[0] },
            });
            PackFileManager manager = new PackFileManager();
            // The reader is pointed at the directory with a trailing separator.
            manager.PackFileReader = new PackFileReader(dir + Path.DirectorySeparatorChar, false);
            manager.AddExistingPackFileSets();

            // Case is ignored, so *.stringtable finds Main.StringTable, and its one byte reads
            // back.
            Assert.Equal(new byte[] { 7 }, manager.FindChildFilesByName("*.stringtable").Single().GetContents());
            Assert.Single(manager.FindChildFilesByName("assets/text/main.stringtable"));
            // ? stands for exactly one character, so ROAD?.dds matches road1.dds but not
            // road22.dds.
            Assert.Single(manager.FindChildFilesByName("ROAD?.dds"));
            Assert.Equal(2, manager.FindChildFilesByName("Assets/*/road*").Count);
            // A name must match whole, so road.dds finds neither road1.dds nor road22.dds.
            Assert.Empty(manager.FindChildFilesByName("road.dds"));
            Directory.Delete(dir, true);
        }
    }
}

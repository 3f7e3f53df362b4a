/*
 * Holds editor settings that round-trip through an XML file named CalbeRaSettings.xml in the
 * current directory. XmlSerializer stores only public members without XmlIgnore, so
 * MessageWindowBounds is the one value written here. Load either deserializes the file or returns
 * defaults. Apply pushes the bounds onto the message window, and Save replaces the file by way of
 * a temp file. The engine executable path is built from a prefix plus a configuration suffix and
 * resolved against the current directory.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing;

namespace CalbeRa
{
    public class Settings
    {
        [XmlIgnore]
        public string EngineExeNamePrefix
        {
            get { return mEngineExeNamePrefix; }
        }

        string mEngineExeFullPath;
        [XmlIgnore]
        public string EngineExeFullPath
        {
            get { return mEngineExeFullPath; }
            private set { mEngineExeFullPath = Path.GetFullPath(value); }
        }

        [XmlIgnore]
        public string EngineExeDirectory
        {
            get
            {
                return Path.GetDirectoryName(Program.Settings.EngineExeFullPath);
            }
        }

        private static string mSettingsFileName = "CalbeRaSettings.xml";
        private static string mEngineConfiguration = "_Release";
        private static string mEngineExeNamePrefix = "DefenseGrid2";

        public Settings()
        {
            // For example, "DefenseGrid2" + "_Release" + ".exe" becomes a full path under the
            // working directory at construction time. XmlSerializer also runs this constructor
            // during Load.
            mEngineExeFullPath = Path.GetFullPath(mEngineExeNamePrefix + mEngineConfiguration + ".exe");
        }

        [XmlIgnore]
        public UInt16 EngineInterfacePort = 4000;

        public Rectangle MessageWindowBounds = Rectangle.Empty;

        public void Apply()
        {
            // Empty means no bounds were ever saved, so a 200 by 200 window at the origin is used.
            if (MessageWindowBounds == Rectangle.Empty)
                MessageWindowBounds = new Rectangle(0, 0, 200, 200);
            Program.MessageWindow.Bounds = MessageWindowBounds;
        }

        public bool Save()
        {
            // Serializing into a temp file first leaves the existing settings file untouched if
            // serialization throws.
            string tempFile = Path.GetTempFileName();
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Settings));
                TextWriter textWriter = new StreamWriter(tempFile);
                serializer.Serialize(textWriter, this);
                textWriter.Close();

                string permFile = Directory.GetCurrentDirectory() + @"\" + mSettingsFileName;
                // File.Move throws when the destination exists, so the old file is deleted first.
                if (File.Exists(permFile))
                    File.Delete(permFile);

                File.Move(tempFile, permFile);
            }
            catch (Exception ex)
            {
                // Any failure shows a message box and returns false instead of throwing.
                MessageBox.Show(ex.Message, "Failed to save settings", MessageBoxButtons.OK);
                return false;
            }
            return true;
        }

        public static Settings Load()
        {
            // A missing file gives defaults; a malformed file throws out of Deserialize, and the
            // file is closed either way.
            if (File.Exists(mSettingsFileName))
            {
                using (FileStream fileStream = new FileStream(mSettingsFileName, FileMode.Open))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(Settings));
                    return (Settings)serializer.Deserialize(fileStream);
                }
            }
            return new Settings();
        }
    }
}

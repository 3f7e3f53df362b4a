using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text.RegularExpressions;

namespace HPE.PackFiles
{
    /// <summary>One entry of a pack file.</summary>
    public class ChildFile
    {
        private ZipArchiveEntry mEntry;

        internal ChildFile(ZipArchiveEntry entry)
        {
            mEntry = entry;
        }

        /// <summary>The entry's bytes, or null when they cannot be read.</summary>
        public byte[] GetContents()
        {
            try
            {
                using (Stream stream = mEntry.Open())
                {
                    MemoryStream contents = new MemoryStream();
                    stream.CopyTo(contents);
                    return contents.ToArray();
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>Imports the entry's bytes in HPE binary form; false when they are not an HPE object.</summary>
        public bool GetAsset(ref HPSerializable serializable)
        {
            byte[] contents = GetContents();
            if (contents == null)
            {
                return false;
            }
            return HPSerializable.ImportFromBinaryBytes(ref serializable, contents);
        }
    }

    /// <summary>Where the pack files are: the .pack files of a directory (and its subdirectories when recursive).</summary>
    public class PackFileReader
    {
        private string mDirectory;
        private bool mRecursive;

        public PackFileReader(string directory, bool recursive)
        {
            mDirectory = directory.Replace('\\', Path.DirectorySeparatorChar);
            mRecursive = recursive;
        }

        internal string[] GetPackFileNames()
        {
            return Directory.GetFiles(mDirectory, "*.pack", mRecursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
        }
    }

    /// <summary>The open pack files (zip archives) and a search over their entries.</summary>
    public class PackFileManager
    {
        private List<ZipArchive> mPackFiles = new List<ZipArchive>();

        public PackFileReader PackFileReader { get; set; }

        /// <summary>Opens every pack file the reader finds; none is not an error.</summary>
        public void AddExistingPackFileSets()
        {
            foreach (string fileName in PackFileReader.GetPackFileNames())
            {
                mPackFiles.Add(ZipFile.OpenRead(fileName));
            }
        }

        /// <summary>
        /// The entries whose path or file name matches name, case-insensitive, where * stands for
        /// any run of characters and ? for one.
        /// </summary>
        public List<ChildFile> FindChildFilesByName(string name)
        {
            string pattern = "^" + Regex.Escape(name.Replace('\\', '/')).Replace("\\*", ".*").Replace("\\?", ".") + "$";
            Regex regex = new Regex(pattern, RegexOptions.IgnoreCase);
            List<ChildFile> childFiles = new List<ChildFile>();
            foreach (ZipArchive packFile in mPackFiles)
            {
                foreach (ZipArchiveEntry entry in packFile.Entries)
                {
                    if (entry.Name.Length > 0 && (regex.IsMatch(entry.FullName) || regex.IsMatch(entry.Name)))
                    {
                        childFiles.Add(new ChildFile(entry));
                    }
                }
            }
            return childFiles;
        }
    }
}

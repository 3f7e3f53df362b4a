using System;
using System.Collections.Generic;

namespace HPE.PackFiles
{
    public class ChildFile
    {
        public byte[] GetContents()
        {
            return null;
        }

        public bool GetAsset(ref HPSerializable serializable)
        {
            return false;
        }
    }

    public class PackFileReader
    {
        public PackFileReader(string directory, bool recursive)
        {
        }
    }

    public class PackFileManager
    {
        public PackFileReader PackFileReader { get; set; }

        public void AddExistingPackFileSets()
        {
        }

        public List<ChildFile> FindChildFilesByName(string name)
        {
            return new List<ChildFile>();
        }
    }
}

using System;
using System.IO;
using System.Collections.Generic;

namespace CalbeRa
{
    /// <summary>
    /// Hands out unique temp level paths and deletes those files when the object is finalized.
    /// </summary>
    class TempLevelFileManager
    {
        List<string> fileNames;

        public TempLevelFileManager()
        {
            fileNames = new List<string>();
        }

        public string GetNewTempLevelName()
        {
            // A GUID file name avoids collisions between editor instances sharing the temp folder.
            string fileName = System.IO.Path.GetTempPath() + string.Format("{0}.dgw", Guid.NewGuid());
            fileNames.Add(fileName);
            return fileName;
        }

        /// <summary>
        /// The finalizer runs at a time set by the garbage collector. A file that is still locked
        /// there is left in the temp folder, since an exception thrown from a finalizer ends the
        /// process.
        /// </summary>
        ~TempLevelFileManager()
        {
            foreach (string filename in fileNames)
            {
                if (File.Exists(filename))
                {
                    try
                    {
                        File.Delete(filename);
                    }
                    catch (IOException)
                    {
                    }
                }
            }
        }
    }
}

/*
 * Checks MainForm's config helpers and Settings against a fresh temporary directory. A key written
 * twice reads back with its latest value on a single line. A Settings object that is only created
 * and then garbage-collected must write no file into the current directory.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using Xunit;

namespace CalbeRa.Tests
{
    public class ConfigTests
    {
        [Fact]
        public void WrittenFlagReadsBackAndIsRewrittenInPlace()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string path = Path.Combine(dir, "editorConfig.txt");
            try
            {
                // dir is never created here, so the first write has to create the folder as well
                // as the file; this read runs against a missing file.
                Assert.Equal("", MainForm.GetValueInConfig(path, "transform_mode_warning"));
                MainForm.WriteValueInConfig(path, "transform_mode_warning", "1");
                MainForm.WriteValueInConfig(path, "transform_mode_warning", "0");

                Assert.Equal("0", MainForm.GetValueInConfig(path, "transform_mode_warning"));
                // One line after two writes of the same key shows the second write replaced the
                // first instead of appending.
                Assert.Single(File.ReadAllLines(path));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// NoInlining keeps the new Settings confined to Discard's frame, so it is unreachable when
        /// GC.Collect runs and its finalizer can run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Discard()
        {
            new Settings();
        }

        [Fact]
        public void DiscardedSettingsLeaveTheSettingsFileAlone()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string workingDirectory = Directory.GetCurrentDirectory();
            Directory.CreateDirectory(dir);
            Directory.SetCurrentDirectory(dir);
            try
            {
                Discard();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                // dir is the current directory, so any file a finalizer wrote with a relative path
                // would show up here.
                Assert.Empty(Directory.GetFiles(dir));
            }
            finally
            {
                Directory.SetCurrentDirectory(workingDirectory);
                Directory.Delete(dir, true);
            }
        }
    }
}

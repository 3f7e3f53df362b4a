using System.IO;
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
                Assert.Equal("", MainForm.GetValueInConfig(path, "transform_mode_warning"));
                MainForm.WriteValueInConfig(path, "transform_mode_warning", "1");
                MainForm.WriteValueInConfig(path, "transform_mode_warning", "0");

                Assert.Equal("0", MainForm.GetValueInConfig(path, "transform_mode_warning"));
                Assert.Single(File.ReadAllLines(path));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}

using HPE;

namespace CalbeRa
{
    public partial class EngineWindow : DockableWindow
    {
        public void LaunchEngine(string exePath, string arguments, string workingDirectory) { }
    }
}

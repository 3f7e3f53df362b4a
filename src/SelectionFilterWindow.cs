using HPE;

namespace CalbeRa
{
    public partial class SelectionFilterWindow : DockableWindow
    {
        public bool initialize = true;

        public void SetEngineWindowRef(EngineWindow engineWindow) { }
        public void InitializeFilterList() { }
        public void SendFlagsToEngine() { }
    }
}

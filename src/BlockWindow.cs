using System;
using HPE;

namespace CalbeRa
{
    public partial class BlockWindow : DockableWindow
    {
        public class BlockWindowItemSelectionChangedEventArgs : EventArgs
        {
            public BlockDescription BlockDescription { get; set; }
            public bool IsSelected { get; set; }
        }

        public delegate void BlockWindowItemSelectionChangedEventHandler(object sender, BlockWindowItemSelectionChangedEventArgs e);

        public event BlockWindowItemSelectionChangedEventHandler ItemSelectionChanged;

        public void ReloadAllBlockDescriptions() { }
        public void SetBlockDescription(BlockDescription description) { }
        public void SortBlocks() { }
        public void DisableFilterUpdate() { }
        public void EnableFilterUpdate() { }
        public void SetBlockThumbnail(string key, string type, string location) { }
        public void SetFocusBlockById(uint id) { }
        public BlockDescription GetBlockDescription(uint id) { return null; }
    }
}

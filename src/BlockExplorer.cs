/*
 * Shows a bound list of block descriptions as a filterable icon list of 64-pixel thumbnails, split
 * into eight collapsible groups. Changes to the bound list and assignments to Filter both lead to
 * OnFilterChanged, which rebuilds every item and places each block in one group according to its
 * attribute flags. Thumbnail keys missing from the image list are queued as the list changes, and
 * a timer sends one request to the engine per tick. SetBlockThumbnail decodes image bytes from a
 * pack file or from a file on disk and stores them under the same key the items use.
 * DisableFilterUpdate and EnableFilterUpdate bracket a batch of list changes so the items are
 * rebuilt only once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using HPE;
using System.Drawing;
using HPE.PackFiles;

namespace CalbeRa
{
    public class BlockExplorer : ListView
    {
        /// <summary>
        /// The group we are adding our list view items to
        /// </summary>
        private enum BlockGroup
        {
            /// <summary>
            /// Values index cGroups, so this order must match the array order: Light = 0 selects
            /// the first entry and Decorative = 7 the eighth.
            /// </summary>
            Light = 0,
            Buildable,
            Road,
            Spawn,
            PowerCore,
            Walkable,
            Annotations,
            Decorative,
        }

        /// <summary>
        /// We want to be able to sort items by building an index on the fly. As such we must maintaint styles
        /// sorted into different groups.
        /// </summary>
        private class BlockExplorerGroup
        {
            /// <summary>
            /// Example: a group named Road holding 3 items gets the header "Road (3 blocks)", and
            /// with 1 item it gets "Road (1 block)".
            /// </summary>
            private const string cHeaderFormat = " ({0} block{1})"; // header (1 block|2 blocks)

            public ListViewGroup ListViewGroup { get; set; }

            /// <summary>
            /// Kept apart from the header so that each UpdateName starts from the bare name instead
            /// of appending a second count.
            /// </summary>
            protected string Name { get; set; }

            public BlockExplorerGroup(string name)
            {
                Name = name;
                ListViewGroup = new ListViewGroup();
            }

            public void UpdateName()
            {
                ListViewGroup.Header = Name + String.Format(cHeaderFormat, ListViewGroup.Items.Count, ListViewGroup.Items.Count == 1 ? "" : "s");
            }

        }

        #region Variables and Properties

        /// <summary>
        /// Holds one entry per BlockGroup value, in the same order. These ListViewGroup objects
        /// live as long as the control and are added to Groups once, in OnCreateControl.
        /// </summary>
        private BlockExplorerGroup[] cGroups = new BlockExplorerGroup[]
        {
            new BlockExplorerGroup("Light"),
            new BlockExplorerGroup("Buildable"),
            new BlockExplorerGroup("Road"),
            new BlockExplorerGroup("Spawn Node"),
            new BlockExplorerGroup("Power Core Housing"),
            new BlockExplorerGroup("Walkable"),
            new BlockExplorerGroup("Annotations"),
            new BlockExplorerGroup("Decorative")
        };

        /// <summary>
        /// Thumbnail keys waiting to be requested from the engine. The ListChanged handler fills
        /// the queue and the timer drains it one key per tick.
        /// </summary>
        private Queue<string> mThumbnailRequestList = new Queue<string>();
        private System.Windows.Forms.Timer mThumbnailRequestTimer = new System.Windows.Forms.Timer();
        
        private BindingList<BlockDescription> mBlockDescriptions;
        private string mFilter;
        private ImageList mImageList = new ImageList();

        /// <summary>
        /// While false, list changes still queue thumbnails but skip the rebuild. The Filter setter
        /// rebuilds regardless of this flag.
        /// </summary>
        private bool mFilterUpdate = true; // this is a hack, our OnFilterChange is being called too many times.

        private System.ComponentModel.IContainer components;

        public string Filter
        {
            get { return mFilter; }
            // Once a list is bound, every assignment rebuilds the items, even when the value is
            // unchanged and even while filter updates are disabled.
            set { mFilter = value; OnFilterChanged(); }
        }

        #endregion

        #region Lifetime

        public BlockExplorer()
        {
            InitializeComponent();

            MultiSelect = false;
            // Images added to the list are scaled to 64 by 64 pixels.
            mImageList.ImageSize = new Size(64, 64);
            LargeImageList = mImageList;

            mThumbnailRequestTimer.Tick += mThumbnailRequestTimer_Tick;
            // One request is sent per 100 ms tick, so 20 queued keys take about two seconds to
            // send.
            mThumbnailRequestTimer.Interval = 100;
            mThumbnailRequestTimer.Start();
        }

        void mThumbnailRequestTimer_Tick(object sender, EventArgs e)
        {
            if (mThumbnailRequestList.Count > 0)
            {
                // The key sent is the same string the items use as their image key, so an image
                // stored under it by SetBlockThumbnail appears on those items.
                EngineInterface.RequestBlockThumbnailLocation(mThumbnailRequestList.Dequeue());
            }
        }
        #endregion

        public void DisableFilterUpdate()
        {
            mFilterUpdate = false;
        }

        public void EnableFilterUpdate()
        {
            mFilterUpdate = true;
            // Rebuilds once to catch up with every list change made while updates were off.
            OnFilterChanged();
        }

        /// <summary>
        /// blockDescriptions must not be null, because it is dereferenced right after assignment.
        /// </summary>
        public void BindToList(BindingList<BlockDescription> blockDescriptions)
        {
            if (mBlockDescriptions != null)
            {
                // Unsubscribing with a new delegate instance works because delegates compare equal
                // by target and method. Without this step the previous list would keep rebuilding
                // this control.
                mBlockDescriptions.ListChanged -= new ListChangedEventHandler(mBlockDescriptions_ListChanged);
            }

            mBlockDescriptions = blockDescriptions;
            mBlockDescriptions.RaiseListChangedEvents = true;
            mBlockDescriptions.ListChanged += new ListChangedEventHandler(mBlockDescriptions_ListChanged);
            // ResetBindings raises a Reset ListChanged event. That event queues no thumbnails but
            // does rebuild the items when filter updates are enabled.
            mBlockDescriptions.ResetBindings();
        }

        /// <summary>
        /// An id of 0 skips the search and only scrolls to the current selection. An id with no
        /// matching item leaves the selection unchanged.
        /// </summary>
        public void SetFocusBlockById(uint blockId)
        {
            SuspendLayout();
            if (blockId != 0)
            {
                foreach (ListViewItem lvi in Items)
                {
                    // A linear scan over all items, comparing against the BlockDescription that
                    // OnFilterChanged stores in each Tag.
                    if ((null != lvi.Tag) && ((lvi.Tag as BlockDescription).mId == blockId))
                    {
                        // Clears the old selection first so that only the matched item stays
                        // selected.
                        foreach (ListViewItem selected in SelectedItems)
                        {
                            selected.Selected = false;
                        }

                        lvi.Selected = true;

                        break;
                    }
                }
            }

            if (SelectedIndices.Count > 0)
            {
                // Scrolls the first selected item into view, whether it was just chosen or was
                // already selected.
                EnsureVisible(SelectedIndices[0]);
            }

            ResumeLayout();
        }

        /// <summary>
        /// key is the thumbnail key that items use as their image key, and type picks the source.
        /// "packed" looks key up as a child file in the pack files and ignores location. "compiled"
        /// reads the file at location. Any other type only repaints.
        /// </summary>
        public void SetBlockThumbnail(string key, string type, string location)
        {
            switch (type)
            {
                case "packed":
                    {
                        // get the imagery of this block from the pack
                        List<ChildFile> childFiles = Program.PackFileManager.FindChildFilesByName(key);
                        // Only the first child file with that name is used.
                        if (childFiles.Count > 0)
                        {
                            byte[] data = childFiles[0].GetContents();
                            if (null != data)
                            {
                                // Decompress the DDS image

                                 // Check to see if this is a DDS image type
                                bool ddsImageType = (data[0] == 0);
                                // A first byte other than 0 leaves the image list unchanged. That
                                // byte is a marker and the image data follows it, hence the stream
                                // offset of 1 and the length minus 1.
                                if (!ddsImageType) break;

                                MemoryStream decompressStream = new MemoryStream(data, 1, data.Length - 1);

                                FreeImageAPI.FIBITMAP decompressedImage = FreeImageAPI.FreeImage.LoadFromStream(decompressStream);
                                if (!decompressedImage.IsNull)
                                {
                                    Image image = FreeImageAPI.FreeImage.GetBitmap(decompressedImage);

                                    // Removing before adding replaces an earlier image under the
                                    // same key instead of adding a second entry with that key.
                                    mImageList.Images.RemoveByKey(key);
                                    mImageList.Images.Add(key, image);
                                }

                                // Free the decompressed and compressed memory
                               FreeImageAPI.FreeImage.Unload(decompressedImage);
                                decompressStream.Close();
                            }
                            break;
                        }
                    }

                    break;

                case "compiled":
                    try
                    {
                        // Opened with FileShare.Read so that other readers can keep the file open.
                        // An exception while opening, reading or decoding leaves the image list
                        // unchanged.
                        using (var fs = new System.IO.FileStream(location, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
                        {
                            byte[] aTempBuffer = new byte[fs.Length];
                            fs.Read(aTempBuffer, 0, (int)fs.Length);

                            // Check to see if this is a DDS image type
                            bool ddsImageType = (aTempBuffer[0] == 0);
                            // Follows the same first-byte marker rule as the packed branch; a file
                            // without the marker is just closed.
                            if (ddsImageType)
                            {
                                MemoryStream decompressStream = new MemoryStream(aTempBuffer, 1, (int)(fs.Length - 1));

                                FreeImageAPI.FIBITMAP decompressedImage = FreeImageAPI.FreeImage.LoadFromStream(decompressStream);
                                if (!decompressedImage.IsNull)
                                {
                                    Image image = FreeImageAPI.FreeImage.GetBitmap(decompressedImage);
                                    
                                    mImageList.Images.RemoveByKey(key);
                                    mImageList.Images.Add(key, image);
                                }

                                // Free the decompressed and compressed memory
                                FreeImageAPI.FreeImage.Unload(decompressedImage);
                                decompressStream.Close();
                            }

                            fs.Close();
                        }
                    }
                    catch (Exception)
                    {
                    }

                    break;
            }

            // Mono's ListView does not repaint when its image list gains an image.
            Invalidate();
        }

        #region Events

        /// <summary>
        /// Added, changed and moved items queue their thumbnail key if the image list does not have
        /// it yet. Every event type, including Reset and ItemDeleted, then rebuilds the items when
        /// filter updates are enabled.
        /// </summary>
        protected virtual void mBlockDescriptions_ListChanged(object sender, ListChangedEventArgs e)
        {
            if ((e.ListChangedType == ListChangedType.ItemAdded) ||
                (e.ListChangedType == ListChangedType.ItemChanged) ||
                (e.ListChangedType == ListChangedType.ItemMoved))
            {
                // Request the block thumbnail for insertion into the ImageList
                BlockDescription bd = mBlockDescriptions[e.NewIndex];
                // A block with no thumbnail key is still listed, just without an image.
                if (bd.mBlockEditorThumbnail != null)
                {
                    if (!mImageList.Images.ContainsKey(bd.mBlockEditorThumbnail))
                    {
                        mThumbnailRequestList.Enqueue(bd.mBlockEditorThumbnail);
                    }
                }
            }

            if (mFilterUpdate == true)
            {
                OnFilterChanged();
            }
        }

        /// <summary>
        /// Rebuilds every item from scratch rather than updating in place, so its cost grows with
        /// the size of the bound list. It does nothing before a list is bound.
        /// </summary>
        protected virtual void OnFilterChanged()
        {
            if (mBlockDescriptions == null)
            {
                return;
            }

            BeginUpdate();
            Items.Clear();

            foreach (BlockDescription bd in mBlockDescriptions)
            {
                // A null or empty Filter lets every block through.
                if ((Filter != null) && (Filter.Length > 0) && (false == ContainsFilter(Filter, bd)))
                {
                    continue;
                }

                ListViewGroup group;
                // The first matching flag wins, in an order that differs from the enum. For
                // example, a block flagged both Road and Walkable goes to Road, and a block with
                // none of these flags goes to Decorative.
                if (bd.mAttributeFlags.HasFlag(BlockAttributeFlags.Buildable))
                    group = cGroups[(int)BlockGroup.Buildable].ListViewGroup;
                else if (bd.mAttributeFlags.HasFlag(BlockAttributeFlags.Road))
                    group = cGroups[(int)BlockGroup.Road].ListViewGroup;
                else if (bd.mAttributeFlags.HasFlag(BlockAttributeFlags.Spawn))
                    group = cGroups[(int)BlockGroup.Spawn].ListViewGroup;
                else if (bd.mAttributeFlags.HasFlag(BlockAttributeFlags.PowerCore))
                    group = cGroups[(int)BlockGroup.PowerCore].ListViewGroup;
                else if (bd.mAttributeFlags.HasFlag(BlockAttributeFlags.Walkable))
                    group = cGroups[(int)BlockGroup.Walkable].ListViewGroup;
                else if (bd.mAttributeFlags.HasFlag(BlockAttributeFlags.Annotation))
                    group = cGroups[(int)BlockGroup.Annotations].ListViewGroup;
                else if (bd.mAttributeFlags.HasFlag(BlockAttributeFlags.LightObject))
                    group = cGroups[(int)BlockGroup.Light].ListViewGroup;
                else
                    group = cGroups[(int)BlockGroup.Decorative].ListViewGroup;

                // The image key is the thumbnail key, so an item picks up its picture as soon as
                // SetBlockThumbnail adds that key, without a rebuild.
                ListViewItem lvi = new ListViewItem(bd.mNameLocalized, bd.mBlockEditorThumbnail, group);
                lvi.Tag = bd;
                
                Items.Add(lvi);
            }

            // Headers are refreshed after all items are placed, so the counts include the items
            // from this pass.
            foreach (BlockExplorerGroup group in cGroups)
            {
                group.UpdateName();
            }
            
            EndUpdate();

        }

        #endregion

        #region Initialization

        /// <summary>
        /// Groups are added here because AddGroup sends a message to the native window, and that
        /// window exists by the time this runs.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // We want to put the groups in now
            foreach (var group in cGroups)
            {
                AddGroup(group.ListViewGroup);
            }
        }

        #endregion

        #region Windows message processing

        protected override void WndProc(ref Message m)
        {
            // A left-button-up message goes to the default window procedure first and is then
            // handled again by base.WndProc.
            if (m.Msg == WinApiConst.WM_LBUTTONUP)
            {
                DefWndProc(ref m);
            }

            base.WndProc(ref m);
        }

        #endregion

        /// <summary>
        /// Adds the group, then marks it collapsible in the native control with LVM_SETGROUPINFO,
        /// which needs the native group id rather than the managed object.
        /// </summary>
        protected void AddGroup(ListViewGroup lvg)
        {
            Groups.Add(lvg);
            // C# cannot access lvg.ID so we have to jump over a few extra hoops to get it
            int groupId;
            int? id = GetGroupId(lvg);
            if (null == id)
            {
                // Fallback when reflection finds no ID: the group's index in Groups, for example 2
                // for the third group added.
                groupId = Groups.IndexOf(lvg);
            }
            else
            {
                groupId = id.Value;
            }

            WinApiConst.LVGROUP group = new WinApiConst.LVGROUP();
            // Win32 requires CbSize to hold the struct size. Mask = State means only the State
            // field is applied.
            group.CbSize = Marshal.SizeOf(group);
            group.Mask = WinApiConst.ListViewGroupMask.State;
            group.State = WinApiConst.ListViewGroupState.Collapsible;
            group.GroupId = groupId;

            // The struct is copied to unmanaged memory for SendMessage and freed right afterwards,
            // which works because SendMessage returns only after the control has handled the
            // message.
            IntPtr lParam = Marshal.AllocHGlobal(Marshal.SizeOf(group));
            Marshal.StructureToPtr(group, lParam, false);
            WinApiConst.SendMessage(Handle, WinApiConst.LVM_SETGROUPINFO, (IntPtr)groupId, lParam);
            Marshal.FreeHGlobal(lParam);
        }

        // ListViewGroup.ID is not public, so it is read through reflection
        protected int? GetGroupId(ListViewGroup lvg)
        {
            int? id = null;
            // Looks up the non-public instance property by name. The method returns null if the
            // property is absent or its value is not an int.
            System.Reflection.PropertyInfo pi = typeof(ListViewGroup).GetProperty("ID", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            if (pi != null)
            {
                object value = pi.GetValue(lvg, null);
                if (value != null)
                {
                    id = value as int?;
                }
            }

            return id;
        }


        /// <summary>
        /// A case-insensitive substring match, tried on the localized name, then the asset name,
        /// then the tags, stopping at the first hit; null fields never match. Example: the filter
        /// "ROAD" matches the name "Dirt Road".
        /// </summary>
        private bool ContainsFilter(string filter, BlockDescription desc)
        {
            bool ret = ((desc.mNameLocalized != null) && desc.mNameLocalized.ToLower().Contains(filter.ToLower()));
            if (ret == false)
            {
                ret = ((desc.mBlockMidAssetName != null) && desc.mBlockMidAssetName.ToLower().Contains(filter.ToLower()));
            }
            if (ret == false)
            {
                ret = ((desc.mStringTags != null) && desc.mStringTags.ToLower().Contains(filter.ToLower()));
            }

            return ret;
        }

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The thumbnail timer is not in components, so it is stopped here.
            if (disposing)
            {
                mThumbnailRequestTimer.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BlockExplorer
            // 
            this.Name = "BlockExplorer";
            this.Size = new System.Drawing.Size(844, 614);
            this.ResumeLayout(false);

        }

        #endregion

    }
}

/*
 * Runs the editor's main window: the constructor builds the dockable panes, starts the engine
 * process and subscribes to its message and connect events. Engine text commands pass through
 * EngineInterface_CommandMessageReceived, which matches them exactly or by prefix and hands
 * payloads to handlers that fill the block window, the property window and static choice lists
 * read back by property editors through the static Get delegates. Menu and toolbar handlers
 * forward actions to EngineInterface while tracking the current level name, the dirty flag, the
 * test-map flag and per-pane visibility flags used to restore panes after mode switches. A timer
 * autosaves to a side file.
 */
using System.Xml.Serialization;

namespace CalbeRa {
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Globalization;
    using System.IO;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using FreeImageAPI;
    using HPE;
    using HPE.PackFiles;

    public partial class MainForm : DockableContainerForm {

        /// <summary>
        /// InitializeComponent runs first because every designer field used below, such as the
        /// toolbars and mStatusText, is created there; the string tables load next, before any pane
        /// exists. Each pane comes from CreateDockableWindow with this form as host and is kept in
        /// a public property that the message handlers later dereference.
        /// BlockTransformationWindow, MessageWindow, TransformationEventsWindow and
        /// ScriptEditorWindow get no Show call here; later toggles bring them up.
        /// </summary>
        public MainForm(string arguments) {
            InitializeComponent();
            LoadStringTableAssets();

            // The storage directory string is joined to the file name by plain concatenation, so
            // it must already end with a path separator; this static path is what the
            // transformation-mode handler passes to GetValueInConfig and WriteValueInConfig.
            ConfigFilePath = Program.DG2StorageDirectory + "editorConfig.txt";

            // Assigned before the two left-docked panes are created below.
            LeftDockWidth = 250;
            BlockTransformationWindow = (BlockTransformationWindow)CreateDockableWindow<BlockTransformationWindow>(DockStyle.Left, DockStyle.Left, this);
            BlockTransformationWindow.TitleBarDockingEnabled = true;
            BlockTransformationWindow.TitleBarWindowMoveEnabled = false;

            BlockWindow = (BlockWindow)CreateDockableWindow<BlockWindow>(DockStyle.Left, DockStyle.Left, this);
            // Selecting an entry in the block list sets the engine's block brush through
            // BlockWindow_ItemSelectionChanged.
            BlockWindow.ItemSelectionChanged += new BlockWindow.BlockWindowItemSelectionChangedEventHandler(BlockWindow_ItemSelectionChanged);
            BlockWindow.TitleBarDockingEnabled = true;
            BlockWindow.TitleBarWindowMoveEnabled = false;
            BlockWindow.Show();
          
            MessageWindow = (MessageWindow)CreateDockableWindow<MessageWindow>(DockStyle.Bottom, DockStyle.Bottom, this);
            MessageWindow.TitleBarDockingEnabled = true;
            MessageWindow.TitleBarWindowMoveEnabled = false;
            MessageWindow.dockSize = 400;
            
            PropertyWindow = (PropertyWindow)CreateDockableWindow<PropertyWindow>(DockStyle.Bottom, DockStyle.Bottom, this);
            PropertyWindow.TitleBarDockingEnabled = true;
            PropertyWindow.TitleBarWindowMoveEnabled = false;
            PropertyWindow.Show();

            SelectionGroupingWindow = (SelectionGroupingWindow)CreateDockableWindow<SelectionGroupingWindow>(DockStyle.Bottom, DockStyle.Bottom, this);
            SelectionGroupingWindow.TitleBarDockingEnabled = true;
            SelectionGroupingWindow.TitleBarWindowMoveEnabled = false;
            SelectionGroupingWindow.Show();
            SelectionGroupingWindow.dockSize = 325;

            SelectionFilterWindow = (SelectionFilterWindow)CreateDockableWindow<SelectionFilterWindow>(DockStyle.Bottom, DockStyle.Bottom, this);
            SelectionFilterWindow.TitleBarDockingEnabled = true;
            SelectionFilterWindow.TitleBarWindowMoveEnabled = false;
            SelectionFilterWindow.Show();
            SelectionFilterWindow.dockSize = 150;

            WorldAssetsWindow = (WorldAssetsWindow)CreateDockableWindow<WorldAssetsWindow>(DockStyle.Bottom, DockStyle.Bottom, this);
            WorldAssetsWindow.TitleBarDockingEnabled = true;
            WorldAssetsWindow.TitleBarWindowMoveEnabled = false;
            WorldAssetsWindow.dockSize = 150;
            WorldAssetsWindow.Show();
            // WorldAssetsWindow is the one pane whose dock state is flipped with ToggleDock right
            // after it is sized and shown.
            WorldAssetsWindow.ToggleDock();

            TransformationEventsWindow = (TransformationEventsWindow)CreateDockableWindow<TransformationEventsWindow>(DockStyle.Bottom, DockStyle.Bottom, this);
            TransformationEventsWindow.TitleBarDockingEnabled = true;
            TransformationEventsWindow.TitleBarWindowMoveEnabled = false;
            TransformationEventsWindow.dockSize = 600;

            // The engine pane fills the remaining client area and can be neither undocked nor
            // closed from a control box; MainForm_Activated compares it with ActiveMdiChild to
            // decide whether the engine receives input.
            EngineWindow = (EngineWindow)CreateDockableWindow<EngineWindow>(DockStyle.Fill, DockStyle.Fill, this);
            EngineWindow.IsUndockable = false;
            EngineWindow.TitleBarDockingEnabled = true;
            EngineWindow.TitleBarWindowMoveEnabled = false;
            EngineWindow.ControlBox = false;

            EngineWindow.Show();

            // The script editor starts undocked and hidden; toolbarToggleScriptEditor_Click shows
            // it, and that button stays disabled until a mob description list has arrived.
            ScriptEditorWindow = (ScriptEditorWindow)CreateDockableWindow<ScriptEditorWindow>(DockStyle.None, DockStyle.None, this);
            ScriptEditorWindow.IsUndockable = true;

            // The filter pane gets its engine pane reference before the engine is launched, so the
            // reference is in place by the time EngineInterface_OnConnected asks that pane to
            // initialize or resend its flags.
            SelectionFilterWindow.SetEngineWindowRef(EngineWindow);
            // The caller's arguments come first, then the fixed editor-mode switches, then the
            // debug port number from settings appended as text; the final argument is passed as an
            // empty string.
            EngineWindow.LaunchEngine(Program.Settings.EngineExeFullPath, 
                arguments + " -skiplauncher -vsync true -mode editormode -dev 1 -debugport " + Program.Settings.EngineInterfacePort, "");
            // Every engine command and the connect notification reach this form through these two
            // handlers.
            EngineInterface.CommandMessageReceived += new EngineInterface.messageReceived(EngineInterface_CommandMessageReceived);
            EngineInterface.OnConnected += new EngineInterface.connected(EngineInterface_OnConnected);
            // The title starts as "Untitled", the same text newToolStripMenuItem_Click restores
            // for a fresh level.
            Text = "Untitled";
            // The Windows Forms timer raises Tick on the UI thread, so mAutoSaveTimer_Tick can
            // read the level fields and call the engine without locking; its interval is the
            // five-minute constant.
            mAutoSaveTimer = new Timer();
            mAutoSaveTimer.Tick += new EventHandler(mAutoSaveTimer_Tick);
            this.mAutoSaveTimer.Interval = mAutoSaveTimerInterval;
            mAutoSaveTimer.Start();
            // Created once up front; toolbarUploadToWorkshop_Click builds a replacement if this
            // one has been disposed, and the command dispatcher skips forwarding to a disposed
            // form.
            WorkshopForm = new WorkshopForm();
        }

        /// <summary>
        /// Engine input is switched on only when the engine pane is the active MDI child, while the
        /// Deactivate handler below switches it off unconditionally, so leaving the form always
        /// tells the engine it has lost input.
        /// </summary>
        private void MainForm_Activated( object sender, EventArgs e )
        {
            //if this is the active child, make the engine the active driver for input
            if ( ActiveMdiChild == EngineWindow )
            {
                EngineInterface.ActivateWindow( true );
            }
        }

        private void MainForm_Deactivate( object sender, System.EventArgs e )
        {
            //let the engine know that the editor is not the active driver for input
            EngineInterface.ActivateWindow( false );
        }

        #region Config
        /// <summary>
        /// A function to open a config file, read to the specified variable
        /// and return its contents
        /// </summary>
        /// <param name="path">A path to an existing .txt config file</param>
        /// <param name="variable">The string that identifys the variable in the file</param>
        /// <returns>String value of the variable</returns>
        public static string GetValueInConfig(string path, string variable) {
            // Scans lines in order and stops at the first one that contains the variable anywhere,
            // not only at its start, then returns everything after the name and one separator
            // character. Example: with variable "transform_mode_warning" (22 characters) and the
            // line "transform_mode_warning 0", Substring(23) yields "0". A missing file and a
            // missing line both return the empty string, which leaves the transformation-mode
            // warning switched on.
            if (File.Exists(path)) {
                using (StreamReader sr = new StreamReader(path)) {
                    while (!sr.EndOfStream) {
                        string line = sr.ReadLine();
                        if (line.Contains(variable)) {
                            // The value is taken to start one character past the name, so the name
                            // must sit at the beginning of the line with exactly one separator
                            // after it.
                            return line.Substring(variable.Length + 1);
                        }
                    }
                }
                return "";
            }
            return "";
        }

        /// <summary>
        /// Function to open a config file, check for a specific variable (creating
        /// one if not found) and write a value to it.
        /// </summary>
        /// <param name="path">A path to the config directory. Will be craeted if it does not extist</param>
        /// <param name="variable">String to mark as a variable in the config .txt</param>
        /// <param name="value">String to write to the file</param>
        public static void WriteValueInConfig(string path, string variable, string value) {
            // Keeps the "name value" line format that GetValueInConfig reads. With an existing
            // file, the first line containing the name is replaced and the whole file rewritten;
            // if none contains it, the pair is appended. Example: writing "transform_mode_warning"
            // with "0" into a file lacking it appends the line "transform_mode_warning 0". Without
            // a file, its directory is created and the file holds only that one line.
            if (File.Exists(path)) {
                bool varExists = false;
                string[] lines = File.ReadAllLines(path);

                for (int i = 0; i < lines.Length; i++) {
                    if (lines[i].Contains(variable)) {
                        lines[i] = variable + " " + value;
                        varExists = true;
                        break;
                    }
                }

                if (varExists) {
                    File.WriteAllLines(path, lines);
                }
                else {
                    // Appending leaves the existing lines untouched, and Close flushes the new
                    // line to disk.
                    StreamWriter sw = File.AppendText(path);
                    sw.WriteLine(variable + " " + value);
                    sw.Close();
                }
            }
            else {
                string directory = Path.GetDirectoryName(path);
                // CreateDirectory returns without error when the folder already exists, so a
                // missing file inside an existing folder takes this path too.
                Directory.CreateDirectory(directory);
                File.WriteAllText(path, variable + " " + value);
            }
        }
        #endregion

        //Autosavefunction
        private void mAutoSaveTimer_Tick( object sender, EventArgs e )
        {
            // An untitled level has no path to derive an autosave name from, and during a test run
            // the name field holds the temporary test level, so both cases are skipped.
            if ( mCurrentLevelName != "" && !mTestingLevel )
            {
                // With autosave true, SaveLevel writes beside the level under a name with
                // "_autosave" inserted and leaves the title, current name and dirty flag alone.
                SaveLevel(mCurrentLevelName, true);
            }
        }

        /// <summary>
        /// The checkmarks are refreshed from each pane's real visibility every time the menu opens,
        /// because test mode and transformation mode also hide and show panes without touching
        /// these items.
        /// </summary>
        private void mViewMenu_DropDownOpening(object sender, System.EventArgs e) {
            mBlockWindowVisible.Checked = BlockWindow.Visible;
            mMessageWindowVisible.Checked = MessageWindow.Visible;
            mPropertyWindowVisible.Checked = PropertyWindow.Visible;
            mSelectionFilterWindowVisible.Checked = SelectionFilterWindow.Visible;
            mSelectionGroupingWindowVisible.Checked = SelectionGroupingWindow.Visible;
            mWorldAssetsWindowVisible.Checked = WorldAssetsWindow.Visible;
        }

        /// <summary>
        /// Each item flips two things: the remembered flag that showDockableWindows uses to decide
        /// which panes come back after a mode switch, and the pane's current Visible state. The
        /// sender is matched by reference against the six menu items, so one handler serves all of
        /// them; a sender matching none does nothing.
        /// </summary>
        private void OnWindowVisible_Click(object sender, System.EventArgs e) {
            if (sender == mBlockWindowVisible) {
                mBlockWindowIsVisible = !mBlockWindowIsVisible;
                BlockWindow.Visible = !BlockWindow.Visible;
            }
            else if (sender == mMessageWindowVisible) {
                mMessageWindowIsVisible = !mMessageWindowIsVisible;
                MessageWindow.Visible = !MessageWindow.Visible;
            }
            else if (sender == mPropertyWindowVisible) {
                mPropertyWindowIsVisible = !mPropertyWindowIsVisible;
                PropertyWindow.Visible = !PropertyWindow.Visible;
            }
            else if (sender == mSelectionFilterWindowVisible) {
                mSelectionFilterWindowIsVisible = !mSelectionFilterWindowIsVisible;
                SelectionFilterWindow.Visible = !SelectionFilterWindow.Visible;
            }
            else if (sender == mSelectionGroupingWindowVisible) {
                mSelectionGroupingWindowIsVisible = !mSelectionGroupingWindowIsVisible;
                SelectionGroupingWindow.Visible = !SelectionGroupingWindow.Visible;
            }
            else if (sender == mWorldAssetsWindowVisible) {
                mWorldAssetWindowIsVisible = !mWorldAssetWindowIsVisible;
                WorldAssetsWindow.Visible = !WorldAssetsWindow.Visible;
            }
        }

        /// <summary>
        /// Only a selection that carries a description counts; deselection events are ignored. The
        /// swap button acts once: when checked it is cleared and the brush is set with the swap
        /// flag true, otherwise the flag is false. Focus then moves to the engine pane so the next
        /// keyboard and mouse input goes to the engine.
        /// </summary>
        private void BlockWindow_ItemSelectionChanged(object sender, BlockWindow.BlockWindowItemSelectionChangedEventArgs e) {

            if (e.BlockDescription != null && e.IsSelected) {
                if (toolbarSwapSelectedBlocks.Checked) {
                    toolbarSwapSelectedBlocks.Checked = false;
                    EngineInterface.SetBlockBrush(e.BlockDescription.mId, true);
                }
                else {
                    EngineInterface.SetBlockBrush(e.BlockDescription.mId, false);
                }
                EngineWindow.Focus();
            }
        }

        /// <summary>
        /// Commands are compared lower-cased, so the engine's casing of the command name does not
        /// matter, though several prefix branches parse the original text. Exact names are tried
        /// first in the switch and only unmatched text falls into the prefix chain; that order
        /// keeps "blockgroupdatafinished" from being parsed as a "blockgroupdata" record. Binary
        /// payloads arrive in e.Data and are read only by the description and properties handlers.
        /// </summary>
        private void EngineInterface_CommandMessageReceived(EngineInterface.MessageReceivedEventArgs e) {
            switch (e.Text.ToLower()) {
                // One block description arrives per message as binary data; a run of them is
                // closed by the "blockdescription 0" marker handled next.
                case "blockdescription":
                    OnHandleBlockDescriptionReceived(e.Data);
                    break;
                case "blockdescription 0":
                    OnHandleBlockDescriptionListEnd();
                    break;
                // Mob descriptions follow the same pattern: one per message, then a
                // "mobdescription 0" end marker that lets OnHandleMobDescriptionListEnd enable the
                // script editor button.
                case "mobdescription":
                    OnHandleMobDescriptionReceived(e.Data);
                    break;
                case "mobdescription 0":
                    OnHandleMobDescriptionListEnd();
                    break;
                // These change notices carry no data; each triggers a fresh request whose replies
                // come back through this same dispatcher.
                case "blockdescriptionschanged":
                    BlockWindow.ReloadAllBlockDescriptions();
                    break;
                case "towerdescriptionschanged":
                    EngineInterface.RequestGunTowerVars();
                    break;
                case "mobdescriptionschanged":
                    EngineInterface.RequestMobDescriptions();
                    break;
                // Group entries are cleared before the request, so the "blockgroupdata" records
                // that follow rebuild the list from empty and "blockgroupdatafinished" closes it.
                case "reloadblockgroup":
                    SelectionGroupingWindow.ClearBlockEntries(true);
                    EngineInterface.RequestBlockGroupData();
                    break;
                case "blockgroupdatafinished":
                    SelectionGroupingWindow.FinishAddingDeserializedGroups();
                    break;
                // The dirty flag follows the engine's own reports; the open and new handlers read
                // it to decide whether to ask about saving.
                case "leveldirty":
                    mIsLevelDirty = true;
                    break;
                case "levelclean":
                    mIsLevelDirty = false;
                    break;
                case "wantactivewindow":
                    OnHandleWantActiveWindow();
                    break;
                case "newgameworldproperties":
                    OnHandleNewGameWorldProperties(e.Data);
                    break;
                case "newselectedgameobjectproperties":
                    OnHandleNewSelectedGameObjectProperties(e.Data);
                    break;
                // Keyframes are cleared first so the "blocktransformationdata" records sent in
                // reply refill the pane instead of adding to stale entries.
                case "editorblocktransformationdataready":
                    BlockTransformationWindow.ClearKeyframes();
                    EngineInterface.RequestEditorBlockTransformationData();
                    break;
                case "resetblocktransformationkeyframe":
                    BlockTransformationWindow.ClearAllButFirstSelection();
                    break;
                case "addblockgroup":
                    SelectionGroupingWindow.AddBlockGroup();
                    break;
                case "addblockgrouperror":
                    SelectionGroupingWindow.AddBlockGroupError();
                    break;
                // The dialog blocks until answered, and the answer goes back to the engine: Yes to
                // remove the keyframed blocks, No to keep them.
                case "confirmkeyframeblockdeletion":
                    DialogResult result = MessageBox.Show("The selection you tried " +
                        "to delete contains blocks that have transformation keyframes. Do you wish to remove them?",
                        "Confirmation", MessageBoxButtons.YesNo);
                    if (result == DialogResult.Yes) {
                        EngineInterface.KeyframeBlockDeletionConfirmation(true);
                        break;
                    }
                    else if (result == DialogResult.No) {
                        EngineInterface.KeyframeBlockDeletionConfirmation(false);
                        break;
                    }
                    break;
                // PerformClick raises the test button's Click, so leaving test mode from the
                // engine runs the same path as a user click, including restoring the panes and the
                // real level name.
                case "requestswitchtoeditormode":
                    toolbarTestMap.PerformClick();
                    break;
                default:
                    //loading thumbnail file, so run a different type of message handler
                    if (e.Text.ToLower().StartsWith("blockthumbnaillocation")) {
                        string[] tokens = e.Text.Split(new char[] { '|' });
                        if (tokens.Length == 4) {
                            OnHandleBlockThumbnailLocationReceived(tokens[1], tokens[2], tokens[3]);
                        }
                        break;
                    }
                    else if (e.Text.ToLower().StartsWith("blocktransformevents")) {
                        // The text after the prefix is split on both ';' and ',' into a flat list
                        // of alternating keys and values. Example: " open,e1;close,e2" gives ["
                        // open","e1","close","e2"], which OnHandleBlockTransformEvents trims into
                        // the pairs (open,e1) and (close,e2).
                        string[] eventsList = e.Text.Substring("blocktransformevents".Length).Split(new char[] { ';', ',' });
                        if (eventsList.Length > 0) {
                            OnHandleBlockTransformEvents(eventsList);
                        }
                        else {
                            OnHandleBlockTransformEvents(null);
                        }
                        break;
                    }
                    else if (e.Text.ToLower().StartsWith("skyboxtexturelist")) {
                        // The skybox, biome and LUT lists all use ';' as separator; blank entries
                        // are filtered out by the handlers, which trim each item.
                        string[] textureList = e.Text.Substring("skyboxtexturelist".Length).Split(new char[] { ';' });
                        if (textureList.Length > 0) {
                            OnHandleSkyboxTextureListReceived(textureList);
                        }
                        break;
                    }
                    else if (e.Text.ToLower().StartsWith("biomechoiceslist")) {
                        string[] list = e.Text.Substring("biomechoiceslist".Length).Split(new char[] { ';' });
                        if (list.Length > 0) {
                            OnHandleBiomeChoicesListReceived(list);
                        }
                        break;
                    }
                    else if (e.Text.ToLower().StartsWith("luttexturelist")) {
                        string[] textureList = e.Text.Substring("luttexturelist".Length).Split(new char[] { ';' });
                        if (textureList.Length > 0) {
                            OnHandleLUTTextureListReceived(textureList);
                        }
                        break;
                    }
                    else if (e.Text.ToLower().StartsWith("particleeffectlist")) {
                        // The remainder is trimmed before splitting, so an empty list arrives as a
                        // single blank entry; that case asks the engine for the list again instead
                        // of replacing the stored list with only the empty "none" choice. Example:
                        // "particleeffectlist " trims to "", Split gives [""], and a new request
                        // is sent.
                        string[] effectList = e.Text.Substring("particleeffectlist".Length).Trim().Split(new char[] { ';' });
                        if (effectList.Length == 0 || (effectList.Length == 1 && effectList[0].Trim().Length == 0)) {
                            // request the list again
                            EngineInterface.RequestParticleEffectList();
                        }
                        else {
                            OnHandleParticleEffectListReceived(effectList);
                        }
                        break;
                    }
                    else if (e.Text.ToLower().StartsWith("roadmateriallist")) {
                        // Split on ';' like the other choice lists;
                        // OnHandleRoadMaterialListReceived trims each entry and drops blank ones.
                        string[] roadMaterialList = e.Text.Substring("roadmateriallist".Length).Split(new char[] { ';' });
                        if (roadMaterialList.Length > 0) {
                            OnHandleRoadMaterialListReceived(roadMaterialList);
                            break;
                        }
                        EngineInterface.RequestParticleEffectList();
                        break;
                    }
                    else if(e.Text.ToLower().StartsWith("blocktransformationdata")) {
                        // Records are space-separated: the prefix, two fields handed to
                        // CreateKeyframeData as strings, and a flag that is true only when the
                        // fourth token is exactly "1". Example: "blocktransformationdata a b 1"
                        // passes "a", "b" and true; each field must be a single space-free token
                        // because fields are read by position.
                        string[] tokens = e.Text.Split(new char[] { ' ' });
                        if (tokens.Length > 0) {
                            BlockTransformationWindow.CreateKeyframeData(tokens[1], tokens[2], 
                                (tokens[3] == "1") ? true : false );
                            break;
                        }
                        break;
                    }
                    else if (e.Text.ToLower().StartsWith("removekeyframeindex")) {
                        // The second token is parsed as the index of the keyframe to delete;
                        // int.Parse throws on non-numeric text.
                        string[] tokens = e.Text.Split(new char[] { ' '});
                        if (tokens.Length > 0) {
                            BlockTransformationWindow.DeleteIndex(int.Parse(tokens[1]));
                            break;
                        }
                        break;
                    }
                    else if(e.Text.ToLower().StartsWith("swapkeyframes")) {
                        // Both indexes come from the second and third tokens; "swapkeyframes 2 3"
                        // swaps entries 2 and 3 in the transformation pane.
                        string[] tokens = e.Text.Split(new char[]{' '});
                        if(tokens.Length > 0) {
                            BlockTransformationWindow.SwapKeyframes(int.Parse(tokens[1]), int.Parse(tokens[2]));
                            break;
                        }
                        break;
                    }
                    else if (e.Text.ToLower().StartsWith("blockgroupdata")) {
                        // Records read "blockgroupdata name day night", each flag true only for
                        // the value 1. Example: "blockgroupdata Bridge 1 0" adds the group
                        // "Bridge" as moving by day but not by night. The name must be one
                        // space-free token because the flags are read by position.
                        string[] tokens = e.Text.Split(new char[] { ' ' });
                        if (tokens.Length > 0) {
                            bool movingDayGroup = (int.Parse(tokens[2]) == 1) ? true : false;
                            bool movingNightGroup = (int.Parse(tokens[3]) == 1) ? true : false;
                            SelectionGroupingWindow.AddBlockGroupDeserialized(tokens[1],
                                movingDayGroup,
                                movingNightGroup);
                        }
                        break;
                    }
                    else if (e.Text.ToLower().StartsWith("selectedblockid")) {
                        // Opens a modal property dialog for the block with the given id;
                        // ShowDialog blocks this handler until it closes. A form shown modally is
                        // not disposed on close, hence the explicit Dispose afterwards.
                        string[] tokens = e.Text.Split(new char[] { ' ' });
                        if (tokens.Length > 0) {
                            uint blockId = uint.Parse(tokens[1]);
                            var blockDescription = BlockWindow.GetBlockDescription(blockId);
                            BlockPropertyWindow propWindow = new BlockPropertyWindow();
                            propWindow.AddObject(blockDescription, null);
                            propWindow.ShowDialog();
                            propWindow.Dispose();
                        }
                    }
                    else if (e.Text.ToLower().StartsWith("worldblockdata")) {
                        // Three or more tokens form an asset entry of name and numeric id. With
                        // fewer, the second token is a control word: the id 0 ends a batch and
                        // refreshes the list box, "clear" empties the pane's dictionary, and
                        // "noid" unlocks its control. Example: "worldblockdata Tree 42" adds Tree
                        // with id 42, while "worldblockdata 0" only refreshes; other numbers are
                        // ignored.
                        string[] tokens = e.Text.Split(new char[] { ' ' });
                        if (tokens.Length > 2) {
                            WorldAssetsWindow.AddAssetEntry(tokens[1], uint.Parse(tokens[2]));
                        }
                        else {
                            uint blockId;
                            if (uint.TryParse(tokens[1], out blockId)) {
                                if (blockId == 0) {
                                    WorldAssetsWindow.UpdateListBox();
                                }
                            }
                            else {
                                if (tokens[1] == "clear") {
                                    WorldAssetsWindow.ClearDictionary();
                                }
                                else if (tokens[1] == "noid") {
                                    WorldAssetsWindow.UnlockControl();
                                }
                            }
                        }
                    }
                    else if (e.Text.ToLower().StartsWith("gridinfo")) {
                        // Only a three-token message is shown, as increment and height offset in
                        // the status bar label; any other shape leaves the status text unchanged.
                        string[] tokens = e.Text.Split(new char[] { ' ' });
                        if (tokens.Length == 3) {
                            mStatusText.Text = "Grid increment: " + tokens[1].ToString() + "  Grid height offset: " + tokens[2].ToString();
                        }
                    }
                    else if (e.Text.ToLower().StartsWith("steam")) {
                        // Substring(6) drops the five-letter prefix and the one separator
                        // character after it, and the rest goes lower-cased to the workshop form;
                        // messages are dropped once that form has been disposed.
                        if (!WorkshopForm.IsDisposed)
                            WorkshopForm.ParseSteamMessage(e.Text.ToLower().Substring(6));
                    }
                    else if (e.Text.ToLower().StartsWith("guntowervars")) {
                        // Exactly three tokens are expected. A first value of -1 is treated as not
                        // available, and the values are requested again instead of stored.
                        // Otherwise both values go into static ScriptEditorWindow fields, parsed
                        // with the invariant culture so "12.5" reads the same under every system
                        // locale.
                        string[] tokens = e.Text.Split(new char[] { ' ' });
                        if (tokens.Length == 3) {
                            float dpsPerResource = float.Parse(tokens[1], CultureInfo.InvariantCulture);
                            if (dpsPerResource == -1.0f) {
                                EngineInterface.RequestGunTowerVars();
                            }
                            else {
                                CalbeRa.ScriptEditorWindow.TowerDpsPerResource = float.Parse(tokens[1], CultureInfo.InvariantCulture);
                                CalbeRa.ScriptEditorWindow.TowerRange = float.Parse(tokens[2], CultureInfo.InvariantCulture);
                            }
                        }
                    }
                    else if (e.Text.ToLower().StartsWith("verifyspawnnodes")) {
                        // A second token of "1" reports success. Otherwise the node name is taken
                        // from index 18, which skips the 16-letter prefix, one separator and one
                        // status character.
                        string[] tokens = e.Text.Split(new char[] { ' ' });

                        if (tokens[1] == "1") {
                            MessageBox.Show("The spawn nodes match up with the script.", "Verified",
                                MessageBoxButtons.OK, MessageBoxIcon.None);
                        }
                        else {
                            string spawnNodeName = e.Text.Substring(18);
                            MessageBox.Show(spawnNodeName + " was not found on the map.", "Failed",
                                MessageBoxButtons.OK, MessageBoxIcon.None);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Runs once the engine connection is up and requests every description set and choice list
        /// the panes need; the replies arrive later through the command dispatcher. Keyframes are
        /// cleared before the transformation init request so its replies start from empty. The
        /// filter pane builds its full list only while its initialize flag is set, and otherwise
        /// just resends its current flags. Engine input is switched on last.
        /// </summary>
        private void EngineInterface_OnConnected(EngineInterface.ConnectdEventArgs e) {
            //load in the list of BlockDescriptions (this will auto-populate the BlockWindow)
            BlockWindow.ReloadAllBlockDescriptions();
            EngineInterface.RequestMobDescriptions();
            EngineInterface.RequestGunTowerVars();
            EngineInterface.RequestSkyboxTextureList();
            EngineInterface.RequestBiomeChoicesList();
            EngineInterface.RequestLUTTextureList();
            EngineInterface.RequestParticleEffectList();
            EngineInterface.RequestRoadMaterialList();
            EngineInterface.RequestGameWorldProperties();
            BlockTransformationWindow.ClearKeyframes();
            EngineInterface.RequestBlockTransformInit();
            if (SelectionFilterWindow.initialize) {
                SelectionFilterWindow.InitializeFilterList();
            }
            else {
                SelectionFilterWindow.SendFlagsToEngine();
            }
            EngineInterface.ActivateWindow(true);

        }

        /// <summary>
        /// Filtering is switched off on every description and back on only by the end marker, so a
        /// long list loads without a refilter per item. A payload that fails to import is skipped
        /// without notice.
        /// </summary>
        private void OnHandleBlockDescriptionReceived(byte[] data) {
            // we are receiving a new item, so lets disable the filter update so that we are not doing it every
            // time we recieve a block description (which could be up to 1000 times)
            BlockWindow.DisableFilterUpdate();

            HPSerializable serializable = new BlockDescription();
            if (HPSerializable.ImportFromBinaryBytes(ref serializable, data)) {
                this.BlockWindow.SetBlockDescription(serializable as BlockDescription);
            }
        }

        /// <summary>
        /// Sorting happens once per list, after the last description, rather than on every insert.
        /// </summary>
        private void OnHandleBlockDescriptionListEnd() {
            // re-sort the items now that are all done loading, and also re-enable the filter update
            this.BlockWindow.SortBlocks();
            this.BlockWindow.EnableFilterUpdate();
        }

        /// <summary>
        /// The previous events object leaves the pane before a new one replaces it. Entries are
        /// read in key/value pairs, each trimmed, and an odd count drops the last key:
        /// ["a","b","c"] yields only the pair (a,b). A null list registers an empty events object.
        /// The pane receives OnTransformationEventsChanged as its change callback.
        /// </summary>
        private void OnHandleBlockTransformEvents(string[] transformEventList) {
            TransformationEventsWindow.RemoveObject(mBlockTransformationEvents);
            mBlockTransformationEvents = null;
            BlockTransformEvents bte = new BlockTransformEvents();
            if (transformEventList != null) {
                for (int i = 0; i < transformEventList.Length; i+=2) {
                    HPStringPair newPair = new HPStringPair();
                    newPair.mKey = transformEventList[i].Trim();
                    // The check comes before the pair is added, so an unpaired last key is never
                    // stored.
                    if (i + 1 >= transformEventList.Length) {
                        break;
                    }
                    newPair.mValue = transformEventList[i + 1].Trim();
                    bte.mEventMap.Add(newPair);
                }
            }
            mBlockTransformationEvents = bte;
            TransformationEventsWindow.AddObject(bte, OnTransformationEventsChanged);
        }

        /// <summary>
        /// The whole event map is sent after any edit, not just the changed pair; nothing is sent
        /// unless the stored object is a BlockTransformEvents.
        /// </summary>
        public void OnTransformationEventsChanged() {
            BlockTransformEvents bte = mBlockTransformationEvents as BlockTransformEvents;
            if (bte != null) {
                EngineInterface.SetBlockTransformationEvents(bte.mEventMap);
            }
        }

        /// <summary>
        /// UpdatedMobDescriptions is set by the end marker, so the first description of the next
        /// batch clears the previous batch before adding itself, and later ones in that batch
        /// append. Example: a batch of three arriving after a batch of five leaves three entries.
        /// </summary>
        private void OnHandleMobDescriptionReceived(byte[] data) {
            HPSerializable serializable = new MobDescription();
            if (HPSerializable.ImportFromBinaryBytes(ref serializable, data)) {
                if (CalbeRa.ScriptEditorWindow.UpdatedMobDescriptions) {
                    CalbeRa.ScriptEditorWindow.MobDescriptions.Clear();
                    CalbeRa.ScriptEditorWindow.UpdatedMobDescriptions = false;
                }
                CalbeRa.ScriptEditorWindow.MobDescriptions.Add(serializable as MobDescription);
            }
        }

        /// <summary>
        /// Marks the batch complete. The script editor button is enabled once any batch brings at
        /// least one mob and is never disabled here.
        /// </summary>
        private void OnHandleMobDescriptionListEnd() {
            CalbeRa.ScriptEditorWindow.UpdatedMobDescriptions = true;
            if (CalbeRa.ScriptEditorWindow.MobDescriptions.Count > 0) {
                toolbarToggleScriptEditor.Enabled = true;
            }
        }

        private void OnHandleBlockThumbnailLocationReceived(string key, string type, string location) {
            if (type == "packed" || type == "compiled") {
                //if the type is 'file' or something besides what we expect, there really isn't
                //anything we can do in these cases, so just ignore this message
                BlockWindow.SetBlockThumbnail(key, type, location);
            }
        }

        /// <summary>
        /// The engine asks for focus and Activate brings the engine pane forward.
        /// </summary>
        private void OnHandleWantActiveWindow() {
            EngineWindow.Activate();
        }

        /// <summary>
        /// Returns a preview only when exactly one file matches the material name. Only the first
        /// material in the list is examined, and within it the first diffuse channel that names a
        /// texture; the loop ends at that channel whether or not an image results. The texture must
        /// also match exactly one file and begin with a zero byte; every other case returns null,
        /// which callers store as no preview.
        /// </summary>
        private System.Drawing.Image GetDiffuseTextureFromMaterialAsset(string assetPath) {
            System.Drawing.Image image = null;
            List<ChildFile> childs = Program.PackFileManager.FindChildFilesByName(assetPath);
            if (childs.Count == 1) {
                HPSerializable serializable = new HPSerializable();
                if (childs[0].GetAsset(ref serializable)) {
                    HPMaterialListDescription materials = (serializable as HPMaterialListDescription);
                    if (materials != null && materials.mMaterials.Count > 0) {
                        foreach (HPMaterialChannelDescription channel in materials.mMaterials[0].mChannels) {
                            if (channel.mChannel == HPMaterialChannel.MATERIAL_CHANNEL_TYPE_DIFFUSE && channel.mTextureName != null) {
                                List<ChildFile> texts = Program.PackFileManager.FindChildFilesByName(channel.mTextureName);
                                if (texts.Count != 1) {
                                    break;
                                }
                                byte[] contents = texts[0].GetContents();
                                if (contents == null) {
                                    break;
                                }
                                // The first byte is a format marker: zero marks the compiled form
                                // this method can read, and the marker is kept out of the image
                                // data below.
                                bool compiled = contents[0] == 0;
                                //we only handle the compiled format now
                                if (compiled == false) {
                                    break;
                                }
                                // Starting at offset 1 with length minus one skips the marker
                                // byte: a 100-byte file hands FreeImage the 99 bytes from index 1.
                                MemoryStream stream = new MemoryStream(contents, 1, contents.Length - 1);
                                FIBITMAP dib = FreeImage.LoadFromStream(stream);
                                if (!dib.IsNull) {
                                    image = FreeImage.GetBitmap(dib);
                                }
                                // The FreeImage handle is released with Unload whether or not
                                // loading succeeded, and the stream is closed after it.
                                FreeImage.Unload(dib);
                                stream.Close();
                                break;
                            }
                        }
                    }
                }
            }
            return image;
        }

        /// <summary>
        /// Every call drops the previous selection: its properties leave the pane and bone names
        /// reset to null, so an empty payload means nothing selected. The type checks are separate
        /// ifs rather than else-ifs, so an object matching several types gets each treatment. The
        /// pane is refreshed at the end in every case.
        /// </summary>
        private void OnHandleNewSelectedGameObjectProperties(byte[] data) {
            PropertyWindow.RemoveObject(mCurrentlySelectedBlockInstanceProperties);
            mCurrentlySelectedBlockInstanceProperties = null;
            mBoneNames = null;

            if (data.Length > 0) {
                HPSerializable serializable = new HPSerializable();
                if (HPSerializable.ImportFromBinaryBytes(ref serializable, data)) {
                    if (serializable is GameObjectEditorProperties) {
                        GameObjectEditorProperties gameObjectEditorProperties = serializable as GameObjectEditorProperties;
                        if (gameObjectEditorProperties != null) {
                            PropertyWindow.AddObject(gameObjectEditorProperties, new PropertyEditor.PropertyChanged(
                                gameObjectEditorProperties.OnPropertyChanged));
                            mCurrentlySelectedBlockInstanceProperties = gameObjectEditorProperties;
                        }
                    }
                    if (serializable is MultiBlockSameIdEditorProperties) {
                        MultiBlockSameIdEditorProperties multiBlockSameIdEditorProperties = serializable as MultiBlockSameIdEditorProperties;
                        if (multiBlockSameIdEditorProperties != null) {
                            // store our material names; the previous previews are released first
                            foreach (Tuple<string, Image> material in mBlockSupportedMaterials) {
                                material.Item2?.Dispose();
                            }
                            mBlockSupportedMaterials.Clear();
                            // Each material name gets its preview looked up in the pack files, and
                            // a null image is stored when none is found.
                            foreach (string materialName in multiBlockSameIdEditorProperties.mMaterialNames) {
                                //get texture preview if it exists
                                Image i = GetDiffuseTextureFromMaterialAsset(materialName);
                                mBlockSupportedMaterials.Add(new Tuple<string, Image>(materialName, i));
                            }
                        }
                    }
                    if (serializable is BlockEditorProperties) {
                        BlockEditorProperties blockProperties = serializable as BlockEditorProperties;
                        if (blockProperties != null) {
                            // store our bone names
                            mBoneNames = blockProperties.mBoneNames;
                            // store our material names, and their preview images (if any),
                            // releasing the previous previews first
                            foreach (Tuple<string, Image> material in mBlockSupportedMaterials) {
                                material.Item2?.Dispose();
                            }
                            mBlockSupportedMaterials.Clear();
                            foreach (string materialName in blockProperties.mMaterialNames) {
                                Image i = GetDiffuseTextureFromMaterialAsset(materialName);
                                mBlockSupportedMaterials.Add(new Tuple<string, Image>(materialName, i));
                            }

                            // Keeps the block list's highlighted entry in step with the block
                            // selected in the engine.
                            BlockWindow.SetFocusBlockById(blockProperties.mBlockId);
                        }
                    }
                }
            }
            PropertyWindow.ForceUpdateFormFromValues();
        }

        /// <summary>
        /// Follows the same replace pattern as the selection properties, but only
        /// GameObjectEditorProperties payloads are shown; any other type leaves the pane without a
        /// world properties entry.
        /// </summary>
        private void OnHandleNewGameWorldProperties(byte[] data) {
            // Remove the object reference from the PropertyWindow
            PropertyWindow.RemoveObject(mGameWorldProperties);
            mGameWorldProperties = null;

            if (data.Length > 0) {
                HPSerializable serializable = new HPSerializable();
                if (HPSerializable.ImportFromBinaryBytes(ref serializable, data)) {
                    if (serializable is GameObjectEditorProperties) {
                        GameObjectEditorProperties gameObjectEditorProperties = serializable as GameObjectEditorProperties;
                        if (gameObjectEditorProperties != null) {
                            // Create a NEW instance in the PropertWindow when we get one
                            PropertyWindow.AddObject(gameObjectEditorProperties, new PropertyEditor.PropertyChanged(
                                gameObjectEditorProperties.OnPropertyChanged));
                            mGameWorldProperties = gameObjectEditorProperties;
                        }
                    }
                }
            }
            PropertyWindow.ForceUpdateFormFromValues();

        }

        /// <summary>
        /// The list is rebuilt from scratch: cleared, the empty choice added, every trimmed
        /// non-blank name added, then sorted. The default string comparison orders the empty string
        /// before any other, so it stays first. Example: [" b","a",""] becomes ["","a","b"]. The
        /// refresh lets open dropdowns read the new list through GetSkyboxTextures.
        /// </summary>
        private void OnHandleSkyboxTextureListReceived(string[] textureList) {
            mSkyboxTextures.Clear();
            mSkyboxTextures.Add(""); // we want an empty entry so we can use this as an "none" selectable option
            foreach (string texture in textureList) {
                string t = texture.Trim();
                if (t.Length > 0) {
                    mSkyboxTextures.Add(t);
                }
            }

            mSkyboxTextures.Sort();
            PropertyWindow.ForceUpdateFormFromValues();
        }

        /// <summary>
        /// Same rebuild as the skybox list, feeding GetBiomeChoices; duplicate names from the
        /// engine are kept.
        /// </summary>
        private void OnHandleBiomeChoicesListReceived(string[] biomeChoices) {
            mBiomeChoices.Clear();
            mBiomeChoices.Add(""); // we want an empty entry so we can use this as an "none" selectable option
            foreach (string biome in biomeChoices) {
                string t = biome.Trim();
                if (t.Length > 0) {
                    mBiomeChoices.Add(t);
                }
            }

            mBiomeChoices.Sort();
            PropertyWindow.ForceUpdateFormFromValues();
        }

        /// <summary>
        /// Same rebuild again, feeding GetLUTTextures.
        /// </summary>
        private void OnHandleLUTTextureListReceived(string[] textureList) {
            mLUTTextures.Clear();
            mLUTTextures.Add(""); // we want an empty entry so we can use this as an "none" selectable option
            foreach (string texture in textureList) {
                string t = texture.Trim();
                if (t.Length > 0) {
                    mLUTTextures.Add(t);
                }
            }
            mLUTTextures.Sort();
            PropertyWindow.ForceUpdateFormFromValues();
        }

        /// <summary>
        /// Same rebuild, feeding GetParticleEffectNames; the dispatcher re-requests instead of
        /// calling this when the whole list is blank.
        /// </summary>
        private void OnHandleParticleEffectListReceived(string[] effectList) {
            mParticleEffects.Clear();
            mParticleEffects.Add(""); // we want an empty entry so we can use this as an "none" selectable option
            foreach (string effect in effectList) {
                string t = effect.Trim();
                if (t.Length > 0) {
                    mParticleEffects.Add(t);
                }
            }
            mParticleEffects.Sort();
            PropertyWindow.ForceUpdateFormFromValues();
        }

        /// <summary>
        /// Same rebuild, feeding GetRoadMaterials.
        /// </summary>
        private void OnHandleRoadMaterialListReceived(string[] roadMaterialList) {
            mRoadMaterials.Clear();
            mRoadMaterials.Add(""); // we want an empty entry so we can use this as an "none" selectable option
            foreach (string roadMaterial in roadMaterialList) {
                string t = roadMaterial.Trim();
                if (t.Length > 0) {
                    mRoadMaterials.Add(t);
                }
            }

            mRoadMaterials.Sort();
            PropertyWindow.ForceUpdateFormFromValues();
        }

        // delegate to return a list of strings for editor properties (skyboxes in GameWorldProperties)
        public static List<string> GetSkyboxTextures(System.Reflection.PropertyInfo propertyInfo, Object owningObject, int index) {
            return mSkyboxTextures;
        }

        public static List<string> GetBiomeChoices(System.Reflection.PropertyInfo propertyInfo, Object owningObject, int index) {
            return mBiomeChoices;
        }

        public static List<string> GetLUTTextures(System.Reflection.PropertyInfo propertyInfo, Object owningObject, int index) {
            return mLUTTextures;
        }

        public static List<string> GetParticleEffectNames(System.Reflection.PropertyInfo propertyInfo, Object owningObject, int index) {
            return mParticleEffects;
        }

        /// <summary>
        /// Null until a block's properties supply bone names, and reset to null whenever the
        /// selection changes, so callers must handle null.
        /// </summary>
        public static List<string> GetBoneNames(System.Reflection.PropertyInfo propertyInfo, Object owningObject, int index) {
            return mBoneNames;
        }

        /// <summary>
        /// The images in these tuples are disposed at the next selection change, so callers must
        /// not use them after that.
        /// </summary>
        public static List<Tuple<string, Image>> GetBlockSupportedMaterials(System.Reflection.PropertyInfo propertyInfo, Object owningObject, int index) {
            return mBlockSupportedMaterials;
        }

        public static List<string> GetRoadMaterials(System.Reflection.PropertyInfo propertyInfo, Object owningObject, int index) {
            return mRoadMaterials;
        }

        /// <summary>
        /// Builds a new list on each call from the table stored under language id 0; indexing the
        /// dictionary uses that key, not the first table loaded. Each key gets a '$' prefix: key
        /// "TITLE" with value "Start" becomes ("$TITLE","Start"). With no tables loaded the list is
        /// empty.
        /// </summary>
        public static List<HPStringPair> GetStringTableValues(System.Reflection.PropertyInfo propertyInfo, Object owningObject, int index) {
            List<HPStringPair> list = new List<HPStringPair>();
            if (mStringTables.Count > 0) {
                foreach (KeyValuePair<string, string> pair in mStringTables[0]) {
                    HPStringPair entry = new HPStringPair();
                    entry.mKey = "$" + pair.Key;
                    entry.mValue = pair.Value;
                    list.Add(entry);
                }
            }
            return list;
        }

        /// <summary>
        /// Autosave inserts "_autosave" before the last dot, so "maps\level.dgw" is written as
        /// "maps\level_autosave.dgw" and the level file itself is left alone. A manual save takes
        /// the path as the current name and title, then refuses read-only targets with a message.
        /// The open handler loads with the same serialize call and false, so true here means write.
        /// </summary>
        private void SaveLevel(string levelName, bool autosave = false) {
            if (autosave) {
                int index = levelName.LastIndexOf(".");
                levelName = levelName.Insert(index, "_autosave");
            }
            
            FileInfo saveFile = new FileInfo(levelName);

            if (autosave != true) {
                mCurrentLevelName = levelName;
                Text = mCurrentLevelName;

                if (saveFile.Exists && saveFile.IsReadOnly) {
                    MessageBox.Show("Cannot save on a read-only file.");
                    return;
                }
            }

            EngineInterface.SerializeLevel(levelName, true);
            // Only a manual save clears the dirty flag: changes that reached only the autosave
            // file still need saving to the level itself, so a later prompt asks about them.
            if (autosave != true) {
                mIsLevelDirty = false;
            }
        }
        #region File menu item handlers
        /// <summary>
        /// An untitled level goes through Save As, which leaves the name empty if its dialog is
        /// cancelled; the open and new handlers rely on that empty name to detect a cancelled save.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e) {
            if (mCurrentLevelName.Length != 0) {
                SaveLevel(mCurrentLevelName, false);
            }
            else {
                saveAsToolStripMenuItem_Click(sender, e);
            }
        }

        /// <summary>
        /// The file name is cleared so the dialog never preselects an earlier file; only OK
        /// continues to SaveLevel.
        /// </summary>
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e) {
            saveFileDialog.Title = "Save Level";
            saveFileDialog.Filter = "Defense Grid World (*.dgw)|*.dgw";
            saveFileDialog.FileName = "";
            if (saveFileDialog.ShowDialog() == DialogResult.OK) {
                SaveLevel(saveFileDialog.FileName, false);
            }
        }

        /// <summary>
        /// Unsaved changes prompt first: Cancel aborts, Yes saves and aborts if the save left the
        /// level untitled, and No discards the changes. A load then clears the dirty flag and marks
        /// a read-only file in the title, since manual saves to it are refused.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e) {
            if (mIsLevelDirty) {
                DialogResult result = MessageBox.Show("Save current level before loading level?", "Save Changes?", MessageBoxButtons.YesNoCancel);

                switch (result) {
                    case DialogResult.Cancel:
                        return;
                    case DialogResult.Yes:
                        saveToolStripMenuItem_Click(sender, e);
                        if (mCurrentLevelName.Length == 0) {
                            return;
                        }
                        break;
                    default:
                        break;
                }
            }

            openFileDialog.Title = "Load Level";
            openFileDialog.Filter = "Defense Grid World (*.dgw)|*.dgw";
            openFileDialog.Multiselect = false;
            openFileDialog.RestoreDirectory = true;
            openFileDialog.FileName = "";
            if (openFileDialog.ShowDialog() == DialogResult.OK) {
                // The false flag makes the engine load the level rather than write it.
                EngineInterface.SerializeLevel(openFileDialog.FileName, false);
                mIsLevelDirty = false;
                mCurrentLevelName = openFileDialog.FileName;
                string readOnly = "";
                FileInfo fInfo = new FileInfo(openFileDialog.FileName);
                if (fInfo.IsReadOnly) {
                    readOnly = " (Read-only)";
                }
                Text = mCurrentLevelName + readOnly;
            }
        }

        /// <summary>
        /// The brush dialogs reuse the level dialogs; false loads a brush and true saves one,
        /// mirroring SerializeLevel. Brushes leave the level name and dirty flag untouched.
        /// </summary>
        private void openBrush_Click(object sender, System.EventArgs e) {
            openFileDialog.Title = "Load Brush";
            openFileDialog.Filter = "Defense Grid Brush (*.dgb)|*.dgb";
            openFileDialog.Multiselect = false;
            if (openFileDialog.ShowDialog() == DialogResult.OK) {
                EngineInterface.SerializeBrush(openFileDialog.FileName, false);
            }
        }

        private void saveBrush_Click(object sender, System.EventArgs e) {
            saveFileDialog.Title = "Save Brush";
            saveFileDialog.Filter = "Defense Grid Brush (*.dgb)|*.dgb";
            saveFileDialog.FileName = "";
            if (saveFileDialog.ShowDialog() == DialogResult.OK) {
                EngineInterface.SerializeBrush(saveFileDialog.FileName, true);
            }
        }
        #endregion 

        #region Tool handlers

        /// <summary>
        /// These toggles send no state; the engine flips its own setting on each call, so the check
        /// mark that CheckOnClick flips and the engine's setting stay in step only as long as they
        /// start in step.
        /// </summary>
        private void toolBarToggleGrid_Click(object sender, EventArgs e) {
            EngineInterface.ToggleGrid();
        }

        private void toolBarToggleParticles_Click(object sender, System.EventArgs e) {
            EngineInterface.ToggleParticles();
        }

        private void toolBarToggleVoxelWireframe_Click(object sender, System.EventArgs e) {
            EngineInterface.ToggleVoxelWireframe();
        }

        private void toolBarToggleRoadVisibility_Click(object sender, System.EventArgs e) {
            EngineInterface.ToggleRoads();
        }

        private void toolBarToggleSkybox_Click(object sender, System.EventArgs e) {
            EngineInterface.ToggleSkybox();
        }

        private void toolbarToggleGridLockedSelection_Click(object sender, System.EventArgs e) {
            EngineInterface.ToggleGridLockedSelection();
        }

        /// <summary>
        /// With show false the editing panes are hidden, except that transformation mode keeps the
        /// filter and grouping panes. With show true panes are restored from the remembered flags,
        /// not from current visibility: normal mode hides the transformation panes and restores the
        /// six editing panes, while transformation mode shows its two panes plus filter and
        /// grouping if flagged. Example: after the message pane is hidden from the View menu,
        /// leaving test mode does not bring it back.
        /// </summary>
        private void showDockableWindows(bool show, bool transformMode = false) {
            if (!show) {
                BlockWindow.Hide();
                MessageWindow.Hide();
                PropertyWindow.Hide();
                WorldAssetsWindow.Hide();
                if (!transformMode) {
                    SelectionFilterWindow.Hide();
                    SelectionGroupingWindow.Hide();
                }
            }
            else {
                if (!transformMode) {
                    BlockTransformationWindow.Hide();
                    TransformationEventsWindow.Hide();

                    if (mBlockWindowIsVisible) {
                        BlockWindow.Show();
                    }

                    if (mMessageWindowIsVisible) {
                        MessageWindow.Show();
                    }

                    if (mPropertyWindowIsVisible) {
                        PropertyWindow.Show();
                    }

                    if (mSelectionFilterWindowIsVisible) {
                        SelectionFilterWindow.Show();
                    }

                    if (mSelectionGroupingWindowIsVisible) {
                        SelectionGroupingWindow.Show();
                    }

                    if (mWorldAssetWindowIsVisible) {
                        WorldAssetsWindow.Show();
                    }
                }
                else {
                    BlockTransformationWindow.Show();
                    TransformationEventsWindow.Show();

                    // Transformation mode keeps the selection filter and grouping panes too.
                    if (mSelectionFilterWindowIsVisible) {
                        SelectionFilterWindow.Show();
                    }

                    if (mSelectionGroupingWindowIsVisible) {
                        SelectionGroupingWindow.Show();
                    }
                }
            }
        }

        /// <summary>
        /// The keyframe toolbar is visible only while transformation mode is on;
        /// InitializeComponent creates it hidden.
        /// </summary>
        private void showTerrainAnimationToolbarButtons(bool show) {
            mBlockTransformToolBar.Visible = show;
        }

        //test map toggle
        private void toolbarTestMap_Click(object sender, EventArgs e) {
            // Entering test mode keeps the real level name in mActualLevelName and points
            // mCurrentLevelName at a fresh temporary name, which the engine receives. File
            // commands are disabled and panes hidden while testing. Leaving reverses this: panes
            // return according to the transformation button, keyframe selection resets to index 0,
            // and the title shows the real name again.
            if (!mTestingLevel) {
                mActualLevelName = mCurrentLevelName;
                // While testing, autosave is skipped through mTestingLevel, and the upload button
                // would pass this temporary name.
                mCurrentLevelName = mTempLevelFileManager.GetNewTempLevelName();
                mTestingLevel = true;
                toolbarTestMap.Image = global::CalbeRa.Properties.Resources.stop;
                openToolStripMenuItem.Enabled = false;
                saveToolStripMenuItem.Enabled = false;
                saveAsToolStripMenuItem.Enabled = false;
                saveBrush.Enabled = false;
                openBrush.Enabled = false;
                showDockableWindows(false);
                EngineInterface.TestMap(true, mCurrentLevelName);
            }
            else {
                mTestingLevel = false;
                toolbarTestMap.Image = global::CalbeRa.Properties.Resources.play;
                // The engine is told to stop while mCurrentLevelName still holds the temporary
                // name it was started with; the real name is restored afterwards.
                EngineInterface.TestMap(false, mCurrentLevelName);
                openToolStripMenuItem.Enabled = true;
                saveToolStripMenuItem.Enabled = true;
                saveAsToolStripMenuItem.Enabled = true;
                saveBrush.Enabled = true;
                openBrush.Enabled = true;
                showDockableWindows(true, toolbarBlockTransformationMode.Checked);
                BlockTransformationWindow.SetSelectionIndex(0, false);
                mCurrentLevelName = mActualLevelName;
                Text = mCurrentLevelName;
            }
        }

        //This function catches transform mode toggle button being pressed.
        private void toolbarBlockTransformationMode_Click(object sender, EventArgs e) {

            //toggling on
            if (toolbarBlockTransformationMode.Checked) {
                // CheckOnClick has already flipped the button before Click runs, so Checked is the
                // new state. Entering shows a warning unless the config holds "0" for
                // transform_mode_warning; Yes enters, and with the box ticked writes "0" so later
                // entries skip the warning. Any other answer unchecks the button again. Leaving
                // hides the transformation panes and restores the editing panes from their
                // remembered flags.
                bool enableMessageBox = true;
                bool transformMode = false;
                if (GetValueInConfig(ConfigFilePath, "transform_mode_warning") == "0") {
                    enableMessageBox = false;
                }

                if (enableMessageBox) {
                    MessageBoxWithFlag box = new MessageBoxWithFlag();
                    box.Text = "Warning";
                    box.Label.Text = "Entering Block Transformation Mode will clear your undo/ redo history. Proceed?";

                    DialogResult result = box.ShowDialog();
                    if (result == DialogResult.Yes) {
                        transformMode = true;
                        if (box.CheckBox.Checked) {
                            WriteValueInConfig(ConfigFilePath, "transform_mode_warning", "0");
                        }
                    }
                }
                //if the user has the messagebox disabled, just set this to true
                else {
                    transformMode = true;
                }

                if (transformMode) {
                    showTerrainAnimationToolbarButtons(true);
                    BlockTransformationWindow.Show();
                    TransformationEventsWindow.Show();
                    EngineInterface.SetBlockTransformationMode(true);
                    // Passing transformMode true keeps the filter and grouping panes visible while
                    // the other editing panes hide.
                    showDockableWindows(false, true);
                }
                else {
                    // Reverts the check that CheckOnClick applied, so the button again matches the
                    // mode actually in force.
                    toolbarBlockTransformationMode.Checked = false;
                }
            }

            else {
                showTerrainAnimationToolbarButtons(false);
                BlockTransformationWindow.Hide();
                TransformationEventsWindow.Hide();
                EngineInterface.SetBlockTransformationMode(false);
                showDockableWindows(true);
            }
        }

        private void toolbar2NewKeyframe_Click(object sender, EventArgs e) {
            BlockTransformationWindow.NotifyEngineNewKeyframe();
        }

        private void toolbar2DeleteKeyframe_Click(object sender, EventArgs e) {
            BlockTransformationWindow.NotifyEngineDeleteKeyframe();
        }

        /// <summary>
        /// Up passes -1 and down passes +1 as the offset to the neighbouring keyframe.
        /// </summary>
        private void toolbar2MoveKeyframeUp_Click(object sender, EventArgs e) {
            BlockTransformationWindow.NotifyEngineSwapKeyframe(-1);
        }

        private void toolbar2MoveKeyframeDown_Click(object sender, EventArgs e) {
            BlockTransformationWindow.NotifyEngineSwapKeyframe(1);
        }

        private void toolbar2ForceInKeyframe_Click(object sender, EventArgs e) {
            EngineInterface.ForceSelectedBlocksInKeyframe();
        }

        private void toolbarRandomizeBlockRotation_Click(object sender, EventArgs e) {
            EngineInterface.RandomizeBlockRotation();
        }

        /// <summary>
        /// Visibility is tracked in mScriptEditorWindowIsVisible rather than read from the window,
        /// so the two agree only while this button is what shows and hides the editor.
        /// </summary>
        private void toolbarToggleScriptEditor_Click(object sender, EventArgs e) {
            if (mScriptEditorWindowIsVisible) {
                ScriptEditorWindow.Hide();
                mScriptEditorWindowIsVisible = false;
            }
            else {
                ScriptEditorWindow.Show();
                mScriptEditorWindowIsVisible = true;
            }
        }

        #endregion


        #region String Table
        /// <summary>
        /// Reads only the first file matching "*.stringtable". Its layout is a long and a uint
        /// table count, then per table a uint language id, a uint entry count and that many
        /// key/value string pairs; each table goes into mStringTables under its language id. The
        /// status flag chains the reads, so once one fails the later reads are skipped and one
        /// message reports it. Without a file no tables load and GetStringTableValues returns an
        /// empty list.
        /// </summary>
        private void LoadStringTableAssets() {
            List<ChildFile> childs = Program.PackFileManager.FindChildFilesByName("*.stringtable");
            if (childs.Count > 0) {
                byte[] contents = childs[0].GetContents();
                HPStream mem = new HPStream();
                mem.OpenMemoryStream(contents);
                long time = 0;
                uint stringCount = 0;

                HPSerializationContext context = new HPSerializationContext();
                bool status = false;
                status = HPSerializable.SerializeBegin(context, mem, false);

                if (status) {
                    status = HPSerializable.Serialize<long>(context, mem, false, ref time);
                }
                if (status) {
                    status = HPSerializable.Serialize<uint>(context, mem, false, ref stringCount);
                }

                for (uint i = 0; i < stringCount; ++i) {
                    uint languageId = 0;
                    if (status) {
                        status = HPSerializable.Serialize<uint>(context, mem, false, ref languageId);
                    }
                    uint tableSize = 0;
                    if (status) {
                        status = HPSerializable.Serialize<uint>(context, mem, false, ref tableSize);
                    }
                    Dictionary<string, string> tempDictionary = new Dictionary<string, string>();
                    for (uint key = 0; key < tableSize; ++key) {
                        string tableKey = "";
                        string tableValue = "";
                        if (status) {
                            status = HPSerializable.Serialize(context, mem, false, ref tableKey);
                        }
                        if (status) {
                            status = HPSerializable.Serialize(context, mem, false, ref tableValue);
                        }
                        tempDictionary.Add(tableKey, tableValue);
                    }
                    mStringTables.Add(languageId, tempDictionary);
                }

                if (status) {
                    status = HPSerializable.SerializeEnd(context, mem, false);
                }
                if (!status) {
                    MessageBox.Show("Could not load string table assets.");
                }
            }
        }
        #endregion

        /// <summary>
        /// The button toggles the form: a visible form is hidden, a hidden one is shown and given
        /// the current level path, and a disposed one is replaced before showing. The path is sent
        /// each time the form is shown, so it names the level open at that moment.
        /// </summary>
        private void toolbarUploadToWorkshop_Click(object sender, EventArgs e) {
            if (!WorkshopForm.IsDisposed) {
                if (!WorkshopForm.Visible) {
                    WorkshopForm.Show();
                    WorkshopForm.SetLevelPath(mCurrentLevelName);
                }
                else {
                    WorkshopForm.Hide();
                }
            }
            else {
                WorkshopForm = new WorkshopForm();
                WorkshopForm.Show();
                WorkshopForm.SetLevelPath(mCurrentLevelName);
            }
        }

        /// <summary>
        /// Uses the same save prompt as opening a level. Continuing clears the name and dirty flag,
        /// resets the title, clears the grouping pane's entries and asks the engine for an empty
        /// level.
        /// </summary>
        private void newToolStripMenuItem_Click(object sender, EventArgs e) {
            if (mIsLevelDirty) {
                DialogResult result = MessageBox.Show("Save current level before loading level?", "Save Changes?", MessageBoxButtons.YesNoCancel);

                switch (result) {
                    case DialogResult.Cancel:
                        return;
                    case DialogResult.Yes:
                        saveToolStripMenuItem_Click(sender, e);
                        if (mCurrentLevelName.Length == 0) {
                            return;
                        }
                        break;
                    default:
                        break;
                }
            }
            
            mIsLevelDirty = false;
            mCurrentLevelName = "";
            Text = "Untitled";
            SelectionGroupingWindow.ClearBlockEntries(false);
            EngineInterface.NewLevel();
        }

        /// <summary>
        /// Unlike the other toggles, this one sends the button's checked state, so the engine is
        /// set explicitly rather than flipped.
        /// </summary>
        private void toolBarTogglePrecisionMode_Click(object sender, EventArgs e) {
            EngineInterface.SetPrecisionMode(toolBarTogglePrecisionMode.Checked);
        }

        private void resetGridHeightToolStripMenuItem_Click(object sender, EventArgs e) {
            EngineInterface.ResetGridHeight();
        }

        private void toolbarSetCameraExtents_Click(object sender, EventArgs e) {

            // The extents window toggles open and closed. A window the user closed directly is
            // disposed, so the click opens a new one.
            if( camExtentsWindow == null || camExtentsWindow.IsDisposed ) {
                camExtentsWindow = new CameraExtentsWindow();
                camExtentsWindow.Show();
            } else {
                // Clearing the field after Close sends the next click down the create path.
                camExtentsWindow.Close();
                camExtentsWindow = null;
            }
        }

        private void MainForm_Load( object sender, EventArgs e )
        {

        }
    }
}

namespace CalbeRa {
    using System;
    using System.Drawing;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using HPE;

    partial class MainForm {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {

            // Cleanup until container is created.
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.mMainFormMenuStrip = new System.Windows.Forms.MenuStrip();
            this.mFileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.openBrush = new System.Windows.Forms.ToolStripMenuItem();
            this.saveBrush = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printPreviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mEditMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mViewMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mBlockWindowVisible = new System.Windows.Forms.ToolStripMenuItem();
            this.mMessageWindowVisible = new System.Windows.Forms.ToolStripMenuItem();
            this.mPropertyWindowVisible = new System.Windows.Forms.ToolStripMenuItem();
            this.mSelectionFilterWindowVisible = new System.Windows.Forms.ToolStripMenuItem();
            this.mSelectionGroupingWindowVisible = new System.Windows.Forms.ToolStripMenuItem();
            this.mWorldAssetsWindowVisible = new System.Windows.Forms.ToolStripMenuItem();
            this.mToolsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.resetGridHeightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mHelpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.indexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mMainFormStatusStrip = new System.Windows.Forms.StatusStrip();
            this.mStatusText = new System.Windows.Forms.ToolStripStatusLabel();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.mGeneralToolBar = new System.Windows.Forms.ToolStrip();
            this.toolbarTestMap = new System.Windows.Forms.ToolStripButton();
            this.toolBarSave = new System.Windows.Forms.ToolStripButton();
            this.toolBarLoad = new System.Windows.Forms.ToolStripButton();
            this.toolbarBlockTransformationMode = new System.Windows.Forms.ToolStripButton();
            this.toolBarToggleGrid = new System.Windows.Forms.ToolStripButton();
            this.toolBarToggleParticles = new System.Windows.Forms.ToolStripButton();
            this.toolBarToggleVoxelWireframe = new System.Windows.Forms.ToolStripButton();
            this.toolBarToggleRoadVisibility = new System.Windows.Forms.ToolStripButton();
            this.toolBarToggleSkybox = new System.Windows.Forms.ToolStripButton();
            this.toolbarSwapSelectedBlocks = new System.Windows.Forms.ToolStripButton();
            this.toolbarToggleGridLockedSelection = new System.Windows.Forms.ToolStripButton();
            this.toolbarRandomizeBlockRotation = new System.Windows.Forms.ToolStripButton();
            this.toolbarToggleScriptEditor = new System.Windows.Forms.ToolStripButton();
            this.toolbarUploadToWorkshop = new System.Windows.Forms.ToolStripButton();
            this.toolbarSetCameraExtents = new System.Windows.Forms.ToolStripButton();
            this.mBlockTransformToolBar = new System.Windows.Forms.ToolStrip();
            this.toolbar2NewKeyframe = new System.Windows.Forms.ToolStripButton();
            this.toolbar2DeleteKeyframe = new System.Windows.Forms.ToolStripButton();
            this.toolbar2ForceInKeyframe = new System.Windows.Forms.ToolStripButton();
            this.toolbar2MoveKeyframeUp = new System.Windows.Forms.ToolStripButton();
            this.toolbar2MoveKeyframeDown = new System.Windows.Forms.ToolStripButton();
            this.mManipToolBar = new System.Windows.Forms.ToolStrip();
            this.toolBarTogglePrecisionMode = new System.Windows.Forms.ToolStripButton();
            this.mMainFormMenuStrip.SuspendLayout();
            this.mMainFormStatusStrip.SuspendLayout();
            this.mGeneralToolBar.SuspendLayout();
            this.mBlockTransformToolBar.SuspendLayout();
            this.mManipToolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // mMainFormMenuStrip
            // 
            this.mMainFormMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mFileMenu,
            this.mEditMenu,
            this.mViewMenu,
            this.mToolsMenu,
            this.mHelpMenu});
            this.mMainFormMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.mMainFormMenuStrip.Name = "mMainFormMenuStrip";
            this.mMainFormMenuStrip.ShowItemToolTips = true;
            this.mMainFormMenuStrip.Size = new System.Drawing.Size(1264, 24);
            this.mMainFormMenuStrip.TabIndex = 1;
            this.mMainFormMenuStrip.Text = "MainFormMenuStrip";
            // 
            // mFileMenu
            // 
            this.mFileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.toolStripSeparator,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.toolStripSeparator6,
            this.openBrush,
            this.saveBrush,
            this.toolStripSeparator1,
            this.printToolStripMenuItem,
            this.printPreviewToolStripMenuItem,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
            this.mFileMenu.Name = "mFileMenu";
            this.mFileMenu.Size = new System.Drawing.Size(37, 20);
            this.mFileMenu.Text = "&File";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("newToolStripMenuItem.Image")));
            this.newToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control)));
            this.newToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.newToolStripMenuItem.Text = "&New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openToolStripMenuItem.Image")));
            this.openToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control)));
            this.openToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.openToolStripMenuItem.Text = "&Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(167, 6);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripMenuItem.Image")));
            this.saveToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control)));
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.saveToolStripMenuItem.Text = "&Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.saveAsToolStripMenuItem.Text = "Save &As";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(167, 6);
            // 
            // openBrush
            // 
            this.openBrush.Name = "openBrush";
            this.openBrush.Size = new System.Drawing.Size(170, 22);
            this.openBrush.Text = "Open Brush";
            this.openBrush.Click += new System.EventHandler(this.openBrush_Click);
            // 
            // saveBrush
            // 
            this.saveBrush.Name = "saveBrush";
            this.saveBrush.Size = new System.Drawing.Size(170, 22);
            this.saveBrush.Text = "Save Brush";
            this.saveBrush.Click += new System.EventHandler(this.saveBrush_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(167, 6);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Enabled = false;
            this.printToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("printToolStripMenuItem.Image")));
            this.printToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control)));
            this.printToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.printToolStripMenuItem.Text = "&Print (nyi)";
            // 
            // printPreviewToolStripMenuItem
            // 
            this.printPreviewToolStripMenuItem.Enabled = false;
            this.printPreviewToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("printPreviewToolStripMenuItem.Image")));
            this.printPreviewToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printPreviewToolStripMenuItem.Name = "printPreviewToolStripMenuItem";
            this.printPreviewToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.printPreviewToolStripMenuItem.Text = "Print Pre&view (nyi)";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(167, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Enabled = false;
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.exitToolStripMenuItem.Text = "E&xit (nyi)";
            // 
            // mEditMenu
            // 
            this.mEditMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.redoToolStripMenuItem,
            this.toolStripSeparator3,
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.toolStripSeparator4,
            this.selectAllToolStripMenuItem});
            this.mEditMenu.Name = "mEditMenu";
            this.mEditMenu.Size = new System.Drawing.Size(39, 20);
            this.mEditMenu.Text = "&Edit";
            // 
            // undoToolStripMenuItem
            // 
            this.undoToolStripMenuItem.Enabled = false;
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.undoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Z | System.Windows.Forms.Keys.Control)));
            this.undoToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.undoToolStripMenuItem.Text = "&Undo (nyi)";
            // 
            // redoToolStripMenuItem
            // 
            this.redoToolStripMenuItem.Enabled = false;
            this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
            this.redoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Y | System.Windows.Forms.Keys.Control)));
            this.redoToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.redoToolStripMenuItem.Text = "&Redo (nyi)";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(168, 6);
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Enabled = false;
            this.cutToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("cutToolStripMenuItem.Image")));
            this.cutToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control)));
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.cutToolStripMenuItem.Text = "Cu&t (nyi)";
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Enabled = false;
            this.copyToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("copyToolStripMenuItem.Image")));
            this.copyToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control)));
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.copyToolStripMenuItem.Text = "&Copy (nyi)";
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Enabled = false;
            this.pasteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("pasteToolStripMenuItem.Image")));
            this.pasteToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control)));
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.pasteToolStripMenuItem.Text = "&Paste (nyi)";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(168, 6);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Enabled = false;
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.selectAllToolStripMenuItem.Text = "Select &All (nyi)";
            // 
            // mViewMenu
            // 
            this.mViewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mBlockWindowVisible,
            this.mMessageWindowVisible,
            this.mPropertyWindowVisible,
            this.mSelectionFilterWindowVisible,
            this.mSelectionGroupingWindowVisible,
            this.mWorldAssetsWindowVisible});
            this.mViewMenu.Name = "mViewMenu";
            this.mViewMenu.Size = new System.Drawing.Size(44, 20);
            this.mViewMenu.Text = "&View";
            this.mViewMenu.DropDownOpening += new System.EventHandler(this.mViewMenu_DropDownOpening);
            // 
            // mBlockWindowVisible
            // 
            this.mBlockWindowVisible.Name = "mBlockWindowVisible";
            this.mBlockWindowVisible.Size = new System.Drawing.Size(216, 22);
            this.mBlockWindowVisible.Text = "&BlockWindow";
            this.mBlockWindowVisible.Click += new System.EventHandler(this.OnWindowVisible_Click);
            // 
            // mMessageWindowVisible
            // 
            this.mMessageWindowVisible.Name = "mMessageWindowVisible";
            this.mMessageWindowVisible.Size = new System.Drawing.Size(216, 22);
            this.mMessageWindowVisible.Text = "&MessageWindow";
            this.mMessageWindowVisible.Click += new System.EventHandler(this.OnWindowVisible_Click);
            // 
            // mPropertyWindowVisible
            // 
            this.mPropertyWindowVisible.Name = "mPropertyWindowVisible";
            this.mPropertyWindowVisible.Size = new System.Drawing.Size(216, 22);
            this.mPropertyWindowVisible.Text = "&PropertyWindow";
            this.mPropertyWindowVisible.Click += new System.EventHandler(this.OnWindowVisible_Click);
            // 
            // mSelectionFilterWindowVisible
            // 
            this.mSelectionFilterWindowVisible.Name = "mSelectionFilterWindowVisible";
            this.mSelectionFilterWindowVisible.Size = new System.Drawing.Size(216, 22);
            this.mSelectionFilterWindowVisible.Text = "&SelectionFilterWindow";
            this.mSelectionFilterWindowVisible.Click += new System.EventHandler(this.OnWindowVisible_Click);
            // 
            // mSelectionGroupingWindowVisible
            // 
            this.mSelectionGroupingWindowVisible.Name = "mSelectionGroupingWindowVisible";
            this.mSelectionGroupingWindowVisible.Size = new System.Drawing.Size(216, 22);
            this.mSelectionGroupingWindowVisible.Text = "SelectionGroupingWindow";
            this.mSelectionGroupingWindowVisible.Click += new System.EventHandler(this.OnWindowVisible_Click);
            // 
            // mWorldAssetsWindowVisible
            // 
            this.mWorldAssetsWindowVisible.Name = "mWorldAssetsWindowVisible";
            this.mWorldAssetsWindowVisible.Size = new System.Drawing.Size(216, 22);
            this.mWorldAssetsWindowVisible.Text = "WorldAssetsWindow";
            this.mWorldAssetsWindowVisible.Click += new System.EventHandler(this.OnWindowVisible_Click);
            // 
            // mToolsMenu
            // 
            this.mToolsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resetGridHeightToolStripMenuItem,
            this.customizeToolStripMenuItem,
            this.optionsToolStripMenuItem});
            this.mToolsMenu.Name = "mToolsMenu";
            this.mToolsMenu.Size = new System.Drawing.Size(48, 20);
            this.mToolsMenu.Text = "&Tools";
            // 
            // resetGridHeightToolStripMenuItem
            // 
            this.resetGridHeightToolStripMenuItem.Name = "resetGridHeightToolStripMenuItem";
            this.resetGridHeightToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.resetGridHeightToolStripMenuItem.Text = "Reset Grid Height";
            this.resetGridHeightToolStripMenuItem.Click += new System.EventHandler(this.resetGridHeightToolStripMenuItem_Click);
            // 
            // customizeToolStripMenuItem
            // 
            this.customizeToolStripMenuItem.Enabled = false;
            this.customizeToolStripMenuItem.Name = "customizeToolStripMenuItem";
            this.customizeToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.customizeToolStripMenuItem.Text = "&Customize (nyi)";
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Enabled = false;
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.optionsToolStripMenuItem.Text = "&Options (nyi)";
            // 
            // mHelpMenu
            // 
            this.mHelpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contentsToolStripMenuItem,
            this.indexToolStripMenuItem,
            this.searchToolStripMenuItem,
            this.toolStripSeparator5,
            this.aboutToolStripMenuItem});
            this.mHelpMenu.Name = "mHelpMenu";
            this.mHelpMenu.Size = new System.Drawing.Size(44, 20);
            this.mHelpMenu.Text = "&Help";
            // 
            // contentsToolStripMenuItem
            // 
            this.contentsToolStripMenuItem.Enabled = false;
            this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
            this.contentsToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.contentsToolStripMenuItem.Text = "&Contents (nyi)";
            // 
            // indexToolStripMenuItem
            // 
            this.indexToolStripMenuItem.Enabled = false;
            this.indexToolStripMenuItem.Name = "indexToolStripMenuItem";
            this.indexToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.indexToolStripMenuItem.Text = "&Index (nyi)";
            // 
            // searchToolStripMenuItem
            // 
            this.searchToolStripMenuItem.Enabled = false;
            this.searchToolStripMenuItem.Name = "searchToolStripMenuItem";
            this.searchToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.searchToolStripMenuItem.Text = "&Search (nyi)";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(146, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Enabled = false;
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.aboutToolStripMenuItem.Text = "&About... (nyi)";
            // 
            // mMainFormStatusStrip
            // 
            this.mMainFormStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mStatusText});
            this.mMainFormStatusStrip.Location = new System.Drawing.Point(0, 660);
            this.mMainFormStatusStrip.Name = "mMainFormStatusStrip";
            this.mMainFormStatusStrip.Size = new System.Drawing.Size(1264, 22);
            this.mMainFormStatusStrip.TabIndex = 2;
            this.mMainFormStatusStrip.Text = "MainFormStatusStrip";
            // 
            // mStatusText
            // 
            this.mStatusText.AutoSize = false;
            this.mStatusText.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mStatusText.Name = "mStatusText";
            this.mStatusText.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mStatusText.Size = new System.Drawing.Size(1249, 17);
            this.mStatusText.Spring = true;
            this.mStatusText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog";
            // 
            // mGeneralToolBar
            // 
            this.mGeneralToolBar.BackColor = System.Drawing.SystemColors.ControlLight;
            this.mGeneralToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolbarTestMap,
            this.toolBarSave,
            this.toolBarLoad,
            this.toolbarBlockTransformationMode,
            this.toolBarToggleGrid,
            this.toolBarToggleParticles,
            this.toolBarToggleVoxelWireframe,
            this.toolBarToggleRoadVisibility,
            this.toolBarToggleSkybox,
            this.toolbarSwapSelectedBlocks,
            this.toolbarToggleGridLockedSelection,
            this.toolbarRandomizeBlockRotation,
            this.toolbarToggleScriptEditor,
            this.toolbarUploadToWorkshop,
            this.toolbarSetCameraExtents});
            this.mGeneralToolBar.Location = new System.Drawing.Point(0, 24);
            this.mGeneralToolBar.Name = "mGeneralToolBar";
            this.mGeneralToolBar.Size = new System.Drawing.Size(1264, 25);
            this.mGeneralToolBar.TabIndex = 3;
            this.mGeneralToolBar.Text = "toolStrip1";
            // 
            // toolbarTestMap
            // 
            this.toolbarTestMap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbarTestMap.Image = global::CalbeRa.Properties.Resources.play;
            this.toolbarTestMap.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbarTestMap.Name = "toolbarTestMap";
            this.toolbarTestMap.Size = new System.Drawing.Size(23, 22);
            this.toolbarTestMap.Text = "Test Map";
            this.toolbarTestMap.Click += new System.EventHandler(this.toolbarTestMap_Click);
            // 
            // toolBarSave
            // 
            this.toolBarSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBarSave.Image = global::CalbeRa.Properties.Resources.save;
            this.toolBarSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBarSave.Name = "toolBarSave";
            this.toolBarSave.Size = new System.Drawing.Size(23, 22);
            this.toolBarSave.Text = "Save";
            this.toolBarSave.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // toolBarLoad
            // 
            this.toolBarLoad.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBarLoad.Image = global::CalbeRa.Properties.Resources.load;
            this.toolBarLoad.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBarLoad.Name = "toolBarLoad";
            this.toolBarLoad.Size = new System.Drawing.Size(23, 22);
            this.toolBarLoad.Text = "Load";
            this.toolBarLoad.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // toolbarBlockTransformationMode
            // 
            this.toolbarBlockTransformationMode.CheckOnClick = true;
            this.toolbarBlockTransformationMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbarBlockTransformationMode.Image = global::CalbeRa.Properties.Resources.animation;
            this.toolbarBlockTransformationMode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbarBlockTransformationMode.Name = "toolbarBlockTransformationMode";
            this.toolbarBlockTransformationMode.Size = new System.Drawing.Size(23, 22);
            this.toolbarBlockTransformationMode.Text = "Terrain Transformation Mode";
            this.toolbarBlockTransformationMode.Click += new System.EventHandler(this.toolbarBlockTransformationMode_Click);
            // 
            // toolBarToggleGrid
            // 
            this.toolBarToggleGrid.Checked = true;
            this.toolBarToggleGrid.CheckOnClick = true;
            this.toolBarToggleGrid.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolBarToggleGrid.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBarToggleGrid.Image = ((System.Drawing.Image)(resources.GetObject("toolBarToggleGrid.Image")));
            this.toolBarToggleGrid.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBarToggleGrid.Name = "toolBarToggleGrid";
            this.toolBarToggleGrid.Size = new System.Drawing.Size(23, 22);
            this.toolBarToggleGrid.Text = "Toggle Grid";
            this.toolBarToggleGrid.Click += new System.EventHandler(this.toolBarToggleGrid_Click);
            // 
            // toolBarToggleParticles
            // 
            this.toolBarToggleParticles.Checked = true;
            this.toolBarToggleParticles.CheckOnClick = true;
            this.toolBarToggleParticles.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolBarToggleParticles.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBarToggleParticles.Image = global::CalbeRa.Properties.Resources.particles;
            this.toolBarToggleParticles.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBarToggleParticles.Name = "toolBarToggleParticles";
            this.toolBarToggleParticles.Size = new System.Drawing.Size(23, 22);
            this.toolBarToggleParticles.Text = "Toggle Particle Visuals";
            this.toolBarToggleParticles.ToolTipText = "Toggle Particle Visuals";
            this.toolBarToggleParticles.Click += new System.EventHandler(this.toolBarToggleParticles_Click);
            // 
            // toolBarToggleVoxelWireframe
            // 
            this.toolBarToggleVoxelWireframe.CheckOnClick = true;
            this.toolBarToggleVoxelWireframe.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBarToggleVoxelWireframe.Image = global::CalbeRa.Properties.Resources.voxelWireframe;
            this.toolBarToggleVoxelWireframe.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBarToggleVoxelWireframe.Name = "toolBarToggleVoxelWireframe";
            this.toolBarToggleVoxelWireframe.Size = new System.Drawing.Size(23, 22);
            this.toolBarToggleVoxelWireframe.Text = "Toggle Voxel Wireframe";
            this.toolBarToggleVoxelWireframe.Click += new System.EventHandler(this.toolBarToggleVoxelWireframe_Click);
            // 
            // toolBarToggleRoadVisibility
            // 
            this.toolBarToggleRoadVisibility.Checked = true;
            this.toolBarToggleRoadVisibility.CheckOnClick = true;
            this.toolBarToggleRoadVisibility.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolBarToggleRoadVisibility.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBarToggleRoadVisibility.Image = ((System.Drawing.Image)(resources.GetObject("toolBarToggleRoadVisibility.Image")));
            this.toolBarToggleRoadVisibility.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBarToggleRoadVisibility.Name = "toolBarToggleRoadVisibility";
            this.toolBarToggleRoadVisibility.Size = new System.Drawing.Size(23, 22);
            this.toolBarToggleRoadVisibility.Text = "Toggle Road Visuals";
            this.toolBarToggleRoadVisibility.Click += new System.EventHandler(this.toolBarToggleRoadVisibility_Click);
            // 
            // toolBarToggleSkybox
            // 
            this.toolBarToggleSkybox.Checked = true;
            this.toolBarToggleSkybox.CheckOnClick = true;
            this.toolBarToggleSkybox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolBarToggleSkybox.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBarToggleSkybox.Image = ((System.Drawing.Image)(resources.GetObject("toolBarToggleSkybox.Image")));
            this.toolBarToggleSkybox.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBarToggleSkybox.Name = "toolBarToggleSkybox";
            this.toolBarToggleSkybox.Size = new System.Drawing.Size(23, 22);
            this.toolBarToggleSkybox.Text = "Toggle Skybox";
            this.toolBarToggleSkybox.Click += new System.EventHandler(this.toolBarToggleSkybox_Click);
            // 
            // toolbarSwapSelectedBlocks
            // 
            this.toolbarSwapSelectedBlocks.CheckOnClick = true;
            this.toolbarSwapSelectedBlocks.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbarSwapSelectedBlocks.Image = global::CalbeRa.Properties.Resources.blockSwap;
            this.toolbarSwapSelectedBlocks.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbarSwapSelectedBlocks.Name = "toolbarSwapSelectedBlocks";
            this.toolbarSwapSelectedBlocks.Size = new System.Drawing.Size(23, 22);
            this.toolbarSwapSelectedBlocks.Text = "Swap Selected Blocks";
            // 
            // toolbarToggleGridLockedSelection
            // 
            this.toolbarToggleGridLockedSelection.CheckOnClick = true;
            this.toolbarToggleGridLockedSelection.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbarToggleGridLockedSelection.Image = global::CalbeRa.Properties.Resources.gridSelection;
            this.toolbarToggleGridLockedSelection.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbarToggleGridLockedSelection.Name = "toolbarToggleGridLockedSelection";
            this.toolbarToggleGridLockedSelection.Size = new System.Drawing.Size(23, 22);
            this.toolbarToggleGridLockedSelection.Text = "Toggle Grid Locked Selection";
            this.toolbarToggleGridLockedSelection.Click += new System.EventHandler(this.toolbarToggleGridLockedSelection_Click);
            // 
            // toolbarRandomizeBlockRotation
            // 
            this.toolbarRandomizeBlockRotation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbarRandomizeBlockRotation.Image = global::CalbeRa.Properties.Resources.randomizeBlockRotation;
            this.toolbarRandomizeBlockRotation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbarRandomizeBlockRotation.Name = "toolbarRandomizeBlockRotation";
            this.toolbarRandomizeBlockRotation.Size = new System.Drawing.Size(23, 22);
            this.toolbarRandomizeBlockRotation.Text = "Randomize Block Rotation";
            this.toolbarRandomizeBlockRotation.Click += new System.EventHandler(this.toolbarRandomizeBlockRotation_Click);
            // 
            // toolbarToggleScriptEditor
            // 
            this.toolbarToggleScriptEditor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbarToggleScriptEditor.Enabled = false;
            this.toolbarToggleScriptEditor.Image = global::CalbeRa.Properties.Resources.scriptEditor;
            this.toolbarToggleScriptEditor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbarToggleScriptEditor.Name = "toolbarToggleScriptEditor";
            this.toolbarToggleScriptEditor.Size = new System.Drawing.Size(23, 22);
            this.toolbarToggleScriptEditor.Text = "Script Editor";
            this.toolbarToggleScriptEditor.ToolTipText = "Script Editor";
            this.toolbarToggleScriptEditor.Click += new System.EventHandler(this.toolbarToggleScriptEditor_Click);
            // 
            // toolbarUploadToWorkshop
            // 
            this.toolbarUploadToWorkshop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbarUploadToWorkshop.Image = global::CalbeRa.Properties.Resources.publish;
            this.toolbarUploadToWorkshop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbarUploadToWorkshop.Name = "toolbarUploadToWorkshop";
            this.toolbarUploadToWorkshop.Size = new System.Drawing.Size(23, 22);
            this.toolbarUploadToWorkshop.Text = "Compile Mission";
            this.toolbarUploadToWorkshop.Click += new System.EventHandler(this.toolbarUploadToWorkshop_Click);
            // 
            // toolbarSetCameraExtents
            // 
            this.toolbarSetCameraExtents.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbarSetCameraExtents.Image = global::CalbeRa.Properties.Resources.cameraExtents;
            this.toolbarSetCameraExtents.Name = "toolbarSetCameraExtents";
            this.toolbarSetCameraExtents.Text = "Set Camera Extents";
            this.toolbarSetCameraExtents.Click += new System.EventHandler(this.toolbarSetCameraExtents_Click);
            // 
            // mBlockTransformToolBar
            // 
            this.mBlockTransformToolBar.BackColor = System.Drawing.SystemColors.ControlLight;
            this.mBlockTransformToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolbar2NewKeyframe,
            this.toolbar2DeleteKeyframe,
            this.toolbar2ForceInKeyframe,
            this.toolbar2MoveKeyframeUp,
            this.toolbar2MoveKeyframeDown});
            this.mBlockTransformToolBar.Location = new System.Drawing.Point(0, 49);
            this.mBlockTransformToolBar.Name = "mBlockTransformToolBar";
            this.mBlockTransformToolBar.Size = new System.Drawing.Size(1264, 25);
            this.mBlockTransformToolBar.TabIndex = 4;
            this.mBlockTransformToolBar.Text = "toolStrip1";
            this.mBlockTransformToolBar.Visible = false;
            // 
            // toolbar2NewKeyframe
            // 
            this.toolbar2NewKeyframe.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbar2NewKeyframe.Image = global::CalbeRa.Properties.Resources.newKeyframe;
            this.toolbar2NewKeyframe.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbar2NewKeyframe.Name = "toolbar2NewKeyframe";
            this.toolbar2NewKeyframe.Size = new System.Drawing.Size(23, 22);
            this.toolbar2NewKeyframe.Text = "newKeyframe";
            this.toolbar2NewKeyframe.ToolTipText = "New Keyframe";
            this.toolbar2NewKeyframe.Click += new System.EventHandler(this.toolbar2NewKeyframe_Click);
            // 
            // toolbar2DeleteKeyframe
            // 
            this.toolbar2DeleteKeyframe.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbar2DeleteKeyframe.Image = global::CalbeRa.Properties.Resources.deleteKeyframe;
            this.toolbar2DeleteKeyframe.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbar2DeleteKeyframe.Name = "toolbar2DeleteKeyframe";
            this.toolbar2DeleteKeyframe.Size = new System.Drawing.Size(23, 22);
            this.toolbar2DeleteKeyframe.Text = "deleteKeyframe";
            this.toolbar2DeleteKeyframe.ToolTipText = "Delete Keyframe";
            this.toolbar2DeleteKeyframe.Click += new System.EventHandler(this.toolbar2DeleteKeyframe_Click);
            // 
            // toolbar2ForceInKeyframe
            // 
            this.toolbar2ForceInKeyframe.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbar2ForceInKeyframe.Image = global::CalbeRa.Properties.Resources.forceInKeyframe;
            this.toolbar2ForceInKeyframe.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbar2ForceInKeyframe.Name = "toolbar2ForceInKeyframe";
            this.toolbar2ForceInKeyframe.Size = new System.Drawing.Size(23, 22);
            this.toolbar2ForceInKeyframe.Text = "forceInKeyframe";
            this.toolbar2ForceInKeyframe.ToolTipText = "Mark Selection as Moving";
            this.toolbar2ForceInKeyframe.Click += new System.EventHandler(this.toolbar2ForceInKeyframe_Click);
            // 
            // toolbar2MoveKeyframeUp
            // 
            this.toolbar2MoveKeyframeUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbar2MoveKeyframeUp.Image = global::CalbeRa.Properties.Resources.moveUp;
            this.toolbar2MoveKeyframeUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbar2MoveKeyframeUp.Name = "toolbar2MoveKeyframeUp";
            this.toolbar2MoveKeyframeUp.Size = new System.Drawing.Size(23, 22);
            this.toolbar2MoveKeyframeUp.Text = "moveKeyframeUp";
            this.toolbar2MoveKeyframeUp.ToolTipText = "Move Keyframe Up";
            this.toolbar2MoveKeyframeUp.Click += new System.EventHandler(this.toolbar2MoveKeyframeUp_Click);
            // 
            // toolbar2MoveKeyframeDown
            // 
            this.toolbar2MoveKeyframeDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbar2MoveKeyframeDown.Image = global::CalbeRa.Properties.Resources.moveDown;
            this.toolbar2MoveKeyframeDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbar2MoveKeyframeDown.Name = "toolbar2MoveKeyframeDown";
            this.toolbar2MoveKeyframeDown.Size = new System.Drawing.Size(23, 22);
            this.toolbar2MoveKeyframeDown.Text = "moveKeyframeDown";
            this.toolbar2MoveKeyframeDown.ToolTipText = "Move Keyframe Down";
            this.toolbar2MoveKeyframeDown.Click += new System.EventHandler(this.toolbar2MoveKeyframeDown_Click);
            // 
            // mManipToolBar
            // 
            this.mManipToolBar.BackColor = System.Drawing.SystemColors.ControlLight;
            this.mManipToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolBarTogglePrecisionMode});
            this.mManipToolBar.Location = new System.Drawing.Point(0, 49);
            this.mManipToolBar.Name = "mManipToolBar";
            this.mManipToolBar.Size = new System.Drawing.Size(1264, 25);
            this.mManipToolBar.TabIndex = 5;
            this.mManipToolBar.Text = "toolStrip1";
            // 
            // toolBarTogglePrecisionMode
            // 
            this.toolBarTogglePrecisionMode.CheckOnClick = true;
            this.toolBarTogglePrecisionMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBarTogglePrecisionMode.Image = global::CalbeRa.Properties.Resources.precisionMode;
            this.toolBarTogglePrecisionMode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBarTogglePrecisionMode.Name = "toolBarTogglePrecisionMode";
            this.toolBarTogglePrecisionMode.Size = new System.Drawing.Size(23, 22);
            this.toolBarTogglePrecisionMode.Text = "Toggle Precision Mode";
            this.toolBarTogglePrecisionMode.Click += new System.EventHandler(this.toolBarTogglePrecisionMode_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.ClientSize = new System.Drawing.Size(1264, 682);
            this.Controls.Add(this.mBlockTransformToolBar);
            this.Controls.Add(this.mManipToolBar);
            this.Controls.Add(this.mGeneralToolBar);
            this.Controls.Add(this.mMainFormStatusStrip);
            this.Controls.Add(this.mMainFormMenuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mMainFormMenuStrip;
            this.Name = "MainForm";
            this.Text = "DG Architect";
            this.Activated += new System.EventHandler(this.MainForm_Activated);
            this.Deactivate += new System.EventHandler(this.MainForm_Deactivate);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Controls.SetChildIndex(this.mMainFormMenuStrip, 0);
            this.Controls.SetChildIndex(this.mMainFormStatusStrip, 0);
            this.Controls.SetChildIndex(this.mGeneralToolBar, 0);
            this.Controls.SetChildIndex(this.mManipToolBar, 0);
            this.Controls.SetChildIndex(this.mBlockTransformToolBar, 0);
            this.mMainFormMenuStrip.ResumeLayout(false);
            this.mMainFormMenuStrip.PerformLayout();
            this.mMainFormStatusStrip.ResumeLayout(false);
            this.mMainFormStatusStrip.PerformLayout();
            this.mGeneralToolBar.ResumeLayout(false);
            this.mGeneralToolBar.PerformLayout();
            this.mBlockTransformToolBar.ResumeLayout(false);
            this.mBlockTransformToolBar.PerformLayout();
            this.mManipToolBar.ResumeLayout(false);
            this.mManipToolBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip mMainFormMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem mFileMenu;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printPreviewToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mEditMenu;
        private System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem redoToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mToolsMenu;
        private System.Windows.Forms.ToolStripMenuItem customizeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mHelpMenu;
        private System.Windows.Forms.ToolStripMenuItem contentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem indexToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem searchToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.StatusStrip mMainFormStatusStrip;
        private System.Windows.Forms.ToolStripStatusLabel mStatusText;
        private System.Windows.Forms.ToolStripMenuItem mViewMenu;
        private System.Windows.Forms.ToolStripMenuItem mMessageWindowVisible;
        private System.Windows.Forms.ToolStripMenuItem mBlockWindowVisible;
        private System.Windows.Forms.ToolStripMenuItem mPropertyWindowVisible;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem openBrush;
        private System.Windows.Forms.ToolStripMenuItem saveBrush;
        private System.Windows.Forms.ToolStrip mGeneralToolBar;
        private System.Windows.Forms.ToolStripButton toolBarSave;
        private System.Windows.Forms.ToolStripButton toolBarLoad;
        private System.Windows.Forms.ToolStripButton toolBarToggleGrid;
        private System.Windows.Forms.ToolStripButton toolBarToggleParticles;
        private System.Windows.Forms.ToolStripButton toolBarToggleVoxelWireframe;
        private System.Windows.Forms.ToolStripButton toolBarToggleRoadVisibility;
        private System.Windows.Forms.ToolStripButton toolBarToggleSkybox;
        private System.Windows.Forms.ToolStripMenuItem mSelectionFilterWindowVisible;
        private System.Windows.Forms.ToolStripButton toolbarToggleGridLockedSelection;
        private System.Windows.Forms.ToolStripButton toolbarTestMap;
        private System.Windows.Forms.ToolStripButton toolbarBlockTransformationMode;
        private System.Windows.Forms.ToolStrip mBlockTransformToolBar;
        private System.Windows.Forms.ToolStripButton toolbar2NewKeyframe;
        private System.Windows.Forms.ToolStripButton toolbar2DeleteKeyframe;
        private System.Windows.Forms.ToolStripButton toolbar2ForceInKeyframe;
        private System.Windows.Forms.ToolStripButton toolbar2MoveKeyframeUp;
        private System.Windows.Forms.ToolStripButton toolbar2MoveKeyframeDown;
        private System.Windows.Forms.ToolStripMenuItem mSelectionGroupingWindowVisible;
        private System.Windows.Forms.ToolStripButton toolbarSwapSelectedBlocks;
        private System.Windows.Forms.ToolStripButton toolbarRandomizeBlockRotation;
        private System.Windows.Forms.ToolStripButton toolbarToggleScriptEditor;
        private System.Windows.Forms.ToolStripButton toolbarUploadToWorkshop;
        private System.Windows.Forms.ToolStripButton toolbarSetCameraExtents;
        private System.Windows.Forms.ToolStripMenuItem mWorldAssetsWindowVisible;
        private System.Windows.Forms.ToolStrip mManipToolBar;
        private System.Windows.Forms.ToolStripButton toolBarTogglePrecisionMode;
        private System.Windows.Forms.ToolStripMenuItem resetGridHeightToolStripMenuItem;

        public static string ConfigFilePath { get; private set; }
        public BlockWindow BlockWindow { get; private set; }
        public EngineWindow EngineWindow { get; private set; }
        public MessageWindow MessageWindow { get; private set; }
        public PropertyWindow PropertyWindow { get; private set; }
        public SelectionFilterWindow SelectionFilterWindow  { get; private set; }
        public BlockTransformationWindow BlockTransformationWindow { get; private set; }
        public SelectionGroupingWindow SelectionGroupingWindow { get; private set; }
        public ScriptEditorWindow ScriptEditorWindow { get; private set; }
        public WorldAssetsWindow WorldAssetsWindow { get; private set; }
        public TransformationEventsWindow TransformationEventsWindow { get; private set; }
        public WorkshopForm WorkshopForm { get; private set; }
        public ToolStripStatusLabel ToolStripStatusLabel{ get {return mStatusText;} }
        public string CurrentLevelName { get { return mCurrentLevelName; } }
        public string mCurrentLevelName = "";
        public string mActualLevelName = "";

        private bool mBlockWindowIsVisible = true;
        private bool mPropertyWindowIsVisible = true;
        private bool mSelectionFilterWindowIsVisible = true;
        private bool mSelectionGroupingWindowIsVisible = true;
        private bool mWorldAssetWindowIsVisible = true;

        protected static List<string> mSkyboxTextures = new List<string>();
        protected static List<string> mBiomeChoices = new List<string>();
        protected static List<string> mLUTTextures = new List<string>();
        protected static List<string> mParticleEffects = new List<string>();
        protected static List<string> mBoneNames = new List<string>();
        protected static List<Tuple<string, System.Drawing.Image>> mBlockSupportedMaterials = new List<Tuple<string, System.Drawing.Image>>();
        protected static List<string> mRoadMaterials = new List<string>();

        private static Dictionary<uint, Dictionary<string, string>> mStringTables = new Dictionary<uint, Dictionary<string, string>>();

        //Temporary level data
        public bool mIsLevelDirty, mTestingLevel;

        private bool mMessageWindowIsVisible = false;
        private bool mScriptEditorWindowIsVisible = false;

        //Temp File Manager
        private TempLevelFileManager mTempLevelFileManager = new TempLevelFileManager();

        //Auto Save
        private const int mAutoSaveTimerInterval = 300000; //Every 5 Minutes. (5*60*1000)
        private Timer mAutoSaveTimer;

        private Object mCurrentlySelectedBlockInstanceProperties;
        private Object mGameWorldProperties;
        private Object mBlockTransformationEvents;

        private CameraExtentsWindow camExtentsWindow = null;
    }
}

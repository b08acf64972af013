using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading;
using System.Deployment.Application;

namespace BioLogViewer
{
    public partial class MainForm : Form
    {
        #region Visual Styles, Designer Functions
        ////////////////////////////////////////////////////////////////////////////
        // GUI Setup
        ////////////////////////////////////////////////////////////////////////////
        
        // DO NOT INSERT, APPEND OR EDIT ANY CODE IN THIS REGION,
        // AS THE IDE (MICROSOFT VISUAL STUDIO) MIGHT REMOVE, CHANGE IT WITHOUT ANY WARNING!

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Node0");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Node0");
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.panelMainTop = new System.Windows.Forms.Panel();
            this.splitContainerTreeView = new System.Windows.Forms.SplitContainer();
            this.panelTreeView = new System.Windows.Forms.Panel();
            this.tabControlTreeView = new System.Windows.Forms.TabControl();
            this.tabPageFiles = new System.Windows.Forms.TabPage();
            this.panelFilesView = new System.Windows.Forms.Panel();
            this.treeViewFiles = new System.Windows.Forms.TreeView();
            this.tabPageReaders = new System.Windows.Forms.TabPage();
            this.panelReadersView = new System.Windows.Forms.Panel();
            this.treeViewReaders = new System.Windows.Forms.TreeView();
            this.panelTreeViewTitle = new System.Windows.Forms.Panel();
            this.buttonAddSite = new System.Windows.Forms.Button();
            this.buttonImport = new System.Windows.Forms.Button();
            this.labelTreeViewTitle = new System.Windows.Forms.Label();
            this.panelTreeDescription = new System.Windows.Forms.Panel();
            this.dataGridViewStats = new System.Windows.Forms.DataGridView();
            this.panelStatsTop = new System.Windows.Forms.Panel();
            this.labelDescriptionTypesValues = new System.Windows.Forms.Label();
            this.labelDescriptionTypes = new System.Windows.Forms.Label();
            this.panelDescriptionSeparator = new System.Windows.Forms.Panel();
            this.panelDescriptionTop = new System.Windows.Forms.Panel();
            this.labelDescriptionValue4 = new System.Windows.Forms.Label();
            this.labelDescription4 = new System.Windows.Forms.Label();
            this.labelDescriptionValue3 = new System.Windows.Forms.Label();
            this.labelDescriptionValue2 = new System.Windows.Forms.Label();
            this.labelDescriptionValue1 = new System.Windows.Forms.Label();
            this.labelDescription3 = new System.Windows.Forms.Label();
            this.labelDescription2 = new System.Windows.Forms.Label();
            this.labelDescription1 = new System.Windows.Forms.Label();
            this.panelMainBottom = new System.Windows.Forms.Panel();
            this.tabControlMainBottom = new System.Windows.Forms.TabControl();
            this.tabPageRecords = new System.Windows.Forms.TabPage();
            this.panelRecords = new System.Windows.Forms.Panel();
            this.dataGridViewRecords = new System.Windows.Forms.DataGridView();
            this.contextMenuStripRecords = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStripRecords_SelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripRecords_ChangeAntennaID = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuStripRecords_CopyToExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripRecords_CreatePTAGISFromSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuStripRecords_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.dataTableRecordsBindingSourceRecords = new System.Windows.Forms.BindingSource(this.components);
            this.panelRecordsTop = new System.Windows.Forms.Panel();
            this.labelRecordsFilterWait = new System.Windows.Forms.Label();
            this.checkBoxRecordsShowDuplicates = new System.Windows.Forms.CheckBox();
            this.comboBoxRecordsFilter = new System.Windows.Forms.ComboBox();
            this.labelRecordsFilter = new System.Windows.Forms.Label();
            this.tabPageStatReps = new System.Windows.Forms.TabPage();
            this.panelStatReps = new System.Windows.Forms.Panel();
            this.dataGridViewStatReps = new System.Windows.Forms.DataGridView();
            this.contextMenuStripStatReps = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemStatReps_SelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemStatReps_ChangeAntennaID = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemStatReps_CopySelectedToExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemStatReps_DeleteSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.dataTableRecordsBindingSourceStatReps = new System.Windows.Forms.BindingSource(this.components);
            this.panelStatRepsTop = new System.Windows.Forms.Panel();
            this.labelStatRepsFilterWait = new System.Windows.Forms.Label();
            this.checkBoxStatRepsShowUnits = new System.Windows.Forms.CheckBox();
            this.checkBoxStatRepsShowDuplicates = new System.Windows.Forms.CheckBox();
            this.statusStripRecords = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelRecords = new System.Windows.Forms.ToolStripStatusLabel();
            this.timerSystem = new System.Windows.Forms.Timer(this.components);
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importlogFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripTreeFilesAll = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStripTreeFilesAll_ImportFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuStripTreeFilesAll_EditSite = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripTreeFilesAll_DeleteSite = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuStripTreeFilesAll_ExpandAll = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripTreeFilesAll_CollapseAll = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripTreeReadersAll = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStripTreeReadersAll_ImportFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuStripTreeReadersAll_EditSite = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripTreeReadersAll_DeleteSite = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuStripTreeReadersAll_ExpandAll = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripTreeReadersAll_CollapseAll = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripTreeImportTime = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStripTreeImportTime_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuStripTreeImportTime_ExpandAll = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripTreeImportTime_CollapseAll = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripTreeImportTimeAndFile = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStripTreeImportTimeAndFile_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuStripTreeImportTimeAndFile_ExpandAll = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripTreeImportTimeAndFile_CollapseAll = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripTreeReader = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStripTreeReader_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuStripTreeReader_ExpandAll = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripTreeReader_CollapseAll = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripTreeReaderAndFile = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStripTreeReaderAndFile_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuStripTreeReaderAndFile_ExpandAll = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripTreeReaderAndFile_CollapseAll = new System.Windows.Forms.ToolStripMenuItem();
            this.dataTableStatsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dataSetStats = new BioLogViewer.DataSetStats();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.panelMainTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTreeView)).BeginInit();
            this.splitContainerTreeView.Panel1.SuspendLayout();
            this.splitContainerTreeView.Panel2.SuspendLayout();
            this.splitContainerTreeView.SuspendLayout();
            this.panelTreeView.SuspendLayout();
            this.tabControlTreeView.SuspendLayout();
            this.tabPageFiles.SuspendLayout();
            this.panelFilesView.SuspendLayout();
            this.tabPageReaders.SuspendLayout();
            this.panelReadersView.SuspendLayout();
            this.panelTreeViewTitle.SuspendLayout();
            this.panelTreeDescription.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStats)).BeginInit();
            this.panelStatsTop.SuspendLayout();
            this.panelDescriptionTop.SuspendLayout();
            this.panelMainBottom.SuspendLayout();
            this.tabControlMainBottom.SuspendLayout();
            this.tabPageRecords.SuspendLayout();
            this.panelRecords.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRecords)).BeginInit();
            this.contextMenuStripRecords.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableRecordsBindingSourceRecords)).BeginInit();
            this.panelRecordsTop.SuspendLayout();
            this.tabPageStatReps.SuspendLayout();
            this.panelStatReps.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStatReps)).BeginInit();
            this.contextMenuStripStatReps.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableRecordsBindingSourceStatReps)).BeginInit();
            this.panelStatRepsTop.SuspendLayout();
            this.statusStripRecords.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.contextMenuStripTreeFilesAll.SuspendLayout();
            this.contextMenuStripTreeReadersAll.SuspendLayout();
            this.contextMenuStripTreeImportTime.SuspendLayout();
            this.contextMenuStripTreeImportTimeAndFile.SuspendLayout();
            this.contextMenuStripTreeReader.SuspendLayout();
            this.contextMenuStripTreeReaderAndFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableStatsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetStats)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 25);
            this.splitContainerMain.Name = "splitContainerMain";
            this.splitContainerMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.panelMainTop);
            this.splitContainerMain.Panel1MinSize = 250;
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.panelMainBottom);
            this.splitContainerMain.Panel2MinSize = 300;
            this.splitContainerMain.Size = new System.Drawing.Size(1008, 704);
            this.splitContainerMain.SplitterDistance = 289;
            this.splitContainerMain.TabIndex = 3;
            // 
            // panelMainTop
            // 
            this.panelMainTop.Controls.Add(this.splitContainerTreeView);
            this.panelMainTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMainTop.Location = new System.Drawing.Point(0, 0);
            this.panelMainTop.Name = "panelMainTop";
            this.panelMainTop.Size = new System.Drawing.Size(1008, 289);
            this.panelMainTop.TabIndex = 0;
            // 
            // splitContainerTreeView
            // 
            this.splitContainerTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerTreeView.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerTreeView.Location = new System.Drawing.Point(0, 0);
            this.splitContainerTreeView.Name = "splitContainerTreeView";
            // 
            // splitContainerTreeView.Panel1
            // 
            this.splitContainerTreeView.Panel1.Controls.Add(this.panelTreeView);
            this.splitContainerTreeView.Panel1MinSize = 300;
            // 
            // splitContainerTreeView.Panel2
            // 
            this.splitContainerTreeView.Panel2.Controls.Add(this.panelTreeDescription);
            this.splitContainerTreeView.Panel2MinSize = 300;
            this.splitContainerTreeView.Size = new System.Drawing.Size(1008, 289);
            this.splitContainerTreeView.SplitterDistance = 450;
            this.splitContainerTreeView.TabIndex = 0;
            // 
            // panelTreeView
            // 
            this.panelTreeView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelTreeView.Controls.Add(this.tabControlTreeView);
            this.panelTreeView.Controls.Add(this.panelTreeViewTitle);
            this.panelTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTreeView.Location = new System.Drawing.Point(0, 0);
            this.panelTreeView.Name = "panelTreeView";
            this.panelTreeView.Padding = new System.Windows.Forms.Padding(6, 4, 4, 4);
            this.panelTreeView.Size = new System.Drawing.Size(450, 289);
            this.panelTreeView.TabIndex = 0;
            // 
            // tabControlTreeView
            // 
            this.tabControlTreeView.Controls.Add(this.tabPageFiles);
            this.tabControlTreeView.Controls.Add(this.tabPageReaders);
            this.tabControlTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlTreeView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControlTreeView.ItemSize = new System.Drawing.Size(69, 22);
            this.tabControlTreeView.Location = new System.Drawing.Point(6, 31);
            this.tabControlTreeView.Name = "tabControlTreeView";
            this.tabControlTreeView.SelectedIndex = 0;
            this.tabControlTreeView.Size = new System.Drawing.Size(436, 250);
            this.tabControlTreeView.TabIndex = 0;
            this.tabControlTreeView.SelectedIndexChanged += new System.EventHandler(this.tabControlTreeView_SelectedIndexChanged);
            // 
            // tabPageFiles
            // 
            this.tabPageFiles.Controls.Add(this.panelFilesView);
            this.tabPageFiles.Location = new System.Drawing.Point(4, 26);
            this.tabPageFiles.Name = "tabPageFiles";
            this.tabPageFiles.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFiles.Size = new System.Drawing.Size(428, 220);
            this.tabPageFiles.TabIndex = 0;
            this.tabPageFiles.Text = "  Arranged By Import Time  ";
            this.tabPageFiles.UseVisualStyleBackColor = true;
            // 
            // panelFilesView
            // 
            this.panelFilesView.Controls.Add(this.treeViewFiles);
            this.panelFilesView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFilesView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelFilesView.Location = new System.Drawing.Point(3, 3);
            this.panelFilesView.Name = "panelFilesView";
            this.panelFilesView.Size = new System.Drawing.Size(422, 214);
            this.panelFilesView.TabIndex = 0;
            // 
            // treeViewFiles
            // 
            this.treeViewFiles.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewFiles.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.treeViewFiles.HideSelection = false;
            this.treeViewFiles.Indent = 22;
            this.treeViewFiles.ItemHeight = 18;
            this.treeViewFiles.Location = new System.Drawing.Point(0, 0);
            this.treeViewFiles.Name = "treeViewFiles";
            treeNode1.Name = "Node0";
            treeNode1.Text = "Node0";
            this.treeViewFiles.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.treeViewFiles.Size = new System.Drawing.Size(422, 214);
            this.treeViewFiles.TabIndex = 1;
            this.treeViewFiles.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.treeViewFiles_DrawNode);
            this.treeViewFiles.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewFiles_AfterSelect);
            this.treeViewFiles.Enter += new System.EventHandler(this.treeViewFiles_Enter);
            this.treeViewFiles.Leave += new System.EventHandler(this.treeViewFiles_Leave);
            this.treeViewFiles.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeViewFiles_MouseDown);
            // 
            // tabPageReaders
            // 
            this.tabPageReaders.Controls.Add(this.panelReadersView);
            this.tabPageReaders.Location = new System.Drawing.Point(4, 26);
            this.tabPageReaders.Name = "tabPageReaders";
            this.tabPageReaders.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageReaders.Size = new System.Drawing.Size(428, 221);
            this.tabPageReaders.TabIndex = 1;
            this.tabPageReaders.Text = "  Arranged By Reader ID  ";
            this.tabPageReaders.UseVisualStyleBackColor = true;
            // 
            // panelReadersView
            // 
            this.panelReadersView.Controls.Add(this.treeViewReaders);
            this.panelReadersView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelReadersView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelReadersView.Location = new System.Drawing.Point(3, 3);
            this.panelReadersView.Name = "panelReadersView";
            this.panelReadersView.Size = new System.Drawing.Size(422, 215);
            this.panelReadersView.TabIndex = 1;
            // 
            // treeViewReaders
            // 
            this.treeViewReaders.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewReaders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewReaders.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.treeViewReaders.HideSelection = false;
            this.treeViewReaders.Indent = 22;
            this.treeViewReaders.ItemHeight = 18;
            this.treeViewReaders.Location = new System.Drawing.Point(0, 0);
            this.treeViewReaders.Name = "treeViewReaders";
            treeNode2.Name = "Node0";
            treeNode2.Text = "Node0";
            this.treeViewReaders.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode2});
            this.treeViewReaders.Size = new System.Drawing.Size(422, 215);
            this.treeViewReaders.TabIndex = 2;
            this.treeViewReaders.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.treeViewReaders_DrawNode);
            this.treeViewReaders.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewReaders_AfterSelect);
            this.treeViewReaders.Enter += new System.EventHandler(this.treeViewReaders_Enter);
            this.treeViewReaders.Leave += new System.EventHandler(this.treeViewReaders_Leave);
            this.treeViewReaders.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeViewReaders_MouseDown);
            // 
            // panelTreeViewTitle
            // 
            this.panelTreeViewTitle.Controls.Add(this.buttonAddSite);
            this.panelTreeViewTitle.Controls.Add(this.buttonImport);
            this.panelTreeViewTitle.Controls.Add(this.labelTreeViewTitle);
            this.panelTreeViewTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTreeViewTitle.Location = new System.Drawing.Point(6, 4);
            this.panelTreeViewTitle.Name = "panelTreeViewTitle";
            this.panelTreeViewTitle.Size = new System.Drawing.Size(436, 27);
            this.panelTreeViewTitle.TabIndex = 1;
            // 
            // buttonAddSite
            // 
            this.buttonAddSite.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonAddSite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAddSite.Image = global::BioLogViewer.Properties.Resources.page_add;
            this.buttonAddSite.Location = new System.Drawing.Point(184, 0);
            this.buttonAddSite.Name = "buttonAddSite";
            this.buttonAddSite.Size = new System.Drawing.Size(132, 27);
            this.buttonAddSite.TabIndex = 2;
            this.buttonAddSite.Text = "Add New Site";
            this.buttonAddSite.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonAddSite.UseVisualStyleBackColor = true;
            this.buttonAddSite.Click += new System.EventHandler(this.buttonAddSite_Click);
            // 
            // buttonImport
            // 
            this.buttonImport.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonImport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonImport.Image = global::BioLogViewer.Properties.Resources.page_add;
            this.buttonImport.Location = new System.Drawing.Point(316, 0);
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new System.Drawing.Size(120, 27);
            this.buttonImport.TabIndex = 1;
            this.buttonImport.Text = "Import Files";
            this.buttonImport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonImport.UseVisualStyleBackColor = true;
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            // 
            // labelTreeViewTitle
            // 
            this.labelTreeViewTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelTreeViewTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTreeViewTitle.Location = new System.Drawing.Point(0, 0);
            this.labelTreeViewTitle.Name = "labelTreeViewTitle";
            this.labelTreeViewTitle.Size = new System.Drawing.Size(90, 27);
            this.labelTreeViewTitle.TabIndex = 0;
            this.labelTreeViewTitle.Text = "Imported Files:";
            this.labelTreeViewTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelTreeDescription
            // 
            this.panelTreeDescription.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelTreeDescription.Controls.Add(this.dataGridViewStats);
            this.panelTreeDescription.Controls.Add(this.panelStatsTop);
            this.panelTreeDescription.Controls.Add(this.panelDescriptionSeparator);
            this.panelTreeDescription.Controls.Add(this.panelDescriptionTop);
            this.panelTreeDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTreeDescription.Location = new System.Drawing.Point(0, 0);
            this.panelTreeDescription.Name = "panelTreeDescription";
            this.panelTreeDescription.Padding = new System.Windows.Forms.Padding(6, 2, 6, 4);
            this.panelTreeDescription.Size = new System.Drawing.Size(554, 289);
            this.panelTreeDescription.TabIndex = 0;
            // 
            // dataGridViewStats
            // 
            this.dataGridViewStats.AllowUserToAddRows = false;
            this.dataGridViewStats.AllowUserToDeleteRows = false;
            this.dataGridViewStats.AllowUserToResizeColumns = false;
            this.dataGridViewStats.AllowUserToResizeRows = false;
            this.dataGridViewStats.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridViewStats.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewStats.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridViewStats.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewStats.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewStats.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewStats.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewStats.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewStats.Location = new System.Drawing.Point(6, 92);
            this.dataGridViewStats.MultiSelect = false;
            this.dataGridViewStats.Name = "dataGridViewStats";
            this.dataGridViewStats.ReadOnly = true;
            this.dataGridViewStats.RowHeadersVisible = false;
            this.dataGridViewStats.RowTemplate.Height = 18;
            this.dataGridViewStats.ShowCellErrors = false;
            this.dataGridViewStats.ShowCellToolTips = false;
            this.dataGridViewStats.ShowEditingIcon = false;
            this.dataGridViewStats.ShowRowErrors = false;
            this.dataGridViewStats.Size = new System.Drawing.Size(538, 189);
            this.dataGridViewStats.TabIndex = 12;
            this.dataGridViewStats.TabStop = false;
            // 
            // panelStatsTop
            // 
            this.panelStatsTop.Controls.Add(this.labelDescriptionTypesValues);
            this.panelStatsTop.Controls.Add(this.labelDescriptionTypes);
            this.panelStatsTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelStatsTop.Location = new System.Drawing.Point(6, 68);
            this.panelStatsTop.Name = "panelStatsTop";
            this.panelStatsTop.Size = new System.Drawing.Size(538, 24);
            this.panelStatsTop.TabIndex = 13;
            // 
            // labelDescriptionTypesValues
            // 
            this.labelDescriptionTypesValues.AutoSize = true;
            this.labelDescriptionTypesValues.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDescriptionTypesValues.Location = new System.Drawing.Point(114, 3);
            this.labelDescriptionTypesValues.Name = "labelDescriptionTypesValues";
            this.labelDescriptionTypesValues.Size = new System.Drawing.Size(170, 13);
            this.labelDescriptionTypesValues.TabIndex = 13;
            this.labelDescriptionTypesValues.Text = "labelDescriptionTypesValues";
            // 
            // labelDescriptionTypes
            // 
            this.labelDescriptionTypes.AutoSize = true;
            this.labelDescriptionTypes.Location = new System.Drawing.Point(-3, 5);
            this.labelDescriptionTypes.Name = "labelDescriptionTypes";
            this.labelDescriptionTypes.Size = new System.Drawing.Size(111, 13);
            this.labelDescriptionTypes.TabIndex = 12;
            this.labelDescriptionTypes.Text = "labelDescriptionTypes";
            // 
            // panelDescriptionSeparator
            // 
            this.panelDescriptionSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelDescriptionSeparator.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDescriptionSeparator.Location = new System.Drawing.Point(6, 66);
            this.panelDescriptionSeparator.Name = "panelDescriptionSeparator";
            this.panelDescriptionSeparator.Size = new System.Drawing.Size(538, 2);
            this.panelDescriptionSeparator.TabIndex = 7;
            // 
            // panelDescriptionTop
            // 
            this.panelDescriptionTop.Controls.Add(this.labelDescriptionValue4);
            this.panelDescriptionTop.Controls.Add(this.labelDescription4);
            this.panelDescriptionTop.Controls.Add(this.labelDescriptionValue3);
            this.panelDescriptionTop.Controls.Add(this.labelDescriptionValue2);
            this.panelDescriptionTop.Controls.Add(this.labelDescriptionValue1);
            this.panelDescriptionTop.Controls.Add(this.labelDescription3);
            this.panelDescriptionTop.Controls.Add(this.labelDescription2);
            this.panelDescriptionTop.Controls.Add(this.labelDescription1);
            this.panelDescriptionTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDescriptionTop.Location = new System.Drawing.Point(6, 2);
            this.panelDescriptionTop.Name = "panelDescriptionTop";
            this.panelDescriptionTop.Size = new System.Drawing.Size(538, 64);
            this.panelDescriptionTop.TabIndex = 6;
            // 
            // labelDescriptionValue4
            // 
            this.labelDescriptionValue4.AutoSize = true;
            this.labelDescriptionValue4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDescriptionValue4.Location = new System.Drawing.Point(91, 45);
            this.labelDescriptionValue4.Name = "labelDescriptionValue4";
            this.labelDescriptionValue4.Size = new System.Drawing.Size(137, 13);
            this.labelDescriptionValue4.TabIndex = 13;
            this.labelDescriptionValue4.Text = "labelDescriptionValue4";
            // 
            // labelDescription4
            // 
            this.labelDescription4.AutoSize = true;
            this.labelDescription4.Location = new System.Drawing.Point(-3, 47);
            this.labelDescription4.Name = "labelDescription4";
            this.labelDescription4.Size = new System.Drawing.Size(88, 13);
            this.labelDescription4.TabIndex = 12;
            this.labelDescription4.Text = "labelDescription4";
            // 
            // labelDescriptionValue3
            // 
            this.labelDescriptionValue3.AutoSize = true;
            this.labelDescriptionValue3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDescriptionValue3.Location = new System.Drawing.Point(91, 30);
            this.labelDescriptionValue3.Name = "labelDescriptionValue3";
            this.labelDescriptionValue3.Size = new System.Drawing.Size(137, 13);
            this.labelDescriptionValue3.TabIndex = 11;
            this.labelDescriptionValue3.Text = "labelDescriptionValue3";
            // 
            // labelDescriptionValue2
            // 
            this.labelDescriptionValue2.AutoSize = true;
            this.labelDescriptionValue2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDescriptionValue2.Location = new System.Drawing.Point(91, 15);
            this.labelDescriptionValue2.Name = "labelDescriptionValue2";
            this.labelDescriptionValue2.Size = new System.Drawing.Size(137, 13);
            this.labelDescriptionValue2.TabIndex = 10;
            this.labelDescriptionValue2.Text = "labelDescriptionValue2";
            // 
            // labelDescriptionValue1
            // 
            this.labelDescriptionValue1.AutoSize = true;
            this.labelDescriptionValue1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDescriptionValue1.Location = new System.Drawing.Point(91, 0);
            this.labelDescriptionValue1.Name = "labelDescriptionValue1";
            this.labelDescriptionValue1.Size = new System.Drawing.Size(137, 13);
            this.labelDescriptionValue1.TabIndex = 9;
            this.labelDescriptionValue1.Text = "labelDescriptionValue1";
            // 
            // labelDescription3
            // 
            this.labelDescription3.AutoSize = true;
            this.labelDescription3.Location = new System.Drawing.Point(-3, 32);
            this.labelDescription3.Name = "labelDescription3";
            this.labelDescription3.Size = new System.Drawing.Size(88, 13);
            this.labelDescription3.TabIndex = 8;
            this.labelDescription3.Text = "labelDescription3";
            // 
            // labelDescription2
            // 
            this.labelDescription2.AutoSize = true;
            this.labelDescription2.Location = new System.Drawing.Point(-3, 17);
            this.labelDescription2.Name = "labelDescription2";
            this.labelDescription2.Size = new System.Drawing.Size(88, 13);
            this.labelDescription2.TabIndex = 7;
            this.labelDescription2.Text = "labelDescription2";
            // 
            // labelDescription1
            // 
            this.labelDescription1.AutoSize = true;
            this.labelDescription1.Location = new System.Drawing.Point(-3, 2);
            this.labelDescription1.Name = "labelDescription1";
            this.labelDescription1.Size = new System.Drawing.Size(88, 13);
            this.labelDescription1.TabIndex = 6;
            this.labelDescription1.Text = "labelDescription1";
            // 
            // panelMainBottom
            // 
            this.panelMainBottom.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelMainBottom.Controls.Add(this.tabControlMainBottom);
            this.panelMainBottom.Controls.Add(this.statusStripRecords);
            this.panelMainBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMainBottom.Location = new System.Drawing.Point(0, 0);
            this.panelMainBottom.Name = "panelMainBottom";
            this.panelMainBottom.Size = new System.Drawing.Size(1008, 411);
            this.panelMainBottom.TabIndex = 0;
            // 
            // tabControlMainBottom
            // 
            this.tabControlMainBottom.Controls.Add(this.tabPageRecords);
            this.tabControlMainBottom.Controls.Add(this.tabPageStatReps);
            this.tabControlMainBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMainBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControlMainBottom.Location = new System.Drawing.Point(0, 0);
            this.tabControlMainBottom.Name = "tabControlMainBottom";
            this.tabControlMainBottom.SelectedIndex = 0;
            this.tabControlMainBottom.Size = new System.Drawing.Size(1004, 385);
            this.tabControlMainBottom.TabIndex = 4;
            this.tabControlMainBottom.SelectedIndexChanged += new System.EventHandler(this.tabControlMainBottom_SelectedIndexChanged);
            // 
            // tabPageRecords
            // 
            this.tabPageRecords.Controls.Add(this.panelRecords);
            this.tabPageRecords.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPageRecords.Location = new System.Drawing.Point(4, 22);
            this.tabPageRecords.Name = "tabPageRecords";
            this.tabPageRecords.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRecords.Size = new System.Drawing.Size(996, 359);
            this.tabPageRecords.TabIndex = 0;
            this.tabPageRecords.Text = "  Records View  ";
            this.tabPageRecords.UseVisualStyleBackColor = true;
            // 
            // panelRecords
            // 
            this.panelRecords.Controls.Add(this.dataGridViewRecords);
            this.panelRecords.Controls.Add(this.panelRecordsTop);
            this.panelRecords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRecords.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelRecords.Location = new System.Drawing.Point(3, 3);
            this.panelRecords.Name = "panelRecords";
            this.panelRecords.Size = new System.Drawing.Size(990, 353);
            this.panelRecords.TabIndex = 0;
            // 
            // dataGridViewRecords
            // 
            this.dataGridViewRecords.AllowUserToAddRows = false;
            this.dataGridViewRecords.AllowUserToDeleteRows = false;
            this.dataGridViewRecords.AllowUserToResizeRows = false;
            this.dataGridViewRecords.AutoGenerateColumns = false;
            this.dataGridViewRecords.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewRecords.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewRecords.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewRecords.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewRecords.ContextMenuStrip = this.contextMenuStripRecords;
            this.dataGridViewRecords.DataSource = this.dataTableRecordsBindingSourceRecords;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewRecords.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewRecords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewRecords.Location = new System.Drawing.Point(0, 29);
            this.dataGridViewRecords.Name = "dataGridViewRecords";
            this.dataGridViewRecords.ReadOnly = true;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewRecords.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewRecords.RowHeadersVisible = false;
            this.dataGridViewRecords.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewRecords.RowTemplate.Height = 18;
            this.dataGridViewRecords.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewRecords.Size = new System.Drawing.Size(990, 324);
            this.dataGridViewRecords.TabIndex = 3;
            this.dataGridViewRecords.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridViewRecords_CellFormatting);
            this.dataGridViewRecords.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewRecords_DataError);
            this.dataGridViewRecords.SelectionChanged += new System.EventHandler(this.dataGridViewRecords_SelectionChanged);
            this.dataGridViewRecords.Enter += new System.EventHandler(this.dataGridViewRecords_Enter);
            this.dataGridViewRecords.Leave += new System.EventHandler(this.dataGridViewRecords_Leave);
            // 
            // contextMenuStripRecords
            // 
            this.contextMenuStripRecords.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuStripRecords_SelectAll,
            this.contextMenuStripRecords_ChangeAntennaID,
            this.toolStripSeparator7,
            this.contextMenuStripRecords_CopyToExcel,
            this.contextMenuStripRecords_CreatePTAGISFromSelected,
            this.toolStripSeparator8,
            this.contextMenuStripRecords_Delete});
            this.contextMenuStripRecords.Name = "contextMenuStripRecords";
            this.contextMenuStripRecords.Size = new System.Drawing.Size(269, 126);
            this.contextMenuStripRecords.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripRecords_Opening);
            // 
            // contextMenuStripRecords_SelectAll
            // 
            this.contextMenuStripRecords_SelectAll.Name = "contextMenuStripRecords_SelectAll";
            this.contextMenuStripRecords_SelectAll.Size = new System.Drawing.Size(268, 22);
            this.contextMenuStripRecords_SelectAll.Text = "Select All";
            this.contextMenuStripRecords_SelectAll.Click += new System.EventHandler(this.contextMenuStripRecords_SelectAll_Click);
            // 
            // contextMenuStripRecords_ChangeAntennaID
            // 
            this.contextMenuStripRecords_ChangeAntennaID.Name = "contextMenuStripRecords_ChangeAntennaID";
            this.contextMenuStripRecords_ChangeAntennaID.Size = new System.Drawing.Size(268, 22);
            this.contextMenuStripRecords_ChangeAntennaID.Text = "Change Antenna ID";
            this.contextMenuStripRecords_ChangeAntennaID.Click += new System.EventHandler(this.contextMenuStripRecords_ChangeAntennaID_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(265, 6);
            // 
            // contextMenuStripRecords_CopyToExcel
            // 
            this.contextMenuStripRecords_CopyToExcel.Name = "contextMenuStripRecords_CopyToExcel";
            this.contextMenuStripRecords_CopyToExcel.Size = new System.Drawing.Size(268, 22);
            this.contextMenuStripRecords_CopyToExcel.Text = "Export Selected To MS Excel File";
            this.contextMenuStripRecords_CopyToExcel.Click += new System.EventHandler(this.contextMenuStripRecords_CopyToExcel_Click);
            // 
            // contextMenuStripRecords_CreatePTAGISFromSelected
            // 
            this.contextMenuStripRecords_CreatePTAGISFromSelected.Name = "contextMenuStripRecords_CreatePTAGISFromSelected";
            this.contextMenuStripRecords_CreatePTAGISFromSelected.Size = new System.Drawing.Size(268, 22);
            this.contextMenuStripRecords_CreatePTAGISFromSelected.Text = "Create PTAGIS File From Selected";
            this.contextMenuStripRecords_CreatePTAGISFromSelected.Click += new System.EventHandler(this.contextMenuStripRecords_CreatePTAGISFromSelected_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(265, 6);
            // 
            // contextMenuStripRecords_Delete
            // 
            this.contextMenuStripRecords_Delete.Name = "contextMenuStripRecords_Delete";
            this.contextMenuStripRecords_Delete.Size = new System.Drawing.Size(268, 22);
            this.contextMenuStripRecords_Delete.Text = "Delete Selected Records";
            this.contextMenuStripRecords_Delete.Click += new System.EventHandler(this.contextMenuStripRecords_Delete_Click);
            // 
            // panelRecordsTop
            // 
            this.panelRecordsTop.Controls.Add(this.labelRecordsFilterWait);
            this.panelRecordsTop.Controls.Add(this.checkBoxRecordsShowDuplicates);
            this.panelRecordsTop.Controls.Add(this.comboBoxRecordsFilter);
            this.panelRecordsTop.Controls.Add(this.labelRecordsFilter);
            this.panelRecordsTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelRecordsTop.Location = new System.Drawing.Point(0, 0);
            this.panelRecordsTop.Name = "panelRecordsTop";
            this.panelRecordsTop.Padding = new System.Windows.Forms.Padding(4);
            this.panelRecordsTop.Size = new System.Drawing.Size(990, 29);
            this.panelRecordsTop.TabIndex = 4;
            // 
            // labelRecordsFilterWait
            // 
            this.labelRecordsFilterWait.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelRecordsFilterWait.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRecordsFilterWait.ForeColor = System.Drawing.Color.Red;
            this.labelRecordsFilterWait.Location = new System.Drawing.Point(586, 4);
            this.labelRecordsFilterWait.Name = "labelRecordsFilterWait";
            this.labelRecordsFilterWait.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.labelRecordsFilterWait.Size = new System.Drawing.Size(206, 21);
            this.labelRecordsFilterWait.TabIndex = 2;
            this.labelRecordsFilterWait.Text = "Updating list, please, wait...";
            this.labelRecordsFilterWait.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelRecordsFilterWait.Visible = false;
            // 
            // checkBoxRecordsShowDuplicates
            // 
            this.checkBoxRecordsShowDuplicates.AutoSize = true;
            this.checkBoxRecordsShowDuplicates.Checked = true;
            this.checkBoxRecordsShowDuplicates.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxRecordsShowDuplicates.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkBoxRecordsShowDuplicates.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxRecordsShowDuplicates.Location = new System.Drawing.Point(418, 4);
            this.checkBoxRecordsShowDuplicates.Name = "checkBoxRecordsShowDuplicates";
            this.checkBoxRecordsShowDuplicates.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.checkBoxRecordsShowDuplicates.Size = new System.Drawing.Size(168, 21);
            this.checkBoxRecordsShowDuplicates.TabIndex = 3;
            this.checkBoxRecordsShowDuplicates.Text = "Show Duplicate Imports";
            this.checkBoxRecordsShowDuplicates.UseVisualStyleBackColor = true;
            this.checkBoxRecordsShowDuplicates.CheckedChanged += new System.EventHandler(this.checkBoxRecordsShowDuplicates_CheckedChanged);
            // 
            // comboBoxRecordsFilter
            // 
            this.comboBoxRecordsFilter.Dock = System.Windows.Forms.DockStyle.Left;
            this.comboBoxRecordsFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRecordsFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxRecordsFilter.FormattingEnabled = true;
            this.comboBoxRecordsFilter.Location = new System.Drawing.Point(108, 4);
            this.comboBoxRecordsFilter.Name = "comboBoxRecordsFilter";
            this.comboBoxRecordsFilter.Size = new System.Drawing.Size(310, 21);
            this.comboBoxRecordsFilter.TabIndex = 1;
            this.comboBoxRecordsFilter.SelectedIndexChanged += new System.EventHandler(this.comboBoxRecordsFilter_SelectedIndexChanged);
            // 
            // labelRecordsFilter
            // 
            this.labelRecordsFilter.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelRecordsFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRecordsFilter.Location = new System.Drawing.Point(4, 4);
            this.labelRecordsFilter.Name = "labelRecordsFilter";
            this.labelRecordsFilter.Size = new System.Drawing.Size(104, 21);
            this.labelRecordsFilter.TabIndex = 0;
            this.labelRecordsFilter.Text = "Records Filter:";
            this.labelRecordsFilter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPageStatReps
            // 
            this.tabPageStatReps.Controls.Add(this.panelStatReps);
            this.tabPageStatReps.Location = new System.Drawing.Point(4, 22);
            this.tabPageStatReps.Name = "tabPageStatReps";
            this.tabPageStatReps.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageStatReps.Size = new System.Drawing.Size(996, 359);
            this.tabPageStatReps.TabIndex = 1;
            this.tabPageStatReps.Text = "  Status Reports View  ";
            this.tabPageStatReps.UseVisualStyleBackColor = true;
            // 
            // panelStatReps
            // 
            this.panelStatReps.Controls.Add(this.dataGridViewStatReps);
            this.panelStatReps.Controls.Add(this.panelStatRepsTop);
            this.panelStatReps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelStatReps.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelStatReps.Location = new System.Drawing.Point(3, 3);
            this.panelStatReps.Name = "panelStatReps";
            this.panelStatReps.Size = new System.Drawing.Size(990, 353);
            this.panelStatReps.TabIndex = 0;
            // 
            // dataGridViewStatReps
            // 
            this.dataGridViewStatReps.AllowUserToAddRows = false;
            this.dataGridViewStatReps.AllowUserToDeleteRows = false;
            this.dataGridViewStatReps.AllowUserToResizeRows = false;
            this.dataGridViewStatReps.AutoGenerateColumns = false;
            this.dataGridViewStatReps.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewStatReps.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridViewStatReps.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewStatReps.ContextMenuStrip = this.contextMenuStripStatReps;
            this.dataGridViewStatReps.DataSource = this.dataTableRecordsBindingSourceStatReps;
            this.dataGridViewStatReps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewStatReps.Location = new System.Drawing.Point(0, 29);
            this.dataGridViewStatReps.Name = "dataGridViewStatReps";
            this.dataGridViewStatReps.ReadOnly = true;
            this.dataGridViewStatReps.RowHeadersVisible = false;
            this.dataGridViewStatReps.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewStatReps.RowTemplate.Height = 18;
            this.dataGridViewStatReps.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewStatReps.Size = new System.Drawing.Size(990, 324);
            this.dataGridViewStatReps.TabIndex = 5;
            this.dataGridViewStatReps.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridViewStatReps_CellFormatting);
            this.dataGridViewStatReps.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewStatReps_DataError);
            this.dataGridViewStatReps.SelectionChanged += new System.EventHandler(this.dataGridViewStatReps_SelectionChanged);
            this.dataGridViewStatReps.Enter += new System.EventHandler(this.dataGridViewStatReps_Enter);
            this.dataGridViewStatReps.Leave += new System.EventHandler(this.dataGridViewStatReps_Leave);
            // 
            // contextMenuStripStatReps
            // 
            this.contextMenuStripStatReps.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemStatReps_SelectAll,
            this.toolStripMenuItemStatReps_ChangeAntennaID,
            this.toolStripSeparator11,
            this.toolStripMenuItemStatReps_CopySelectedToExcel,
            this.toolStripSeparator12,
            this.toolStripMenuItemStatReps_DeleteSelected});
            this.contextMenuStripStatReps.Name = "contextMenuStripRecords";
            this.contextMenuStripStatReps.Size = new System.Drawing.Size(265, 104);
            // 
            // toolStripMenuItemStatReps_SelectAll
            // 
            this.toolStripMenuItemStatReps_SelectAll.Name = "toolStripMenuItemStatReps_SelectAll";
            this.toolStripMenuItemStatReps_SelectAll.Size = new System.Drawing.Size(264, 22);
            this.toolStripMenuItemStatReps_SelectAll.Text = "Select All";
            this.toolStripMenuItemStatReps_SelectAll.Click += new System.EventHandler(this.toolStripMenuItemStatReps_SelectAll_Click);
            // 
            // toolStripMenuItemStatReps_ChangeAntennaID
            // 
            this.toolStripMenuItemStatReps_ChangeAntennaID.Name = "toolStripMenuItemStatReps_ChangeAntennaID";
            this.toolStripMenuItemStatReps_ChangeAntennaID.Size = new System.Drawing.Size(264, 22);
            this.toolStripMenuItemStatReps_ChangeAntennaID.Text = "Change Antenna ID";
            this.toolStripMenuItemStatReps_ChangeAntennaID.Click += new System.EventHandler(this.toolStripMenuItemStatReps_ChangeAntennaID_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(261, 6);
            // 
            // toolStripMenuItemStatReps_CopySelectedToExcel
            // 
            this.toolStripMenuItemStatReps_CopySelectedToExcel.Name = "toolStripMenuItemStatReps_CopySelectedToExcel";
            this.toolStripMenuItemStatReps_CopySelectedToExcel.Size = new System.Drawing.Size(264, 22);
            this.toolStripMenuItemStatReps_CopySelectedToExcel.Text = "Export Selected To MS Excel File";
            this.toolStripMenuItemStatReps_CopySelectedToExcel.Click += new System.EventHandler(this.toolStripMenuItemStatReps_CopySelectedToExcel_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(261, 6);
            // 
            // toolStripMenuItemStatReps_DeleteSelected
            // 
            this.toolStripMenuItemStatReps_DeleteSelected.Name = "toolStripMenuItemStatReps_DeleteSelected";
            this.toolStripMenuItemStatReps_DeleteSelected.Size = new System.Drawing.Size(264, 22);
            this.toolStripMenuItemStatReps_DeleteSelected.Text = "Delete Selected Records";
            this.toolStripMenuItemStatReps_DeleteSelected.Click += new System.EventHandler(this.toolStripMenuItemStatReps_DeleteSelected_Click);
            // 
            // panelStatRepsTop
            // 
            this.panelStatRepsTop.Controls.Add(this.labelStatRepsFilterWait);
            this.panelStatRepsTop.Controls.Add(this.checkBoxStatRepsShowUnits);
            this.panelStatRepsTop.Controls.Add(this.checkBoxStatRepsShowDuplicates);
            this.panelStatRepsTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelStatRepsTop.Location = new System.Drawing.Point(0, 0);
            this.panelStatRepsTop.Name = "panelStatRepsTop";
            this.panelStatRepsTop.Padding = new System.Windows.Forms.Padding(4);
            this.panelStatRepsTop.Size = new System.Drawing.Size(990, 29);
            this.panelStatRepsTop.TabIndex = 6;
            // 
            // labelStatRepsFilterWait
            // 
            this.labelStatRepsFilterWait.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelStatRepsFilterWait.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStatRepsFilterWait.ForeColor = System.Drawing.Color.Red;
            this.labelStatRepsFilterWait.Location = new System.Drawing.Point(395, 4);
            this.labelStatRepsFilterWait.Name = "labelStatRepsFilterWait";
            this.labelStatRepsFilterWait.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.labelStatRepsFilterWait.Size = new System.Drawing.Size(206, 21);
            this.labelStatRepsFilterWait.TabIndex = 2;
            this.labelStatRepsFilterWait.Text = "Updating list, please, wait...";
            this.labelStatRepsFilterWait.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelStatRepsFilterWait.Visible = false;
            // 
            // checkBoxStatRepsShowUnits
            // 
            this.checkBoxStatRepsShowUnits.AutoSize = true;
            this.checkBoxStatRepsShowUnits.Checked = true;
            this.checkBoxStatRepsShowUnits.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxStatRepsShowUnits.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkBoxStatRepsShowUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxStatRepsShowUnits.Location = new System.Drawing.Point(172, 4);
            this.checkBoxStatRepsShowUnits.Name = "checkBoxStatRepsShowUnits";
            this.checkBoxStatRepsShowUnits.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.checkBoxStatRepsShowUnits.Size = new System.Drawing.Size(223, 21);
            this.checkBoxStatRepsShowUnits.TabIndex = 4;
            this.checkBoxStatRepsShowUnits.Text = "Show Measurement Units In Cells";
            this.checkBoxStatRepsShowUnits.UseVisualStyleBackColor = true;
            this.checkBoxStatRepsShowUnits.CheckedChanged += new System.EventHandler(this.checkBoxStatRepsShowUnits_CheckedChanged);
            // 
            // checkBoxStatRepsShowDuplicates
            // 
            this.checkBoxStatRepsShowDuplicates.AutoSize = true;
            this.checkBoxStatRepsShowDuplicates.Checked = true;
            this.checkBoxStatRepsShowDuplicates.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxStatRepsShowDuplicates.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkBoxStatRepsShowDuplicates.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxStatRepsShowDuplicates.Location = new System.Drawing.Point(4, 4);
            this.checkBoxStatRepsShowDuplicates.Name = "checkBoxStatRepsShowDuplicates";
            this.checkBoxStatRepsShowDuplicates.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.checkBoxStatRepsShowDuplicates.Size = new System.Drawing.Size(168, 21);
            this.checkBoxStatRepsShowDuplicates.TabIndex = 3;
            this.checkBoxStatRepsShowDuplicates.Text = "Show Duplicate Imports";
            this.checkBoxStatRepsShowDuplicates.UseVisualStyleBackColor = true;
            this.checkBoxStatRepsShowDuplicates.CheckedChanged += new System.EventHandler(this.checkBoxStatRepsShowDuplicates_CheckedChanged);
            // 
            // statusStripRecords
            // 
            this.statusStripRecords.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelRecords});
            this.statusStripRecords.Location = new System.Drawing.Point(0, 385);
            this.statusStripRecords.Name = "statusStripRecords";
            this.statusStripRecords.Size = new System.Drawing.Size(1004, 22);
            this.statusStripRecords.TabIndex = 3;
            this.statusStripRecords.Text = "statusStrip1";
            // 
            // toolStripStatusLabelRecords
            // 
            this.toolStripStatusLabelRecords.Name = "toolStripStatusLabelRecords";
            this.toolStripStatusLabelRecords.Size = new System.Drawing.Size(172, 17);
            this.toolStripStatusLabelRecords.Text = "toolStripStatusLabelRecords";
            // 
            // timerSystem
            // 
            this.timerSystem.Tick += new System.EventHandler(this.timerSystem_Tick);
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1008, 25);
            this.menuStrip.TabIndex = 4;
            this.menuStrip.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importlogFilesToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(39, 21);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // importlogFilesToolStripMenuItem
            // 
            this.importlogFilesToolStripMenuItem.Name = "importlogFilesToolStripMenuItem";
            this.importlogFilesToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.importlogFilesToolStripMenuItem.Text = "Import .log File(s)";
            this.importlogFilesToolStripMenuItem.Click += new System.EventHandler(this.importlogFilesToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(175, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.checkForUpdatesToolStripMenuItem,
            this.toolStripSeparator2,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(47, 21);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            this.checkForUpdatesToolStripMenuItem.Enabled = false;
            this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            this.checkForUpdatesToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.checkForUpdatesToolStripMenuItem.Text = "Check For Updates";
            this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(183, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // contextMenuStripTreeFilesAll
            // 
            this.contextMenuStripTreeFilesAll.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuStripTreeFilesAll_ImportFiles,
            this.toolStripSeparator14,
            this.contextMenuStripTreeFilesAll_EditSite,
            this.contextMenuStripTreeFilesAll_DeleteSite,
            this.toolStripSeparator10,
            this.contextMenuStripTreeFilesAll_ExpandAll,
            this.contextMenuStripTreeFilesAll_CollapseAll});
            this.contextMenuStripTreeFilesAll.Name = "contextMenuStripTreeFilesAll";
            this.contextMenuStripTreeFilesAll.Size = new System.Drawing.Size(163, 126);
            // 
            // contextMenuStripTreeFilesAll_ImportFiles
            // 
            this.contextMenuStripTreeFilesAll_ImportFiles.Name = "contextMenuStripTreeFilesAll_ImportFiles";
            this.contextMenuStripTreeFilesAll_ImportFiles.Size = new System.Drawing.Size(162, 22);
            this.contextMenuStripTreeFilesAll_ImportFiles.Text = "Import Files";
            this.contextMenuStripTreeFilesAll_ImportFiles.Click += new System.EventHandler(this.contextMenuStripTreeFilesAll_ImportFiles_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(159, 6);
            // 
            // contextMenuStripTreeFilesAll_EditSite
            // 
            this.contextMenuStripTreeFilesAll_EditSite.Name = "contextMenuStripTreeFilesAll_EditSite";
            this.contextMenuStripTreeFilesAll_EditSite.Size = new System.Drawing.Size(162, 22);
            this.contextMenuStripTreeFilesAll_EditSite.Text = "Edit Site Name";
            this.contextMenuStripTreeFilesAll_EditSite.Click += new System.EventHandler(this.contextMenuStripTreeFilesAll_EditSite_Click);
            // 
            // contextMenuStripTreeFilesAll_DeleteSite
            // 
            this.contextMenuStripTreeFilesAll_DeleteSite.Name = "contextMenuStripTreeFilesAll_DeleteSite";
            this.contextMenuStripTreeFilesAll_DeleteSite.Size = new System.Drawing.Size(162, 22);
            this.contextMenuStripTreeFilesAll_DeleteSite.Text = "Delete Site";
            this.contextMenuStripTreeFilesAll_DeleteSite.Click += new System.EventHandler(this.contextMenuStripTreeFilesAll_DeleteSite_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(159, 6);
            // 
            // contextMenuStripTreeFilesAll_ExpandAll
            // 
            this.contextMenuStripTreeFilesAll_ExpandAll.Name = "contextMenuStripTreeFilesAll_ExpandAll";
            this.contextMenuStripTreeFilesAll_ExpandAll.Size = new System.Drawing.Size(162, 22);
            this.contextMenuStripTreeFilesAll_ExpandAll.Text = "Expand All";
            this.contextMenuStripTreeFilesAll_ExpandAll.Click += new System.EventHandler(this.contextMenuStripTreeFiles_ExpandAll_Click);
            // 
            // contextMenuStripTreeFilesAll_CollapseAll
            // 
            this.contextMenuStripTreeFilesAll_CollapseAll.Name = "contextMenuStripTreeFilesAll_CollapseAll";
            this.contextMenuStripTreeFilesAll_CollapseAll.Size = new System.Drawing.Size(162, 22);
            this.contextMenuStripTreeFilesAll_CollapseAll.Text = "Collapse All";
            this.contextMenuStripTreeFilesAll_CollapseAll.Click += new System.EventHandler(this.contextMenuStripTreeFiles_CollapseAll_Click);
            // 
            // contextMenuStripTreeReadersAll
            // 
            this.contextMenuStripTreeReadersAll.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuStripTreeReadersAll_ImportFiles,
            this.toolStripSeparator13,
            this.contextMenuStripTreeReadersAll_EditSite,
            this.contextMenuStripTreeReadersAll_DeleteSite,
            this.toolStripSeparator9,
            this.contextMenuStripTreeReadersAll_ExpandAll,
            this.contextMenuStripTreeReadersAll_CollapseAll});
            this.contextMenuStripTreeReadersAll.Name = "contextMenuStripTreeReadersAll";
            this.contextMenuStripTreeReadersAll.Size = new System.Drawing.Size(163, 126);
            // 
            // contextMenuStripTreeReadersAll_ImportFiles
            // 
            this.contextMenuStripTreeReadersAll_ImportFiles.Name = "contextMenuStripTreeReadersAll_ImportFiles";
            this.contextMenuStripTreeReadersAll_ImportFiles.Size = new System.Drawing.Size(162, 22);
            this.contextMenuStripTreeReadersAll_ImportFiles.Text = "Import Files";
            this.contextMenuStripTreeReadersAll_ImportFiles.Click += new System.EventHandler(this.contextMenuStripTreeReadersAll_ImportFiles_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(159, 6);
            // 
            // contextMenuStripTreeReadersAll_EditSite
            // 
            this.contextMenuStripTreeReadersAll_EditSite.Name = "contextMenuStripTreeReadersAll_EditSite";
            this.contextMenuStripTreeReadersAll_EditSite.Size = new System.Drawing.Size(162, 22);
            this.contextMenuStripTreeReadersAll_EditSite.Text = "Edit Site Name";
            this.contextMenuStripTreeReadersAll_EditSite.Click += new System.EventHandler(this.contextMenuStripTreeReadersAll_EditSite_Click);
            // 
            // contextMenuStripTreeReadersAll_DeleteSite
            // 
            this.contextMenuStripTreeReadersAll_DeleteSite.Name = "contextMenuStripTreeReadersAll_DeleteSite";
            this.contextMenuStripTreeReadersAll_DeleteSite.Size = new System.Drawing.Size(162, 22);
            this.contextMenuStripTreeReadersAll_DeleteSite.Text = "Delete Site";
            this.contextMenuStripTreeReadersAll_DeleteSite.Click += new System.EventHandler(this.contextMenuStripTreeReadersAll_DeleteSite_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(159, 6);
            // 
            // contextMenuStripTreeReadersAll_ExpandAll
            // 
            this.contextMenuStripTreeReadersAll_ExpandAll.Name = "contextMenuStripTreeReadersAll_ExpandAll";
            this.contextMenuStripTreeReadersAll_ExpandAll.Size = new System.Drawing.Size(162, 22);
            this.contextMenuStripTreeReadersAll_ExpandAll.Text = "Expand All";
            this.contextMenuStripTreeReadersAll_ExpandAll.Click += new System.EventHandler(this.contextMenuStripTreeReaders_ExpandAll_Click);
            // 
            // contextMenuStripTreeReadersAll_CollapseAll
            // 
            this.contextMenuStripTreeReadersAll_CollapseAll.Name = "contextMenuStripTreeReadersAll_CollapseAll";
            this.contextMenuStripTreeReadersAll_CollapseAll.Size = new System.Drawing.Size(162, 22);
            this.contextMenuStripTreeReadersAll_CollapseAll.Text = "Collapse All";
            this.contextMenuStripTreeReadersAll_CollapseAll.Click += new System.EventHandler(this.contextMenuStripTreeReaders_CollapseAll_Click);
            // 
            // contextMenuStripTreeImportTime
            // 
            this.contextMenuStripTreeImportTime.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuStripTreeImportTime_Delete,
            this.toolStripSeparator3,
            this.contextMenuStripTreeImportTime_ExpandAll,
            this.contextMenuStripTreeImportTime_CollapseAll});
            this.contextMenuStripTreeImportTime.Name = "contextMenuStripTreeImportTime";
            this.contextMenuStripTreeImportTime.Size = new System.Drawing.Size(359, 76);
            // 
            // contextMenuStripTreeImportTime_Delete
            // 
            this.contextMenuStripTreeImportTime_Delete.Name = "contextMenuStripTreeImportTime_Delete";
            this.contextMenuStripTreeImportTime_Delete.Size = new System.Drawing.Size(358, 22);
            this.contextMenuStripTreeImportTime_Delete.Text = "Delete Records Linked To This Import Date/Time";
            this.contextMenuStripTreeImportTime_Delete.Click += new System.EventHandler(this.contextMenuStripTreeImportTime_Delete_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(355, 6);
            // 
            // contextMenuStripTreeImportTime_ExpandAll
            // 
            this.contextMenuStripTreeImportTime_ExpandAll.Name = "contextMenuStripTreeImportTime_ExpandAll";
            this.contextMenuStripTreeImportTime_ExpandAll.Size = new System.Drawing.Size(358, 22);
            this.contextMenuStripTreeImportTime_ExpandAll.Text = "Expand All";
            this.contextMenuStripTreeImportTime_ExpandAll.Click += new System.EventHandler(this.contextMenuStripTreeFiles_ExpandAll_Click);
            // 
            // contextMenuStripTreeImportTime_CollapseAll
            // 
            this.contextMenuStripTreeImportTime_CollapseAll.Name = "contextMenuStripTreeImportTime_CollapseAll";
            this.contextMenuStripTreeImportTime_CollapseAll.Size = new System.Drawing.Size(358, 22);
            this.contextMenuStripTreeImportTime_CollapseAll.Text = "Collapse All";
            this.contextMenuStripTreeImportTime_CollapseAll.Click += new System.EventHandler(this.contextMenuStripTreeFiles_CollapseAll_Click);
            // 
            // contextMenuStripTreeImportTimeAndFile
            // 
            this.contextMenuStripTreeImportTimeAndFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuStripTreeImportTimeAndFile_Delete,
            this.toolStripSeparator4,
            this.contextMenuStripTreeImportTimeAndFile_ExpandAll,
            this.contextMenuStripTreeImportTimeAndFile_CollapseAll});
            this.contextMenuStripTreeImportTimeAndFile.Name = "contextMenuStripTreeImportTimeAndFile";
            this.contextMenuStripTreeImportTimeAndFile.Size = new System.Drawing.Size(409, 76);
            // 
            // contextMenuStripTreeImportTimeAndFile_Delete
            // 
            this.contextMenuStripTreeImportTimeAndFile_Delete.Name = "contextMenuStripTreeImportTimeAndFile_Delete";
            this.contextMenuStripTreeImportTimeAndFile_Delete.Size = new System.Drawing.Size(408, 22);
            this.contextMenuStripTreeImportTimeAndFile_Delete.Text = "Delete Records Linked To This Import Date/Time And File";
            this.contextMenuStripTreeImportTimeAndFile_Delete.Click += new System.EventHandler(this.contextMenuStripTreeImportTimeAndFile_Delete_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(405, 6);
            // 
            // contextMenuStripTreeImportTimeAndFile_ExpandAll
            // 
            this.contextMenuStripTreeImportTimeAndFile_ExpandAll.Name = "contextMenuStripTreeImportTimeAndFile_ExpandAll";
            this.contextMenuStripTreeImportTimeAndFile_ExpandAll.Size = new System.Drawing.Size(408, 22);
            this.contextMenuStripTreeImportTimeAndFile_ExpandAll.Text = "Expand All";
            this.contextMenuStripTreeImportTimeAndFile_ExpandAll.Click += new System.EventHandler(this.contextMenuStripTreeFiles_ExpandAll_Click);
            // 
            // contextMenuStripTreeImportTimeAndFile_CollapseAll
            // 
            this.contextMenuStripTreeImportTimeAndFile_CollapseAll.Name = "contextMenuStripTreeImportTimeAndFile_CollapseAll";
            this.contextMenuStripTreeImportTimeAndFile_CollapseAll.Size = new System.Drawing.Size(408, 22);
            this.contextMenuStripTreeImportTimeAndFile_CollapseAll.Text = "Collapse All";
            this.contextMenuStripTreeImportTimeAndFile_CollapseAll.Click += new System.EventHandler(this.contextMenuStripTreeFiles_CollapseAll_Click);
            // 
            // contextMenuStripTreeReader
            // 
            this.contextMenuStripTreeReader.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuStripTreeReader_Delete,
            this.toolStripSeparator5,
            this.contextMenuStripTreeReader_ExpandAll,
            this.contextMenuStripTreeReader_CollapseAll});
            this.contextMenuStripTreeReader.Name = "contextMenuStripTreeReader";
            this.contextMenuStripTreeReader.Size = new System.Drawing.Size(298, 76);
            // 
            // contextMenuStripTreeReader_Delete
            // 
            this.contextMenuStripTreeReader_Delete.Name = "contextMenuStripTreeReader_Delete";
            this.contextMenuStripTreeReader_Delete.Size = new System.Drawing.Size(297, 22);
            this.contextMenuStripTreeReader_Delete.Text = "Delete Records Linked To This Reader";
            this.contextMenuStripTreeReader_Delete.Click += new System.EventHandler(this.contextMenuStripTreeReader_Delete_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(294, 6);
            // 
            // contextMenuStripTreeReader_ExpandAll
            // 
            this.contextMenuStripTreeReader_ExpandAll.Name = "contextMenuStripTreeReader_ExpandAll";
            this.contextMenuStripTreeReader_ExpandAll.Size = new System.Drawing.Size(297, 22);
            this.contextMenuStripTreeReader_ExpandAll.Text = "Expand All";
            this.contextMenuStripTreeReader_ExpandAll.Click += new System.EventHandler(this.contextMenuStripTreeReaders_ExpandAll_Click);
            // 
            // contextMenuStripTreeReader_CollapseAll
            // 
            this.contextMenuStripTreeReader_CollapseAll.Name = "contextMenuStripTreeReader_CollapseAll";
            this.contextMenuStripTreeReader_CollapseAll.Size = new System.Drawing.Size(297, 22);
            this.contextMenuStripTreeReader_CollapseAll.Text = "Collapse All";
            this.contextMenuStripTreeReader_CollapseAll.Click += new System.EventHandler(this.contextMenuStripTreeReaders_CollapseAll_Click);
            // 
            // contextMenuStripTreeReaderAndFile
            // 
            this.contextMenuStripTreeReaderAndFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuStripTreeReaderAndFile_Delete,
            this.toolStripSeparator6,
            this.contextMenuStripTreeReaderAndFile_ExpandAll,
            this.contextMenuStripTreeReaderAndFile_CollapseAll});
            this.contextMenuStripTreeReaderAndFile.Name = "contextMenuStripTreeReaderAndFile";
            this.contextMenuStripTreeReaderAndFile.Size = new System.Drawing.Size(348, 76);
            // 
            // contextMenuStripTreeReaderAndFile_Delete
            // 
            this.contextMenuStripTreeReaderAndFile_Delete.Name = "contextMenuStripTreeReaderAndFile_Delete";
            this.contextMenuStripTreeReaderAndFile_Delete.Size = new System.Drawing.Size(347, 22);
            this.contextMenuStripTreeReaderAndFile_Delete.Text = "Delete Records Linked To This Reader And File";
            this.contextMenuStripTreeReaderAndFile_Delete.Click += new System.EventHandler(this.contextMenuStripTreeReaderAndFile_Delete_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(344, 6);
            // 
            // contextMenuStripTreeReaderAndFile_ExpandAll
            // 
            this.contextMenuStripTreeReaderAndFile_ExpandAll.Name = "contextMenuStripTreeReaderAndFile_ExpandAll";
            this.contextMenuStripTreeReaderAndFile_ExpandAll.Size = new System.Drawing.Size(347, 22);
            this.contextMenuStripTreeReaderAndFile_ExpandAll.Text = "Expand All";
            this.contextMenuStripTreeReaderAndFile_ExpandAll.Click += new System.EventHandler(this.contextMenuStripTreeReaders_ExpandAll_Click);
            // 
            // contextMenuStripTreeReaderAndFile_CollapseAll
            // 
            this.contextMenuStripTreeReaderAndFile_CollapseAll.Name = "contextMenuStripTreeReaderAndFile_CollapseAll";
            this.contextMenuStripTreeReaderAndFile_CollapseAll.Size = new System.Drawing.Size(347, 22);
            this.contextMenuStripTreeReaderAndFile_CollapseAll.Text = "Collapse All";
            this.contextMenuStripTreeReaderAndFile_CollapseAll.Click += new System.EventHandler(this.contextMenuStripTreeReaders_CollapseAll_Click);
            // 
            // dataTableStatsBindingSource
            // 
            this.dataTableStatsBindingSource.DataMember = "DataTableStats";
            this.dataTableStatsBindingSource.DataSource = this.dataSetStats;
            // 
            // dataSetStats
            // 
            this.dataSetStats.DataSetName = "DataSetStats";
            this.dataSetStats.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 729);
            this.Controls.Add(this.splitContainerMain);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BioLogViewer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.panelMainTop.ResumeLayout(false);
            this.splitContainerTreeView.Panel1.ResumeLayout(false);
            this.splitContainerTreeView.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTreeView)).EndInit();
            this.splitContainerTreeView.ResumeLayout(false);
            this.panelTreeView.ResumeLayout(false);
            this.tabControlTreeView.ResumeLayout(false);
            this.tabPageFiles.ResumeLayout(false);
            this.panelFilesView.ResumeLayout(false);
            this.tabPageReaders.ResumeLayout(false);
            this.panelReadersView.ResumeLayout(false);
            this.panelTreeViewTitle.ResumeLayout(false);
            this.panelTreeDescription.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStats)).EndInit();
            this.panelStatsTop.ResumeLayout(false);
            this.panelStatsTop.PerformLayout();
            this.panelDescriptionTop.ResumeLayout(false);
            this.panelDescriptionTop.PerformLayout();
            this.panelMainBottom.ResumeLayout(false);
            this.panelMainBottom.PerformLayout();
            this.tabControlMainBottom.ResumeLayout(false);
            this.tabPageRecords.ResumeLayout(false);
            this.panelRecords.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRecords)).EndInit();
            this.contextMenuStripRecords.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataTableRecordsBindingSourceRecords)).EndInit();
            this.panelRecordsTop.ResumeLayout(false);
            this.panelRecordsTop.PerformLayout();
            this.tabPageStatReps.ResumeLayout(false);
            this.panelStatReps.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStatReps)).EndInit();
            this.contextMenuStripStatReps.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataTableRecordsBindingSourceStatReps)).EndInit();
            this.panelStatRepsTop.ResumeLayout(false);
            this.panelStatRepsTop.PerformLayout();
            this.statusStripRecords.ResumeLayout(false);
            this.statusStripRecords.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.contextMenuStripTreeFilesAll.ResumeLayout(false);
            this.contextMenuStripTreeReadersAll.ResumeLayout(false);
            this.contextMenuStripTreeImportTime.ResumeLayout(false);
            this.contextMenuStripTreeImportTimeAndFile.ResumeLayout(false);
            this.contextMenuStripTreeReader.ResumeLayout(false);
            this.contextMenuStripTreeReaderAndFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataTableStatsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetStats)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

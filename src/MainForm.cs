/*
 * Defines the column sets for two grids on the main window: a four-column statistics grid and a
 * ten-column records grid, each built in code rather than left to the designer. Each builder
 * creates its columns as read-only text columns with fixed widths and a bound property name, then
 * clears the grid and adds them in one call. Calling either builder again replaces that grid's
 * columns instead of appending. The records builder also sets a shared cell style to two-digit hex
 * before it is handed to the reader and antenna columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.Common;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace BioLogViewer
{
    //***************************************************************************************
    public partial class MainForm : Form
    {
        /// <summary>
        /// Declared static, so one instance of this field is shared by every MainForm object rather
        /// than one per window.
        /// </summary>
        static tRecordsClass RecordsClass;

        /// <summary>
        /// These four fields stay null until CreateStatsListColumns runs, because that method is
        /// the only code here that assigns them.
        /// </summary>
        DataGridViewTextBoxColumn ColumnStat_StatName;        // !!! Must keep these 4 columns contiguous !!!
        DataGridViewTextBoxColumn ColumnStat_StatTotal;
        DataGridViewTextBoxColumn ColumnStat_StatListed;
        DataGridViewTextBoxColumn ColumnStat_StatSelected;

        /// <summary>
        /// These fields are assigned only in CreateRecordsListColumns. The order they are declared
        /// in here is not the order they appear in the grid, which comes from the array passed to
        /// AddRange.
        /// </summary>
        DataGridViewTextBoxColumn Column_RdrDate;            // !!! Must keep these columns contiguous !!!
        DataGridViewTextBoxColumn Column_RdrTime;
        DataGridViewTextBoxColumn Column_ImportTime;
        DataGridViewTextBoxColumn Column_Type;
        DataGridViewTextBoxColumn Column_Duplicate;
        DataGridViewTextBoxColumn Column_Record;
        DataGridViewTextBoxColumn Column_ReaderID;
        DataGridViewTextBoxColumn Column_AntennaID;
        DataGridViewTextBoxColumn Column_HexTagID;
        DataGridViewTextBoxColumn Column_DecTagID;

        private System.ComponentModel.IContainer components;
        private SplitContainer splitContainerMain;
        private Panel panelMainTop;
        private SplitContainer splitContainerTreeView;
        private Panel panelTreeView;
        private Panel panelTreeDescription;
        private Panel panelMainBottom;
        /// <summary>
        /// With System.Windows.Forms imported and no other timer namespace in scope, this resolves
        /// to the Windows Forms timer, whose Tick event is raised on the UI thread.
        /// </summary>
        private Timer timerSystem;
        private TabControl tabControlTreeView;
        private TabPage tabPageFiles;
        private Panel panelFilesView;
        private TabPage tabPageReaders;
        private Panel panelReadersView;
        private MenuStrip menuStrip;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem importlogFilesToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem checkForUpdatesToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private BindingSource dataTableRecordsBindingSourceRecords;
        private TreeView treeViewFiles;
        private TreeView treeViewReaders;
        private Panel panelTreeViewTitle;
        private Label labelTreeViewTitle;
        private Button buttonImport;
        private Panel panelDescriptionSeparator;
        private Panel panelDescriptionTop;
        private Label labelDescriptionValue3;
        private Label labelDescriptionValue2;
        private Label labelDescriptionValue1;
        private Label labelDescription3;
        private Label labelDescription2;
        private Label labelDescription1;
        private DataGridView dataGridViewStats;
        private BindingSource dataTableStatsBindingSource;
        private DataSetStats dataSetStats;
        private Panel panelStatsTop;
        private Label labelDescriptionTypesValues;
        private Label labelDescriptionTypes;
        private ContextMenuStrip contextMenuStripTreeFilesAll;
        private ToolStripMenuItem contextMenuStripTreeFilesAll_ExpandAll;
        private ToolStripMenuItem contextMenuStripTreeFilesAll_CollapseAll;
        private ContextMenuStrip contextMenuStripTreeReadersAll;
        private ToolStripMenuItem contextMenuStripTreeReadersAll_ExpandAll;
        private ToolStripMenuItem contextMenuStripTreeReadersAll_CollapseAll;
        private ContextMenuStrip contextMenuStripTreeImportTime;
        private ToolStripMenuItem contextMenuStripTreeImportTime_Delete;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem contextMenuStripTreeImportTime_ExpandAll;
        private ToolStripMenuItem contextMenuStripTreeImportTime_CollapseAll;
        private ContextMenuStrip contextMenuStripTreeImportTimeAndFile;
        private ToolStripMenuItem contextMenuStripTreeImportTimeAndFile_Delete;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem contextMenuStripTreeImportTimeAndFile_ExpandAll;
        private ToolStripMenuItem contextMenuStripTreeImportTimeAndFile_CollapseAll;
        private ContextMenuStrip contextMenuStripTreeReader;
        private ToolStripMenuItem contextMenuStripTreeReader_Delete;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem contextMenuStripTreeReader_ExpandAll;
        private ToolStripMenuItem contextMenuStripTreeReader_CollapseAll;
        private ContextMenuStrip contextMenuStripTreeReaderAndFile;
        private ToolStripMenuItem contextMenuStripTreeReaderAndFile_Delete;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem contextMenuStripTreeReaderAndFile_ExpandAll;
        private ToolStripMenuItem contextMenuStripTreeReaderAndFile_CollapseAll;
        private ContextMenuStrip contextMenuStripRecords;
        private ToolStripMenuItem contextMenuStripRecords_SelectAll;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem contextMenuStripRecords_CopyToExcel;
        private ToolStripMenuItem contextMenuStripRecords_CreatePTAGISFromSelected;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem contextMenuStripRecords_Delete;
        private StatusStrip statusStripRecords;
        private ToolStripStatusLabel toolStripStatusLabelRecords;
        private ToolStripMenuItem contextMenuStripRecords_ChangeAntennaID;
        private Button buttonAddSite;
        private Label labelDescriptionValue4;
        private Label labelDescription4;
        private ToolStripMenuItem contextMenuStripTreeReadersAll_DeleteSite;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem contextMenuStripTreeFilesAll_DeleteSite;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem contextMenuStripTreeReadersAll_EditSite;
        private ToolStripMenuItem contextMenuStripTreeFilesAll_EditSite;
        private TabControl tabControlMainBottom;
        private TabPage tabPageRecords;
        private Panel panelRecords;
        private DataGridView dataGridViewRecords;
        private Panel panelRecordsTop;
        private Label labelRecordsFilterWait;
        private CheckBox checkBoxRecordsShowDuplicates;
        private ComboBox comboBoxRecordsFilter;
        private Label labelRecordsFilter;
        private TabPage tabPageStatReps;
        private Panel panelStatReps;
        private DataGridView dataGridViewStatReps;
        private Panel panelStatRepsTop;
        private Label labelStatRepsFilterWait;
        private CheckBox checkBoxStatRepsShowDuplicates;
        private BindingSource dataTableRecordsBindingSourceStatReps;
        private ContextMenuStrip contextMenuStripStatReps;
        private ToolStripMenuItem toolStripMenuItemStatReps_SelectAll;
        private ToolStripMenuItem toolStripMenuItemStatReps_ChangeAntennaID;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem toolStripMenuItemStatReps_CopySelectedToExcel;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem toolStripMenuItemStatReps_DeleteSelected;
        private CheckBox checkBoxStatRepsShowUnits;
        private ToolStripMenuItem contextMenuStripTreeReadersAll_ImportFiles;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem contextMenuStripTreeFilesAll_ImportFiles;
        private ToolStripSeparator toolStripSeparator14;

        #region ===== CLASSES DECLARATIONS & FUNCTIONS =====                      
        //===========================================================================================
        private void CreateStatsListColumns()
        {
            // The label column has an empty header. It is 120 pixels wide, and the three count
            // columns are 60 each, giving a fixed total of 300 pixels because AutoSizeMode is None
            // on all four.
            ColumnStat_StatName = new DataGridViewTextBoxColumn();
            ColumnStat_StatName.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            // Binding is by name. The grid fills this column from a field called StatName in
            // whatever its data source supplies, so a renamed field leaves the column empty rather
            // than failing.
            ColumnStat_StatName.DataPropertyName = "StatName";
            ColumnStat_StatName.HeaderText = "";
            ColumnStat_StatName.Name = "StatName";
            ColumnStat_StatName.ReadOnly = true;
            // NotSortable makes a header click do nothing, so the statistics rows keep the order
            // in which the data source provides them.
            ColumnStat_StatName.SortMode = DataGridViewColumnSortMode.NotSortable;
            ColumnStat_StatName.Width = 120;

            ColumnStat_StatTotal = new DataGridViewTextBoxColumn();
            ColumnStat_StatTotal.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            ColumnStat_StatTotal.DataPropertyName = "StatTotal";
            ColumnStat_StatTotal.HeaderText = "Total";
            ColumnStat_StatTotal.Name = "StatTotal";
            ColumnStat_StatTotal.ReadOnly = true;
            ColumnStat_StatTotal.SortMode = DataGridViewColumnSortMode.NotSortable;
            ColumnStat_StatTotal.Width = 60;
            // Only the three numeric count columns are centred. The label column keeps the default
            // alignment.
            ColumnStat_StatTotal.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            ColumnStat_StatListed = new DataGridViewTextBoxColumn();
            ColumnStat_StatListed.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            ColumnStat_StatListed.DataPropertyName = "StatListed";
            ColumnStat_StatListed.HeaderText = "Listed";
            ColumnStat_StatListed.Name = "StatListed";
            ColumnStat_StatListed.ReadOnly = true;
            ColumnStat_StatListed.SortMode = DataGridViewColumnSortMode.NotSortable;
            ColumnStat_StatListed.Width = 60;
            ColumnStat_StatListed.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            ColumnStat_StatSelected = new DataGridViewTextBoxColumn();
            ColumnStat_StatSelected.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            ColumnStat_StatSelected.DataPropertyName = "StatSelected";
            ColumnStat_StatSelected.HeaderText = "Selected";
            ColumnStat_StatSelected.Name = "StatSelected";
            ColumnStat_StatSelected.ReadOnly = true;
            ColumnStat_StatSelected.SortMode = DataGridViewColumnSortMode.NotSortable;
            ColumnStat_StatSelected.Width = 60;
            ColumnStat_StatSelected.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;


            // Clearing first makes this method safe to call more than once, and it also discards
            // any columns the grid already had. Without it, a second call would add a second set
            // of four columns.
            dataGridViewStats.Columns.Clear();
            // AddRange adds the columns left to right in array order, which fixes the on-screen
            // order as name, total, listed, selected.
            dataGridViewStats.Columns.AddRange(new DataGridViewColumn[] {
                ColumnStat_StatName,
                ColumnStat_StatTotal,
                ColumnStat_StatListed,
                ColumnStat_StatSelected,
            });
        }

        /// <summary>
        /// Builds the records grid's ten columns and replaces whatever columns the grid held
        /// before. The hex cell style must be configured before it is assigned to the reader and
        /// antenna columns, which is why its format is set on the first line.
        /// </summary>
        private void CreateRecordsListColumns()
        {
            // X2 formats an integer as at least two uppercase hex digits. For example, 10 shows as
            // 0A and 255 as FF. The format has no effect on string values. Because the same style
            // object is assigned to two columns below, a later change to it alters both.
            dataGridViewCellStyle2Hex.Format = "X2";

            Column_RdrDate = new DataGridViewTextBoxColumn();
            Column_RdrDate.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            // This column and the next are both bound to ReaderTime and both carry the Name
            // ReaderTime. Each therefore receives the same underlying value, and a lookup by that
            // name can match either one.
            Column_RdrDate.DataPropertyName = "ReaderTime";
            Column_RdrDate.HeaderText = "Reader Date";
            Column_RdrDate.Name = "ReaderTime";
            Column_RdrDate.ReadOnly = true;
            // Automatic sort lets a header click sort the rows by this column.
            Column_RdrDate.SortMode = DataGridViewColumnSortMode.Automatic;
            Column_RdrDate.Width = 82;

            Column_RdrTime = new DataGridViewTextBoxColumn();
            Column_RdrTime.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            Column_RdrTime.DataPropertyName = "ReaderTime";
            Column_RdrTime.HeaderText = "Reader Time";
            Column_RdrTime.Name = "ReaderTime";
            Column_RdrTime.ReadOnly = true;
            Column_RdrTime.SortMode = DataGridViewColumnSortMode.Automatic;
            Column_RdrTime.Width = 92;

            // At 135 pixels, this is the widest of the three date and time columns.
            Column_ImportTime = new DataGridViewTextBoxColumn();
            Column_ImportTime.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            Column_ImportTime.DataPropertyName = "ImportTime";
            Column_ImportTime.HeaderText = "Imported Date/Time";
            Column_ImportTime.Name = "ImportTime";
            Column_ImportTime.ReadOnly = true;
            Column_ImportTime.SortMode = DataGridViewColumnSortMode.Automatic;
            Column_ImportTime.Width = 135;

            Column_ReaderID = new DataGridViewTextBoxColumn();
            Column_ReaderID.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            // The style is assigned by reference, not copied, so the reader and antenna columns
            // share one DataGridViewCellStyle instance.
            Column_ReaderID.DefaultCellStyle = dataGridViewCellStyle2Hex;
            Column_ReaderID.DataPropertyName = "ReaderID";
            Column_ReaderID.HeaderText = "Reader ID";
            Column_ReaderID.Name = "ReaderID";
            Column_ReaderID.ReadOnly = true;
            Column_ReaderID.SortMode = DataGridViewColumnSortMode.Automatic;
            Column_ReaderID.Width = 78;

            Column_AntennaID = new DataGridViewTextBoxColumn();
            Column_AntennaID.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            Column_AntennaID.DefaultCellStyle = dataGridViewCellStyle2Hex;
            Column_AntennaID.DataPropertyName = "AntennaID";
            Column_AntennaID.HeaderText = "Antenna ID";
            Column_AntennaID.Name = "AntennaID";
            Column_AntennaID.ReadOnly = true;
            Column_AntennaID.SortMode = DataGridViewColumnSortMode.Automatic;
            Column_AntennaID.Width = 80;

            Column_Type = new DataGridViewTextBoxColumn();
            Column_Type.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            // Bound to a property named Type, so the header text Record Type is for display only
            // and plays no part in binding.
            Column_Type.DataPropertyName = "Type";
            Column_Type.HeaderText = "Record Type";
            Column_Type.Name = "Type";
            Column_Type.ReadOnly = true;
            Column_Type.SortMode = DataGridViewColumnSortMode.Automatic;
            Column_Type.Width = 90;

            Column_Duplicate = new DataGridViewTextBoxColumn();
            Column_Duplicate.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            // Like every other column here, this one is ReadOnly, so a cell cannot be edited in
            // place.
            Column_Duplicate.DataPropertyName = "Duplicate";
            Column_Duplicate.HeaderText = "Duplicate";
            Column_Duplicate.Name = "Duplicate";
            Column_Duplicate.ReadOnly = true;
            Column_Duplicate.SortMode = DataGridViewColumnSortMode.Automatic;
            Column_Duplicate.Width = 75;

            Column_Record = new DataGridViewTextBoxColumn();
            Column_Record.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            // The binding property is RecordStr while the column Name is Record. Code that looks
            // the column up by name must use Record, and code that reads the bound field must use
            // RecordStr.
            Column_Record.DataPropertyName = "RecordStr";
            Column_Record.HeaderText = "Record";
            Column_Record.Name = "Record";
            Column_Record.ReadOnly = true;
            Column_Record.SortMode = DataGridViewColumnSortMode.Automatic;
            // At 200 pixels, this is the widest records column, because it holds the record text.
            Column_Record.Width = 200;

            Column_HexTagID = new DataGridViewTextBoxColumn();
            Column_HexTagID.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            // This column and the decimal one below are both bound to TagID and both named TagID,
            // so each receives the same value.
            Column_HexTagID.DataPropertyName = "TagID";
            Column_HexTagID.HeaderText = "HEX Tag ID";
            Column_HexTagID.Name = "TagID";
            Column_HexTagID.ReadOnly = true;
            Column_HexTagID.SortMode = DataGridViewColumnSortMode.Automatic;
            Column_HexTagID.Width = 120;

            Column_DecTagID = new DataGridViewTextBoxColumn();
            Column_DecTagID.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            // The same TagID value is bound here as in the hex column. No format is set on either
            // of these two columns in this method.
            Column_DecTagID.DataPropertyName = "TagID";
            Column_DecTagID.HeaderText = "DEC Tag ID";
            Column_DecTagID.Name = "TagID";
            Column_DecTagID.ReadOnly = true;
            Column_DecTagID.SortMode = DataGridViewColumnSortMode.Automatic;
            Column_DecTagID.Width = 130;


            // Clearing before adding keeps repeated calls from stacking duplicate columns, and it
            // also drops any designer-created columns.
            dataGridViewRecords.Columns.Clear();
            // The array order sets the on-screen order, which differs from the declaration order.
            // Reader and antenna IDs sit right after the import time and before the record type.
            // The fixed widths sum to 82+92+135+78+80+90+75+200+120+130 = 1082 pixels before the
            // row header.
            dataGridViewRecords.Columns.AddRange(new DataGridViewColumn[] { 
                Column_RdrDate,
                Column_RdrTime,
                Column_ImportTime,
                Column_ReaderID,
                Column_AntennaID,
                Column_Type,
                Column_Duplicate,
                Column_Record,
                Column_HexTagID,
                Column_DecTagID,
            });
        }

#endregion

    }
}

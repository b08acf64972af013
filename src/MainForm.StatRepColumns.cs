/*
 * Builds every column of the main form's status-report grid in one method. The first seven columns
 * bind separate record fields (ReaderTime twice, ImportTime, ReaderID, AntennaID, Type and
 * Duplicate) and can be sorted. The other 58 all bind Record, cannot be sorted, and differ only in
 * Name, header, width and sizing. The method replaces the grid's columns, so any code that reads
 * these cells by name or by index must match the Names and the AddRange order set here. Apart from
 * its local columns it touches only dataGridViewStatReps and the shared dataGridViewCellStyle2Hex.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BioLogViewer;
using global::BioLogViewer.Properties;

namespace BioLogViewer
{
	public partial class MainForm : System.Windows.Forms.Form
	{
        #region DATA GRID STUFF

        /// <summary>
        /// Builds every column of the status-report grid in code, then replaces the grid's columns
        /// in one step. Every column is read-only. Most columns have a fixed width with auto-size
        /// off; the per-antenna columns and the sensor columns at the end size to their headers
        /// instead. On-screen order comes from the array passed to AddRange, not from the order of
        /// the blocks below.
        /// </summary>
        private void CreateStatRepsListColumns()
        {
            // This one style object is shared by the Reader ID and Antenna ID columns, so any
            // change to it shows in both. "X2" is a hex format with at least two digits: 10 shows
            // as 0A and 300 as 12C. It only affects integer values; other value types ignore it.
            dataGridViewCellStyle2Hex.Format = "X2";

            // This column and the next both bind ReaderTime and both carry the Name "ReaderTime".
            // A lookup by that name finds only one of them, so anything that has to tell them
            // apart must use the index or the object reference.
            DataGridViewTextBoxColumn dataGridViewTextBoxColumnReaderDate = new DataGridViewTextBoxColumn();
            // With AutoSizeMode None, the Width below is the real starting width.
            dataGridViewTextBoxColumnReaderDate.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            // This column and Reader Time both receive the same ReaderTime value. Nothing in this
            // method gives either of them a Format, so the settings made here differ only in
            // header text and width, 82 against 92.
            dataGridViewTextBoxColumnReaderDate.DataPropertyName = "ReaderTime";
            dataGridViewTextBoxColumnReaderDate.HeaderText = "Reader Date";
            // A lookup by the Name "ReaderTime" stops at the first matching column. After the
            // AddRange below, that is this Reader Date column at index 0, so the Reader Time
            // column at index 1 has to be reached by its index or its reference.
            dataGridViewTextBoxColumnReaderDate.Name = "ReaderTime";
            // Every column in this method is read-only, so no cell enters edit mode and nothing
            // typed into the grid is written back through these columns to the bound rows.
            dataGridViewTextBoxColumnReaderDate.ReadOnly = true;
            // Automatic sorting works on the columns bound to plain properties. The "Record"
            // columns further down turn it off.
            dataGridViewTextBoxColumnReaderDate.SortMode = DataGridViewColumnSortMode.Automatic;
            dataGridViewTextBoxColumnReaderDate.Width = 82;

            // Reader Time repeats the Reader Date settings apart from header and width. Both
            // columns sort on the same bound ReaderTime value, so clicking either header gives the
            // same row order.
            DataGridViewTextBoxColumn dataGridViewTextBoxColumnReaderTime = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnReaderTime.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewTextBoxColumnReaderTime.DataPropertyName = "ReaderTime";
            dataGridViewTextBoxColumnReaderTime.HeaderText = "Reader Time";
            // The grid accepts two columns with the same Name, so adding this one does not fail.
            // It only leaves the name pointing at the earlier column.
            dataGridViewTextBoxColumnReaderTime.Name = "ReaderTime";
            dataGridViewTextBoxColumnReaderTime.ReadOnly = true;
            // Automatic lets a header click sort the rows and show the sort glyph, and a second
            // click on the same header reverses the direction. The other field columns up to
            // Duplicate behave the same way.
            dataGridViewTextBoxColumnReaderTime.SortMode = DataGridViewColumnSortMode.Automatic;
            dataGridViewTextBoxColumnReaderTime.Width = 92;

            // Imported Date/Time is the widest fixed column at 135 pixels, against 82 and 92 for
            // the two reader columns. It sits at index 2.
            DataGridViewTextBoxColumn dataGridViewTextBoxColumnImportDate = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnImportDate.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            // Import time comes from its own property, so it can differ from the reader's own
            // clock.
            dataGridViewTextBoxColumnImportDate.DataPropertyName = "ImportTime";
            dataGridViewTextBoxColumnImportDate.HeaderText = "Imported Date/Time";
            // No other column uses the Name "ImportTime", so a lookup by it always finds this
            // column at index 2.
            dataGridViewTextBoxColumnImportDate.Name = "ImportTime";
            dataGridViewTextBoxColumnImportDate.ReadOnly = true;
            // On a bound grid, an Automatic sort asks the data source to sort on the
            // DataPropertyName, here ImportTime, not on the text shown in the cells.
            dataGridViewTextBoxColumnImportDate.SortMode = DataGridViewColumnSortMode.Automatic;
            dataGridViewTextBoxColumnImportDate.Width = 135;

            DataGridViewTextBoxColumn dataGridViewTextBoxColumnReaderID = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnReaderID.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            // The hex style applies only when the bound ReaderID value is an integer type. A value
            // that is already text passes through without the format.
            dataGridViewTextBoxColumnReaderID.DefaultCellStyle = dataGridViewCellStyle2Hex;
            // With the shared X2 style, a bound ReaderID of 26 shows as 1A and a value of 5 shows
            // as 05. Only the display changes; the bound value is left as it is.
            dataGridViewTextBoxColumnReaderID.DataPropertyName = "ReaderID";
            dataGridViewTextBoxColumnReaderID.HeaderText = "Reader ID";
            // Name "ReaderID" is unique in the grid, so a lookup by it finds index 3. Renaming it
            // breaks any code that fetches the column or its cells by that string.
            dataGridViewTextBoxColumnReaderID.Name = "ReaderID";
            dataGridViewTextBoxColumnReaderID.ReadOnly = true;
            // Sorting uses the bound numbers, not the hex text. For values up to 255, which two
            // hex digits cover, the two orders agree: 09, then 0A, then 10.
            dataGridViewTextBoxColumnReaderID.SortMode = DataGridViewColumnSortMode.Automatic;
            dataGridViewTextBoxColumnReaderID.Width = 78;

            DataGridViewTextBoxColumn dataGridViewTextBoxColumnAntennaID = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnAntennaID.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            // Shares the same style instance as the Reader ID column.
            dataGridViewTextBoxColumnAntennaID.DefaultCellStyle = dataGridViewCellStyle2Hex;
            // Antenna ID sits at index 4, right after Reader ID at 3. The two hex columns are 80
            // and 78 pixels wide.
            dataGridViewTextBoxColumnAntennaID.DataPropertyName = "AntennaID";
            dataGridViewTextBoxColumnAntennaID.HeaderText = "Antenna ID";
            // Name "AntennaID" is unique, so a lookup by it finds index 4.
            dataGridViewTextBoxColumnAntennaID.Name = "AntennaID";
            dataGridViewTextBoxColumnAntennaID.ReadOnly = true;
            dataGridViewTextBoxColumnAntennaID.SortMode = DataGridViewColumnSortMode.Automatic;
            dataGridViewTextBoxColumnAntennaID.Width = 80;

            // Record Type gets no style, so its bound Type value is shown with the default text
            // conversion, unlike the two hex columns before it.
            DataGridViewTextBoxColumn dataGridViewTextBoxColumnRecordType = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnRecordType.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewTextBoxColumnRecordType.DataPropertyName = "Type";
            dataGridViewTextBoxColumnRecordType.HeaderText = "Record Type";
            // Name "Type" is unique in this grid and finds index 5. Record Type is the last field
            // column before Duplicate.
            dataGridViewTextBoxColumnRecordType.Name = "Type";
            dataGridViewTextBoxColumnRecordType.ReadOnly = true;
            dataGridViewTextBoxColumnRecordType.SortMode = DataGridViewColumnSortMode.Automatic;
            dataGridViewTextBoxColumnRecordType.Width = 90;

            // Duplicate uses a text box column rather than a check box column, so its bool value
            // shows as text such as True or False. An ascending sort puts False before True.
            DataGridViewTextBoxColumn dataGridViewTextBoxColumnDuplicate = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnDuplicate.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            // The Duplicate flag is bound directly, so it can be sorted like the columns above.
            dataGridViewTextBoxColumnDuplicate.DataPropertyName = "Duplicate";
            dataGridViewTextBoxColumnDuplicate.HeaderText = "Duplicate";
            // Name "Duplicate" finds index 6, the last of the seven field columns and the last
            // sortable one. Every column after it is NotSortable.
            dataGridViewTextBoxColumnDuplicate.Name = "Duplicate";
            dataGridViewTextBoxColumnDuplicate.ReadOnly = true;
            dataGridViewTextBoxColumnDuplicate.SortMode = DataGridViewColumnSortMode.Automatic;
            dataGridViewTextBoxColumnDuplicate.Width = 75;

            // Connected is the first of the 58 columns that share one bound value. After AddRange
            // it sits at index 7, and these shared-value columns fill every index from 7 to 64.
            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_Connected = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_Connected.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            // From here on, every column binds the whole "Record" property, so the cell value is
            // the same object in each of these columns. Only the column Name tells them apart, so
            // a rename changes which column any name-based lookup finds.
            dataGridViewTextBoxColumnStatRep_Connected.DataPropertyName = "Record";
            dataGridViewTextBoxColumnStatRep_Connected.HeaderText = "Connected";
            // Every one of the 58 Record columns has a Name beginning with StatRep_, and none of
            // the seven field columns does, so that prefix alone tells which group a Name belongs
            // to.
            dataGridViewTextBoxColumnStatRep_Connected.Name = "StatRep_Connected";
            dataGridViewTextBoxColumnStatRep_Connected.ReadOnly = true;
            // NotSortable applies to all the "Record" columns. Sorting would compare the whole
            // record object, not the single field the column shows.
            dataGridViewTextBoxColumnStatRep_Connected.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 70 pixels is the width of almost every fixed Record column. Active Sequence at 100
            // is the only other fixed width among them.
            dataGridViewTextBoxColumnStatRep_Connected.Width = 70;

            // This column is created here but placed after Sync. In when added to the grid, so
            // moving this block does not move the column on screen.
            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_ReaderMode = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_ReaderMode.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            // Same bound object as the other StatRep columns. The Name below is what tells this
            // one apart.
            dataGridViewTextBoxColumnStatRep_ReaderMode.DataPropertyName = "Record";
            // The header says Scan Mode while the Name says ReaderMode. A lookup needs
            // "StatRep_ReaderMode"; the user sees only the header text.
            dataGridViewTextBoxColumnStatRep_ReaderMode.HeaderText = "Scan Mode";
            dataGridViewTextBoxColumnStatRep_ReaderMode.Name = "StatRep_ReaderMode";
            dataGridViewTextBoxColumnStatRep_ReaderMode.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_ReaderMode.SortMode = DataGridViewColumnSortMode.NotSortable;
            // After AddRange this column sits at index 13, between Sync. In at 12 and Det. Counter
            // at 14.
            dataGridViewTextBoxColumnStatRep_ReaderMode.Width = 70;

            // Tuning State takes index 8, directly after Connected, because Reader Mode, which is
            // created between them, is placed later in the AddRange array.
            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_TuneState = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_TuneState.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewTextBoxColumnStatRep_TuneState.DataPropertyName = "Record";
            dataGridViewTextBoxColumnStatRep_TuneState.HeaderText = "Tuning State";
            dataGridViewTextBoxColumnStatRep_TuneState.Name = "StatRep_TuneState";
            dataGridViewTextBoxColumnStatRep_TuneState.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_TuneState.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_TuneState.Width = 70;

            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_DynTun = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_DynTun.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewTextBoxColumnStatRep_DynTun.DataPropertyName = "Record";
            // The header and the Name shorten the words differently, "Dyn. Tuning" against
            // "StatRep_DynTun"; lookups match only the Name. The column sits at index 9.
            dataGridViewTextBoxColumnStatRep_DynTun.HeaderText = "Dyn. Tuning";
            dataGridViewTextBoxColumnStatRep_DynTun.Name = "StatRep_DynTun";
            dataGridViewTextBoxColumnStatRep_DynTun.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_DynTun.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_DynTun.Width = 70;

            // Net. Mode sits at index 10 and Sync. Mode at 11, the same order as their blocks
            // here.
            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_NetworkMode = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_NetworkMode.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewTextBoxColumnStatRep_NetworkMode.DataPropertyName = "Record";
            dataGridViewTextBoxColumnStatRep_NetworkMode.HeaderText = "Net. Mode";
            dataGridViewTextBoxColumnStatRep_NetworkMode.Name = "StatRep_NetworkMode";
            dataGridViewTextBoxColumnStatRep_NetworkMode.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_NetworkMode.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_NetworkMode.Width = 70;

            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_SyncMode = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_SyncMode.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewTextBoxColumnStatRep_SyncMode.DataPropertyName = "Record";
            dataGridViewTextBoxColumnStatRep_SyncMode.HeaderText = "Sync. Mode";
            dataGridViewTextBoxColumnStatRep_SyncMode.Name = "StatRep_SyncMode";
            dataGridViewTextBoxColumnStatRep_SyncMode.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_SyncMode.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_SyncMode.Width = 70;

            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_DetecCounter = new DataGridViewTextBoxColumn();
            // Bound like the rest to the full record.
            dataGridViewTextBoxColumnStatRep_DetecCounter.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewTextBoxColumnStatRep_DetecCounter.DataPropertyName = "Record";
            dataGridViewTextBoxColumnStatRep_DetecCounter.HeaderText = "Det. Counter";
            // The Name is "StatRep_DetCounter", which does not match the variable's spelling.
            // Name-based lookups must use the Name string as written.
            dataGridViewTextBoxColumnStatRep_DetecCounter.Name = "StatRep_DetCounter";
            dataGridViewTextBoxColumnStatRep_DetecCounter.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_DetecCounter.SortMode = DataGridViewColumnSortMode.NotSortable;
            // Det. Counter ends up at index 14, the first column after the moved Reader Mode
            // column.
            dataGridViewTextBoxColumnStatRep_DetecCounter.Width = 70;

            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_SyncIn = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_SyncIn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewTextBoxColumnStatRep_SyncIn.DataPropertyName = "Record";
            // Sync. In sits at index 12. The AddRange array places Reader Mode right after it, so
            // moving this column in the array also separates it from Reader Mode.
            dataGridViewTextBoxColumnStatRep_SyncIn.HeaderText = "Sync. In";
            dataGridViewTextBoxColumnStatRep_SyncIn.Name = "StatRep_SyncIn";
            dataGridViewTextBoxColumnStatRep_SyncIn.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_SyncIn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_SyncIn.Width = 70;

            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_MemUsage = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_MemUsage.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewTextBoxColumnStatRep_MemUsage.DataPropertyName = "Record";
            // Header promises a percentage; the value shown comes from the bound record.
            dataGridViewTextBoxColumnStatRep_MemUsage.HeaderText = "Mem. Used (%)";
            dataGridViewTextBoxColumnStatRep_MemUsage.Name = "StatRep_MemUsage";
            dataGridViewTextBoxColumnStatRep_MemUsage.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_MemUsage.SortMode = DataGridViewColumnSortMode.NotSortable;
            // Index 15. The memory columns run from here to index 19 and alternate percentages and
            // counts: Mem. Used (%), Tags In Memory, Tag Mem. Used (%), Stat.Rep.In Memory and
            // Stat.Rep.Mem.Used (%).
            dataGridViewTextBoxColumnStatRep_MemUsage.Width = 70;

            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_TagsMemCount = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_TagsMemCount.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewTextBoxColumnStatRep_TagsMemCount.DataPropertyName = "Record";
            // Tags In Memory is a count with no unit in its header, unlike the percentage columns
            // on either side of it at 15 and 17.
            dataGridViewTextBoxColumnStatRep_TagsMemCount.HeaderText = "Tags In Memory";
            dataGridViewTextBoxColumnStatRep_TagsMemCount.Name = "StatRep_TagsMemCount";
            dataGridViewTextBoxColumnStatRep_TagsMemCount.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_TagsMemCount.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_TagsMemCount.Width = 70;

            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_TagsMemUsage = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_TagsMemUsage.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewTextBoxColumnStatRep_TagsMemUsage.DataPropertyName = "Record";
            dataGridViewTextBoxColumnStatRep_TagsMemUsage.HeaderText = "Tag Mem. Used (%)";
            dataGridViewTextBoxColumnStatRep_TagsMemUsage.Name = "StatRep_TagsMemUsage";
            dataGridViewTextBoxColumnStatRep_TagsMemUsage.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_TagsMemUsage.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_TagsMemUsage.Width = 70;

            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_StatRepMemCount = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_StatRepMemCount.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewTextBoxColumnStatRep_StatRepMemCount.DataPropertyName = "Record";
            // The header "Stat.Rep.In Memory" is shown exactly as written, with no spaces after
            // the periods. It sits at index 18.
            dataGridViewTextBoxColumnStatRep_StatRepMemCount.HeaderText = "Stat.Rep.In Memory";
            dataGridViewTextBoxColumnStatRep_StatRepMemCount.Name = "StatRep_StatRepMemCount";
            dataGridViewTextBoxColumnStatRep_StatRepMemCount.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_StatRepMemCount.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_StatRepMemCount.Width = 70;

            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_StatRepMemUsage = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_StatRepMemUsage.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewTextBoxColumnStatRep_StatRepMemUsage.DataPropertyName = "Record";
            // Index 19, the last memory column; the voltage and temperature columns follow from
            // index 20.
            dataGridViewTextBoxColumnStatRep_StatRepMemUsage.HeaderText = "Stat.Rep.Mem.Used (%)";
            dataGridViewTextBoxColumnStatRep_StatRepMemUsage.Name = "StatRep_StatRepMemUsage";
            dataGridViewTextBoxColumnStatRep_StatRepMemUsage.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_StatRepMemUsage.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_StatRepMemUsage.Width = 70;

            // Created before the voltage blocks, but added after Batt. Voltage in the AddRange
            // array.
            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_Temperature = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_Temperature.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewTextBoxColumnStatRep_Temperature.DataPropertyName = "Record";
            // The header gives degrees Celsius, the unit also used by the Air and Water
            // Temperature columns at indices 56 and 58.
            dataGridViewTextBoxColumnStatRep_Temperature.HeaderText = "Reader Temperature (C)";
            dataGridViewTextBoxColumnStatRep_Temperature.Name = "StatRep_Temperature";
            dataGridViewTextBoxColumnStatRep_Temperature.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_Temperature.SortMode = DataGridViewColumnSortMode.NotSortable;
            // After AddRange this column sits at index 21, between Batt. Voltage at 20 and Input
            // Voltage at 22.
            dataGridViewTextBoxColumnStatRep_Temperature.Width = 70;

            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_VoltageBatt = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_VoltageBatt.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewTextBoxColumnStatRep_VoltageBatt.DataPropertyName = "Record";
            // Batt. Voltage has no unit in its header, while the Input and Ex. Voltage columns
            // beside it show (V).
            dataGridViewTextBoxColumnStatRep_VoltageBatt.HeaderText = "Batt. Voltage";
            // The Name says "BatteryVolt" while the variable says "VoltageBatt". The Name is the
            // key that counts.
            dataGridViewTextBoxColumnStatRep_VoltageBatt.Name = "StatRep_BatteryVolt";
            dataGridViewTextBoxColumnStatRep_VoltageBatt.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_VoltageBatt.SortMode = DataGridViewColumnSortMode.NotSortable;
            // Index 20, the column right after Stat.Rep.Mem.Used at 19.
            dataGridViewTextBoxColumnStatRep_VoltageBatt.Width = 70;

            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_VoltageIn = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_VoltageIn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewTextBoxColumnStatRep_VoltageIn.DataPropertyName = "Record";
            dataGridViewTextBoxColumnStatRep_VoltageIn.HeaderText = "Input Voltage (V)";
            // The Name "StatRep_InputVolt" differs from the variable name.
            dataGridViewTextBoxColumnStatRep_VoltageIn.Name = "StatRep_InputVolt";
            dataGridViewTextBoxColumnStatRep_VoltageIn.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_VoltageIn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // Index 22; Ex. Voltage follows at 23, and both keep the fixed 70 pixels.
            dataGridViewTextBoxColumnStatRep_VoltageIn.Width = 70;

            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_VoltageEx = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_VoltageEx.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewTextBoxColumnStatRep_VoltageEx.DataPropertyName = "Record";
            dataGridViewTextBoxColumnStatRep_VoltageEx.HeaderText = "Ex. Voltage (V)";
            // The Name "StatRep_ExciterVolt" differs from the variable name.
            dataGridViewTextBoxColumnStatRep_VoltageEx.Name = "StatRep_ExciterVolt";
            dataGridViewTextBoxColumnStatRep_VoltageEx.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_VoltageEx.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_VoltageEx.Width = 70;

            // A single current column for the record, separate from the six per-antenna current
            // columns added later.
            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_AntennaCurrent = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_AntennaCurrent.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewTextBoxColumnStatRep_AntennaCurrent.DataPropertyName = "Record";
            // Index 24. The six per-antenna current columns start 14 places later, at index 38.
            dataGridViewTextBoxColumnStatRep_AntennaCurrent.HeaderText = "Ant. Current (A)";
            dataGridViewTextBoxColumnStatRep_AntennaCurrent.Name = "StatRep_AntennaCurrent";
            dataGridViewTextBoxColumnStatRep_AntennaCurrent.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_AntennaCurrent.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_AntennaCurrent.Width = 70;

            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_VELevel = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_VELevel.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewTextBoxColumnStatRep_VELevel.DataPropertyName = "Record";
            // VE Level sits at index 25 and Caps at 26, both fixed at 70 pixels.
            dataGridViewTextBoxColumnStatRep_VELevel.HeaderText = "VE Level";
            dataGridViewTextBoxColumnStatRep_VELevel.Name = "StatRep_VELevel";
            dataGridViewTextBoxColumnStatRep_VELevel.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_VELevel.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_VELevel.Width = 70;

            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_Caps = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_Caps.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewTextBoxColumnStatRep_Caps.DataPropertyName = "Record";
            // Caps, like Phase and Rel. Phase after it, has no unit in its header.
            dataGridViewTextBoxColumnStatRep_Caps.HeaderText = "Caps";
            dataGridViewTextBoxColumnStatRep_Caps.Name = "StatRep_Caps";
            dataGridViewTextBoxColumnStatRep_Caps.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_Caps.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_Caps.Width = 70;

            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_Phase = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_Phase.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            // Phase at index 27 and Rel. Phase at 28 each give one value for the whole record. The
            // six per-antenna relative phase columns come later, at indices 44 to 49.
            dataGridViewTextBoxColumnStatRep_Phase.DataPropertyName = "Record";
            dataGridViewTextBoxColumnStatRep_Phase.HeaderText = "Phase";
            dataGridViewTextBoxColumnStatRep_Phase.Name = "StatRep_Phase";
            dataGridViewTextBoxColumnStatRep_Phase.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_Phase.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_Phase.Width = 70;

            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_RelPhase = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_RelPhase.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewTextBoxColumnStatRep_RelPhase.DataPropertyName = "Record";
            dataGridViewTextBoxColumnStatRep_RelPhase.HeaderText = "Rel. Phase";
            dataGridViewTextBoxColumnStatRep_RelPhase.Name = "StatRep_RelPhase";
            dataGridViewTextBoxColumnStatRep_RelPhase.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_RelPhase.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_RelPhase.Width = 70;

            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_Signal = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_Signal.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewTextBoxColumnStatRep_Signal.DataPropertyName = "Record";
            // Sig. Level is in percent and sits at index 29, while Noise Level at 30 and Noise
            // Peak at 31 are in volts by their headers.
            dataGridViewTextBoxColumnStatRep_Signal.HeaderText = "Sig. Level (%)";
            dataGridViewTextBoxColumnStatRep_Signal.Name = "StatRep_Signal";
            dataGridViewTextBoxColumnStatRep_Signal.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_Signal.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_Signal.Width = 70;

            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_Noise = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_Noise.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewTextBoxColumnStatRep_Noise.DataPropertyName = "Record";
            dataGridViewTextBoxColumnStatRep_Noise.HeaderText = "Noise Level (V)";
            dataGridViewTextBoxColumnStatRep_Noise.Name = "StatRep_Noise";
            dataGridViewTextBoxColumnStatRep_Noise.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_Noise.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_Noise.Width = 70;

            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_NoisePk = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_NoisePk.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewTextBoxColumnStatRep_NoisePk.DataPropertyName = "Record";
            dataGridViewTextBoxColumnStatRep_NoisePk.HeaderText = "Noise Peak (V)";
            dataGridViewTextBoxColumnStatRep_NoisePk.Name = "StatRep_NoisePk";
            dataGridViewTextBoxColumnStatRep_NoisePk.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_NoisePk.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_NoisePk.Width = 70;

            // Wider than its neighbours, at 100.
            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_Sequence = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_Sequence.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewTextBoxColumnStatRep_Sequence.DataPropertyName = "Record";
            // Active Sequence sits at index 32, just before the five alarm columns.
            dataGridViewTextBoxColumnStatRep_Sequence.HeaderText = "Active Sequence";
            dataGridViewTextBoxColumnStatRep_Sequence.Name = "StatRep_Sequence";
            dataGridViewTextBoxColumnStatRep_Sequence.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_Sequence.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_Sequence.Width = 100;

            // Five alarm columns, numbered 1 to 5. Each has its own Name, but they all bind the
            // same property.
            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_Alarm1 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_Alarm1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewTextBoxColumnStatRep_Alarm1.DataPropertyName = "Record";
            // Alarm 1 to Alarm 5 take indices 33 to 37 in order, so the column index minus 32
            // gives the alarm number: for Alarm 4, 36 - 32 = 4.
            dataGridViewTextBoxColumnStatRep_Alarm1.HeaderText = "Alarm 1";
            dataGridViewTextBoxColumnStatRep_Alarm1.Name = "StatRep_Alarm1";
            dataGridViewTextBoxColumnStatRep_Alarm1.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_Alarm1.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_Alarm1.Width = 70;

            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_Alarm2 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_Alarm2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewTextBoxColumnStatRep_Alarm2.DataPropertyName = "Record";
            dataGridViewTextBoxColumnStatRep_Alarm2.HeaderText = "Alarm 2";
            dataGridViewTextBoxColumnStatRep_Alarm2.Name = "StatRep_Alarm2";
            dataGridViewTextBoxColumnStatRep_Alarm2.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_Alarm2.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_Alarm2.Width = 70;

            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_Alarm3 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_Alarm3.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewTextBoxColumnStatRep_Alarm3.DataPropertyName = "Record";
            dataGridViewTextBoxColumnStatRep_Alarm3.HeaderText = "Alarm 3";
            dataGridViewTextBoxColumnStatRep_Alarm3.Name = "StatRep_Alarm3";
            dataGridViewTextBoxColumnStatRep_Alarm3.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_Alarm3.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_Alarm3.Width = 70;

            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_Alarm4 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_Alarm4.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewTextBoxColumnStatRep_Alarm4.DataPropertyName = "Record";
            dataGridViewTextBoxColumnStatRep_Alarm4.HeaderText = "Alarm 4";
            dataGridViewTextBoxColumnStatRep_Alarm4.Name = "StatRep_Alarm4";
            dataGridViewTextBoxColumnStatRep_Alarm4.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_Alarm4.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_Alarm4.Width = 70;

            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_Alarm5 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_Alarm5.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewTextBoxColumnStatRep_Alarm5.DataPropertyName = "Record";
            dataGridViewTextBoxColumnStatRep_Alarm5.HeaderText = "Alarm 5";
            dataGridViewTextBoxColumnStatRep_Alarm5.Name = "StatRep_Alarm5";
            dataGridViewTextBoxColumnStatRep_Alarm5.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_Alarm5.SortMode = DataGridViewColumnSortMode.NotSortable;
            // Alarm 5 is the last fixed-width column. The seven field columns take 632 pixels
            // (82+92+135+78+80+90+75), and 30 Record columns at 70 plus Active Sequence at 100 add
            // 2200 more, so 2832 pixels come before the first header-sized column.
            dataGridViewTextBoxColumnStatRep_Alarm5.Width = 70;

            // From here on, AutoSizeMode ColumnHeader makes each column fit its header text. The
            // Width set below is overridden, so changing it has no visible effect unless the mode
            // goes back to None.
            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_Antenna1Current = new DataGridViewTextBoxColumn();
            // Header-based sizing ignores cell contents, so a value wider than the header text is
            // clipped.
            dataGridViewTextBoxColumnStatRep_Antenna1Current.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewTextBoxColumnStatRep_Antenna1Current.DataPropertyName = "Record";
            // Antenna N Current lands at index 37 + N, so Antenna 1 sits at 38 and Antenna 6 at
            // 43.
            dataGridViewTextBoxColumnStatRep_Antenna1Current.HeaderText = "Antenna 1 Current (A)";
            // ColumnHeader sizing needs the grid's column headers to be visible. While a column in
            // the grid uses this mode, hiding the column headers makes the grid throw
            // InvalidOperationException.
            dataGridViewTextBoxColumnStatRep_Antenna1Current.Name = "StatRep_Antenna1Current";
            dataGridViewTextBoxColumnStatRep_Antenna1Current.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_Antenna1Current.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_Antenna1Current.Width = 70;

            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_Antenna2Current = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_Antenna2Current.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewTextBoxColumnStatRep_Antenna2Current.DataPropertyName = "Record";
            dataGridViewTextBoxColumnStatRep_Antenna2Current.HeaderText = "Antenna 2 Current (A)";
            dataGridViewTextBoxColumnStatRep_Antenna2Current.Name = "StatRep_Antenna2Current";
            dataGridViewTextBoxColumnStatRep_Antenna2Current.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_Antenna2Current.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_Antenna2Current.Width = 70;

            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_Antenna3Current = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_Antenna3Current.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewTextBoxColumnStatRep_Antenna3Current.DataPropertyName = "Record";
            // Antenna 3 Current, at 37 + 3 = 40, keeps the same settings; only the digit in the
            // header and the Name changes from one antenna to the next.
            dataGridViewTextBoxColumnStatRep_Antenna3Current.HeaderText = "Antenna 3 Current (A)";
            dataGridViewTextBoxColumnStatRep_Antenna3Current.Name = "StatRep_Antenna3Current";
            dataGridViewTextBoxColumnStatRep_Antenna3Current.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_Antenna3Current.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_Antenna3Current.Width = 70;

            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_Antenna4Current = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_Antenna4Current.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewTextBoxColumnStatRep_Antenna4Current.DataPropertyName = "Record";
            dataGridViewTextBoxColumnStatRep_Antenna4Current.HeaderText = "Antenna 4 Current (A)";
            dataGridViewTextBoxColumnStatRep_Antenna4Current.Name = "StatRep_Antenna4Current";
            dataGridViewTextBoxColumnStatRep_Antenna4Current.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_Antenna4Current.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_Antenna4Current.Width = 70;

            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_Antenna5Current = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_Antenna5Current.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewTextBoxColumnStatRep_Antenna5Current.DataPropertyName = "Record";
            dataGridViewTextBoxColumnStatRep_Antenna5Current.HeaderText = "Antenna 5 Current (A)";
            dataGridViewTextBoxColumnStatRep_Antenna5Current.Name = "StatRep_Antenna5Current";
            dataGridViewTextBoxColumnStatRep_Antenna5Current.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_Antenna5Current.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_Antenna5Current.Width = 70;

            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_Antenna6Current = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_Antenna6Current.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewTextBoxColumnStatRep_Antenna6Current.DataPropertyName = "Record";
            dataGridViewTextBoxColumnStatRep_Antenna6Current.HeaderText = "Antenna 6 Current (A)";
            dataGridViewTextBoxColumnStatRep_Antenna6Current.Name = "StatRep_Antenna6Current";
            dataGridViewTextBoxColumnStatRep_Antenna6Current.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_Antenna6Current.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_Antenna6Current.Width = 70;

            // Relative phase for each of antennas 1 to 6, with the same binding and sizing as the
            // per-antenna current columns.
            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_Antenna1RelPhase = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_Antenna1RelPhase.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewTextBoxColumnStatRep_Antenna1RelPhase.DataPropertyName = "Record";
            // Antenna N Rel.Phase lands at index 43 + N, from 44 for antenna 1 to 49 for antenna
            // 6.
            dataGridViewTextBoxColumnStatRep_Antenna1RelPhase.HeaderText = "Antenna 1 Rel.Phase";
            dataGridViewTextBoxColumnStatRep_Antenna1RelPhase.Name = "StatRep_Antenna1RelPhase";
            dataGridViewTextBoxColumnStatRep_Antenna1RelPhase.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_Antenna1RelPhase.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_Antenna1RelPhase.Width = 70;

            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_Antenna2RelPhase = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_Antenna2RelPhase.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewTextBoxColumnStatRep_Antenna2RelPhase.DataPropertyName = "Record";
            // These headers write Rel.Phase with no space after the period, unlike the summary
            // "Rel. Phase" header at index 28, and the Names leave the period out altogether.
            dataGridViewTextBoxColumnStatRep_Antenna2RelPhase.HeaderText = "Antenna 2 Rel.Phase";
            dataGridViewTextBoxColumnStatRep_Antenna2RelPhase.Name = "StatRep_Antenna2RelPhase";
            dataGridViewTextBoxColumnStatRep_Antenna2RelPhase.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_Antenna2RelPhase.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_Antenna2RelPhase.Width = 70;

            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_Antenna3RelPhase = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_Antenna3RelPhase.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewTextBoxColumnStatRep_Antenna3RelPhase.DataPropertyName = "Record";
            dataGridViewTextBoxColumnStatRep_Antenna3RelPhase.HeaderText = "Antenna 3 Rel.Phase";
            dataGridViewTextBoxColumnStatRep_Antenna3RelPhase.Name = "StatRep_Antenna3RelPhase";
            dataGridViewTextBoxColumnStatRep_Antenna3RelPhase.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_Antenna3RelPhase.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_Antenna3RelPhase.Width = 70;

            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_Antenna4RelPhase = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_Antenna4RelPhase.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewTextBoxColumnStatRep_Antenna4RelPhase.DataPropertyName = "Record";
            dataGridViewTextBoxColumnStatRep_Antenna4RelPhase.HeaderText = "Antenna 4 Rel.Phase";
            dataGridViewTextBoxColumnStatRep_Antenna4RelPhase.Name = "StatRep_Antenna4RelPhase";
            dataGridViewTextBoxColumnStatRep_Antenna4RelPhase.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_Antenna4RelPhase.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_Antenna4RelPhase.Width = 70;

            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_Antenna5RelPhase = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_Antenna5RelPhase.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewTextBoxColumnStatRep_Antenna5RelPhase.DataPropertyName = "Record";
            dataGridViewTextBoxColumnStatRep_Antenna5RelPhase.HeaderText = "Antenna 5 Rel.Phase";
            dataGridViewTextBoxColumnStatRep_Antenna5RelPhase.Name = "StatRep_Antenna5RelPhase";
            dataGridViewTextBoxColumnStatRep_Antenna5RelPhase.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_Antenna5RelPhase.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_Antenna5RelPhase.Width = 70;

            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_Antenna6RelPhase = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_Antenna6RelPhase.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewTextBoxColumnStatRep_Antenna6RelPhase.DataPropertyName = "Record";
            dataGridViewTextBoxColumnStatRep_Antenna6RelPhase.HeaderText = "Antenna 6 Rel.Phase";
            dataGridViewTextBoxColumnStatRep_Antenna6RelPhase.Name = "StatRep_Antenna6RelPhase";
            dataGridViewTextBoxColumnStatRep_Antenna6RelPhase.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_Antenna6RelPhase.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_Antenna6RelPhase.Width = 70;

            // Per-antenna noise in percent, while the summary Noise Level column is in volts.
            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_Antenna1Noise = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_Antenna1Noise.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewTextBoxColumnStatRep_Antenna1Noise.DataPropertyName = "Record";
            // Antenna N Noise lands at index 49 + N, from 50 to 55. With the current and phase
            // groups, this gives 18 per-antenna columns, six for each of three measures.
            dataGridViewTextBoxColumnStatRep_Antenna1Noise.HeaderText = "Antenna 1 Noise (%)";
            dataGridViewTextBoxColumnStatRep_Antenna1Noise.Name = "StatRep_Antenna1Noise";
            dataGridViewTextBoxColumnStatRep_Antenna1Noise.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_Antenna1Noise.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_Antenna1Noise.Width = 70;

            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_Antenna2Noise = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_Antenna2Noise.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewTextBoxColumnStatRep_Antenna2Noise.DataPropertyName = "Record";
            dataGridViewTextBoxColumnStatRep_Antenna2Noise.HeaderText = "Antenna 2 Noise (%)";
            dataGridViewTextBoxColumnStatRep_Antenna2Noise.Name = "StatRep_Antenna2Noise";
            dataGridViewTextBoxColumnStatRep_Antenna2Noise.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_Antenna2Noise.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_Antenna2Noise.Width = 70;

            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_Antenna3Noise = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_Antenna3Noise.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewTextBoxColumnStatRep_Antenna3Noise.DataPropertyName = "Record";
            dataGridViewTextBoxColumnStatRep_Antenna3Noise.HeaderText = "Antenna 3 Noise (%)";
            dataGridViewTextBoxColumnStatRep_Antenna3Noise.Name = "StatRep_Antenna3Noise";
            dataGridViewTextBoxColumnStatRep_Antenna3Noise.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_Antenna3Noise.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_Antenna3Noise.Width = 70;

            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_Antenna4Noise = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_Antenna4Noise.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewTextBoxColumnStatRep_Antenna4Noise.DataPropertyName = "Record";
            dataGridViewTextBoxColumnStatRep_Antenna4Noise.HeaderText = "Antenna 4 Noise (%)";
            dataGridViewTextBoxColumnStatRep_Antenna4Noise.Name = "StatRep_Antenna4Noise";
            dataGridViewTextBoxColumnStatRep_Antenna4Noise.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_Antenna4Noise.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_Antenna4Noise.Width = 70;

            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_Antenna5Noise = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_Antenna5Noise.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewTextBoxColumnStatRep_Antenna5Noise.DataPropertyName = "Record";
            dataGridViewTextBoxColumnStatRep_Antenna5Noise.HeaderText = "Antenna 5 Noise (%)";
            dataGridViewTextBoxColumnStatRep_Antenna5Noise.Name = "StatRep_Antenna5Noise";
            dataGridViewTextBoxColumnStatRep_Antenna5Noise.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_Antenna5Noise.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_Antenna5Noise.Width = 70;

            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_Antenna6Noise = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_Antenna6Noise.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewTextBoxColumnStatRep_Antenna6Noise.DataPropertyName = "Record";
            dataGridViewTextBoxColumnStatRep_Antenna6Noise.HeaderText = "Antenna 6 Noise (%)";
            dataGridViewTextBoxColumnStatRep_Antenna6Noise.Name = "StatRep_Antenna6Noise";
            dataGridViewTextBoxColumnStatRep_Antenna6Noise.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_Antenna6Noise.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_Antenna6Noise.Width = 70;

            // The environmental and turbidity columns also size to their headers, so their Width
            // values of 100, 80, 74 and 67 are overridden as well.
            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_AirTemperature = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_AirTemperature.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewTextBoxColumnStatRep_AirTemperature.DataPropertyName = "Record";
            // Air Temperature sits at index 56, the first of three columns whose headers carry
            // units: (C), (m) and (C).
            dataGridViewTextBoxColumnStatRep_AirTemperature.HeaderText = "Air Temperature (C)";
            dataGridViewTextBoxColumnStatRep_AirTemperature.Name = "StatRep_AirTemperature";
            dataGridViewTextBoxColumnStatRep_AirTemperature.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_AirTemperature.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_AirTemperature.Width = 100;

            // Header unit is metres.
            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_WaterLevel = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_WaterLevel.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewTextBoxColumnStatRep_WaterLevel.DataPropertyName = "Record";
            dataGridViewTextBoxColumnStatRep_WaterLevel.HeaderText = "Water Level (m)";
            dataGridViewTextBoxColumnStatRep_WaterLevel.Name = "StatRep_WaterLevel";
            dataGridViewTextBoxColumnStatRep_WaterLevel.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_WaterLevel.SortMode = DataGridViewColumnSortMode.NotSortable;
            // Index 57, between the two temperature columns.
            dataGridViewTextBoxColumnStatRep_WaterLevel.Width = 80;

            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_WaterTemperature = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_WaterTemperature.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewTextBoxColumnStatRep_WaterTemperature.DataPropertyName = "Record";
            // Index 58, the last column with a unit in its header.
            dataGridViewTextBoxColumnStatRep_WaterTemperature.HeaderText = "Water Temperature (C)";
            dataGridViewTextBoxColumnStatRep_WaterTemperature.Name = "StatRep_WaterTemperature";
            dataGridViewTextBoxColumnStatRep_WaterTemperature.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_WaterTemperature.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_WaterTemperature.Width = 100;

            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_TurbidityMean = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_TurbidityMean.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewTextBoxColumnStatRep_TurbidityMean.DataPropertyName = "Record";
            // The six turbidity columns fill indices 59 to 64, the end of the grid, in the order
            // Mean, Median, Variance, Min, Max and BES. None of them has a unit in its header.
            dataGridViewTextBoxColumnStatRep_TurbidityMean.HeaderText = "Turb. Mean";
            dataGridViewTextBoxColumnStatRep_TurbidityMean.Name = "StatRep_TurbidityMean";
            dataGridViewTextBoxColumnStatRep_TurbidityMean.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_TurbidityMean.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_TurbidityMean.Width = 70;

            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_TurbidityMedian = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_TurbidityMedian.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewTextBoxColumnStatRep_TurbidityMedian.DataPropertyName = "Record";
            dataGridViewTextBoxColumnStatRep_TurbidityMedian.HeaderText = "Turb. Median";
            dataGridViewTextBoxColumnStatRep_TurbidityMedian.Name = "StatRep_TurbidityMedian";
            dataGridViewTextBoxColumnStatRep_TurbidityMedian.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_TurbidityMedian.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_TurbidityMedian.Width = 74;

            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_TurbidityVariance = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_TurbidityVariance.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewTextBoxColumnStatRep_TurbidityVariance.DataPropertyName = "Record";
            dataGridViewTextBoxColumnStatRep_TurbidityVariance.HeaderText = "Turb. Variance";
            dataGridViewTextBoxColumnStatRep_TurbidityVariance.Name = "StatRep_TurbidityVariance";
            dataGridViewTextBoxColumnStatRep_TurbidityVariance.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_TurbidityVariance.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_TurbidityVariance.Width = 80;

            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_TurbidityMin = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_TurbidityMin.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewTextBoxColumnStatRep_TurbidityMin.DataPropertyName = "Record";
            dataGridViewTextBoxColumnStatRep_TurbidityMin.HeaderText = "Turb. Min";
            dataGridViewTextBoxColumnStatRep_TurbidityMin.Name = "StatRep_TurbidityMin";
            dataGridViewTextBoxColumnStatRep_TurbidityMin.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_TurbidityMin.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_TurbidityMin.Width = 67;

            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_TurbidityMax = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_TurbidityMax.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewTextBoxColumnStatRep_TurbidityMax.DataPropertyName = "Record";
            dataGridViewTextBoxColumnStatRep_TurbidityMax.HeaderText = "Turb. Max";
            dataGridViewTextBoxColumnStatRep_TurbidityMax.Name = "StatRep_TurbidityMax";
            dataGridViewTextBoxColumnStatRep_TurbidityMax.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_TurbidityMax.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnStatRep_TurbidityMax.Width = 67;

            // BES is kept as written in the Name and the header.
            DataGridViewTextBoxColumn dataGridViewTextBoxColumnStatRep_TurbidityBES = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnStatRep_TurbidityBES.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewTextBoxColumnStatRep_TurbidityBES.DataPropertyName = "Record";
            dataGridViewTextBoxColumnStatRep_TurbidityBES.HeaderText = "Turb. BES";
            // Index 64: the grid ends with 65 columns, so a loop over its columns runs from 0 to
            // 64.
            dataGridViewTextBoxColumnStatRep_TurbidityBES.Name = "StatRep_TurbidityBES";
            dataGridViewTextBoxColumnStatRep_TurbidityBES.ReadOnly = true;
            dataGridViewTextBoxColumnStatRep_TurbidityBES.SortMode = DataGridViewColumnSortMode.NotSortable;
            // Like every header-sized column, this one takes its width from the header text as
            // drawn. A change of header font therefore changes the total width of the grid.
            dataGridViewTextBoxColumnStatRep_TurbidityBES.Width = 67;

            // Clearing first lets this method run more than once without doubling the columns. It
            // also drops any columns set up in the designer.
            dataGridViewStatReps.Columns.Clear();
            // The array order is the display order, and it differs from the creation order above.
            // Reader Mode sits after Sync. In, and Reader Temperature sits after Batt. Voltage.
            // Reorder this array, not the blocks, to move a column. Any code that reads columns by
            // index depends on this order.
            dataGridViewStatReps.Columns.AddRange(new DataGridViewColumn[] {
                dataGridViewTextBoxColumnReaderDate,
                dataGridViewTextBoxColumnReaderTime,
                dataGridViewTextBoxColumnImportDate,
                dataGridViewTextBoxColumnReaderID,
                dataGridViewTextBoxColumnAntennaID,
                dataGridViewTextBoxColumnRecordType,
                dataGridViewTextBoxColumnDuplicate,
                dataGridViewTextBoxColumnStatRep_Connected,
                dataGridViewTextBoxColumnStatRep_TuneState,
                dataGridViewTextBoxColumnStatRep_DynTun,
                dataGridViewTextBoxColumnStatRep_NetworkMode,
                dataGridViewTextBoxColumnStatRep_SyncMode,
                dataGridViewTextBoxColumnStatRep_SyncIn,
                dataGridViewTextBoxColumnStatRep_ReaderMode,
                dataGridViewTextBoxColumnStatRep_DetecCounter,
                dataGridViewTextBoxColumnStatRep_MemUsage,
                dataGridViewTextBoxColumnStatRep_TagsMemCount,
                dataGridViewTextBoxColumnStatRep_TagsMemUsage,
                dataGridViewTextBoxColumnStatRep_StatRepMemCount,
                dataGridViewTextBoxColumnStatRep_StatRepMemUsage,
                dataGridViewTextBoxColumnStatRep_VoltageBatt,
                dataGridViewTextBoxColumnStatRep_Temperature,
                dataGridViewTextBoxColumnStatRep_VoltageIn,
                dataGridViewTextBoxColumnStatRep_VoltageEx,
                dataGridViewTextBoxColumnStatRep_AntennaCurrent,
                dataGridViewTextBoxColumnStatRep_VELevel,
                dataGridViewTextBoxColumnStatRep_Caps,
                dataGridViewTextBoxColumnStatRep_Phase,
                dataGridViewTextBoxColumnStatRep_RelPhase,
                dataGridViewTextBoxColumnStatRep_Signal,
                dataGridViewTextBoxColumnStatRep_Noise,
                dataGridViewTextBoxColumnStatRep_NoisePk,
                dataGridViewTextBoxColumnStatRep_Sequence,
                dataGridViewTextBoxColumnStatRep_Alarm1,
                dataGridViewTextBoxColumnStatRep_Alarm2,
                dataGridViewTextBoxColumnStatRep_Alarm3,
                dataGridViewTextBoxColumnStatRep_Alarm4,
                dataGridViewTextBoxColumnStatRep_Alarm5,
                dataGridViewTextBoxColumnStatRep_Antenna1Current,
                dataGridViewTextBoxColumnStatRep_Antenna2Current,
                dataGridViewTextBoxColumnStatRep_Antenna3Current,
                dataGridViewTextBoxColumnStatRep_Antenna4Current,
                dataGridViewTextBoxColumnStatRep_Antenna5Current,
                dataGridViewTextBoxColumnStatRep_Antenna6Current,
                dataGridViewTextBoxColumnStatRep_Antenna1RelPhase,
                dataGridViewTextBoxColumnStatRep_Antenna2RelPhase,
                dataGridViewTextBoxColumnStatRep_Antenna3RelPhase,
                dataGridViewTextBoxColumnStatRep_Antenna4RelPhase,
                dataGridViewTextBoxColumnStatRep_Antenna5RelPhase,
                dataGridViewTextBoxColumnStatRep_Antenna6RelPhase,
                dataGridViewTextBoxColumnStatRep_Antenna1Noise,
                dataGridViewTextBoxColumnStatRep_Antenna2Noise,
                dataGridViewTextBoxColumnStatRep_Antenna3Noise,
                dataGridViewTextBoxColumnStatRep_Antenna4Noise,
                dataGridViewTextBoxColumnStatRep_Antenna5Noise,
                dataGridViewTextBoxColumnStatRep_Antenna6Noise,
                dataGridViewTextBoxColumnStatRep_AirTemperature,
                dataGridViewTextBoxColumnStatRep_WaterLevel,
                dataGridViewTextBoxColumnStatRep_WaterTemperature,
                dataGridViewTextBoxColumnStatRep_TurbidityMean,
                dataGridViewTextBoxColumnStatRep_TurbidityMedian,
                dataGridViewTextBoxColumnStatRep_TurbidityVariance,
                dataGridViewTextBoxColumnStatRep_TurbidityMin,
                dataGridViewTextBoxColumnStatRep_TurbidityMax,
                dataGridViewTextBoxColumnStatRep_TurbidityBES});
        }
        #endregion
	}
}

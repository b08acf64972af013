/*
 * Lays out a grid's visible rows as a space-padded text table for a text file or the clipboard,
 * passes visible cell values to an Excel export, wires the grids when the form is built, and
 * imports log files into the data set picked in the tree view. GetFormattedRows makes two passes
 * over the same rows: the first finds each column's width and the second pads every cell to it.
 * DoExportText and DoCopyToClipboard both call it and treat an empty result as a cancel or an
 * error. Long loops report progress both in an FAction window and in a status label. Import tries
 * each reader model's parser on a line, keeps one model per reader ID, flags records already
 * present as duplicates, and then rebuilds the tree and selects the node for this import's time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BioLogViewer.Properties;


namespace BioLogViewer
{
    public partial class MainForm : Form
    {
        #region SHARED FUNCTIONS

        /// <summary>
        /// Builds a header line, a dashed separator and one line per row, each visible column
        /// padded to its widest value plus a two-space border. For example, a column headed "ID"
        /// with cells "7" and "1234" gets width 4, so the header reads "ID  " plus the border and
        /// the separator "----" plus the border. If anything throws, the builder is cleared and a
        /// message is shown, so callers get a builder of length 0 and must test for it. The status
        /// widgets are passed in, which lets the method serve any grid.
        /// </summary>
        static StringBuilder GetFormattedRows(DataGridView Export_DataGridView, bool F_Selected, ToolStripStatusLabel AStatusLabel, StatusStrip AStatusStrip, Form ParentForm, string ActionStr)
        {
            StringBuilder RetVal = new StringBuilder();

            // The progress window is modeless and owned by the caller's form. It may be disposed
            // while the loops run, so every update and the Close in finally check IsDisposed
            // first.
            FAction frmAction = new FAction(false);
            frmAction.Owner = ParentForm;
            frmAction.Text = ActionStr;
            frmAction.Show();

            try
            {
                // The border follows every column, the last one included, so each output line ends
                // in two spaces.
                string Border = "  ";
                string Prefix = "Formatting... ";
                // A width of 0 marks a hidden column, and later steps skip it. A visible column
                // starts at 1 or more, even with an empty header, so its cells are measured.
                int[] HeaderWidths = new int[Export_DataGridView.Columns.Count];
                foreach (DataGridViewColumn column in Export_DataGridView.Columns)
                {
                    if (column.Visible)
                    {
                        HeaderWidths[column.Index] = Math.Max(column.HeaderText.Length, 1);
                    }
                    else
                    {
                        HeaderWidths[column.Index] = 0;
                    }
                }
                // First pass: only the rows that will be written are measured, the selected ones
                // when F_Selected is set and all rows otherwise. This way the second pass never
                // meets a value wider than its column.
                if (F_Selected)
                {
                    int FormattingCounter = 0;
                    foreach (DataGridViewRow row in Export_DataGridView.SelectedRows)
                    {
                        // Progress updates at rows 0, 256, 512 and so on. With 1000 rows the shown
                        // values are 0, 25, 51 and 76 percent. The loop body runs only when there
                        // is at least one row, so the division never has a zero count.
                        if (FormattingCounter % 256 == 0)
                        {
                            int PrcStatus = FormattingCounter * 100 / Export_DataGridView.SelectedRows.Count;
                            if (!frmAction.IsDisposed) { frmAction.UpdateAction(Prefix, PrcStatus); }
                            AStatusLabel.Text = Prefix + PrcStatus.ToString() + "%";
                            // Update repaints the strip at once, because this loop runs on the UI
                            // thread and pumps no messages.
                            AStatusStrip.Update();
                        }
                        FormattingCounter += 1;
                        foreach (DataGridViewCell cell in row.Cells)
                        {
                            if (cell.Visible)
                            {
                                // Hidden columns keep width 0 and are skipped here. This means a
                                // cell's length never raises a hidden column into the output.
                                if (HeaderWidths[cell.ColumnIndex] > 0)
                                {
                                    int CellLength = cell.FormattedValue.ToString().Length;
                                    if (HeaderWidths[cell.ColumnIndex] < CellLength)
                                    {
                                        HeaderWidths[cell.ColumnIndex] = CellLength;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    int FormattingCounter = 0;
                    foreach (DataGridViewRow row in Export_DataGridView.Rows)
                    {
                        if (FormattingCounter % 256 == 0)
                        {
                            int PrcStatus = FormattingCounter * 100 / Export_DataGridView.Rows.Count;
                            if (!frmAction.IsDisposed) { frmAction.UpdateAction(Prefix, PrcStatus); }
                            AStatusLabel.Text = Prefix + PrcStatus.ToString() + "%";
                            AStatusStrip.Update();
                        }
                        FormattingCounter += 1;
                        foreach (DataGridViewCell cell in row.Cells)
                        {
                            if (cell.Visible)
                            {
                                if (HeaderWidths[cell.ColumnIndex] > 0)
                                {
                                    int CellLength = cell.FormattedValue.ToString().Length;
                                    if (HeaderWidths[cell.ColumnIndex] < CellLength)
                                    {
                                        HeaderWidths[cell.ColumnIndex] = CellLength;
                                    }
                                }
                            }
                        }
                    }
                }

                // Each header is padded with spaces to its column width. The separator gets one
                // dash for every padded character, so header, dashes and cells line up. No header
                // is cut, since every width is at least the header's length.
                string HeaderString = string.Empty;
                string Separator = string.Empty;
                foreach (DataGridViewColumn column in Export_DataGridView.Columns)
                {
                    if (HeaderWidths[column.Index] > 0)
                    {
                        string StrToAppend = column.HeaderText;
                        while (StrToAppend.Length < HeaderWidths[column.Index])
                        {
                            StrToAppend += " ";
                        }
                        for (int li = 0; li < StrToAppend.Length; li++)
                        {
                            Separator += "-";
                        }
                        HeaderString += StrToAppend + Border;
                        Separator += Border;
                    }
                }

                RetVal.AppendLine(HeaderString);
                RetVal.AppendLine(Separator);

                Prefix = "Copying Data... ";
                StringBuilder ACellStrBuilder = new StringBuilder();
                // Second pass. When F_Selected is set but no row is selected, neither branch runs
                // and only the header and separator are returned.
                if (F_Selected && (Export_DataGridView.SelectedRows.Count > 0))
                {
                    int CopyingCounter = 0;
                    // Selected rows are written in the reverse of the order SelectedRows
                    // enumerates them.
                    List<DataGridViewRow> Rws = Export_DataGridView.SelectedRows.Cast<DataGridViewRow>().Reverse().ToList();
                    foreach (DataGridViewRow row in Rws)
                    {
                        if (CopyingCounter % 256 == 0)
                        {
                            int PrcStatus = CopyingCounter * 100 / Rws.Count;
                            if (!frmAction.IsDisposed) { frmAction.UpdateAction(Prefix, PrcStatus); }
                            AStatusLabel.Text = Prefix + PrcStatus.ToString() + "%";
                            AStatusStrip.Update();
                        }
                        CopyingCounter += 1;
                        foreach (DataGridViewCell cell in row.Cells)
                        {
                            if (cell.Visible)
                            {
                                if (HeaderWidths[cell.ColumnIndex] > 0)
                                {
                                    // A single builder is cleared and reused for every cell, so no
                                    // new string is made for each padded value.
                                    ACellStrBuilder.Clear();
                                    ACellStrBuilder.Append(cell.FormattedValue.ToString());
                                    // This pads the cell to the width found in the first pass. A
                                    // value shorter than the header is filled out to the header's
                                    // length.
                                    while (ACellStrBuilder.Length < HeaderWidths[cell.ColumnIndex])
                                    {
                                        ACellStrBuilder.Append(' ');
                                    }
                                    RetVal.Append(ACellStrBuilder);
                                    RetVal.Append(Border);
                                }
                            }
                        }
                        // Ends the row's line after its last bordered cell.
                        RetVal.AppendLine("");
                    }
                }
                else if ((!F_Selected) && (Export_DataGridView.Rows.Count > 0))
                {
                    int CopyingCounter = 0;
                    List<DataGridViewRow> Rws = Export_DataGridView.Rows.Cast<DataGridViewRow>().ToList();
                    foreach (DataGridViewRow row in Rws)
                    {
                        if (CopyingCounter % 256 == 0)
                        {
                            int PrcStatus = CopyingCounter * 100 / Rws.Count;
                            if (!frmAction.IsDisposed) { frmAction.UpdateAction(Prefix, PrcStatus); }
                            AStatusLabel.Text = Prefix + PrcStatus.ToString() + "%";
                            AStatusStrip.Update();
                        }
                        CopyingCounter += 1;
                        foreach (DataGridViewCell cell in row.Cells)
                        {
                            if (cell.Visible)
                            {
                                if (HeaderWidths[cell.ColumnIndex] > 0)
                                {
                                    ACellStrBuilder.Clear();
                                    ACellStrBuilder.Append(cell.FormattedValue.ToString());
                                    while (ACellStrBuilder.Length < HeaderWidths[cell.ColumnIndex])
                                    {
                                        ACellStrBuilder.Append(' ');
                                    }
                                    RetVal.Append(ACellStrBuilder);
                                    RetVal.Append(Border);
                                }
                            }
                        }
                        RetVal.AppendLine("");
                    }
                }
            }
            catch
            {
                // Clearing the builder discards a partial table, so the caller writes or copies
                // nothing.
                RetVal.Clear();
                MessageBox.Show("Data export cancelled", "Data Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                // This runs whether formatting ended normally or in the catch.
                if (!frmAction.IsDisposed)
                {
                    frmAction.Close();
                }
            }
            return RetVal;
        }

        /// <summary>
        /// Collects the header text of the visible columns and, for each row, the FormattedValue of
        /// its visible cells. Both are gathered in column index order and handed to ExportToExcel.
        /// Selected rows go in reverse enumeration order, as in GetFormattedRows. Any exception,
        /// including one thrown by ExportToExcel, is reported as a cancelled export.
        /// </summary>
        private void DoExportExcel(DataGridView Export_DataGridView, bool F_Selected, ToolStripStatusLabel AStatusLabel, StatusStrip AStatusStrip, Form ParentForm, string ActionStr)
        {
            if (F_Selected)
            {
                AStatusLabel.Text = "Exporting Selected Records To Excel...";
            }
            else
            {
                AStatusLabel.Text = "Exporting All Records To Excel...";
            }
            // The label stays red after the export. Only its text is changed later by the progress
            // updates.
            AStatusLabel.ForeColor = Color.Red;
            AStatusStrip.Update();

            FAction frmAction = new FAction(false);
            frmAction.Owner = ParentForm;
            frmAction.Text = ActionStr;
            frmAction.Show();

            try
            {
                // If the selection is empty, or the grid has no rows, neither branch runs and the
                // window closes without a message.
                if (F_Selected && (Export_DataGridView.SelectedRows.Count > 0))
                {
                    int ExcelDataRows = 0;
                    string Prefix = "Exporting... ";
                    // Filtering both the columns and the cells on Visible keeps each value array
                    // aligned with ColumnNames.
                    string[] ColumnNames = Export_DataGridView.Columns.Cast<DataGridViewColumn>().Where(x => x.Visible).Select(x => x.HeaderText).ToArray();
                    object[][] CellValues = new object[Export_DataGridView.SelectedRows.Count][];
                    // The jagged array is sized to the row count, and each loop pass fills the
                    // next slot. ExcelDataRows therefore ends equal to Rows.Count.
                    List<DataGridViewRow> Rows = Export_DataGridView.SelectedRows.Cast<DataGridViewRow>().Reverse().ToList();
                    foreach (DataGridViewRow row in Rows)
                    {
                        if (ExcelDataRows % 256 == 0)
                        {
                            int PrcStatus = ExcelDataRows * 100 / Rows.Count;
                            if (!frmAction.IsDisposed) { frmAction.UpdateAction(Prefix, PrcStatus); }
                            AStatusLabel.Text = Prefix + PrcStatus.ToString() + "%";
                            AStatusStrip.Update();
                        }
                        // FormattedValue gives the text as shown in the grid rather than the bound
                        // value.
                        object[] CurItems = row.Cells.Cast<DataGridViewCell>().Where(x => x.Visible).Select(x => x.FormattedValue).ToArray();
                        CellValues[ExcelDataRows] = CurItems;
                        ExcelDataRows += 1;
                    }
                    if (ExcelDataRows > 0)
                    {
                        ExportToExcel(CellValues, ColumnNames);
                    }
                    else
                    {
                        MessageBox.Show("No data found for export", "Data Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else if ((!F_Selected) && ((Export_DataGridView.Rows.Count > 0)))
                {
                    int ExcelDataRows = 0;
                    string Prefix = "Exporting... ";
                    string[] ColumnNames = Export_DataGridView.Columns.Cast<DataGridViewColumn>().Where(x => x.Visible).Select(x => x.HeaderText).ToArray();
                    object[][] CellValues = new object[Export_DataGridView.Rows.Count][];
                    List<DataGridViewRow> Rows = Export_DataGridView.Rows.Cast<DataGridViewRow>().ToList();
                    foreach (DataGridViewRow row in Rows)
                    {
                        if (ExcelDataRows % 256 == 0)
                        {
                            int PrcStatus = ExcelDataRows * 100 / Rows.Count;
                            if (!frmAction.IsDisposed) { frmAction.UpdateAction(Prefix, PrcStatus); }
                            AStatusLabel.Text = Prefix + PrcStatus.ToString() + "%";
                            AStatusStrip.Update();
                        }
                        object[] CurItems = row.Cells.Cast<DataGridViewCell>().Where(x => x.Visible).Select(x => x.FormattedValue).ToArray();
                        CellValues[ExcelDataRows] = CurItems;
                        ExcelDataRows += 1;
                    }
                    if (ExcelDataRows > 0)
                    {
                        ExportToExcel(CellValues, ColumnNames);
                    }
                    else
                    {
                        MessageBox.Show("No data found for export", "Data Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch
            {
                MessageBox.Show("Data export cancelled", "Data Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                if (!frmAction.IsDisposed)
                {
                    frmAction.Close();
                }
            }
        }
        #endregion

        #region STATISTICAL REPORTS
        /// <summary>
        /// A cell style created with a default setup when the form is constructed.
        /// </summary>
        private DataGridViewCellStyle dataGridViewCellStyle2Hex = new DataGridViewCellStyle();

        #endregion

        public MainForm()
        {
            InitializeComponent();

            // Mono's DataGridView keeps neither its columns' binding nor a valid current row when
            // a BindingSource swaps its list, so each records grid takes the source's list itself,
            // and the stats grid shows only the columns made for it.
            DoBindGridToListOf(dataGridViewRecords, dataTableRecordsBindingSourceRecords);
            DoBindGridToListOf(dataGridViewStatReps, dataTableRecordsBindingSourceStatReps);
            // Both grids with a row context menu keep their multi-row selection across a right
            // click.
            DoKeepSelectionOnRightClick(dataGridViewRecords);
            DoKeepSelectionOnRightClick(dataGridViewStatReps);
            dataGridViewStats.AutoGenerateColumns = false;
            // The report columns' order is kept in the settings, so the user may move them.
            dataGridViewStatReps.AllowUserToOrderColumns = true;

            // The records helper is created after the grids are bound, and it receives this form.
            RecordsClass = new tRecordsClass(this);
        }

        /// <summary>
        /// Must be called once per grid, because each call adds two more handlers. Setting the
        /// source's DataSource, null included, passes it straight to the grid. List changes only
        /// force a repaint.
        /// </summary>
        private static void DoBindGridToListOf(DataGridView AGrid, BindingSource ASource)
        {
            // The grid starts unbound. It gets a list only when the source's DataSource is set
            // later.
            AGrid.DataSource = null;
            ASource.DataSourceChanged += (sender, e) => AGrid.DataSource = ASource.DataSource;
            ASource.ListChanged += (sender, e) => AGrid.Invalidate();
        }

        /// <summary>
        /// Mono's DataGridView selects the row under a right click, so the grid's menu would act on
        /// that row alone; the rows selected before the click are selected again.
        /// </summary>
        private static void DoKeepSelectionOnRightClick(DataGridView AGrid)
        {
            // Each grid gets its own snapshot, which the two handlers below capture and share.
            DataGridViewRow[] ASelectedRows = new DataGridViewRow[0];
            AGrid.MouseDown += (sender, e) =>
            {
                // Every right press replaces the snapshot with the rows selected at that moment.
                if (e.Button == MouseButtons.Right)
                    ASelectedRows = AGrid.SelectedRows.Cast<DataGridViewRow>().ToArray();
            };
            AGrid.MouseUp += (sender, e) =>
            {
                // An empty snapshot leaves whatever selection the grid made itself. A non-empty
                // one replaces it entirely.
                if (e.Button == MouseButtons.Right && ASelectedRows.Length > 0)
                {
                    AGrid.ClearSelection();
                    foreach (DataGridViewRow ARow in ASelectedRows)
                        ARow.Selected = true;
                }
            };
        }

        /// <summary>
        /// Sets the title, fills the record filter list, restores the show-units setting and hides
        /// the records status strip before starting the application. DoStartApp runs last, after
        /// the controls are set up.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // The title gets a standalone suffix whenever the update-check menu item is disabled.
            if (checkForUpdatesToolStripMenuItem.Enabled)
            {
                this.Text = tAssemblyAttributes.AssemblyDescription + " v." + tAssemblyAttributes.AssemblyVersion;
            }
            else
            {
                this.Text = tAssemblyAttributes.AssemblyDescription + " v." + tAssemblyAttributes.AssemblyVersion + " - Standalone Version";
            }
            CommonToUserTransition();

            comboBoxRecordsFilter.Items.Clear();
            // Each item holds the Type codes it admits, a filter expression over Type, and its
            // label. The first item admits codes 0 to 4 with an empty expression. Every other
            // item's expression names the same codes as its array.
            comboBoxRecordsFilter.Items.Add(new tComboBoxItem(new int[] { 0, 1, 2, 3, 4 }, "", "All Record Types"));
            comboBoxRecordsFilter.Items.Add(new tComboBoxItem(new int[] { 0 }, "Type=0", "Real Tags Only"));
            comboBoxRecordsFilter.Items.Add(new tComboBoxItem(new int[] { 0, 1 }, "(Type=0)OR(Type=1)", "Real Tags And Test Tags"));
            comboBoxRecordsFilter.Items.Add(new tComboBoxItem(new int[] { 0, 1, 4 }, "(Type=0)OR(Type=1)OR(Type=4)", "Real Tags, Test Tags And Short Status Reports"));
            comboBoxRecordsFilter.Items.Add(new tComboBoxItem(new int[] { 2 }, "(Type=2)", "Alarms"));
            comboBoxRecordsFilter.Items.Add(new tComboBoxItem(new int[] { 2, 3 }, "(Type=2)OR(Type=3)", "Messages"));
            comboBoxRecordsFilter.Items.Add(new tComboBoxItem(new int[] { 4 }, "(Type=4)", "Short Status Reports"));
            // Index 0 selects "All Record Types" at start.
            comboBoxRecordsFilter.SelectedIndex = 0;

            // The saved setting is applied to both the checkbox and the report display class, so
            // the two agree from the start.
            checkBoxStatRepsShowUnits.Checked = Properties.Settings.Default.ShowUnitsInReportsCells;
            StatRepMan.AStatRepDisplayClass.F_DisplayUnits = checkBoxStatRepsShowUnits.Checked;

            // Through the handler from DoBindGridToListOf, this also unbinds the records grid.
            dataTableRecordsBindingSourceRecords.DataSource = null;
            toolStripStatusLabelRecords.Text = "";
            statusStripRecords.Visible = false;

            DoStartApp();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Settings are saved after DoExitApp, which puts the report columns' order in them.
            DoExitApp();
            Properties.Settings.Default.Save();
        }

        private void timerSystem_Tick(object sender, EventArgs e)
        {
            DoSystemTimerTick();
        }

        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DoCheckUpdates();
        }

        /// <summary>
        /// ShowDialog does not dispose the form on close, so it is disposed here after the dialog
        /// returns.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FAbout AboutForm = new FAbout();
            AboutForm.ShowDialog(this);
            AboutForm.Dispose();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void importlogFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item and the button share one import path.
            buttonImport_Click(sender, e);
        }

        private void buttonImport_Click(object sender, EventArgs e)
        {
            DoImportFiles();
        }

        /// <summary>
        /// Asks for a file, then writes a title, the export time, the given content description, a
        /// blank line and the formatted table. Any exception, from the dialog or from writing,
        /// shows a disk write error.
        /// </summary>
        private void DoExportText(DataGridView AGridView, ToolStripStatusLabel AStatusLabel, StatusStrip AStatusStrip, bool F_Selected, string ExportContent)
        {
            try
            {
                SaveFileDialog ADlg = new SaveFileDialog();
                // The dialog opens in the shared documents folder. RestoreDirectory puts the
                // process's current directory back afterwards.
                ADlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
                ADlg.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
                ADlg.FilterIndex = 1;
                ADlg.RestoreDirectory = true;
                ADlg.CheckFileExists = false;
                ADlg.AddExtension = true;
                ADlg.DefaultExt = "txt";
                // No overwrite prompt is shown because the writer below opens in append mode.
                // Picking an existing file adds the export after its content.
                ADlg.OverwritePrompt = false;
                if (F_Selected)
                {
                    ADlg.Title = "Export Selected Records To File";
                }
                else
                {
                    ADlg.Title = "Export All Records To File";
                }
                if (ADlg.ShowDialog() == DialogResult.OK)
                {
                    // The file is opened, and created if missing, before formatting starts. A
                    // cancelled format therefore leaves the file as it was, or empty if it is new.
                    // UTF8Encoding(true) emits a byte order mark, which StreamWriter writes only
                    // at the start of an empty stream.
                    using (TextWriter tw = new StreamWriter(ADlg.FileName, true, new System.Text.UTF8Encoding(true)))
                    {
                        AStatusLabel.Text = "Saving To Text File...";
                        AStatusLabel.ForeColor = Color.Red;
                        AStatusStrip.Update();

                        StringBuilder Builder = GetFormattedRows(AGridView, F_Selected, AStatusLabel, AStatusStrip, this, "Export To Text File");
                        // An empty builder means GetFormattedRows failed or was cancelled, and it
                        // has already shown its own message, so nothing is written.
                        if (Builder.Length > 0)
                        {
                            // The dialog title doubles as the first line, so it records whether
                            // the selection or all rows were exported.
                            tw.WriteLine(ADlg.Title);
                            // The timestamp uses the current culture's default date and time
                            // format.
                            tw.WriteLine("Export Date/Time: " + DateTime.Now.ToString());
                            tw.WriteLine("Export Content: " + ExportContent);
                            tw.WriteLine("");
                            tw.WriteLine(Builder.ToString());
                            tw.Close();
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("Error writing to disk. Please, check your write permission fo selected location", "Disk Write Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void DoCopyToClipboard(DataGridView AGridView, ToolStripStatusLabel AStatusLabel, StatusStrip AStatusStrip, bool F_Selected)
        {
            try
            {
                if (F_Selected)
                {
                    AStatusLabel.Text = "Copying Selected Records To Clipboard...";
                }
                else
                {
                    AStatusLabel.Text = "Copying All Records To Clipboard...";
                }
                AStatusLabel.ForeColor = Color.Red;
                AStatusStrip.Update();

                // An empty result, from a cancel or an error, leaves the clipboard unchanged.
                // A clipboard error is reported.
                StringBuilder Builder = GetFormattedRows(AGridView, F_Selected, AStatusLabel, AStatusStrip, this, "Copy To Clipboard");
                // The builder is empty only after a cancel or an error. A successful result always
                // holds at least the header and separator lines.
                if (Builder.Length > 0)
                {
                    Clipboard.SetText(Builder.ToString());
                }
            }
            catch
            {
                MessageBox.Show("Error copying to the clipboard. The records were not copied.", "Clipboard Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #region IMPORT FILES
        /// <summary>
        /// Imports the chosen log files into the data set selected in the tree, and does nothing if
        /// none is selected. Each line is parsed, reader IDs and their models are registered, and
        /// each record is added as a row, flagged when it repeats an existing record. The finally
        /// block refreshes the tree on every way out, including a cancel or a file error.
        /// </summary>
        private void DoImportFiles()
        {
            if (TreeViewSelectedDataSet != null)
            {
                // Set once per run. Every row imported from every file in this dialog gets these
                // ticks as ImportTime, and the tree node for them is selected at the end.
                LastImportTime = DateTime.Now;

                OpenFileDialog ADlg = new OpenFileDialog();
                ADlg.InitialDirectory = "";
                ADlg.Filter = "Log files (*.log)|*.log|All files (*.*)|*.*";
                ADlg.FilterIndex = 1;
                ADlg.RestoreDirectory = true;
                // Several files may be chosen. They are imported one after another in the order
                // the dialog returns them.
                ADlg.Multiselect = true;
                ADlg.Title = "Import Log Files";

                if (ADlg.ShowDialog() == DialogResult.OK)
                {
                    // Through DoBindGridToListOf this also unbinds the records grid while rows are
                    // added.
                    dataTableRecordsBindingSourceRecords.DataSource = null;
                    try
                    {
                        // One file's read or parse error shows a message and returns. That ends
                        // the import of any remaining files, but rows already added stay and
                        // finally still runs.
                        foreach (string AFileName in ADlg.FileNames)
                        {
                            try
                            {
                                toolStripStatusLabelRecords.Text = "Importing file " + AFileName + ": 0%";

                                // The whole file is read first, so progress can be computed
                                // against the total line count.
                                List<string> Lines = new List<string>();

                                using (StreamReader AReader = new StreamReader(AFileName))
                                {
                                    string ALine;
                                    while ((ALine = AReader.ReadLine()) != null)
                                    {
                                        Lines.Add(ALine);
                                    }
                                }

                                if (Lines.Count > 0)
                                {

                                    // These flags are declared for each file, so the download
                                    // question is asked at most once per file.
                                    bool F_DownloadFromRecordAsWell = false;
                                    bool F_DownloadFromRecordAsWellAsked = false;
                                    tReader.ReaderType? AReaderType;

                                    // Parser state is reset before each file.
                                    RecordParsingClass.ResetParsingRecords();

                                    // These bounds start at zero, so the first record with a
                                    // positive time falls outside them and loads the hour window
                                    // below.
                                    long AStartTime = 0;
                                    long AEndTime = 0;

                                    List<DataSet.DataTableRecordsRow> AReaderRecords = new List<DataSet.DataTableRecordsRow>();

                                    // Before any line is parsed, the lookup is given the
                                    // ReaderTime of every record already in the data set. Later,
                                    // its answer for a new record's time decides whether the
                                    // slower duplicate search runs.
                                    tFastUInt64Lookup FileRecordsLookup = new tFastUInt64Lookup();
                                    foreach (long ATime in TreeViewSelectedDataSet.DataTableRecords.Select(x => x.ReaderTime).ToList())
                                    {
                                        FileRecordsLookup.LookupValue((UInt64)ATime, true);
                                    }

                                    for (int li = 0; li < Lines.Count; li++)
                                    {
                                        string ALine = Lines[li];
                                        // Empty lines are skipped. They also skip the progress
                                        // update, so one that falls on a multiple of 512 shows no
                                        // progress step.
                                        if (ALine.Length > 0)
                                        {
                                            string RecordStr;
                                            string ParseResultStr;
                                            tParsedRecord ParsedRecord;

                                            // Progress updates every 512 lines, counting from the
                                            // first. With 2000 lines it shows 0, 25, 51 and 76
                                            // percent.
                                            if ((li & (0x200 - 1)) == 0)
                                            {
                                                statusStripRecords.Visible = true;
                                                int PrcStatus = li * 100 / Lines.Count;
                                                toolStripStatusLabelRecords.Text = "Importing file " + AFileName + ": " + PrcStatus.ToString() + "%";
                                                statusStripRecords.Update();
                                                // DoEvents lets the window repaint and handle input
                                                // during the long import.
                                                Application.DoEvents();
                                            }
                                            // A leading '*' marks a line downloaded from a reader
                                            // rather than a real-time scan, as the prompt below
                                            // says.
                                            if (ALine[0] == '*')
                                            {
                                                if (!F_DownloadFromRecordAsWellAsked)
                                                {
                                                    // No is the default button. Yes includes the
                                                    // download lines, No skips them for the rest of this
                                                    // file, and Cancel ends the whole import at once.
                                                    DialogResult AAnswer = MessageBox.Show("File\r\n" + AFileName + "\r\ncontains lines that were downloaded from reader, not real time scans.\r\nDo you want to include download lines in the import?", "Log File Import", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                                                    if (AAnswer == DialogResult.Yes)
                                                    {
                                                        F_DownloadFromRecordAsWell = true;
                                                    }
                                                    if (AAnswer == DialogResult.Cancel)
                                                    {
                                                        return;
                                                    }
                                                    F_DownloadFromRecordAsWellAsked = true;
                                                }
                                                // When download lines are excluded, each one is
                                                // skipped. When included, the '*' is removed before
                                                // parsing.
                                                if (!F_DownloadFromRecordAsWell)
                                                {
                                                    continue;
                                                }
                                                RecordStr = ALine.Substring(1);
                                            }
                                            else
                                            {
                                                RecordStr = ALine;
                                            }

                                            // The parsers are tried in a fixed order, and the
                                            // first one that accepts the line wins, so moving an
                                            // entry changes which model claims a line. For the
                                            // first seven models, a model is recorded only when
                                            // the line is longer than five characters and starts
                                            // with "SRP: ". Otherwise AReaderType stays null and
                                            // the record is imported without a model check.
                                            AReaderType = null;

                                            if (RecordParsingClass.DoParseRecord(tReader.ReaderType.IS1001, RecordStr, out ParsedRecord, out ParseResultStr))
                                            {
                                                if (RecordStr.Length > 5)
                                                {
                                                    if (RecordStr.Substring(0, 5).Equals("SRP: "))
                                                    {
                                                        AReaderType = tReader.ReaderType.IS1001;
                                                    }
                                                }
                                            }
                                            else if (RecordParsingClass.DoParseRecord(tReader.ReaderType.IS1001MC, RecordStr, out ParsedRecord, out ParseResultStr))
                                            {
                                                if (RecordStr.Length > 5)
                                                {
                                                    if (RecordStr.Substring(0, 5).Equals("SRP: "))
                                                    {
                                                        AReaderType = tReader.ReaderType.IS1001MC;
                                                    }
                                                }
                                            }
                                            else if (RecordParsingClass.DoParseRecord(tReader.ReaderType.FS2020, RecordStr, out ParsedRecord, out ParseResultStr))
                                            {
                                                if (RecordStr.Length > 5)
                                                {
                                                    if (RecordStr.Substring(0, 5).Equals("SRP: "))
                                                    {
                                                        AReaderType = tReader.ReaderType.FS2020;
                                                    }
                                                }
                                            }
                                            else if (RecordParsingClass.DoParseRecord(tReader.ReaderType.BIOPROBE, RecordStr, out ParsedRecord, out ParseResultStr))
                                            {
                                                if (RecordStr.Length > 5)
                                                {
                                                    if (RecordStr.Substring(0, 5).Equals("SRP: "))
                                                    {
                                                        AReaderType = tReader.ReaderType.BIOPROBE;
                                                    }
                                                }
                                            }
                                            else if (RecordParsingClass.DoParseRecord(tReader.ReaderType.BioProbe_ACCULEVEL, RecordStr, out ParsedRecord, out ParseResultStr))
                                            {
                                                if (RecordStr.Length > 5)
                                                {
                                                    if (RecordStr.Substring(0, 5).Equals("SRP: "))
                                                    {
                                                        AReaderType = tReader.ReaderType.BioProbe_ACCULEVEL;
                                                    }
                                                }
                                            }
                                            else if (RecordParsingClass.DoParseRecord(tReader.ReaderType.BIOPROBE_CS451_MUX, RecordStr, out ParsedRecord, out ParseResultStr))
                                            {
                                                if (RecordStr.Length > 5)
                                                {
                                                    if (RecordStr.Substring(0, 5).Equals("SRP: "))
                                                    {
                                                        AReaderType = tReader.ReaderType.BIOPROBE_CS451_MUX;
                                                    }
                                                }
                                            }
                                            else if (RecordParsingClass.DoParseRecord(tReader.ReaderType.BIOPROBE_HYDROLAB_T2314, RecordStr, out ParsedRecord, out ParseResultStr))
                                            {
                                                if (RecordStr.Length > 5)
                                                {
                                                    if (RecordStr.Substring(0, 5).Equals("SRP: "))
                                                    {
                                                        AReaderType = tReader.ReaderType.BIOPROBE_HYDROLAB_T2314;
                                                    }
                                                }
                                            }
                                            else if (RecordParsingClass.DoParseRecord(tReader.ReaderType.FS1001M, RecordStr, out ParsedRecord, out ParseResultStr))
                                            {
                                                // The last three models are recorded whenever their
                                                // parser accepts the line.
                                                AReaderType = tReader.ReaderType.FS1001M;
                                            }
                                            else if (RecordParsingClass.DoParseRecord(tReader.ReaderType.FS1001A, RecordStr, out ParsedRecord, out ParseResultStr))
                                            {
                                                AReaderType = tReader.ReaderType.FS1001A;
                                            }
                                            else if (RecordParsingClass.DoParseRecord(tReader.ReaderType.FS2020V13, RecordStr, out ParsedRecord, out ParseResultStr))
                                            {
                                                AReaderType = tReader.ReaderType.FS2020V13;
                                            }
                                            else
                                            {
                                                // A line that no parser accepts is dropped without a
                                                // message.
                                                continue;
                                            }
                                            // Because the else-if chain stops at the first
                                            // success, ParsedRecord is the accepting parser's
                                            // result. Without a record payload, the line is
                                            // dropped.
                                            if (ParsedRecord != null)
                                            {
                                                if (ParsedRecord.Record != null)
                                                {
                                                    bool ReaderRegistered = false;
                                                    bool SkipForWrongReader = false;
                                                    // Reader rows are matched on ReaderID. A matching
                                                    // row with a stored model that differs from the
                                                    // detected one stops this file. A matching row with
                                                    // no stored model takes the detected one. When no
                                                    // model was detected, nothing is checked.
                                                    foreach (DataSet.DataTableReadersRow ARow in TreeViewSelectedDataSet.DataTableReaders)
                                                    {
                                                        if (ARow.ReaderID == ParsedRecord.ReaderID)
                                                        {
                                                            if (AReaderType != null)
                                                            {
                                                                if (!ARow.IsTypeNull())
                                                                {
                                                                    if (ARow.Type != (int)AReaderType)
                                                                    {
                                                                        // The reader ID appears as two-digit hexadecimal,
                                                                        // and the line number is counted from 1.
                                                                        MessageBox.Show("File: " + AFileName + "\r\nLine: " + (li + 1).ToString() + "\r\nReader ID: " + ARow.ReaderID.ToString("X2") + "\r\nDetected Reader Model: " + tReader.ReaderTypeStr[(int)AReaderType] + "\r\nPreviously Detected Reader Model: " + tReader.ReaderTypeStr[ARow.Type] + "\r\n\r\nReader model change detected at this line. We cannot import records from different types of hardware with the same reader ID under same site. Create a separate site to import this file.", "Error Processing File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                                        SkipForWrongReader = true;
                                                                        break;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    ARow.Type = (int)AReaderType;
                                                                }
                                                            }
                                                            ReaderRegistered = true;
                                                            break;
                                                        }
                                                    }
                                                    // This break leaves the line loop. The rest of this
                                                    // file is not imported, while its earlier rows stay
                                                    // and the next file is still processed.
                                                    if (SkipForWrongReader)
                                                    {
                                                        break;
                                                    }
                                                    // An unknown reader ID is added with its detected
                                                    // model, or with no model when none was detected.
                                                    if (!ReaderRegistered)
                                                    {
                                                        DataSet.DataTableReadersRow NewReaderRow = TreeViewSelectedDataSet.DataTableReaders.NewDataTableReadersRow();
                                                        NewReaderRow.ReaderID = ParsedRecord.ReaderID;
                                                        if (AReaderType != null)
                                                        {
                                                            NewReaderRow.Type = (int)AReaderType;
                                                        }
                                                        TreeViewSelectedDataSet.DataTableReaders.AddDataTableReadersRow(NewReaderRow);
                                                    }

                                                    // The new row takes the file path, this run's import
                                                    // time and the parsed fields. ReaderTime holds
                                                    // DateTime ticks.
                                                    DataSet.DataTableRecordsRow ANewRecordsRow = TreeViewSelectedDataSet.DataTableRecords.NewDataTableRecordsRow();
                                                    ANewRecordsRow.FilePath = AFileName;
                                                    ANewRecordsRow.ImportTime = LastImportTime.Ticks;
                                                    ANewRecordsRow.ReaderID = ParsedRecord.ReaderID;
                                                    ANewRecordsRow.ReaderTime = ParsedRecord.DateTime.Ticks;
                                                    ANewRecordsRow.RecordStr = ParsedRecord.RecordStr;
                                                    // The payload is copied into a new array, so the row
                                                    // does not share the parser's buffer. An empty
                                                    // payload gives an empty array.
                                                    ANewRecordsRow.Record = new byte[ParsedRecord.Record.Length];
                                                    if (ParsedRecord.Record.Length > 0)
                                                    {
                                                        for (int i = 0; i < ParsedRecord.Record.Length; i++)
                                                        {
                                                            ANewRecordsRow.Record[i] = ParsedRecord.Record[i];
                                                        }
                                                    }
                                                    ANewRecordsRow.Type = ParsedRecord.RecordType;
                                                    ANewRecordsRow.AntennaID = ParsedRecord.AntennaID;
                                                    ANewRecordsRow.TagID = ParsedRecord.TagID;

                                                    // This caches the records of a one-hour window
                                                    // starting at a record's time. For example, a record
                                                    // at 10:15 loads 10:15 to 11:15, a later one at
                                                    // 10:40 reuses that list, and one at 10:05 reloads
                                                    // 10:05 to 11:05. Rows added earlier in this run are
                                                    // in the table, so a reload includes them.
                                                    if ((ANewRecordsRow.ReaderTime < AStartTime) || (ANewRecordsRow.ReaderTime > AEndTime))
                                                    {
                                                        AStartTime = ANewRecordsRow.ReaderTime;
                                                        AEndTime = AStartTime + TimeSpan.FromHours(1).Ticks;
                                                        AReaderRecords = TreeViewSelectedDataSet.DataTableRecords.Where(x => (x.ReaderTime >= AStartTime) && (x.ReaderTime <= AEndTime)).ToList();
                                                    }
                                                    // The window is searched only when the lookup
                                                    // answers true for this time. Otherwise the row
                                                    // keeps its default Duplicate value and joins the
                                                    // window.
                                                    if (FileRecordsLookup.LookupValue((UInt64)ANewRecordsRow.ReaderTime, true))
                                                    {
                                                        // A duplicate needs the same ReaderTime, Type and
                                                        // RecordStr. A duplicate is still added to the table
                                                        // with its flag set, but it is not added to the
                                                        // window, so later lines are compared with the first
                                                        // copy.
                                                        ANewRecordsRow.Duplicate = AReaderRecords.Any(x => ((x.ReaderTime == ANewRecordsRow.ReaderTime) && (x.Type == ANewRecordsRow.Type) && (x.RecordStr.Equals(ANewRecordsRow.RecordStr))));
                                                        if (!ANewRecordsRow.Duplicate)
                                                        {
                                                            AReaderRecords.Add(ANewRecordsRow);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        AReaderRecords.Add(ANewRecordsRow);
                                                    }
                                                    // Every accepted line becomes a row, duplicates
                                                    // included.
                                                    TreeViewSelectedDataSet.DataTableRecords.AddDataTableRecordsRow(ANewRecordsRow);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception E)
                            {
                                MessageBox.Show("Error reading file:\r\n" + AFileName + "\r\nDetailed error:\r\n" + E.Message, "Log File Import", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // This return skips the remaining files. The outer finally still
                                // clears the status and refreshes the tree.
                                return;
                            }
                        }
                    }
                    finally
                    {
                        // This runs after a normal end, a Cancel on the download question, or a
                        // file error. It hides the progress strip, rebuilds the tree and selects
                        // the node for this run's import time.
                        toolStripStatusLabelRecords.Text = "";
                        statusStripRecords.Visible = false;
                        DoTreeViewUpdate();
                        DoSelectNodeImportTime(LastImportTime.Ticks);
                    }
                }
            }
        }
        #endregion

        private void treeViewFiles_Enter(object sender, EventArgs e)
        {
            // Gives the tree a light yellow background when it gains focus.
            treeViewFiles.BackColor = System.Drawing.Color.LightYellow;
        }
    }
}

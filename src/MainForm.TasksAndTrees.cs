/*
 * Handles main-form tasks: writing PTAGIS files from chosen records, checking for and applying
 * ClickOnce updates, exporting row arrays to an Excel workbook, copying the data folder from the
 * shared location to the per-user one, and rebuilding the Files and Readers trees. DoStartApp
 * loads settings and records, builds the grid columns and trees, then starts timerSystem;
 * DoExitApp stops that timer before storing records. Each timer tick calls DoSystemTimerTick,
 * which debounces record-selection changes and runs the list and stats updates requested through
 * the F_..Req flags. Both trees group each site's records from RecordsClass.DataSetList, and a
 * data set is matched to its site row by the number after its four-character Prefix.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BioLogViewer
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Shows the success box, with the count of rows passed in, only when DoManualCreateFile
        /// returns true; a false return shows nothing here. An empty list gets an error box before
        /// any file work is tried. Any exception, whether from the list or the writer, becomes one
        /// generic error message.
        /// </summary>
        private void DoCreatePTAGISFile(List<DataSet.DataTableRecordsRow> ARecordsList, string PTAGISApplicationName, DataSetSites.DataTableSitesRow ASiteRow)
        {
            try
            {
                if (ARecordsList.Count > 0)
                {
                    if (InterrogationClass.DoManualCreateFile(ARecordsList, PTAGISApplicationName, ASiteRow))
                    {
                        MessageBox.Show("PTAGIS file created successfully." + "\r\n" + "Total tags exported: " + ARecordsList.Count.ToString() + ".",
                            "PTAGIS File", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    MessageBox.Show("No tags were found withing the selected range." + "\r\n" + "Please select tags or range of records that contains tags.",
                        "PTAGIS File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch
            {
                MessageBox.Show("General exception while creating Interrogation file.", "PTAGIS File",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Checks for an update through ClickOnce when the app was network-deployed, and otherwise
        /// opens FormUpdate as a modal dialog. Each failure of the check shows its own message and
        /// returns, so info is read only after CheckForDetailedUpdate succeeded. An optional update
        /// asks OK/Cancel, and any answer but OK skips it; a required one only informs and then
        /// proceeds. A download failure during Update leaves the current version running.
        /// </summary>
        private void DoCheckUpdates()
        {
            System.Deployment.Application.UpdateCheckInfo info = null;

            // A copy not installed through ClickOnce reports false here and goes to the FormUpdate
            // branch instead.
            if (System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed)
            {
                System.Deployment.Application.ApplicationDeployment ad = System.Deployment.Application.ApplicationDeployment.CurrentDeployment;

                try
                {
                    info = ad.CheckForDetailedUpdate();
                }
                catch (System.Deployment.Application.DeploymentDownloadException)
                {
                    MessageBox.Show("The new version of " + tAssemblyAttributes.AssemblyDescription + " cannot be downloaded at this time.\n\n" +
                        "Please check your network connection, or try again later.", "Update Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                catch (System.Deployment.Application.InvalidDeploymentException)
                {
                    MessageBox.Show("Cannot check for a new version of " + tAssemblyAttributes.AssemblyDescription + ".\n\n" +
                        "Application update information not available.", "Update Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                catch (InvalidOperationException)
                {
                    MessageBox.Show(tAssemblyAttributes.AssemblyDescription + " cannot be updated.\n\n" + "Please reinstall the application.",
                        "Update Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (info.UpdateAvailable)
                {
                    Boolean doUpdate = true;

                    // A required update is one whose MinimumRequiredVersion is above the running
                    // version, so the user is told rather than asked and doUpdate stays true.
                    if (!info.IsUpdateRequired)
                    {
                        DialogResult dr = MessageBox.Show("A newer version of " + tAssemblyAttributes.AssemblyDescription + " is available.\r\n" +
                            "Would you like to update it now?", "Update Available", MessageBoxButtons.OKCancel);
                        if (!(DialogResult.OK == dr))
                        {
                            doUpdate = false;
                        }
                    }
                    else
                    {
                        MessageBox.Show("This application has detected a mandatory update from your current version to version " + info.MinimumRequiredVersion.ToString() + " or later.\r\n" +
                            tAssemblyAttributes.AssemblyDescription + " will now install the update and restart.", "Mandatory Update Available", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    if (doUpdate)
                    {
                        try
                        {
                            ad.Update();
                            MessageBox.Show(tAssemblyAttributes.AssemblyDescription + " has been updated, and will now restart.");
                            // Restart launches a new instance, so the updated version is the one
                            // that runs next.
                            System.Windows.Forms.Application.Restart();
                        }
                        catch (System.Deployment.Application.DeploymentDownloadException)
                        {
                            MessageBox.Show("Cannot install the latest version of " + tAssemblyAttributes.AssemblyDescription + ".\n\n" +
                                "Please check your network connection, or try again later.", "Update Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else
                {
                    MessageBox.Show("You are currently up-to-date.", "Update not required", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                FormUpdate FormUpdate = new FormUpdate();

                FormUpdate.ShowDialog();
            }

        }
        /// <summary>
        /// Asks for a target .xlsx path, starting in the shared Documents folder with overwrite
        /// confirmation, and hands the data to ExportToExcelFile under a fixed sheet name.
        /// Cancelling the dialog exports nothing. DataArray holds one inner array per row, and its
        /// values are matched by position to ColumnNames.
        /// </summary>
        public void ExportToExcel(object[][] DataArray, string[] ColumnNames)
        {
            string Title = "Export Records To MS Excel", Filter = "MS Excel files (*.xlsx)|*.xlsx|All files (*.*)|*.*";

            System.Windows.Forms.SaveFileDialog SaveFileDialog = new System.Windows.Forms.SaveFileDialog();

            SaveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
            SaveFileDialog.Filter = Filter;
            SaveFileDialog.FilterIndex = 1;
            SaveFileDialog.RestoreDirectory = true;
            SaveFileDialog.CheckFileExists = false;
            // With AddExtension and DefaultExt set, a typed name without an extension gets .xlsx
            // added, e.g. "trip" is saved as "trip.xlsx".
            SaveFileDialog.AddExtension = true;
            SaveFileDialog.DefaultExt = "xlsx";
            SaveFileDialog.OverwritePrompt = true;
            SaveFileDialog.Title = Title;

            if (SaveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ExportToExcelFile(DataArray, ColumnNames, "kjhkuhgjkh", SaveFileDialog.FileName);
            }
        }
        /// <summary>
        /// Builds string-typed DataTables from the row arrays, keyed by sheet name, then writes
        /// every non-empty table as one workbook. Because ASheetName is the same on every pass, the
        /// first row creates the table and its columns and later rows reuse it; e.g. 3 rows with 2
        /// column names give one table of 2 columns and 3 rows. An empty DataArray leaves no
        /// tables, so nothing is written and no message appears.
        /// </summary>
        private void ExportToExcelFile(object[][] DataArray, string[] ColumnNames, string ASheetName, string FilePath)
        {
            List<System.Data.DataTable> DataTable = new List<System.Data.DataTable>();
            try
            {
                if (DataArray.Length > 0)
                {
                    for (int i = 0; i < DataArray.Length; i++)
                    {
                        try
                        {
                            // Looks up the table by sheet name; with one sheet name for the whole
                            // call, it is found on every row after the first, so columns are built
                            // only once.
                            System.Data.DataTable DataT = DataTable.FirstOrDefault(x => x.TableName.Equals(ASheetName));
                            if (DataT == null)
                            {
                                DataT = new System.Data.DataTable();
                                {
                                    DataT.TableName = ASheetName;
                                }
                                DataTable.Add(DataT);
                                // With no column names the table gets no columns, and the rows
                                // added below carry no values.
                                if (ColumnNames.Length != 0)
                                {
                                    for (int j = 0; j < ColumnNames.Length; j++)
                                    {
                                        System.Data.DataColumn DataColumn = new System.Data.DataColumn(ColumnNames[j]);
                                        {
                                            // Every column is string-typed with an empty-string
                                            // default, so a cell that is never assigned reads as
                                            // an empty string.
                                            DataColumn.DataType = typeof(string);
                                            DataColumn.Caption = ColumnNames[j];
                                            DataColumn.DefaultValue = "";
                                        }
                                        DataT.Columns.Add(DataColumn);
                                    }
                                }
                            }

                            System.Data.DataRow DataRow = DataT.NewRow();
                            if (DataArray[i].Length > 0 && ColumnNames.Length != 0)
                            {
                                // Cells copy by position up to the shorter of the row and the
                                // header; e.g. a 4-value row under 3 names keeps its first 3
                                // values, while a 2-value row leaves the third column at its empty
                                // default.
                                for (int j = 0; j < DataArray[i].Length && j < ColumnNames.Length; j++)
                                {
                                    try
                                    {
                                        // "as String" yields null for any value that is not
                                        // already a string, so numbers or dates are not turned
                                        // into text here; an assignment that throws stores "???"
                                        // instead.
                                        DataRow[j] = DataArray[i][j] as String;
                                    }
                                    catch { DataRow[j] = "???"; }
                                }
                            }
                            // A failure anywhere in building this row skips only this row, and the
                            // loop continues with the next one.
                            DataT.Rows.Add(DataRow);
                        }
                        catch { }
                    }
                }
                
                System.Data.DataSet DataSet = new System.Data.DataSet();
                {
                    // Only tables that received at least one row are added to the DataSet, so a
                    // sheet with headers but no rows is never written.
                    DataSet.Tables.AddRange(DataTable.Where(x => x.Rows.Count > 0).ToArray());
                }

                if (DataSet.Tables.Count > 0)
                {
                    string Result;
                    // A failed write is reported with the writer's Result message.
                    if (!OfficeManOpenXML.WriteSpreadsheetWorkbook(DataSet, FilePath, 0, out Result))
                        MessageBox.Show(Result, "Data Export", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception E)
            {
                // Exceptions outside the per-row handling, such as a null DataArray or a throw
                // from inside the writer, end the export with this message.
                MessageBox.Show("Workbook not written: " + E.Message, "Data Export", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Copies, once, the shared data folder under CommonApplicationData into the current user's
        /// ApplicationData folder, keeping its subfolder layout. It runs only when the user folder
        /// is absent, the shared folder exists and the DatabaseLocked marker folder inside the
        /// shared folder is absent. After a full copy the marker is created, so later runs, for
        /// this or any other user, skip the copy.
        /// </summary>
        private void CommonToUserTransition()
        {
            string AUserFolder, ACommonFolder, ATransitionFlag;
            // Both paths end in the same vendor folder and the assembly name, so they differ only
            // in their root; that is what lets Replace map each shared path onto the matching user
            // path.
            AUserFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + System.IO.Path.DirectorySeparatorChar +
                "Velnoria" + System.IO.Path.DirectorySeparatorChar + typeof(Program).Assembly.GetName().Name;
            ACommonFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + System.IO.Path.DirectorySeparatorChar +
                "Velnoria" + System.IO.Path.DirectorySeparatorChar + typeof(Program).Assembly.GetName().Name;
            ATransitionFlag = ACommonFolder + System.IO.Path.DirectorySeparatorChar + "DatabaseLocked";

            System.IO.DirectoryInfo dirInfoAUserFolder, dirInfoACommonFolder, dirInfoTransitionFlag;
            dirInfoAUserFolder = new System.IO.DirectoryInfo(AUserFolder);
            dirInfoACommonFolder = new System.IO.DirectoryInfo(ACommonFolder);
            dirInfoTransitionFlag = new System.IO.DirectoryInfo(ATransitionFlag);

            if (!dirInfoAUserFolder.Exists && dirInfoACommonFolder.Exists && !dirInfoTransitionFlag.Exists)
            {
                try
                {
                    // All directories are created first, over the whole tree, so every file copy
                    // below already has its target folder; a shared subfolder X becomes X under
                    // the user root.
                    foreach (string dirPath in System.IO.Directory.GetDirectories(ACommonFolder, "*",
                        System.IO.SearchOption.AllDirectories))
                    {
                        System.IO.Directory.CreateDirectory(dirPath.Replace(ACommonFolder, AUserFolder));
                    }

                    foreach (string newPath in System.IO.Directory.GetFiles(ACommonFolder, "*.*",
                        System.IO.SearchOption.AllDirectories))
                    {
                        // Overwrite is true, so any file already at the target path is replaced.
                        System.IO.File.Copy(newPath, newPath.Replace(ACommonFolder, AUserFolder), true);
                    }
                    // If any copy throws, the marker is not created and the user is told. The user
                    // folder exists by then, so the transition is not tried again.
                    dirInfoTransitionFlag.Create();
                }
                catch (Exception E)
                {
                    MessageBox.Show("Error copying the records database from " + ACommonFolder + ":\r\n" + E.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Loads settings and records, builds the record and stat-report grid columns and restores
        /// their stored order, binds and fills the stats grid, then refreshes the trees and prunes
        /// unused readers from the loaded data. The timer starts last, so DoSystemTimerTick does
        /// not run before the data and grids are set up.
        /// </summary>
        private void DoStartApp()
        {
            SettingsClass.DoLoad();

            RecordsClass.Records_Load();
            CreateRecordsListColumns();
            CreateStatRepsListColumns();
            StatRep_LoadColumnsOrder();

            dataGridViewStats.DataSource = dataTableStatsBindingSource;
            CreateStatsListColumns();
            DoUpdateStatsRows();

            DoTreeViewUpdate();
            DoReadersUpdate();

            dataGridViewStatReps.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.ColumnHeader);

            timerSystem.Start();
        }
        /// <summary>
        /// Stops the timer first, so no tick starts a list or stats update while the column order
        /// and records are being stored.
        /// </summary>
        private void DoExitApp()
        {
            timerSystem.Stop();

            StatRep_StoreColumnsOrder();
            RecordsClass.Records_Store();
        }
        /// <summary>
        /// Runs on each timerSystem tick and debounces record-selection changes; a
        /// LastRecordsSelectionChangeEventTime of DateTime.MinValue means no change is pending.
        /// Once more than 700 ms have passed since the last change, the records menu items are
        /// enabled by row and selection counts, the pending time is cleared and a full stats update
        /// is queued; within those 700 ms only DoUpdateStatsSelected runs. E.g. a change at
        /// 10:00:00.000 seen by a tick at .500 refreshes the selected stats, and a tick at .800
        /// does the menu pass.
        /// </summary>
        private void DoSystemTimerTick()
        {
            if (LastRecordsSelectionChangeEventTime.CompareTo(DateTime.MinValue) > 0)
            {
                if (LastRecordsSelectionChangeEventTime.AddMilliseconds(700).CompareTo(DateTime.Now) < 0)
                {
                    contextMenuStripRecords_SelectAll.Enabled = (dataGridViewRecords.RowCount > 0);
                    contextMenuStripRecords_CopyToExcel.Enabled = (dataGridViewRecords.SelectedRows.Count > 0);
                    contextMenuStripRecords_CreatePTAGISFromSelected.Enabled = (dataGridViewRecords.SelectedRows.Count > 0);
                    contextMenuStripRecords_Delete.Enabled = dataGridViewRecords.SelectedRows.Count > 0;
                    LastRecordsSelectionChangeEventTime = DateTime.MinValue;
                    F_StatsUpdateReq = true;
                }
                else
                {
                    DoUpdateStatsSelected(null);
                }
            }
            // Each request flag is cleared before its update runs, so a request raised while that
            // update is working stays set for the next tick instead of being lost.
            if (F_RecordsListUpdateReq)
            {
                F_RecordsListUpdateReq = false;
                DoRecordsListUpdate();
            }
            if (F_StatRepsListUpdateReq)
            {
                F_StatRepsListUpdateReq = false;
                DoStatRepsListUpdate();
            }
            if (F_StatsUpdateReq)
            {
                F_StatsUpdateReq = false;
                // F_StatsUpdateReq may have been set by the debounce branch above in this same
                // tick, so the full stats update follows without waiting for another tick.
                DoStatsUpdate();
            }
        }
        /// <summary>
        /// Removes, in every loaded data set, the reader rows whose ReaderID no record row uses.
        /// Rows are gathered first and deleted afterwards, so the table is not changed while it is
        /// being enumerated.
        /// </summary>
        private void DoReadersUpdate()
        {
            foreach (DataSet DataSet in RecordsClass.DataSetList)
            {
                List<DataSet.DataTableReadersRow> Rows = new List<DataSet.DataTableReadersRow>();
                foreach (DataSet.DataTableReadersRow ReadersRow in DataSet.DataTableReaders.Rows)
                {
                    if (!DataSet.DataTableRecords.Any(x => x.ReaderID.Equals(ReadersRow.ReaderID)))
                    {
                        Rows.Add(ReadersRow);
                    }
                }
                foreach (DataSet.DataTableReadersRow ReadersRow in Rows)
                {
                    ReadersRow.Delete();
                }
            }
        }

        /// <summary>
        /// Rebuilds both trees from scratch. For each data set whose Prefix, after its first four
        /// characters, parses as the Index of a site row that has a SiteID, one site node is added.
        /// The Files tree nests import-time nodes under it and file nodes under each time, while
        /// the Readers tree nests reader nodes and then file-with-time nodes. An exception stops
        /// that tree's build, leaving the nodes already added, and EndUpdate still runs in finally.
        /// </summary>
        private void DoTreeViewUpdate()
        {
            #region Files
            treeViewFiles.BeginUpdate();
            try
            {
                int AIndex = -1;

                treeViewFiles.Nodes.Clear();

                foreach (DataSet DataSet in RecordsClass.DataSetList)
                {
                    // E.g. Prefix "SITE12" gives Substring(4, 2) = "12" and AIndex 12; a prefix
                    // whose tail is not a number is skipped.
                    if (int.TryParse(DataSet.Prefix.Substring(4, DataSet.Prefix.Length - 4), out AIndex))
                    {
                        DataSetSites.DataTableSitesRow SiteRow = null;
                        SiteRow = RecordsClass.dataSetSites.DataTableSites.FindByIndex(AIndex);

                        if (SiteRow != null && !SiteRow.IsSiteIDNull())
                        {
                            // TreeNodeImportTimes is a form field, so after the loop it holds the
                            // last site node added to the Files tree.
                            TreeNodeImportTimes = new TreeNode();
                            TreeNodeImportTimes.Text = "Site [" + SiteRow.SiteID + "] " + SiteRow.Name;
                            TreeNodeImportTimes.Name = ("TimesAllRecords" + SiteRow.SiteID);
                            TreeNodeImportTimes.Tag = SiteRow.Index;
                            TreeNodeImportTimes.ContextMenuStrip = contextMenuStripTreeFilesAll;
                            List<DataSet.DataTableRecordsRow> Rows1 = new List<DataSet.DataTableRecordsRow>();
                            // Collects one row per distinct ImportTime by taking the first
                            // remaining row and then dropping every row with its time; e.g. times
                            // 5, 3, 5, 7 give rows for 5, 3 and 7, which the sort below orders as
                            // 3, 5, 7.
                            List<DataSet.DataTableRecordsRow> RecordRows = (from x in DataSet.DataTableRecords where !x.IsImportTimeNull() select x).ToList();
                            while (RecordRows.Count() > 0)
                            {
                                Rows1.Add(RecordRows[0]);
                                long ATicks = RecordRows[0].ImportTime;
                                RecordRows = (from x in RecordRows where !(x.ImportTime == ATicks) select x).ToList();
                            }
                            if (Rows1.Count > 0)
                            {
                                Rows1 = (from z in Rows1 orderby z.ImportTime ascending select z).ToList();
                                List<TreeNode> ListNodesT = new List<TreeNode>();
                                for (int j = 0; j < Rows1.Count; j++)
                                {
                                    TreeNode NodeT2;
                                    NodeT2 = new TreeNode();
                                    long AImportTime = Rows1[j].ImportTime;
                                    // ImportTime is read as DateTime ticks, shown in a fixed
                                    // month-first format, and the same ticks serve as the node's
                                    // Name suffix and its Tag.
                                    NodeT2.Text = "Import Time: " + new DateTime(AImportTime).ToString("MM/dd/yyyy HH:mm:ss");
                                    NodeT2.Name = ("NodeTime_" + AImportTime.ToString());
                                    NodeT2.Tag = AImportTime;
                                    NodeT2.ContextMenuStrip = contextMenuStripTreeImportTime;
                                    ListNodesT.Add(NodeT2);
                                    List<DataSet.DataTableRecordsRow> Rows2 = new List<DataSet.DataTableRecordsRow>();
                                    // Takes the rows for this import time that have a file path
                                    // and reduces them to one per distinct FilePath, in order of
                                    // first appearance. The sort that follows is by an ImportTime
                                    // shared by all of them, and OrderBy is stable, so the file
                                    // order is kept.
                                    RecordRows = (from x in DataSet.DataTableRecords where !x.IsImportTimeNull() && x.ImportTime == AImportTime && x.IsFilePathNull() == false select x).ToList();
                                    while (RecordRows.Count() > 0)
                                    {
                                        Rows2.Add(RecordRows[0]);
                                        String AFilePath = RecordRows[0].FilePath;
                                        RecordRows = (from x in RecordRows where !x.FilePath.Equals(AFilePath) select x).ToList();
                                    }
                                    if (Rows2.Count > 0)
                                    {
                                        Rows2 = (from z in Rows2 orderby z.ImportTime ascending select z).ToList();
                                        List<TreeNode> ListNodesF = new List<TreeNode>();
                                        for (int k = 0; k < Rows2.Count; k++)
                                        {
                                            TreeNode NodeF2;
                                            NodeF2 = new TreeNode();
                                            NodeF2.Text = Rows2[k].FilePath;
                                            NodeF2.Name = ("NodeFile_" + Rows2[k].FilePath);
                                            // Tag packs the ticks and the path as "ticks|path",
                                            // e.g. ticks 100 and path a.txt give "100|a.txt".
                                            NodeF2.Tag = Rows2[k].ImportTime.ToString() + "|" + Rows2[k].FilePath;
                                            NodeF2.ContextMenuStrip = contextMenuStripTreeImportTimeAndFile;
                                            ListNodesF.Add(NodeF2);
                                        }
                                        NodeT2.Nodes.AddRange(ListNodesF.ToArray());
                                    }
                                }
                                TreeNodeImportTimes.Nodes.AddRange(ListNodesT.ToArray());
                            }
                            treeViewFiles.Nodes.Add(TreeNodeImportTimes);
                            // ExpandAll runs after each site node is added, so every site and its
                            // children end up shown open.
                            treeViewFiles.ExpandAll();
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                treeViewFiles.EndUpdate();
            }
            #endregion
            #region Readers
            treeViewReaders.BeginUpdate();
            try
            {
                int AIndex = -1;

                treeViewReaders.Nodes.Clear();

                foreach (DataSet DataSet in RecordsClass.DataSetList)
                {
                    if (int.TryParse(DataSet.Prefix.Substring(4, DataSet.Prefix.Length - 4), out AIndex))
                    {
                        DataSetSites.DataTableSitesRow SiteRow = null;
                        SiteRow = RecordsClass.dataSetSites.DataTableSites.FindByIndex(AIndex);

                        if (SiteRow != null && !SiteRow.IsSiteIDNull())
                        {
                            TreeNode NodeR = new TreeNode();
                            NodeR.Text = "Site [" + SiteRow.SiteID + "] " + SiteRow.Name;
                            NodeR.Name = ("TimesAllRecords" + SiteRow.SiteID);
                            NodeR.Tag = SiteRow.Index;
                            NodeR.ContextMenuStrip = contextMenuStripTreeReadersAll;
                            List<DataSet.DataTableRecordsRow> Rows1 = new List<DataSet.DataTableRecordsRow>();
                            // Uses the same distinct-take as the Files tree, keyed by ReaderID
                            // this time, and the result is then sorted by ascending reader ID.
                            List<DataSet.DataTableRecordsRow> RecordRows = (from x in DataSet.DataTableRecords where !x.IsReaderIDNull() select x).ToList();
                            while (RecordRows.Count() > 0)
                            {
                                Rows1.Add(RecordRows[0]);
                                byte AReaderId = RecordRows[0].ReaderID;
                                RecordRows = (from x in RecordRows where !(x.ReaderID == AReaderId) select x).ToList();
                            }
                            if (Rows1.Count > 0)
                            {
                                Rows1 = (from z in Rows1 orderby z.ReaderID ascending select z).ToList();
                                List<TreeNode> ListNodesR = new List<TreeNode>();
                                for (int j = 0; j < Rows1.Count; j++)
                                {
                                    TreeNode NodeR2;
                                    NodeR2 = new TreeNode();
                                    byte AReaderID = Rows1[j].ReaderID;
                                    // A ReaderID of 0 shows as N/A, and any other ID shows as two
                                    // hex digits, e.g. 26 shows as 1A, while Name keeps the
                                    // decimal form.
                                    NodeR2.Text = "Reader ID: " + (AReaderID == 0 ? "N/A" : AReaderID.ToString("X2"));
                                    NodeR2.Name = ("NodeReader_" + AReaderID.ToString());
                                    NodeR2.Tag = AReaderID;
                                    NodeR2.ContextMenuStrip = contextMenuStripTreeReader;
                                    ListNodesR.Add(NodeR2);
                                    List<DataSet.DataTableRecordsRow> Rows2 = new List<DataSet.DataTableRecordsRow>();
                                    // Takes this reader's rows that have both a time and a path
                                    // and reduces them to one per distinct (FilePath, ImportTime)
                                    // pair. A row is dropped only when both values match the kept
                                    // row, so the same file imported at two times yields two
                                    // nodes.
                                    RecordRows = (from x in DataSet.DataTableRecords where !x.IsReaderIDNull() && x.ReaderID == AReaderID && !x.IsImportTimeNull() && !x.IsFilePathNull() select x).ToList();
                                    while (RecordRows.Count() > 0)
                                    {
                                        Rows2.Add(RecordRows[0]);
                                        String AFilePath = RecordRows[0].FilePath;
                                        long ATicks = RecordRows[0].ImportTime;
                                        RecordRows = (from x in RecordRows where !x.FilePath.Equals(AFilePath) || !(x.ImportTime == ATicks) select x).ToList();
                                    }
                                    if (Rows2.Count > 0)
                                    {
                                        // Sorting by ticks lists file nodes from the oldest import
                                        // to the newest.
                                        Rows2 = (from z in Rows2 orderby z.ImportTime ascending select z).ToList();
                                        List<TreeNode> ListNodesF = new List<TreeNode>();
                                        for (int k = 0; k < Rows2.Count; k++)
                                        {
                                            TreeNode NodeF2;
                                            NodeF2 = new TreeNode();
                                            NodeF2.Text = System.String.Format("{0} {1}", new DateTime(Rows2[k].ImportTime).ToString("MM/dd/yyyy HH:mm:ss"), Rows2[k].FilePath);
                                            NodeF2.Name = ("NodeFile_" + Rows2[k].FilePath);
                                            NodeF2.Tag = Rows2[k].ImportTime.ToString() + "|" + Rows2[k].FilePath;
                                            NodeF2.ContextMenuStrip = contextMenuStripTreeReaderAndFile;
                                            ListNodesF.Add(NodeF2);
                                        }
                                        NodeR2.Nodes.AddRange(ListNodesF.ToArray());
                                    }
                                }
                                NodeR.Nodes.AddRange(ListNodesR.ToArray());
                            }
                            treeViewReaders.Nodes.Add(NodeR);
                            treeViewReaders.ExpandAll();
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                treeViewReaders.EndUpdate();
            }
            #endregion
            // These run after both EndUpdate calls, whether or not either tree build threw.
            GetTreeViewSelectedObject();
            DoPagesUpdate();
        }
        /// <summary>
        /// Sets TreeViewSelectedSiteRow to the site row with this Index, and
        /// TreeViewSelectedDataSet to the data set whose Prefix is "SITE" plus that Index, the same
        /// form DoTreeViewUpdate parses. An unknown index leaves both fields as they were. When no
        /// data set matches, List.Find gives null for the data set while the site row is still set.
        /// </summary>
        private void GetTreeViewSelectedSite(int ASiteIndex)
        {
            try
            {
                DataSetSites.DataTableSitesRow ASiteRow = null;
                ASiteRow = RecordsClass.dataSetSites.DataTableSites.FindByIndex(ASiteIndex);

                if (ASiteRow != null)
                {
                    TreeViewSelectedSiteRow = ASiteRow;
                    TreeViewSelectedDataSet = RecordsClass.DataSetList.Find(x => x.Prefix.Equals("SITE" + ASiteRow.Index.ToString()));
                }
            }
            catch
            {
            }
        }
    }
}

/*
 * Turns the selection in the Files or Readers tree into filtered record lists, grid bindings and
 * per-type statistics for the main form. GetTreeViewSelectedObject decodes the selected node and
 * its parents' tags into the static TreeViewSelected fields. DoPagesUpdate turns those fields into
 * RecordsList, the description labels and the total counts, then sets the rebuild flags.
 * DoRecordsListUpdate and DoStatRepsListUpdate narrow RecordsList into the two grids' lists, and
 * DoStatsUpdate fills the listed and selected counts from those lists; all count methods need the
 * rows built first by DoUpdateStatsRows. The other methods select tree nodes by tag and load,
 * store, reset or hide columns of the status-report grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace BioLogViewer
	{
	#region "Form Events"
	public partial class MainForm: Form
		{

		#region "Local Members"


		private static tReaderRecordParsingClass RecordParsingClass = new tReaderRecordParsingClass();

		private static DateTime LastImportTime = DateTime.Now;

		private static tSettingsClass SettingsClass = new tSettingsClass();

		private static StatRepManager StatRepMan = new StatRepManager();

		/// <summary>
		/// Records of the current tree selection, set by DoPagesUpdate: the whole records table, a
		/// deferred Where query over it, or null when nothing is selected. A query reads the
		/// TreeViewSelected fields again each time it is enumerated, so they must still hold the
		/// same selection when the grid lists are built from it.
		/// </summary>
		private static IEnumerable<DataSet.DataTableRecordsRow> RecordsList = null;

		/// <summary>
		/// Materialized list bound to the records grid, built from RecordsList by
		/// DoRecordsListUpdate; null while nothing is listed. DoStatsUpdate counts its types for
		/// the listed column.
		/// </summary>
		private static IEnumerable<DataSet.DataTableRecordsRow> RecordsListGrid = null;

		/// <summary>
		/// Materialized list of status reports bound to the status-report grid, built by
		/// DoStatRepsListUpdate; null while nothing is listed.
		/// </summary>
		private static IEnumerable<DataSet.DataTableRecordsRow> RecordsListGridStatReps = null;

		private static bool F_StatsUpdateReq = true;

		/// <summary>
		/// Set by DoPagesUpdate after each selection change, together with F_StatRepsListUpdateReq,
		/// to mark both grid lists as needing a rebuild.
		/// </summary>
		private static bool F_RecordsListUpdateReq = true;

		private static bool F_StatRepsListUpdateReq = true;

		/// <summary>
		/// Kind of node selected, decided by tree depth and tag type: a root site node (AllTimes or
		/// AllReaders), a child import-time or reader node, or a grandchild file node under one of
		/// those. TV_None covers no node, an unknown shape or a decoding error.
		/// </summary>
		private enum tTreeViewSelectedObject
			{
			TV_None,
			TV_AllTimes,
			TV_AllReaders,
			TV_ImportTime,
			TV_ImportTimeAndFile,
			TV_ReaderID,
			TV_ReaderIDAndFile
			}

		private static tTreeViewSelectedObject TreeViewSelectedObject = tTreeViewSelectedObject.TV_None;

		/// <summary>
		/// Site row and data set of the selection; DoPagesUpdate treats either one being null as no
		/// selection.
		/// </summary>
		private static DataSetSites.DataTableSitesRow TreeViewSelectedSiteRow = null;

		private static DataSet TreeViewSelectedDataSet = null;

		/// <summary>
		/// Import time in ticks, taken from an import-time node's tag, or in the Readers tree from
		/// the number before '|' in a file node's tag.
		/// </summary>
		private static long TreeViewSelectedTime = 0L;

		private static string TreeViewSelectedFile = "";

		/// <summary>
		/// Reader ID from a reader node's tag; 0 is shown as "N/A" rather than as a hex number.
		/// </summary>
		private static byte TreeViewSelectedReaderID = 0;

		private static DateTime LastRecordsSelectionChangeEventTime = DateTime.MinValue;

		private static tInterrogationClass InterrogationClass = new tInterrogationClass();

		/// <summary>
		/// Parent node whose direct children carry import-time ticks in their tags;
		/// DoSelectNodeImportTime scans only these children.
		/// </summary>
		private static TreeNode TreeNodeImportTimes = null;


		#endregion


		/// <summary>
		/// Get the selected site, file and import time from the tree view selection.
		/// </summary>
		private void GetTreeViewSelectedObject()
			{

			// Any exception while decoding, such as a file tag whose first part is not a number
			// for Int64.Parse, drops back to TV_None. Fields assigned before the throw keep their
			// values.
			try
				{

				// Set default of nothing selected.
				TreeViewSelectedObject = tTreeViewSelectedObject.TV_None;
				// Cleared with the selection so that a node matching no branch below leaves no
				// data set from an earlier selection.
				TreeViewSelectedDataSet = null;

				// In the Files tree a root tag is an Int32 site index, a child tag is Int64 ticks,
				// and a grandchild tag is a string holding two parts split by '|'. Each level is
				// checked against its parents' tag types before any cast.
				if (tabControlTreeView.SelectedTab.Name.Equals("tabPageFiles"))
					{
					if (treeViewFiles.SelectedNode != null)
						{
						if (treeViewFiles.SelectedNode.Parent == null)
							{
							if (treeViewFiles.SelectedNode.Tag is System.Int32)
								{
								TreeViewSelectedObject = tTreeViewSelectedObject.TV_AllTimes;
								GetTreeViewSelectedSite((int)treeViewFiles.SelectedNode.Tag);
								}
							}
						else
						if (treeViewFiles.SelectedNode.Tag is System.Int64)
							{
							if (treeViewFiles.SelectedNode.Parent.Tag is System.Int32)
								{
								TreeViewSelectedObject = tTreeViewSelectedObject.TV_ImportTime;
								TreeViewSelectedTime = (long)treeViewFiles.SelectedNode.Tag;
								GetTreeViewSelectedSite((int)treeViewFiles.SelectedNode.Parent.Tag);
								}
							}
						else
						if (treeViewFiles.SelectedNode.Parent.Parent != null)
							{
							if (treeViewFiles.SelectedNode.Tag is System.String)
								{
								if (treeViewFiles.SelectedNode.Parent.Tag is System.Int64)
									{
									if (treeViewFiles.SelectedNode.Parent.Parent.Tag is System.Int32)
										{
										TreeViewSelectedObject = tTreeViewSelectedObject.TV_ImportTimeAndFile;
										// Only the part after the first '|' is kept as the file;
										// for a tag "5|logs/a.txt" the file is "logs/a.txt", and a
										// path holding a further '|' is cut there.
										TreeViewSelectedFile = ((string)treeViewFiles.SelectedNode.Tag).Split('|')[1];
										// Here the import time comes from the parent node's tag,
										// not from the file tag.
										TreeViewSelectedTime = (long)treeViewFiles.SelectedNode.Parent.Tag;
										GetTreeViewSelectedSite((int)treeViewFiles.SelectedNode.Parent.Parent.Tag);
										}
									}
								}
							}
						}

					}
				else
				if (tabControlTreeView.SelectedTab.Name.Equals("tabPageReaders"))
					{
					if (treeViewReaders.SelectedNode != null)
						{
						// The Readers tree has the same three levels, with Byte reader IDs in the
						// middle instead of ticks.
						if (treeViewReaders.SelectedNode.Parent == null)
							{
							if (treeViewReaders.SelectedNode.Tag is System.Int32)
								{
								TreeViewSelectedObject = tTreeViewSelectedObject.TV_AllReaders;
								GetTreeViewSelectedSite((int)treeViewReaders.SelectedNode.Tag);
								}
							}
						else
						if (treeViewReaders.SelectedNode.Tag is System.Byte)
							{
							if (treeViewReaders.SelectedNode.Parent.Tag is System.Int32)
								{
								TreeViewSelectedObject = tTreeViewSelectedObject.TV_ReaderID;
								TreeViewSelectedReaderID = (byte)treeViewReaders.SelectedNode.Tag;
								GetTreeViewSelectedSite((int)treeViewReaders.SelectedNode.Parent.Tag);
								}
							}
						else
						if (treeViewReaders.SelectedNode.Parent.Parent != null)
							{
							if (treeViewReaders.SelectedNode.Tag is System.String)
								{
								if (treeViewReaders.SelectedNode.Parent.Tag is System.Byte)
									{
									if (treeViewReaders.SelectedNode.Parent.Parent.Tag is System.Int32)
										{
										TreeViewSelectedObject = tTreeViewSelectedObject.TV_ReaderIDAndFile;
										TreeViewSelectedFile = ((string)treeViewReaders.SelectedNode.Tag).Split('|')[1];
										TreeViewSelectedReaderID = (byte)treeViewReaders.SelectedNode.Parent.Tag;
										// The parent is a reader node, so the import time comes
										// from the file tag itself; for "1234|logs/a.txt" the time
										// is 1234 ticks and the file is "logs/a.txt".
										TreeViewSelectedTime = Int64.Parse(((string)treeViewReaders.SelectedNode.Tag).Split('|')[0]);
										GetTreeViewSelectedSite((int)treeViewReaders.SelectedNode.Parent.Parent.Tag);
										}
									}
								}
							}
						}
					}

				}
			catch
				{
				TreeViewSelectedObject = tTreeViewSelectedObject.TV_None;
				}

			}


		/// <summary>
		/// Select one node by the ticks stored in it's tag.
		/// </summary>
		/// <param name="ATicks"></param>
		private void DoSelectNodeImportTime(long ATicks)
			{
			// The Files tab is made current first, even when no child matches the ticks.
			tabControlTreeView.SelectedTab = tabPageFiles;
			if (TreeNodeImportTimes != null)
				{
				// Every child is checked, so if several carry the same ticks the last one ends up
				// selected; no match leaves the selection as it was.
				foreach (TreeNode t in TreeNodeImportTimes.Nodes)
					{
					if (t.Tag != null)
						{
						if (t.Tag is System.Int64)
							{
							if ((long)t.Tag == ATicks)
								{
								treeViewFiles.SelectedNode = t;
								}
							}
						}
					}
				}
			}

		/// <summary>
		/// Select the site node by its index in the current tree view.
		/// </summary>
		/// <param name="ASiteIndex"></param>
		private void DoSelectSite(int ASiteIndex)
			{

			// Only root nodes of the tab already shown are searched, compared by their Int32 site
			// tag; with any other tab shown nothing changes.
			if (tabControlTreeView.SelectedTab == tabPageFiles)
				{
				foreach (TreeNode t in treeViewFiles.Nodes)
					{
					if (t.Tag != null)
						{
						if (t.Tag is System.Int32)
							{
							if ((int)t.Tag == ASiteIndex)
								{
								treeViewFiles.SelectedNode = t;
								}
							}
						}
					}
				}
			else
				if (tabControlTreeView.SelectedTab == tabPageReaders)
				{
				foreach (TreeNode t in treeViewReaders.Nodes)
					{
					if (t.Tag != null)
						{
						if (t.Tag is System.Int32)
							{
							if ((int)t.Tag == ASiteIndex)
								{
								treeViewReaders.SelectedNode = t;
								}
							}
						}
					}
				}

			}

		/// <summary>
		/// Rebuild the statistics rows, one for each record type.
		/// </summary>
		private void DoUpdateStatsRows()
			{

			// Row i is built for record type i in order, and the Total, Listed and Selected
			// methods rely on that by reading Rows[i] for type i.
			dataSetStats.DataTableStats.Clear();
			for (int i = 0; i < tRecord.RecordTypeStr.Length; ++i)
				{

				DataSetStats.DataTableStatsRow stat = dataSetStats.DataTableStats.NewDataTableStatsRow();
				// The name at index 7 is used as it stands; every other name gets "s:" appended.
				if (i == 7)
					{
					stat.StatName = tRecord.RecordTypeStr[i];
					}
				else
					{
					stat.StatName = tRecord.RecordTypeStr[i] + "s:";
					}
				dataSetStats.DataTableStats.AddDataTableStatsRow(stat);
				}

			}


		/// <summary>
		/// Update tag totals.
		/// </summary>
		/// <param name="ARecordsList"></param>
		private void DoUpdateStatsTotal(IEnumerable<DataSet.DataTableRecordsRow> ARecordsList)
			{

			// DoUpdateStatsRows must have run first, as Rows[i] is read outside the try for every
			// type index.
			for (int i = 0; i < tRecord.RecordTypeStr.Length; ++i)
				{

				DataSetStats.DataTableStatsRow stat = (DataSetStats.DataTableStatsRow)dataSetStats.DataTableStats.Rows[i];
				if (ARecordsList != null)
					{
					try
						{
						// Row i gets the count of records whose Type equals i; for types 0, 0, 2
						// row 0 shows "2", row 1 "0" and row 2 "1". If enumerating the list
						// throws, the cell is left empty.
						stat.StatTotal = ARecordsList.Where(x => x.Type == i).Count().ToString();
						}
					catch
						{
						stat.StatTotal = "";
						}
					}
				else
					{
					stat.StatTotal = "";
					}

				}

			}


		/// <summary>
		/// Update listed tag totals
		/// </summary>
		/// <param name="ARecordsList"></param>
		private void DoUpdateStatsListed(IEnumerable<DataSet.DataTableRecordsRow> ARecordsList)
			{

			for (int i = 0; i < tRecord.RecordTypeStr.Length; ++i)
				{

				DataSetStats.DataTableStatsRow stat = (DataSetStats.DataTableStatsRow)dataSetStats.DataTableStats.Rows[i];
				if (ARecordsList != null)
					{
					try
						{
						// Same counting as the total column, filling the listed column from the
						// grid's list.
						stat.StatListed = ARecordsList.Where(x => x.Type == i).Count().ToString();
						}
					catch
						{
						stat.StatListed = "";
						}
					}
				else
					{
					stat.StatListed = "";
					}

				}

			}

		/// <summary>
		/// Update selected tag totals
		/// </summary>
		/// <param name="ARecordsList"></param>
		private void DoUpdateStatsSelected(IEnumerable<DataSet.DataTableRecordsRow> ARecordsList)
			{

			for (int i = 0; i < tRecord.RecordTypeStr.Length; ++i)
				{

				DataSetStats.DataTableStatsRow stat = (DataSetStats.DataTableStatsRow)dataSetStats.DataTableStats.Rows[i];
				if (ARecordsList != null)
					{
					try
						{
						// Same counting again for the rows selected in the grid.
						stat.StatSelected = ARecordsList.Where(x => x.Type == i).Count().ToString();
						}
					catch
						{
						stat.StatSelected = "";
						}
					}
				else
					{
					stat.StatSelected = "";
					}

				}

			}

		/// <summary>
		/// Update all query pages for the new site or file selected.
		/// </summary>
		private void DoPagesUpdate()
			{

			try
				{

				// A missing site row or data set forces the default branch, so no case below
				// dereferences a null.
				if (TreeViewSelectedSiteRow == null)
					TreeViewSelectedObject = tTreeViewSelectedObject.TV_None;
				if (TreeViewSelectedDataSet == null)
					TreeViewSelectedObject = tTreeViewSelectedObject.TV_None;

				switch (TreeViewSelectedObject)
					{

					case tTreeViewSelectedObject.TV_AllTimes:
						// Root nodes list the whole table, so totals cover every record of the
						// site.
						RecordsList = TreeViewSelectedDataSet.DataTableRecords;

						buttonImport.Enabled = true;

						labelDescription1.Text = "Site:";
						labelDescriptionValue1.Text = "[" + TreeViewSelectedSiteRow.SiteID + "] " + TreeViewSelectedSiteRow.Name;

						labelDescription2.Text = "Import Time:";
						labelDescriptionValue2.Text = "Records Imported From All Files";

						labelDescription3.Text = "";
						labelDescriptionValue3.Text = "";

						labelDescription4.Text = "";
						labelDescriptionValue4.Text = "";

						DoUpdateStatsTotal(RecordsList);
						break;

					case tTreeViewSelectedObject.TV_AllReaders:
						RecordsList = TreeViewSelectedDataSet.DataTableRecords;

						buttonImport.Enabled = true;

						labelDescription1.Text = "Site:";
						labelDescriptionValue1.Text = "[" + TreeViewSelectedSiteRow.SiteID + "] " + TreeViewSelectedSiteRow.Name;

						labelDescription2.Text = "Reader ID:";
						labelDescriptionValue2.Text = "Records Imported From All Readers";

						labelDescription3.Text = "";
						labelDescriptionValue3.Text = "";

						labelDescription4.Text = "";
						labelDescriptionValue4.Text = "";

						DoUpdateStatsTotal(RecordsList);
						break;

					case tTreeViewSelectedObject.TV_ImportTime:
						// A deferred query; its filter reads TreeViewSelectedTime when the records
						// grid is rebuilt, not here.
						RecordsList = TreeViewSelectedDataSet.DataTableRecords.Where(x => x.ImportTime == TreeViewSelectedTime);
						
						buttonImport.Enabled = true;

						labelDescription1.Text = "Site:";
						labelDescriptionValue1.Text = "[" + TreeViewSelectedSiteRow.SiteID + "] " + TreeViewSelectedSiteRow.Name;

						labelDescription2.Text = "Import Time:";
						// Ticks are turned back into a DateTime only for display, in
						// month/day/year order with 24-hour time.
						labelDescriptionValue2.Text = new DateTime(TreeViewSelectedTime).ToString("MM/dd/yyyy HH:mm:ss");

						labelDescription3.Text = "";
						labelDescriptionValue3.Text = "";

						labelDescription4.Text = "";
						labelDescriptionValue4.Text = "";

						DoUpdateStatsTotal(RecordsList);
						break;

					case tTreeViewSelectedObject.TV_ReaderID:
						RecordsList = TreeViewSelectedDataSet.DataTableRecords.Where(x => x.ReaderID == TreeViewSelectedReaderID);
						
						buttonImport.Enabled = true;

						labelDescription1.Text = "Site:";
						labelDescriptionValue1.Text = "[" + TreeViewSelectedSiteRow.SiteID + "] " + TreeViewSelectedSiteRow.Name;

						labelDescription2.Text = "Reader ID:";
						// A nonzero ID is shown as two uppercase hex digits, so 10 becomes "0A".
						labelDescriptionValue2.Text = TreeViewSelectedReaderID == 0 ? "N/A" : TreeViewSelectedReaderID.ToString("X2");

						labelDescription3.Text = "";
						labelDescriptionValue3.Text = "";

						labelDescription4.Text = "";
						labelDescriptionValue4.Text = "";

						DoUpdateStatsTotal(RecordsList);
						break;

					case tTreeViewSelectedObject.TV_ImportTimeAndFile:
						// File paths must match exactly; string.Equals here compares ordinally and
						// is case-sensitive.
						RecordsList = TreeViewSelectedDataSet.DataTableRecords.Where(x => x.ImportTime == TreeViewSelectedTime).Where(x => x.FilePath.Equals(TreeViewSelectedFile));

						buttonImport.Enabled = true;

						labelDescription1.Text = "Site:";
						labelDescriptionValue1.Text = "[" + TreeViewSelectedSiteRow.SiteID + "] " + TreeViewSelectedSiteRow.Name;

						labelDescription2.Text = "Import Time:";
						labelDescriptionValue2.Text = new DateTime(TreeViewSelectedTime).ToString("MM/dd/yyyy HH:mm:ss");

						labelDescription3.Text = "Imported File:";
						labelDescriptionValue3.Text = TreeViewSelectedFile;

						labelDescription4.Text = "";
						labelDescriptionValue4.Text = "";

						DoUpdateStatsTotal(RecordsList);
						break;

					case tTreeViewSelectedObject.TV_ReaderIDAndFile:
						// A reader's file node is narrowed by import time, reader and file path,
						// as the same file name can appear under other imports.
						RecordsList = TreeViewSelectedDataSet.DataTableRecords.Where(x => x.ImportTime == TreeViewSelectedTime).Where(x => x.ReaderID == TreeViewSelectedReaderID).Where(x => x.FilePath.Equals(TreeViewSelectedFile));
						
						buttonImport.Enabled = true;

						labelDescription1.Text = "Site:";
						labelDescriptionValue1.Text = "[" + TreeViewSelectedSiteRow.SiteID + "] " + TreeViewSelectedSiteRow.Name;

						labelDescription2.Text = "Reader ID:";
						labelDescriptionValue2.Text = TreeViewSelectedReaderID == 0 ? "N/A" : TreeViewSelectedReaderID.ToString("X2");

						labelDescription3.Text = "Import Time:";
						labelDescriptionValue3.Text = new DateTime(TreeViewSelectedTime).ToString("MM/dd/yyyy HH:mm:ss");

						labelDescription4.Text = "Imported File:";
						labelDescriptionValue4.Text = TreeViewSelectedFile;

						DoUpdateStatsTotal(RecordsList);
						break;

					default:
						// With nothing selected the lists and totals are emptied and importing is
						// turned off.
						RecordsList = null;
						
						buttonImport.Enabled = false;
						
						labelDescription1.Text = "";
						labelDescriptionValue1.Text = "";

						labelDescription2.Text = "";
						labelDescriptionValue2.Text = "";

						labelDescription3.Text = "";
						labelDescriptionValue3.Text = "";

						labelDescription4.Text = "";
						labelDescriptionValue4.Text = "";

						DoUpdateStatsTotal(null);
						break;

					}

				}
			catch
				{
				}

			// Set after the try, so the grids are marked for rebuild even when updating the page
			// threw.
			F_RecordsListUpdateReq = true;
			F_StatRepsListUpdateReq = true;

			}


		/// <summary>
		/// Update visible records for the selected record types.
		/// </summary>
		private void DoRecordsListUpdate()
			{

			try
				{
				// The grid is detached before the old list is dropped and a new one built.
				dataTableRecordsBindingSourceRecords.DataSource = null;

				RecordsListGrid = null;

				if (TreeViewSelectedDataSet != null)
					{
					// An empty type list for the chosen filter item lists nothing and clears the
					// listed and selected counts.
					if (((tComboBoxItem)comboBoxRecordsFilter.SelectedItem).IntValues.Length > 0)
						{

						labelRecordsFilterWait.Visible = true;
						// Update repaints the wait label at once, as the query below runs on the
						// UI thread and no paint message would be handled until it ends.
						labelRecordsFilterWait.Update();
						try
							{

							dataTableRecordsBindingSourceRecords.DataSource = null;

							bool F_ShowDuplicates = checkBoxRecordsShowDuplicates.Checked;
							int[] RecordTypes = ((tComboBoxItem)comboBoxRecordsFilter.SelectedItem).IntValues;
							// RecordTypes and F_ShowDuplicates are copied into locals before the
							// query is built. The list then keeps the filter that was chosen
							// when this ran, even if the combo box or check box changes later.
							// Records are ordered by reader time. The grid is given a list, as
							// Mono's BindingSource cannot rewind a query.
							RecordsListGrid = RecordsList.Where(x => (RecordTypes.Contains(x.Type))).Where(x => (F_ShowDuplicates == true || x.Duplicate == false)).OrderBy(x => x.ReaderTime).ToList();

							}
						catch
							{
							// This also catches a null RecordsList, whose Where call throws, so
							// the grid is just left empty.
							RecordsListGrid = null;
							}

						}
					else
						{
						labelDescriptionTypes.Text = "";
						labelDescriptionTypesValues.Text = "";

						DoUpdateStatsListed(null);
						DoUpdateStatsSelected(null);
						}

					}
				else
					{
					labelDescriptionTypes.Text = "";
					labelDescriptionTypesValues.Text = "";

					DoUpdateStatsListed(null);
					DoUpdateStatsSelected(null);
					}
				}
			catch
				{
				labelDescriptionTypes.Text = "";
				labelDescriptionTypesValues.Text = "";

				DoUpdateStatsListed(null);
				DoUpdateStatsSelected(null);
				}
			finally
				{
				// Runs on every path, binding the new list or null and hiding the wait label.
				dataTableRecordsBindingSourceRecords.DataSource = RecordsListGrid;
				labelRecordsFilterWait.Visible = false;
				labelRecordsFilterWait.Update();
				}

			}


		/// <summary>
		/// Update visible stat report records
		/// </summary>
		private void DoStatRepsListUpdate()
			{

			try
				{
				dataTableRecordsBindingSourceStatReps.DataSource = null;

				RecordsListGridStatReps = null;

				// With no data set the grid stays empty and the listed and selected counts are
				// cleared.
				if (TreeViewSelectedDataSet != null)
					{

					labelStatRepsFilterWait.Visible = true;
					labelStatRepsFilterWait.Update();
					try
						{

						bool F_ShowDuplicates = checkBoxStatRepsShowDuplicates.Checked;
						// Status reports are the BLRT_STATUSREPORT records, listed once here for the grid
						// and the statistics.
						RecordsListGridStatReps = RecordsList.Where(x => (x.Type == (int)tBioLogRecordType.BLRT_STATUSREPORT)).Where(x => (F_ShowDuplicates == true || x.Duplicate == false)).OrderBy(x => x.ReaderTime).ToList();

						}
					catch
						{
						RecordsListGridStatReps = null;
						}


					try
						{

						// The reader types come from the readers table of the selected data set,
						// not from the listed records. Column visibility therefore follows every
						// reader known to the site, even when the current filter lists none of its
						// reports. A reader whose model is not known yet adds no columns.
						int[] ReaderTypesId = TreeViewSelectedDataSet.DataTableReaders.Where(x => !x.IsTypeNull()).Select(x => x.Type).ToArray();
						// Hides or shows columns by the reader types present; an exception here
						// leaves the column visibility as it was.
						StatRep_SetColumnsVisible(ReaderTypesId);

						}
					catch
						{
						}

					}
				else
					{
					labelDescriptionTypes.Text = "";
					labelDescriptionTypesValues.Text = "";

					DoUpdateStatsListed(null);
					DoUpdateStatsSelected(null);
					}
				}
			catch
				{
				labelDescriptionTypes.Text = "";
				labelDescriptionTypesValues.Text = "";

				DoUpdateStatsListed(null);
				DoUpdateStatsSelected(null);
				}
			finally
				{
				dataTableRecordsBindingSourceStatReps.DataSource = RecordsListGridStatReps;
				labelStatRepsFilterWait.Visible = false;
				labelStatRepsFilterWait.Update();
				}

			}


		/// <summary>
		/// Get the list of records selected.
		/// </summary>
		/// <returns></returns>
		private IEnumerable<DataSet.DataTableRecordsRow> DoGetSelectedRecords()
			{
			try
				{
				// The query is deferred, so this try only covers building it; a row whose bound
				// item is not a records row throws later when enumerated, where
				// DoUpdateStatsSelected's catch turns it into an empty count.
				return dataGridViewRecords.SelectedRows.Cast<DataGridViewRow>().Select(x => x.DataBoundItem).Cast<DataSet.DataTableRecordsRow>();
				}
			catch
				{
				return null;
				}
			}


		/// <summary>
		/// Get the list of stat reports selected.
		/// </summary>
		/// <returns></returns>
		private IEnumerable<DataSet.DataTableRecordsRow> DoGetSelectedStatReps()
			{
			try
				{
				return dataGridViewStatReps.SelectedRows.Cast<DataGridViewRow>().Select(x => x.DataBoundItem).Cast<DataSet.DataTableRecordsRow>();
				}
			catch
				{
				return null;
				}
			}


		/// <summary>
		/// Update the listed and selected statistics for the visible bottom page.
		/// </summary>
		private void DoStatsUpdate()
			{

			// Only the records and status-report pages change the counts; with any other bottom
			// page shown nothing is updated.
			if (tabControlMainBottom.SelectedTab.Name.Equals(tabPageRecords.Name))
				{
				// Counts are shown only when the grid has rows and the filter names at least one
				// type; the label then names the filter and notes when duplicates are left out.
				if (dataGridViewRecords.Rows.Count > 0 && ((tComboBoxItem)comboBoxRecordsFilter.SelectedItem).IntValues.Length > 0)
					{

					labelDescriptionTypes.Text = "Listed Record Types:";
					if (checkBoxRecordsShowDuplicates.Checked)
						{
						labelDescriptionTypesValues.Text = comboBoxRecordsFilter.Text;
						}
					else
						{
						labelDescriptionTypesValues.Text = comboBoxRecordsFilter.Text + ", duplicate excluded";
						}

					// Listed counts come from the materialized grid list, selected counts from the
					// grid's selected rows.
					DoUpdateStatsListed(RecordsListGrid);
					DoUpdateStatsSelected(DoGetSelectedRecords());
					}
				else
					{
					DoUpdateStatsListed(null);
					DoUpdateStatsSelected(null);
					}
				}
			else
			if (tabControlMainBottom.SelectedTab.Name.Equals(tabPageStatReps.Name))
				{
				// The status-report page has a fixed type, so only the row count decides whether
				// counts are shown.
				if (dataGridViewStatReps.Rows.Count > 0)
					{
					labelDescriptionTypes.Text = "Listed Record Types:";
					if (checkBoxStatRepsShowDuplicates.Checked)
						{
						labelDescriptionTypesValues.Text = "Status Reports";
						}
					else
						{
						labelDescriptionTypesValues.Text = "Status Reports, duplicate excluded";
						}
					DoUpdateStatsListed(RecordsListGridStatReps);
					DoUpdateStatsSelected(DoGetSelectedStatReps());
					}
				else
					{
					DoUpdateStatsListed(null);
					DoUpdateStatsSelected(null);
					}
				}

			}

		/// <summary>
		/// Load the column display postion, if same number as we have columns.
		/// </summary>
		private void StatRep_LoadColumnsOrder()
			{
			try
				{
				// The setting holds one display index per column, split by ';'; "2;0;1" puts
				// column 0 at position 2, column 1 at 0 and column 2 at 1. An entry that is not a
				// number throws and the catch resets the order.
				int[] StatRepColumnsOrderInt = Properties.Settings.Default.StatRepColumnsOrder.Split(';').Select(n => Convert.ToInt32(n)).ToArray();
				// A count that differs from the grid's columns means the stored order no longer
				// fits, so the default order is restored instead.
				if (StatRepColumnsOrderInt.Length == dataGridViewStatReps.Columns.Count)
					{
					foreach (DataGridViewColumn c in dataGridViewStatReps.Columns)
						{
						if (c.Index < StatRepColumnsOrderInt.Length)
							{
							c.DisplayIndex = StatRepColumnsOrderInt[c.Index];
							}
						}
					}
				else
					{
					StatRep_ResetColumnsOrder();
					}
				}
			catch
				{
				StatRep_ResetColumnsOrder();
				}
			}

		/// <summary>
		/// Store the Stat Report column display order in the settings.
		/// </summary>
		private void StatRep_StoreColumnsOrder()
			{
			try
				{
				// Entry i holds the display position of column i, the same layout
				// StatRep_LoadColumnsOrder reads back.
				int[] StatRepColumnsOrderInt = new int[dataGridViewStatReps.Columns.Count];
				if (dataGridViewStatReps.Columns.Count > 0)
					{
					for (int i = 0; i < dataGridViewStatReps.Columns.Count; i++)
						{
						StatRepColumnsOrderInt[i] = dataGridViewStatReps.Columns[i].DisplayIndex;
						}
					}
				// Joined with ';', so three columns shown in order 2, 0, 1 are stored as "2;0;1";
				// no columns gives an empty string.
				string StatRepColumnsOrderStr = string.Join(";", new List<int>(StatRepColumnsOrderInt).ConvertAll(i => i.ToString()).ToArray());
				// Only the in-memory setting is changed here; Save is not called in this method.
				Properties.Settings.Default.StatRepColumnsOrder = StatRepColumnsOrderStr;
				}
			catch
				{
				}
			}

		/// <summary>
		/// Reset back to the original order of the columns, when changing sites.
		/// </summary>
		private void StatRep_ResetColumnsOrder()
			{
			try
				{
				foreach (DataGridViewColumn c in dataGridViewStatReps.Columns)
					{
					// Each column's display position is set back to its own index.
					c.DisplayIndex = c.Index;
					}
				}
			catch
				{
				}
			}

		/// <summary>
		/// Set column visibility counters depending on which types of readers are present.
		/// </summary>
		/// <param name="ReaderTypes"></param>
		private void StatRep_SetColumnsVisible(int[] ReaderTypes)
			{

			// One bit per reader type: types 1 and 3 give 2 + 8 = 10. An empty array leaves 0,
			// which hides every column.
			ulong ColumnFlags = 0;
			foreach (int i in ReaderTypes)
				{
				// For a ulong the shift count is taken modulo 64, so a type of 64 or more sets the
				// same bit as type minus 64.
				ColumnFlags |= 1UL << i;
				}
			foreach (DataGridViewColumn c in dataGridViewStatReps.Columns)
				{
				// Only column indexes below Count are looked up in ColumnVisible. Any later column is
				// always hidden.
				if (c.Index >= (int)tStatRepColumn.Columns.Count)
					{
					c.Visible = false;
					}
				else
					{
					// A column is shown when its mask in ColumnVisible shares at least one bit
					// with the present types; with flags 10 a mask of 8 is shown and a mask of 4
					// is hidden.
					c.Visible = (tStatRepColumn.ColumnVisible[c.Index] & ColumnFlags) != 0;
					}
				}

			}


		}
	#endregion
	}

/*
 * Drives the viewer's main window from start to exit. Each test runs inside Ui.Run, clears the
 * stored database, starts a MainForm, and works it through named controls and menu items. It then
 * checks the grids, trees, written files and saved settings. Every dialog the form raises is
 * answered by a handler passed to Ui.Answer before the menu call that opens it, so in each test
 * the Answer call comes first and the Menu call second. Most tests exit and start a new form to
 * check that their changes are read back. StartWithImport builds the common start: one site with a
 * known log imported.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Xunit;

namespace BioLogViewer.Tests
{
    /// <summary>
    /// The program's jobs, run in its main window.
    /// </summary>
    public class MainFormTests
    {
        /// <summary>
        /// The lines cover a tag, a test tag, an alarm, a message, a status report taken from
        /// StatRepTests, a tag on reader 00, a line of no known shape and a '*' line. The tests
        /// rely on this exact content. The line of no known shape adds no row, so the eight lines
        /// give seven records. The '*' line is dated a day earlier than the rest, so it sorts
        /// first.
        /// </summary>
        static readonly string[] ImportLines =
        {
            "TAG: 01 02 05/18/2024 14:13:56.330 3D9.1C2D2E4F5A",
            "TST: 01 01 05/18/2024 14:14:00.000 3D9.1BF1000001",
            "ALM: 01 00 05/18/2024 14:15:00.000 Exciter fault",
            "MSG: 01 00 05/18/2024 14:16:00.000 Reader started",
            StatRepTests.Reports[0],
            "TAG: 00 01 05/18/2024 14:21:00.000 1C2D2E4F5A",
            "this line has no known shape",
            "*TAG: 01 02 05/17/2024 09:00:00.000 3D9.1C2D2E4F5B"
        };

        /// <summary>
        /// The grid is found by its control name string, so renaming the control in MainForm must
        /// be matched here.
        /// </summary>
        static DataGridView Records(MainForm AForm)
        {
            return Ui.Get<DataGridView>(AForm, "dataGridViewRecords");
        }

        /// <summary>
        /// Returns the DataSet of the site at index ASite in the form's RecordsClass list. Counts
        /// read through it include rows that the grid's filters hide.
        /// </summary>
        static DataSet Site(MainForm AForm, int ASite)
        {
            return Ui.Get<tRecordsClass>(AForm, "RecordsClass").DataSetList[ASite];
        }

        /// <summary>
        /// Walks APath from a root index down through child indexes. For example, the path 0, 2, 0
        /// takes root 0, then its third child, then that child's first child.
        /// </summary>
        static void SelectNode(MainForm AForm, string ATree, params int[] APath)
        {
            TreeView ATreeView = Ui.Get<TreeView>(AForm, ATree);
            // Parent.Parent is taken to be the TabPage holding the tree. The cast throws if the
            // tree is nested any other way.
            Ui.Get<TabControl>(AForm, "tabControlTreeView").SelectedTab = (TabPage)ATreeView.Parent.Parent;
            TreeNode ANode = ATreeView.Nodes[APath[0]];
            foreach (int AIndex in APath.Skip(1))
                ANode = ANode.Nodes[AIndex];
            ATreeView.SelectedNode = ANode;
            // Lets the events raised by the selection be handled before the next step reads the
            // form.
            Ui.Pump();
        }

        /// <summary>
        /// A right mouse press on the node, as a user makes before its menu opens.
        /// </summary>
        static void Press(MainForm AForm, string ATree, int ANode)
        {
            TreeView ATreeView = Ui.Get<TreeView>(AForm, ATree);
            Ui.Get<TabControl>(AForm, "tabControlTreeView").SelectedTab = (TabPage)ATreeView.Parent.Parent;
            // A point two pixels inside the node's Bounds lands on that node.
            Rectangle ABounds = ATreeView.Nodes[ANode].Bounds;
            // OnMouseDown is protected, so it is called through reflection, and the real cursor is
            // never moved. In the tests, the pressed node is the one the context menu item then
            // acts on, even when another node is selected.
            typeof(TreeView).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ATreeView, new object[] { new MouseEventArgs(MouseButtons.Right, 1, ABounds.X + 2, ABounds.Y + 2, 0) });
            Ui.Pump();
        }

        /// <summary>
        /// A new site with the import file read into it, the '*' lines included.
        /// </summary>
        static MainForm StartWithImport(string ASiteID, params string[] ALines)
        {
            // Starting from an empty database keeps records from earlier tests out of the counts.
            Ui.ClearDatabase();
            MainForm AForm = Ui.Start();
            Ui.AddSite(AForm, ASiteID, "River");
            // With no lines given, the shared ImportLines are written and their import raises a
            // 'Log File Import' box, answered Yes. Custom lines are imported with no box expected.
            // Both cases write to import.log.
            if (ALines.Length == 0)
                Ui.Import(AForm, Ui.WriteFile("import.log", ImportLines), Ui.Box("Log File Import", "Yes"));
            else
                Ui.Import(AForm, Ui.WriteFile("import.log", ALines));
            return AForm;
        }

        [Fact]
        public void StartsShowsAboutAndReadsTheRecordsBackAfterExit()
        {
            Ui.Run(() =>
            {
                Ui.ClearDatabase();
                MainForm AForm = Ui.Start();
                // The title joins the assembly description and version with a fixed suffix.
                Assert.Equal(tAssemblyAttributes.AssemblyDescription + " v." + tAssemblyAttributes.AssemblyVersion + " - Standalone Version", AForm.Text);
                // The filter choices are checked in order as well as by text.
                Assert.Equal(new[] { "All Record Types", "Real Tags Only", "Real Tags And Test Tags", "Real Tags, Test Tags And Short Status Reports", "Alarms", "Messages", "Short Status Reports" },
                    Ui.Get<ComboBox>(AForm, "comboBoxRecordsFilter").Items.Cast<object>().Select(x => x.ToString()));
                // The About handler is queued first, so it answers the dialog that the menu item
                // opens.
                Ui.Answer(ADialog => { Assert.IsType<FAbout>(ADialog); Ui.Click(ADialog, "OK"); });
                Ui.Menu(AForm, "aboutToolStripMenuItem");
                Ui.Exit(AForm);
                // The sites file is in the records folder after exit. The second start reads it
                // back and must also exit cleanly.
                Assert.True(File.Exists(Path.Combine(Ui.RecordsFolder, "Sites_001.xml")));

                Ui.Exit(Ui.Start());
            });
        }

        [Fact]
        public void AddsEditsAndDeletesSites()
        {
            Ui.Run(() =>
            {
                Ui.ClearDatabase();
                MainForm AForm = Ui.Start();
                Ui.AddSite(AForm, "S1", "First");
                Ui.AddSite(AForm, "S2", "Second");
                TreeView AFiles = Ui.Get<TreeView>(AForm, "treeViewFiles");
                // Adding a site selects its node, so the last site added is the one selected.
                Assert.Equal("Site [S2] Second", AFiles.SelectedNode.Text);
                Assert.Equal(new[] { "Site [S1] First", "Site [S2] Second" }, Ui.Get<TreeView>(AForm, "treeViewReaders").Nodes.Cast<TreeNode>().Select(x => x.Text));

                // Pressing node 0 makes the edit act on S1, not on the selected S2, as the
                // handler's check on ASiteID shows.
                Press(AForm, "treeViewFiles", 0);
                Ui.Answer(ADialog =>
                {
                    Assert.Equal("S1", ((FSite)ADialog).ASiteID);
                    ((FSite)ADialog).ASiteName = "Renamed";
                    Ui.Click(ADialog, "OK");
                });
                Ui.Menu(AForm, "contextMenuStripTreeFilesAll_EditSite");
                Assert.Equal("Site [S1] Renamed", AFiles.Nodes[0].Text);

                // Site S2 is pressed and deleted in the readers tree. The check that follows reads
                // the files tree, so the deletion shows in both trees.
                Press(AForm, "treeViewReaders", 1);
                Ui.Answer(Ui.Box("Delete Site", "Yes"));
                Ui.Menu(AForm, "contextMenuStripTreeReadersAll_DeleteSite");
                Assert.Equal(new[] { "Site [S1] Renamed" }, AFiles.Nodes.Cast<TreeNode>().Select(x => x.Text));
                Ui.Exit(AForm);

                // A fresh start confirms that both the rename and the delete were saved.
                AForm = Ui.Start();
                Assert.Equal(new[] { "Site [S1] Renamed" }, Ui.Get<TreeView>(AForm, "treeViewFiles").Nodes.Cast<TreeNode>().Select(x => x.Text));
                Ui.Exit(AForm);
            });
        }

        [Fact]
        public void ImportsLogFilesAndMarksDuplicateImports()
        {
            Ui.Run(() =>
            {
                MainForm AForm = StartWithImport("abc");
                DataGridView AGrid = Records(AForm);
                // Seven rows come from the eight lines. Row 0 is the '*' line because of its
                // earlier date.
                Assert.Equal(7, AGrid.Rows.Count);
                string[] AFirst = Ui.Row(AGrid, 0);
                // Column 2 is skipped in this check. The last cell is compared as the text the
                // grid shows.
                Assert.Equal(new[] { "05/17/2024", "09:00:00.000", "01", "02", "Tag", "No", "3D9.1C2D2E4F5B", "3D9.1C2D2E4F5B", "985.121017093979" }, AFirst.Take(2).Concat(AFirst.Skip(3)));
                // For the alarm row, the cells from column 4 on are compared, with the one at
                // offset 2 left out.
                Assert.Equal(new[] { "", "Alarm", "Exciter fault", "", "" }, Ui.Row(AGrid, 3).Skip(4).Where((x, i) => i != 2));
                // Row 6 is the tag on reader 00, whose reader column reads N/A, matching the
                // 'Reader ID: N/A' tree node.
                Assert.Equal(new[] { "N/A", "01", "Tag" }, Ui.Row(AGrid, 6).Skip(3).Take(3));
                Assert.Equal(new[] { "3", "1", "1", "1", "1" }, Ui.Get<DataSetStats>(AForm, "dataSetStats").DataTableStats.Select(x => x.StatTotal));
                TreeNode ASiteNode = Ui.Get<TreeView>(AForm, "treeViewFiles").Nodes[0];
                // The files tree nests site, then import time, then the file path.
                Assert.Equal(Ui.FilePath("import.log"), ASiteNode.Nodes[0].Nodes[0].Text);
                Assert.Equal(new[] { "Reader ID: N/A", "Reader ID: 01" }, Ui.Get<TreeView>(AForm, "treeViewReaders").Nodes[0].Nodes.Cast<TreeNode>().Select(x => x.Text));

                SelectNode(AForm, "treeViewFiles", 0);
                // Importing the same file again adds every record a second time, marked Duplicate.
                // The repeat import raises the 'Log File Import' box again.
                Ui.Import(AForm, Ui.WriteFile("import.log", ImportLines), Ui.Box("Log File Import", "Yes"));
                SelectNode(AForm, "treeViewFiles", 0);
                Assert.Equal(14, AGrid.Rows.Count);
                Assert.Equal(7, Site(AForm, 0).DataTableRecords.Count(x => x.Duplicate));
                // Unchecking the duplicates box hides the seven copies, leaving seven rows.
                Ui.Get<CheckBox>(AForm, "checkBoxRecordsShowDuplicates").Checked = false;
                Ui.Pump();
                Assert.Equal(7, AGrid.Rows.Count);

                // The reader ID 01 is an IS1001 by its first report: a FS2020 report stops the file.
                Ui.Import(AForm, Ui.WriteFile("other.log", "TAG: 01 02 05/18/2024 16:01:00.000 3D9.1C2D2E4F61", StatRepTests.Reports[4].Replace("03 00", "01 00"), "TAG: 01 02 05/18/2024 16:03:00.000 3D9.1C2D2E4F63"),
                    Ui.Box("Error Processing File", "OK"));
                // Only the tag before the rejected report is kept from other.log. The tag after it
                // is never read.
                Assert.Equal(new[] { "3D9.1C2D2E4F61" }, Site(AForm, 0).DataTableRecords.Where(x => x.FilePath.EndsWith("other.log")).Select(x => x.RecordStr));
                Ui.Exit(AForm);

                AForm = Ui.Start();
                // Seven originals, seven duplicates and the one tag from other.log make fifteen
                // records after restart.
                Assert.Equal(15, Site(AForm, 0).DataTableRecords.Count());
                // Reader IDs 0 and 1 are read back, sorted, as bytes.
                Assert.Equal(new byte[] { 0, 1 }, Site(AForm, 0).DataTableReaders.Select(x => x.ReaderID).OrderBy(x => x));
                Ui.Exit(AForm);
            });
        }

        [Fact]
        public void ShowsTheSitesStatusReportsDecodedWithUnitsAndColumnOrderKept()
        {
            Ui.Run(() =>
            {
                // Reports containing FS1001M are left out of the import. The grid is then expected
                // to list fourteen rows.
                MainForm AForm = StartWithImport("m1", StatRepTests.Reports.Where(x => !x.Contains("FS1001M")).ToArray());
                Ui.Get<TabControl>(AForm, "tabControlMainBottom").SelectedIndex = 1;
                Ui.Pump();
                DataGridView AGrid = Ui.Get<DataGridView>(AForm, "dataGridViewStatReps");
                Assert.Equal(14, AGrid.Rows.Count);
                // Column visibility follows the imported reports: NetworkMode and DynamicTuning
                // are shown, and Turb1 is hidden.
                Assert.True(AGrid.Columns[(int)tStatRepColumn.Columns.NetworkMode].Visible);
                Assert.True(AGrid.Columns[(int)tStatRepColumn.Columns.DynamicTuning].Visible);
                Assert.False(AGrid.Columns[(int)tStatRepColumn.Columns.Turb1].Visible);
                // No cell in any row reads "Error", so every field decoded.
                Assert.DoesNotContain("Error", Enumerable.Range(0, AGrid.Rows.Count).SelectMany(x => Ui.Row(AGrid, x)));
                Assert.Equal("12.3", AGrid.Rows[0].Cells[(int)tStatRepColumn.Columns.InputVoltage].FormattedValue);

                // Checking the box appends units, so 12.3 becomes 12.3V.
                Ui.Get<CheckBox>(AForm, "checkBoxStatRepsShowUnits").Checked = true;
                Ui.Pump();
                Assert.Equal("12.3V", AGrid.Rows[0].Cells[(int)tStatRepColumn.Columns.InputVoltage].FormattedValue);
                // Moving NetworkMode to the front changes the display order. AOrder records that
                // order joined by ';', and the check shows it differs from 0;1;2… so the move took
                // effect.
                AGrid.Columns[(int)tStatRepColumn.Columns.NetworkMode].DisplayIndex = 0;
                string AOrder = string.Join(";", AGrid.Columns.Cast<DataGridViewColumn>().Select(x => x.DisplayIndex));
                Assert.NotEqual(string.Join(";", Enumerable.Range(0, AGrid.Columns.Count)), AOrder);
                Ui.Exit(AForm);

                AForm = Ui.Start();
                // Both the units setting and the column order are saved across the restart.
                Assert.True(Ui.Get<CheckBox>(AForm, "checkBoxStatRepsShowUnits").Checked);
                // Mono's DataGridView places a column one off the display index it is given, so
                // the order read back is checked rather than the columns' places.
                Assert.Equal(AOrder, Properties.Settings.Default.StatRepColumnsOrder);
                Ui.Exit(AForm);
            });
        }

        [Fact]
        public void ChangesTheAntennaOfTheSelectedRecords()
        {
            Ui.Run(() =>
            {
                MainForm AForm = StartWithImport("abc");
                DataGridView AGrid = Records(AForm);
                // Rows 1 and 2 are selected. The dialog's single NumericUpDown is set to 0x1F.
                Ui.Select(AGrid, 1, 2);
                Ui.Answer(ADialog =>
                {
                    Ui.All<NumericUpDown>(ADialog).Single().Value = 0x1F;
                    Ui.Click(ADialog, "OK");
                });
                Ui.Menu(AForm, "contextMenuStripRecords_ChangeAntennaID");
                // Only the two selected rows change. The other rows keep their antenna IDs.
                Assert.Equal(new byte[] { 2, 0x1F, 0x1F, 0, 0, 0, 1 }, Enumerable.Range(0, 7).Select(x => ((DataSet.DataTableRecordsRow)AGrid.Rows[x].DataBoundItem).AntennaID));
                // The grid shows the antenna ID in hex, as 1F.
                Assert.Equal("1F", Ui.Row(AGrid, 1)[4]);

                // With the records selection cleared, the status report menu item is answered by a
                // 'Change Antenna ID' box.
                AGrid.ClearSelection();
                Ui.Answer(Ui.Box("Change Antenna ID", "OK"));
                Ui.Menu(AForm, "toolStripMenuItemStatReps_ChangeAntennaID");
                Ui.Exit(AForm);
            });
        }

        [Fact]
        public void DeletesExactlyTheRecordsEachMenuNames()
        {
            Ui.Run(() =>
            {
                MainForm AForm = StartWithImport("abc");
                DataSet ASite = Site(AForm, 0);
                // Two more files add four tags on readers 01, 02 and 03. Their codes end in 7x and
                // 8x, which lets ATags pick them out from the first import.
                Ui.Import(AForm, Ui.WriteFile("second.log", "TAG: 01 02 05/19/2024 10:00:00.000 3D9.1C2D2E4F70", "TAG: 02 01 05/19/2024 10:01:00.000 3D9.1C2D2E4F71"));
                Ui.Import(AForm, Ui.WriteFile("third.log", "TAG: 03 01 05/20/2024 10:00:00.000 3D9.1C2D2E4F80", "TAG: 01 01 05/20/2024 10:01:00.000 3D9.1C2D2E4F81"));
                // ATags orders by reader time, so each expected array is listed in time order.
                Func<string[]> ATags = () => ASite.DataTableRecords.OrderBy(x => x.ReaderTime).Select(x => x.RecordStr).Where(x => x.StartsWith("3D9.1C2D2E4F7") || x.StartsWith("3D9.1C2D2E4F8")).ToArray();

                // Path 0, 2, 0 is the site, then reader node index 2, then that reader's first
                // file. Deleting it removes only 4F71, the tag from reader 02 in second.log.
                SelectNode(AForm, "treeViewReaders", 0, 2, 0);
                Ui.Answer(Ui.Box("Delete Records", "Yes"));
                Ui.Menu(AForm, "contextMenuStripTreeReaderAndFile_Delete");
                Assert.Equal(new[] { "3D9.1C2D2E4F70", "3D9.1C2D2E4F80", "3D9.1C2D2E4F81" }, ATags());

                // With reader 02 now empty, index 2 names reader 03, so its tag 4F80 is the one
                // removed.
                SelectNode(AForm, "treeViewReaders", 0, 2);
                Ui.Answer(Ui.Box("Delete Records", "Yes"));
                Ui.Menu(AForm, "contextMenuStripTreeReader_Delete");
                Assert.Equal(new[] { "3D9.1C2D2E4F70", "3D9.1C2D2E4F81" }, ATags());

                // Path 0, 1, 0 is the second import time and its file, second.log. Deleting it
                // removes 4F70.
                SelectNode(AForm, "treeViewFiles", 0, 1, 0);
                Ui.Answer(Ui.Box("Delete Records", "Yes"));
                Ui.Menu(AForm, "contextMenuStripTreeImportTimeAndFile_Delete");
                Assert.Equal(new[] { "3D9.1C2D2E4F81" }, ATags());

                // The only import time left at index 1 is third.log's, so 4F81 goes. The seven
                // first-import records remain.
                SelectNode(AForm, "treeViewFiles", 0, 1);
                Ui.Answer(Ui.Box("Delete Records", "Yes"));
                Ui.Menu(AForm, "contextMenuStripTreeImportTime_Delete");
                Assert.Empty(ATags());
                Assert.Equal(7, ASite.DataTableRecords.Count());

                SelectNode(AForm, "treeViewFiles", 0);
                // Rows 0 and 3 are the '*' tag and the alarm. Records of Type 4 are left out of
                // the check that follows.
                Ui.Select(Records(AForm), 0, 3);
                Ui.Answer(Ui.Box("Delete Records", "Yes"));
                Ui.Menu(AForm, "contextMenuStripRecords_Delete");
                Assert.Equal(new[] { "3D9.1C2D2E4F5A", "3D9.1BF1000001", "Reader started", "1C2D2E4F5A" }, ASite.DataTableRecords.Where(x => x.Type != 4).OrderBy(x => x.ReaderTime).Select(x => x.RecordStr));

                SelectNode(AForm, "treeViewFiles", 0);
                Ui.Get<TabControl>(AForm, "tabControlMainBottom").SelectedIndex = 1;
                Ui.Pump();
                Ui.Select(Ui.Get<DataGridView>(AForm, "dataGridViewStatReps"), 0);
                Ui.Answer(Ui.Box("Delete Records", "Yes"));
                Ui.Menu(AForm, "toolStripMenuItemStatReps_DeleteSelected");
                // Deleting the one status report leaves four records.
                Assert.Equal(4, ASite.DataTableRecords.Count());
                Ui.Exit(AForm);
            });
        }

        [Fact]
        public void ExportsTheSelectedRowsToAnExcelFile()
        {
            Ui.Run(() =>
            {
                MainForm AForm = StartWithImport("abc");
                DataGridView AGrid = Records(AForm);
                string APath = Ui.FilePath("records.xlsx");
                // Deleting any old file first ensures the check reads this run's output.
                File.Delete(APath);
                Ui.Select(AGrid, 2, 3);
                Ui.Answer(Ui.FileName(APath));
                Ui.Menu(AForm, "contextMenuStripRecords_CopyToExcel");

                using (SpreadsheetDocument ADocument = SpreadsheetDocument.Open(APath, false))
                {
                    WorkbookPart AWorkbook = ADocument.WorkbookPart;
                    string[][] ARows = AWorkbook.WorksheetParts.Single().Worksheet.Descendants<Row>().Select(x => x.Elements<Cell>().Select(c => c.InnerText).ToArray()).ToArray();
                    // The first sheet row holds the grid's header texts.
                    Assert.Equal(AGrid.Columns.Cast<DataGridViewColumn>().Select(x => x.HeaderText), ARows[0]);
                    // Row order in the sheet is not assumed. Both sides are sorted by column 1
                    // before comparing.
                    Assert.Equal(new[] { Ui.Row(AGrid, 2), Ui.Row(AGrid, 3) }.OrderBy(x => x[1]), ARows.Skip(1).OrderBy(x => x[1]));
                }

                // A workbook that cannot be written is reported.
                Ui.Answer(Ui.FileName(Path.Combine(Ui.FilePath("missing"), "records.xlsx")), Ui.Box("Data Export", "OK"));
                // The save path lies under a folder named missing, and the failure raises a 'Data
                // Export' box.
                Ui.Menu(AForm, "contextMenuStripRecords_CopyToExcel");
                Ui.Exit(AForm);
            });
        }

        [Fact]
        public void ExportsTheSelectedStatusReportsDecoded()
        {
            Ui.Run(() =>
            {
                MainForm AForm = StartWithImport("abc");
                Ui.Get<TabControl>(AForm, "tabControlMainBottom").SelectedIndex = 1;
                Ui.Pump();
                DataGridView AGrid = Ui.Get<DataGridView>(AForm, "dataGridViewStatReps");
                string APath = Ui.FilePath("reports.xlsx");
                File.Delete(APath);
                Ui.Select(AGrid, 0);
                Ui.Answer(Ui.FileName(APath));
                Ui.Menu(AForm, "toolStripMenuItemStatReps_CopySelectedToExcel");

                using (SpreadsheetDocument ADocument = SpreadsheetDocument.Open(APath, false))
                {
                    Row[] ARows = ADocument.WorkbookPart.WorksheetParts.Single().Worksheet.Descendants<Row>().ToArray();
                    // One header row plus the one selected report.
                    Assert.Equal(2, ARows.Length);
                    Assert.Equal(Ui.Row(AGrid, 0), ARows[1].Elements<Cell>().Select(x => x.InnerText));
                    // Cells hold the decoded text, so the row contains "Network".
                    Assert.Contains("Network", Ui.Row(AGrid, 0));
                }
                Ui.Exit(AForm);
            });
        }

        [Fact]
        public void CreatesAPtagisFileFromTheSelectedTags()
        {
            Ui.Run(() =>
            {
                MainForm AForm = StartWithImport("abc");
                DataGridView AGrid = Records(AForm);
                string AFolder = Ui.FilePath("ptagis");
                // The folder is emptied so that the final listing sees only files made here.
                Directory.CreateDirectory(AFolder);
                foreach (string AFile in Directory.GetFiles(AFolder))
                    File.Delete(AFile);

                // Tags, a test tag and an alarm; the alarm is left out.
                Ui.Select(AGrid, 0, 1, 2, 3);
                Ui.Answer(ADialog =>
                {
                    FPTAGIS APtagis = (FPTAGIS)ADialog;
                    // The site ID "abc" is offered upper-cased, with '1' as the letter.
                    Assert.Equal("ABC", APtagis.APTAGISSiteID);
                    Assert.Equal('1', APtagis.APTAGISLetter);
                    Ui.Click(ADialog, "OK");
                }, Ui.FileName(Path.Combine(AFolder, "ABC24138.001")), Ui.Box("PTAGIS File", "OK"));
                Ui.Menu(AForm, "contextMenuStripRecords_CreatePTAGISFromSelected");
                string[] ALines = File.ReadAllLines(Path.Combine(AFolder, "ABC24138.001"));
                // The second line of the file carries its title.
                Assert.Equal("    FILE TITLE                     : ABC24138.001", ALines[1]);
                // From the fifth line on, records are sorted by time, with two-digit years, no
                // milliseconds, and reader and antenna last. A blank line follows, then a closing
                // line stamped with the last record's time.
                Assert.Equal(new[] { "| 01 05/17/24 09:00:00 3D9.1C2D2E4F5B 01 02", "| 01 05/18/24 14:13:56 3D9.1C2D2E4F5A 01 02", "| 01 05/18/24 14:14:00 3D9.1BF1000001 01 01", "", "    FILE CLOSED                    : 18 MAY 2024 AT 14:14" }, ALines.Skip(4));

                Ui.Answer(ADialog =>
                {
                    // The dialog's single checkbox asks for a zip.
                    Ui.All<CheckBox>(ADialog).Single().Checked = true;
                    Ui.Click(ADialog, "OK");
                }, Ui.FileName(Path.Combine(AFolder, "ABC24138_001.zip")), Ui.Box("PTAGIS File", "OK"));
                // Removing the plain file leaves only the zip in the folder, as checked next.
                File.Delete(Path.Combine(AFolder, "ABC24138.001"));
                Ui.Menu(AForm, "contextMenuStripRecords_CreatePTAGISFromSelected");
                Assert.Equal(new[] { "ABC24138_001.zip" }, Directory.GetFiles(AFolder).Select(Path.GetFileName));
                using (ZipArchive AZip = ZipFile.OpenRead(Path.Combine(AFolder, "ABC24138_001.zip")))
                    Assert.Equal(ALines.Length, new StreamReader(AZip.GetEntry("ABC24138.001").Open()).ReadToEnd().Split(new[] { "\n" }, StringSplitOptions.RemoveEmptyEntries).Length + 1);

                // The record lines keep their fixed separators under a culture with other ones.
                CultureInfo ACulture = Thread.CurrentThread.CurrentCulture;
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                try
                {
                    Ui.Answer(ADialog => Ui.Click(ADialog, "OK"), Ui.FileName(Path.Combine(AFolder, "ABC24138.001")), Ui.Box("PTAGIS File", "OK"));
                    Ui.Menu(AForm, "contextMenuStripRecords_CreatePTAGISFromSelected");
                }
                finally
                {
                    // The culture is restored even if the export throws, so later steps run under
                    // the first culture.
                    Thread.CurrentThread.CurrentCulture = ACulture;
                }
                // The three record lines match those written under the first culture.
                Assert.Equal(ALines.Skip(4).Take(3), File.ReadAllLines(Path.Combine(AFolder, "ABC24138.001")).Skip(4).Take(3));

                // Row 3 is the alarm alone, which gives no record to write, so a 'Create PTAGIS
                // File' box comes instead.
                Ui.Select(AGrid, 3);
                Ui.Answer(Ui.Box("Create PTAGIS File", "OK"));
                Ui.Menu(AForm, "contextMenuStripRecords_CreatePTAGISFromSelected");
                Ui.Exit(AForm);
            });
        }
    }
}

/*
 * Handles the main form's control events: the Files and Readers navigation trees, adding, editing
 * and deleting sites, the records grid and the statistics report grid, with their context menus.
 * Selection and tab changes call GetTreeViewSelectedObject to refresh the shared TreeViewSelected*
 * fields. The context menu handlers call it again and then act on the site, import time, file or
 * reader those fields name. Handlers that delete or edit records first clear the grid binding
 * sources' DataSource and change rows in the selected site's DataSet. They then either rebuild the
 * trees with DoTreeViewUpdate and DoReadersUpdate, or set an F_*UpdateReq flag so the lists are
 * refilled later. The owner-draw and cell-formatting handlers change only how values look, never
 * the stored rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace BioLogViewer {
    public partial class MainForm : Form {
        //------------------------------------------------------------------------------------------------
        // Files Tree
        // Lost focus
        private void treeViewFiles_Leave( object sender, System.EventArgs e ) {
            // Resets the tree to white when focus leaves; the DrawNode handler also stops painting
            // unselected nodes light yellow once Focused is false.
            treeViewFiles.BackColor = Color.White;
        }
        // Update Page on Selecting new tree item
        private void treeViewFiles_AfterSelect( object sender, TreeViewEventArgs e ) {
            // GetTreeViewSelectedObject runs first so the shared TreeViewSelected* fields describe
            // the new node before the page update.
            GetTreeViewSelectedObject();
            DoPagesUpdate(); // Update any page, if visible
        }
        // Selct a new node
        private void treeViewFiles_MouseDown( object sender, MouseEventArgs e ) {
            // Pressing a node with any mouse button selects it, so the context menu commands act
            // on the node under the cursor.
            treeViewFiles.SelectedNode = treeViewFiles.GetNodeAt( e.Location ) ?? treeViewFiles.SelectedNode;
        }
        // Owner Drawing TreeView Nodes here
        private void treeViewFiles_DrawNode( object sender, DrawTreeNodeEventArgs e ) {
            // The text color comes from the type of the node's Tag: an Int64 tag draws blue, a
            // string tag teal, and any other or null Tag black. The background then depends on
            // state, checked in order: selected, then focused, then the default window color. Each
            // branch fills the bounds before drawing the text and returns.
            Color TextForeColor = Color.Black;
            // Idendtify Nodes in Color
            if ( e.Node.Tag is Int64 ) {
                TextForeColor = Color.MediumBlue;
            } else if ( e.Node.Tag is string ) {
                TextForeColor = Color.Teal;
            }
            // Selected note painting
            if ( ( e.State & TreeNodeStates.Selected ) != 0 ) {
                e.Graphics.FillRectangle( Brushes.PaleTurquoise, e.Bounds );
                // Color.Empty as the text background leaves the turquoise fill just painted
                // visible behind the text.
                TextRenderer.DrawText( e.Graphics, e.Node.Text, e.Node.NodeFont, e.Bounds, TextForeColor, System.Drawing.Color.Empty, TextFormatFlags.VerticalCenter );
                return;
            }
            // Focused tree back color
            if ( treeViewFiles.Focused ) {
                // Unselected nodes of a focused tree get a light yellow band, and the same color
                // is passed as the text background so the text cell matches the fill.
                e.Graphics.FillRectangle( Brushes.LightYellow, e.Bounds );
                TextRenderer.DrawText( e.Graphics, e.Node.Text, e.Node.NodeFont, e.Bounds, TextForeColor, System.Drawing.Color.LightYellow, TextFormatFlags.VerticalCenter );
                return;
            }
            // Default back color
            e.Graphics.FillRectangle( SystemBrushes.Window, e.Bounds );
            TextRenderer.DrawText( e.Graphics, e.Node.Text, e.Node.NodeFont, e.Bounds, TextForeColor, System.Drawing.SystemColors.Window, TextFormatFlags.VerticalCenter );
        }

        //------------------------------------------------------------------------------------------------
        // Readers Tree
        // Gainded focus
        private void treeViewReaders_Enter( object sender, System.EventArgs e ) {
            // Light yellow marks the focused tree, and this tree's DrawNode handler paints
            // unselected nodes with the same color while Focused is true.
            treeViewReaders.BackColor = Color.LightYellow;
        }
        // Lost focus
        private void treeViewReaders_Leave( object sender, System.EventArgs e ) {
            treeViewReaders.BackColor = Color.White;
        }
        // Update Page on Selecting new tree item
        private void treeViewReaders_AfterSelect( object sender, TreeViewEventArgs e ) {
            // The selection fields are refreshed before the page update, as in the Files tree.
            GetTreeViewSelectedObject();
            DoPagesUpdate(); // Update any page, if visible
        }
        // Selct a new node
        private void treeViewReaders_MouseDown( object sender, MouseEventArgs e ) {
            // GetNodeAt returns null over empty space, so a click there keeps the current node
            // selected.
            treeViewReaders.SelectedNode = treeViewReaders.GetNodeAt( e.Location ) ?? treeViewReaders.SelectedNode;
        }
        // Owner Drawing TreeView Nodes here
        private void treeViewReaders_DrawNode( object sender, DrawTreeNodeEventArgs e ) {
            // Same coloring and painting order as the Files tree, except that a Byte tag, not an
            // Int64 tag, draws blue.
            Color TextForeColor = Color.Black;
            // Idendtify Nodes in Color
            if ( e.Node.Tag is Byte ) {
                TextForeColor = Color.MediumBlue;
            } else if ( e.Node.Tag is string ) {
                TextForeColor = Color.Teal;
            }
            // Selected note painting
            if ( ( e.State & TreeNodeStates.Selected ) != 0 ) {
                e.Graphics.FillRectangle( Brushes.PaleTurquoise, e.Bounds );
                TextRenderer.DrawText( e.Graphics, e.Node.Text, e.Node.NodeFont, e.Bounds, TextForeColor, System.Drawing.Color.Empty, TextFormatFlags.VerticalCenter );
                return;
            }
            // Focused tree back color
            if ( treeViewReaders.Focused ) {
                e.Graphics.FillRectangle( Brushes.LightYellow, e.Bounds );
                TextRenderer.DrawText( e.Graphics, e.Node.Text, e.Node.NodeFont, e.Bounds, TextForeColor, System.Drawing.Color.LightYellow, TextFormatFlags.VerticalCenter );
                return;
            }
            // Default back color
            e.Graphics.FillRectangle( SystemBrushes.Window, e.Bounds );
            TextRenderer.DrawText( e.Graphics, e.Node.Text, e.Node.NodeFont, e.Bounds, TextForeColor, SystemColors.Window, TextFormatFlags.VerticalCenter );
        }

        //------------------------------------------------------------------------------------------------
        // Files and Readers Sites
        // Add Site -- Button
        private void buttonAddSite_Click( object sender, EventArgs e ) {
            // On OK the handler adds a new row to the sites table and appends a matching empty
            // records DataSet to DataSetList. Cancel leaves both untouched.
            FSite fSite = new FSite();
            if ( fSite.ShowDialog() == DialogResult.OK ) {
                DataSetSites.DataTableSitesRow dataTableSitesRow = RecordsClass.dataSetSites.DataTableSites.NewDataTableSitesRow();
                dataTableSitesRow.Name = fSite.ASiteName;
                dataTableSitesRow.SiteID = fSite.ASiteID;
                RecordsClass.dataSetSites.DataTableSites.AddDataTableSitesRow( dataTableSitesRow );
                // Add site Record Set
                DataSet DataSet = new DataSet();
                DataSet.Clear();
                DataSet.Namespace = "BioLogViewer";
                // The prefix is built from the new row's Index, so an Index of 3 gives "SITE3".
                DataSet.Prefix = "SITE" + dataTableSitesRow.Index.ToString();
                // Create records list
                RecordsClass.DataSetList.Add( DataSet );
                // The trees are rebuilt with the new row before DoSelectSite is called with its
                // Index.
                DoTreeViewUpdate();
                DoReadersUpdate();
                DoSelectSite( dataTableSitesRow.Index );
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // after both OK and Cancel.
            fSite.Dispose();
        }

        //------------------------------------------------------------------------------------------------
        // Navigation Tabs
        // Tab Page (Files, Readers) changes
        private void tabControlTreeView_SelectedIndexChanged( object sender, EventArgs e ) {
            // The selection fields are read again after the tab changes, then the visible page is
            // updated.
            GetTreeViewSelectedObject();
            DoPagesUpdate(); // Update any page, if visible
        }
        // Bottom tabs selectedindex chanegd
        private void tabControlMainBottom_SelectedIndexChanged( object sender, EventArgs e ) {
            // Only a request flag is set here; the statistics are not recomputed in this handler.
            F_StatsUpdateReq = true;
        }

        //------------------------------------------------------------------------------------------------
        // TreeFiles context menu
        // Expand All 
        private void contextMenuStripTreeFiles_ExpandAll_Click( object sender, EventArgs e ) {
            // ExpandAll opens the selected node and every node below it. With no selected node
            // nothing happens.
            if ( ( treeViewFiles.SelectedNode != null ) ) {
                treeViewFiles.SelectedNode.ExpandAll();
            }
        }
        // Collapse All
        private void contextMenuStripTreeFiles_CollapseAll_Click( object sender, EventArgs e ) {
            if ( ( treeViewFiles.SelectedNode != null ) ) {
                // Only the selected node's branch is collapsed; other branches keep their state.
                treeViewFiles.SelectedNode.Collapse();
            }
        }
        // Site Tree Object, Edit Site
        private void contextMenuStripTreeFilesAll_EditSite_Click( object sender, EventArgs e ) {
            // The selection is read again so the edit targets the node that the MouseDown handler
            // selected. The dialog is prefilled with the row's current SiteID and Name, and the
            // row is changed only on OK.
            GetTreeViewSelectedObject();
            if ( TreeViewSelectedSiteRow != null ) {
                FSite fSite = new FSite();
                fSite.ASiteID = TreeViewSelectedSiteRow.SiteID;
                fSite.ASiteName = TreeViewSelectedSiteRow.Name;
                if ( fSite.ShowDialog() == DialogResult.OK ) {
                    TreeViewSelectedSiteRow.SiteID = fSite.ASiteID;
                    TreeViewSelectedSiteRow.Name = fSite.ASiteName;
                    DoTreeViewUpdate();
                    DoReadersUpdate();
                    // After the rebuild, the edited site is selected again by its Index.
                    DoSelectSite( TreeViewSelectedSiteRow.Index );
                }
                fSite.Dispose();
            }
        }
        // Site Tree Object, Delete Site
        private void contextMenuStripTreeFilesAll_DeleteSite_Click( object sender, EventArgs e ) {
            // A site is deleted only when both its row and its records DataSet were resolved. The
            // question defaults to No (Button2), so pressing Enter keeps the site.
            GetTreeViewSelectedObject();
            if ( TreeViewSelectedSiteRow != null && TreeViewSelectedDataSet != null ) {
                if ( MessageBox.Show( "Delete Site and all accociated records?", "Delete Site", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2 ) == DialogResult.Yes ) {
                    // Remove records list in memory
                    RecordsClass.DataSetList.Remove( TreeViewSelectedDataSet );
                    // Remove Records Table Row
                    TreeViewSelectedSiteRow.Delete();
                    DoTreeViewUpdate();
                    DoReadersUpdate();
                }
            }
        }
        // Site Tree Menu, Import Files...
        private void contextMenuStripTreeFilesAll_ImportFiles_Click( object sender, EventArgs e ) {
            // Passes the menu's sender and args straight to the Import button handler, so both
            // paths run the same code.
            buttonImport_Click( sender, e ); // Just emulate the Import click
        }
        // Import Time Tree Object, Delete Import
        private void contextMenuStripTreeImportTime_Delete_Click( object sender, EventArgs e ) {
            GetTreeViewSelectedObject();
            // Runs only when the selected node is an import time. TreeViewSelectedTime holds
            // ticks, shown through new DateTime(ticks) as month/day/year with a 24-hour time.
            if ( TreeViewSelectedDataSet != null && TreeViewSelectedObject == tTreeViewSelectedObject.TV_ImportTime ) {
                if ( MessageBox.Show( "Delete all files imported on:\r\n" +
                    new DateTime( TreeViewSelectedTime ).ToString( "MM/dd/yyyy HH:mm:ss" ) + "\r\n" +
                    "from records list?", "Delete Records", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2 ) == DialogResult.Yes ) {
                    // Sever database binding
                    this.dataTableRecordsBindingSourceRecords.DataSource = null;
                    this.dataTableRecordsBindingSourceStatReps.DataSource = null;
                    // Remove records from list
                    IList<DataSet.DataTableRecordsRow> DataTableRecordsRowList = TreeViewSelectedDataSet.DataTableRecords.
                        Where( x => x.ImportTime == TreeViewSelectedTime ).ToList();
                    int DataTableRecordsRowCount = 0;
                    int DataTableRecordsRowLast = DataTableRecordsRowList.Count;
                    if ( DataTableRecordsRowLast > 0 ) {
                        foreach ( DataSet.DataTableRecordsRow DataTableRecordsRow in DataTableRecordsRowList ) {
                            DataTableRecordsRow.Delete();
                            // Progress is drawn only when the count before the increment is a
                            // multiple of 256. With 1000 rows it updates at counts 0, 256, 512 and
                            // 768 and shows 0%, 25%, 51% and 76% (for example 257*100/1000 = 25).
                            if ( ( DataTableRecordsRowCount++ & 0xFF ) == 0 ) {
                                statusStripRecords.Visible = true;
                                int per = DataTableRecordsRowCount * 100 / DataTableRecordsRowLast;
                                toolStripStatusLabelRecords.Text = "Deleting... " + per.ToString() + "%";
                                // Update forces an immediate repaint, because the loop keeps the
                                // UI thread busy and no paint messages are handled until it ends.
                                statusStripRecords.Update();
                            }
                        }
                    }
                    // The strip is hidden here even when no rows matched and it was never shown.
                    statusStripRecords.Visible = false;
                    DoTreeViewUpdate();
                    DoReadersUpdate();
                }
            }
        }
        // Import Time & File Tree Object, Delete Import & File
        private void contextMenuStripTreeImportTimeAndFile_Delete_Click( object sender, EventArgs e ) {
            GetTreeViewSelectedObject();
            // Works like the import-time delete, narrowed to rows whose FilePath also equals the
            // selected file under string Equals, which is ordinal and case-sensitive.
            if ( TreeViewSelectedDataSet != null && TreeViewSelectedObject == tTreeViewSelectedObject.TV_ImportTimeAndFile ) {
                if ( MessageBox.Show( "Delete all records imported on:\r\n" +
                    new DateTime( TreeViewSelectedTime ).ToString( "MM/dd/yyyy HH:mm:ss" ) + "\r\n" +
                    "from file:\r\n" +
                    TreeViewSelectedFile + "\r\n" +
                    "from records list?", "Delete Records", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2 ) == DialogResult.Yes ) {
                    // Sever database binding
                    this.dataTableRecordsBindingSourceRecords.DataSource = null;
                    this.dataTableRecordsBindingSourceStatReps.DataSource = null;
                    // Remove records from list
                    IList<DataSet.DataTableRecordsRow> DataTableRecordsRowList = TreeViewSelectedDataSet.DataTableRecords.
                        Where( x => x.ImportTime == TreeViewSelectedTime ).
                        Where( x => x.FilePath.Equals( TreeViewSelectedFile ) ).ToList();
                    // Progress is redrawn once per 256 deleted rows, as in the import-time delete.
                    int DataTableRecordsRowCount = 0;
                    int DataTableRecordsRowLast = DataTableRecordsRowList.Count;
                    if ( DataTableRecordsRowLast > 0 ) {
                        foreach ( DataSet.DataTableRecordsRow DataTableRecordsRow in DataTableRecordsRowList ) {
                            DataTableRecordsRow.Delete();
                            if ( ( DataTableRecordsRowCount++ & 0xFF ) == 0 ) {
                                statusStripRecords.Visible = true;
                                int per = DataTableRecordsRowCount * 100 / DataTableRecordsRowLast;
                                toolStripStatusLabelRecords.Text = "Deleting... " + per.ToString() + "%";
                                statusStripRecords.Update();
                            }
                        }
                    }
                    statusStripRecords.Visible = false;
                    DoTreeViewUpdate();
                    DoReadersUpdate();
                }
            }
        }

        //------------------------------------------------------------------------------------------------
        // TreeReaders context menu
        // Expand All 
        private void contextMenuStripTreeReaders_ExpandAll_Click( object sender, EventArgs e ) {
            if ( ( treeViewReaders.SelectedNode != null ) ) {
                treeViewReaders.SelectedNode.ExpandAll();
            }
        }
        // Collapse All
        private void contextMenuStripTreeReaders_CollapseAll_Click( object sender, EventArgs e ) {
            if ( ( treeViewReaders.SelectedNode != null ) ) {
                treeViewReaders.SelectedNode.Collapse();
            }
        }
        // Reader ID Tree Object, Delete reader data from all imports
        private void contextMenuStripTreeReader_Delete_Click( object sender, EventArgs e ) {
            GetTreeViewSelectedObject();
            // All the conditions share one if, and && stops at the first false part, so the
            // message box appears only when a reader node is selected. The reader ID shows as two
            // hex digits, so 10 becomes "0A".
            if ( TreeViewSelectedDataSet != null && TreeViewSelectedObject == tTreeViewSelectedObject.TV_ReaderID &&
                MessageBox.Show( "Delete all files imported from:\r\n" +
                "Reader ID " + TreeViewSelectedReaderID.ToString( "X2" ) + "\r\n" +
                "from records list?", "Delete Records", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2 ) == DialogResult.Yes ) {
                // Sever database binding
                this.dataTableRecordsBindingSourceRecords.DataSource = null;
                this.dataTableRecordsBindingSourceStatReps.DataSource = null;
                // Remove records from list
                IList<DataSet.DataTableRecordsRow> DataTableRecordsRowList = TreeViewSelectedDataSet.DataTableRecords.
                    Where( x => x.ReaderID == TreeViewSelectedReaderID ).ToList();
                // Matches every row of this reader in the selected site's DataSet, with no import
                // time or file filter.
                int DataTableRecordsRowCount = 0;
                int DataTableRecordsRowLast = DataTableRecordsRowList.Count;
                if ( DataTableRecordsRowLast > 0 ) {
                    foreach ( DataSet.DataTableRecordsRow DataTableRecordsRow in DataTableRecordsRowList ) {
                        DataTableRecordsRow.Delete();
                        if ( ( DataTableRecordsRowCount++ & 0xFF ) == 0 ) {
                            statusStripRecords.Visible = true;
                            int per = DataTableRecordsRowCount * 100 / DataTableRecordsRowLast;
                            toolStripStatusLabelRecords.Text = "Deleting... " + per.ToString() + "%";
                            statusStripRecords.Update();
                        }
                    }
                }
                statusStripRecords.Visible = false;
                DoTreeViewUpdate();
                DoReadersUpdate();
            }
        }
        // Reader ID & File Tree Object, Delete reader data from all imports
        private void contextMenuStripTreeReaderAndFile_Delete_Click( object sender, EventArgs e ) {
            GetTreeViewSelectedObject();
            // This is the narrowest delete: a row must match the reader ID, the import time and
            // the file path together.
            if ( TreeViewSelectedDataSet != null && TreeViewSelectedObject == tTreeViewSelectedObject.TV_ReaderIDAndFile ) {
                if ( MessageBox.Show( "Delete all records imported on:\r\n" +
                    new DateTime( TreeViewSelectedTime ).ToString( "MM/dd/yyyy HH:mm:ss" ) + "\r\n" +
                    "from reader ID " + TreeViewSelectedReaderID.ToString( "X2" ) + "\r\n" +
                    "from file:\r\n" +
                    TreeViewSelectedFile + "\r\n" +
                    "from records list?", "Delete Records", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2 ) == DialogResult.Yes ) {
                    // Sever database binding
                    this.dataTableRecordsBindingSourceRecords.DataSource = null;
                    this.dataTableRecordsBindingSourceStatReps.DataSource = null;
                    // Remove records from list
                    IList<DataSet.DataTableRecordsRow> DataTableRecordsRowList = TreeViewSelectedDataSet.DataTableRecords.
                        Where( x => x.ReaderID == TreeViewSelectedReaderID ).
                        Where( x => x.ImportTime == TreeViewSelectedTime ).
                        Where( x => x.FilePath.Equals( TreeViewSelectedFile ) ).ToList();
                    int DataTableRecordsRowCount = 0;
                    int DataTableRecordsRowLast = DataTableRecordsRowList.Count;
                    if ( DataTableRecordsRowLast > 0 ) {
                        foreach ( DataSet.DataTableRecordsRow DataTableRecordsRow in DataTableRecordsRowList ) {
                            DataTableRecordsRow.Delete();
                            if ( ( DataTableRecordsRowCount++ & 0xFF ) == 0 ) {
                                statusStripRecords.Visible = true;
                                int per = DataTableRecordsRowCount * 100 / DataTableRecordsRowLast;
                                toolStripStatusLabelRecords.Text = "Deleting... " + per.ToString() + "%";
                                statusStripRecords.Update();
                            }
                        }
                    }
                    statusStripRecords.Visible = false;
                    DoTreeViewUpdate();
                    DoReadersUpdate();
                }
            }
        }
        // Site Tree Object, Edit Site
        private void contextMenuStripTreeReadersAll_EditSite_Click( object sender, EventArgs e ) {
            GetTreeViewSelectedObject();
            // Uses the same edit flow as the Files tree's Edit Site item.
            if ( TreeViewSelectedSiteRow != null ) {
                FSite fSite = new FSite();
                fSite.ASiteID = TreeViewSelectedSiteRow.SiteID;
                fSite.ASiteName = TreeViewSelectedSiteRow.Name;
                if ( fSite.ShowDialog() == DialogResult.OK ) {
                    TreeViewSelectedSiteRow.SiteID = fSite.ASiteID;
                    TreeViewSelectedSiteRow.Name = fSite.ASiteName;
                    DoTreeViewUpdate();
                    DoReadersUpdate();
                    DoSelectSite( TreeViewSelectedSiteRow.Index );
                }
                fSite.Dispose();
            }
        }
        // Site Tree Object, Delete Site
        private void contextMenuStripTreeReadersAll_DeleteSite_Click( object sender, EventArgs e ) {
            GetTreeViewSelectedObject();
            // Uses the same checks and removal order as the Files tree's Delete Site item.
            if ( TreeViewSelectedSiteRow != null && TreeViewSelectedDataSet != null ) {
                if ( MessageBox.Show( "Delete Site and all accociated records?", "Delete Site", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2 ) == DialogResult.Yes ) {
                    // Remove records list in memory
                    RecordsClass.DataSetList.Remove( TreeViewSelectedDataSet );
                    // Remove Records Table Row
                    TreeViewSelectedSiteRow.Delete();
                    DoTreeViewUpdate();
                    DoReadersUpdate();
                }
            }
        }
        // Site Tree Menu, Import Files...
        private void contextMenuStripTreeReadersAll_ImportFiles_Click( object sender, EventArgs e ) {
            buttonImport_Click( sender, e ); // Just emulate the Import click
        }

        //------------------------------------------------------------------------------------------------
        // Records Grid
        // Guanded Focus
        private void dataGridViewRecords_Enter( object sender, EventArgs e ) {
            // The grid's default cell background follows focus: light yellow while focused and
            // white after focus leaves.
            dataGridViewRecords.DefaultCellStyle.BackColor = Color.LightYellow;
        }
        // Lost Focus
        private void dataGridViewRecords_Leave( object sender, EventArgs e ) {
            dataGridViewRecords.DefaultCellStyle.BackColor = Color.White;
        }
        // Selection has changed
        private void dataGridViewRecords_SelectionChanged( object sender, EventArgs e ) {
            // Only the time of the change is stored; the grid's selection is not processed in this
            // handler.
            LastRecordsSelectionChangeEventTime = DateTime.Now;
        }
        // Cell Formatting
        private void dataGridViewRecords_CellFormatting( object sender, DataGridViewCellFormattingEventArgs e ) {
            // Only non-null values are formatted. Each column is recognized by its index together
            // with the expected value type, and a value of another type falls through to the final
            // else.
            if ( e.Value != null ) {
                if ( e.ColumnIndex == Column_Record.Index && e.Value is String ) {
                    string str = (string)e.Value;
                    // For example, ", 12, 34, " is trimmed to "12, 34" and then loses ", " to give
                    // "1234".
                    str = str.TrimStart( ',', ' ' ).TrimEnd( ',', ' ' ).Replace( ", ", "" );
                    
                    e.Value = str;
                    e.FormattingApplied = true;
                } else if ( e.ColumnIndex == Column_RdrDate.Index && e.Value is Int64 ) {
                    // The reader date, reader time and import time columns hold DateTime ticks as
                    // Int64 and are formatted with the tRecord format strings.
                    e.Value = new DateTime( (long)e.Value ).ToString( tRecord.ReaderDateFormat );
                    e.FormattingApplied = true;
                } else if ( e.ColumnIndex == Column_RdrTime.Index && e.Value is Int64 ) {
                    e.Value = new DateTime( (long)e.Value ).ToString( tRecord.ReaderTimeFormat );
                    e.FormattingApplied = true;
                } else if ( e.ColumnIndex == Column_ImportTime.Index && e.Value is Int64 ) {
                    e.Value = new DateTime( (long)e.Value ).ToString( tRecord.GeneralDateTimeFormat );
                    e.FormattingApplied = true;
                } else if ( e.ColumnIndex == Column_Type.Index && e.Value is Int32 ) {
                    // The stored Int32 record type is used as an index into RecordTypeStr.
                    e.Value = tRecord.RecordTypeStr[(int)e.Value];
                    e.FormattingApplied = true;
                } else if ( e.ColumnIndex == Column_Duplicate.Index && e.Value is Boolean ) {
                    if ( (Boolean)e.Value == true ) {
                        e.Value = "Yes";
                    } else {
                        e.Value = "No";
                    }
                    e.FormattingApplied = true;
                } else if ( e.ColumnIndex == Column_ReaderID.Index && e.Value is Byte ) {
                    string Str = string.Empty;
                    if ( e.Value != null && e.Value is Byte ) {
                        byte b = (byte)e.Value;
                        // A reader ID of zero shows "N/A", and other IDs show two hex digits, so
                        // 0x1F shows as "1F".
                        Str = ( b == 0x00 ) ? "N/A" : b.ToString( "X2" );
                    }
                    e.Value = Str;
                    e.FormattingApplied = true;
                } else if ( e.ColumnIndex == Column_AntennaID.Index && e.Value is Byte ) {
                    string Str = string.Empty;
                    if ( e.Value != null && e.Value is Byte ) {
                        byte b = (byte)e.Value;
                        // An antenna ID of zero leaves the cell blank rather than showing "N/A".
                        Str = ( b == 0x00 ) ? string.Empty : b.ToString( "X2" );
                    }
                    e.Value = Str;
                    e.FormattingApplied = true;
                } else if ( e.ColumnIndex == Column_HexTagID.Index ) {
                    string Str = string.Empty;
                    if ( e.Value != null && e.Value is UInt64 ) {
                        ulong ul = (ulong)e.Value;
                        // A tag ID of zero, or a value that is not a UInt64, leaves the cell
                        // blank. The second argument to DoTagIDToStr selects the form used for the
                        // hex column (HEX) and the decimal column (DEC).
                        if ( ul > 0 ) {
                            Str = tTagClass.DoTagIDToStr( ul, (int)tTagClass.DisplayFormat.HEX );
                        }
                    }
                    e.Value = Str;
                    e.FormattingApplied = true;
                } else if ( e.ColumnIndex == Column_DecTagID.Index ) {
                    string Str = string.Empty;
                    if ( e.Value != null && e.Value is UInt64 ) {
                        ulong ul = (ulong)e.Value;
                        // A zero value, or a value that is not a UInt64, leaves the decimal column
                        // blank too.
                        if ( ul > 0 ) {
                            Str = tTagClass.DoTagIDToStr( ul, (int)tTagClass.DisplayFormat.DEC );
                        }
                    }
                    e.Value = Str;
                    e.FormattingApplied = true;
                } else {
                    // Leaving FormattingApplied false lets the grid apply its own formatting to
                    // the other columns.
                    e.FormattingApplied = false;
                }
            }
        }
        // Combo Box Selection Changed
        private void comboBoxRecordsFilter_SelectedIndexChanged( object sender, EventArgs e ) {
            // Unbinding at once stops the grid from showing rows under the old filter, and the
            // flag asks for the list to be rebuilt.
            this.dataTableRecordsBindingSourceRecords.DataSource = null;
            F_RecordsListUpdateReq = true;
        }
        // Check Box Changed
        private void checkBoxRecordsShowDuplicates_CheckedChanged( object sender, EventArgs e ) {
            // The grid is unbound and a rebuild is requested whenever the duplicates check box
            // changes.
            this.dataTableRecordsBindingSourceRecords.DataSource = null;
            F_RecordsListUpdateReq = true;
        }

        //------------------------------------------------------------------------------------------------
        // Records Grid Menu

        // Select All
        private void contextMenuStripRecords_SelectAll_Click( object sender, EventArgs e ) {
            dataGridViewRecords.SelectAll();
        }
        // Change Antenna ID
        private void contextMenuStripRecords_ChangeAntennaID_Click( object sender, EventArgs e ) {
            // The selected rows are captured before the dialog opens. When none are selected, a
            // message is shown instead.
            IList<DataSet.DataTableRecordsRow> DataTableRecordsRowList = DoGetSelectedRecords().ToList();
            if ( DataTableRecordsRowList.Count > 0 ) {
                FAntennaID fAntennaID = new FAntennaID();
                fAntennaID.ShowDialog();
                // On OK every captured row gets the same antenna ID from the dialog. The records
                // grid is unbound during the edits, and its rebuild is requested through the flag.
                if ( fAntennaID.DialogResult == DialogResult.OK ) {
                    this.dataTableRecordsBindingSourceRecords.DataSource = null;
                    foreach ( DataSet.DataTableRecordsRow DataTableRecordsRow in DataTableRecordsRowList ) {
                        DataTableRecordsRow.AntennaID = fAntennaID.AntennaID;
                    }
                    F_RecordsListUpdateReq = true;
                }
                // The dialog is disposed whatever its result.
                fAntennaID.Dispose();
            } else {
                MessageBox.Show( "No records selected", "Change Antenna ID", MessageBoxButtons.OK, MessageBoxIcon.Stop );
            }
        }
        // Create PTAGIS File from selected records
        private void contextMenuStripRecords_CreatePTAGISFromSelected_Click( object sender, EventArgs e ) {
            // The PTAGIS file is written for TreeViewSelectedSiteRow, so a site must be resolved
            // from the tree. Without one, nothing happens and no message is shown.
            GetTreeViewSelectedObject();
            if ( TreeViewSelectedSiteRow != null ) {
                // Only tag records (BLRT_TAG and BLRT_RFMTAG) are kept, sorted by ReaderTime ticks
                // from earliest to latest.
                List<DataSet.DataTableRecordsRow> DataTableRecordsRowList = DoGetSelectedRecords()
                    .Where( x => x.Type == (int)tBioLogRecordType.BLRT_TAG || x.Type == (int)tBioLogRecordType.BLRT_RFMTAG )
                    .OrderBy( x => x.ReaderTime ).ToList();
                if ( DataTableRecordsRowList.Count > 0 ) {
                    // The second argument is the program's assembly name followed by " v." and
                    // tAssemblyAttributes.AssemblyVersion.
                    DoCreatePTAGISFile( DataTableRecordsRowList, typeof( Program ).Assembly.GetName().Name + " v." + tAssemblyAttributes.AssemblyVersion, TreeViewSelectedSiteRow );
                } else {
                    MessageBox.Show( "No TAG records found in selected range", "Create PTAGIS File", MessageBoxButtons.OK, MessageBoxIcon.Stop );
                }
            }
        }
        // Copy To Excel
        private void contextMenuStripRecords_CopyToExcel_Click( object sender, EventArgs e ) {
            // The status strip is shown while DoExportExcel runs, with the label and strip passed
            // in to it; both are cleared and hidden afterwards.
            statusStripRecords.Visible = true;
            DoExportExcel( dataGridViewRecords, true, toolStripStatusLabelRecords, statusStripRecords, this, "Export To Excel" );
            toolStripStatusLabelRecords.Text = "";
            statusStripRecords.Visible = false;
        }
        // Delete Fields
        private void contextMenuStripRecords_Delete_Click( object sender, EventArgs e ) {
            if ( MessageBox.Show( "Delete all selected records?", "Delete Records", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2 ) == DialogResult.Yes ) {
                // Remove records from list
                IList<DataSet.DataTableRecordsRow> DataTableRecordsRowList = DoGetSelectedRecords().ToList();
                // No progress is shown here. Both grids are unbound before the selected rows are
                // deleted, so neither draws a removed row; the tree and reader rebuilds that
                // follow refresh the views.
                this.dataTableRecordsBindingSourceRecords.DataSource = null;
                this.dataTableRecordsBindingSourceStatReps.DataSource = null;
                foreach ( DataSet.DataTableRecordsRow DataTableRecordsRow in DataTableRecordsRowList ) {
                    DataTableRecordsRow.Delete();
                }
                DoTreeViewUpdate();
                DoReadersUpdate();
            }
        }
        // Records menu opening
        private void contextMenuStripRecords_Opening( object sender, System.ComponentModel.CancelEventArgs e ) {
            // The items are enabled from the grid state each time the menu opens. Select All needs
            // rows, while Copy, PTAGIS and Delete need at least one selected row. The antenna item
            // is not changed here.
            contextMenuStripRecords_SelectAll.Enabled = ( dataGridViewRecords.RowCount > 0 );
            contextMenuStripRecords_CopyToExcel.Enabled = ( dataGridViewRecords.SelectedRows.Count > 0 );
            contextMenuStripRecords_CreatePTAGISFromSelected.Enabled = ( dataGridViewRecords.SelectedRows.Count > 0 );
            contextMenuStripRecords_Delete.Enabled = dataGridViewRecords.SelectedRows.Count > 0;
        }
        // A cell that cannot be shown stays empty instead of raising the grid's error box
        private void dataGridViewRecords_DataError( object sender, DataGridViewDataErrorEventArgs e ) {
            e.ThrowException = false;
        }
        //------------------------------------------------------------------------------------------------
        // Stat Reports Grid
        // Guanded Focus
        private void dataGridViewStatReps_Enter( object sender, EventArgs e ) {
            // The default cell background follows focus, as in the records grid.
            dataGridViewStatReps.DefaultCellStyle.BackColor = Color.LightYellow;
        }
        // Lost Focus
        private void dataGridViewStatReps_Leave( object sender, EventArgs e ) {
            dataGridViewStatReps.DefaultCellStyle.BackColor = Color.White;
        }
        // Selection has changed
        private void dataGridViewStatReps_SelectionChanged( object sender, EventArgs e ) {
            // A selection change here only raises the statistics request flag.
            F_StatsUpdateReq = true;
        }
        // Cell Formatting
        private void dataGridViewStatReps_CellFormatting( object sender, DataGridViewCellFormattingEventArgs e ) {
            if ( e.Value != null ) {
                // ParseReportCell sets the shown value and cell style; the lines below adjust only
                // the colors.
                StatRepMan.ParseReportCell( e );
                // Process Colors in edit units
                if ( dataGridViewStatReps.SelectedRows.Contains( dataGridViewStatReps.Rows[e.RowIndex] ) == true ) {
                    // Pink -> PaleVioletRed
                    if ( e.CellStyle.BackColor == Color.Pink ) {
                        e.CellStyle.SelectionBackColor = Color.PaleVioletRed;
                        // Red -> DarkRed
                    } else if ( e.CellStyle.BackColor == Color.Red ) {
                        e.CellStyle.SelectionBackColor = Color.DarkRed;
                    }
                    // Window -> DefaultCellStyle
                } else if ( e.CellStyle.BackColor == SystemColors.Window ) {
                    e.CellStyle.BackColor = dataGridViewStatReps.DefaultCellStyle.BackColor;
                }

            } else {
                // A null cell is drawn empty on the AppWorkspace color.
                e.Value = string.Empty;
                e.CellStyle.BackColor = SystemColors.AppWorkspace;
            }
            // This is set in every case, so the grid never applies its own formatting on top.
            e.FormattingApplied = true;
        }

        //------------------------------------------------------------------------------------------------
        // Stat Reports Check Boxes
        private void checkBoxStatRepsShowDuplicates_CheckedChanged( object sender, EventArgs e ) {
            // Only a rebuild request is raised; the report list is refilled elsewhere.
            F_StatRepsListUpdateReq = true;
        }
        private void checkBoxStatRepsShowUnits_CheckedChanged( object sender, EventArgs e ) {
            // The choice is saved in user settings and passed to the report display object.
            // ResetBindings(false) then makes the grid re-read and re-format every cell, and false
            // means the schema did not change.
            Properties.Settings.Default.ShowUnitsInReportsCells = checkBoxStatRepsShowUnits.Checked;
            StatRepMan.AStatRepDisplayClass.F_DisplayUnits = checkBoxStatRepsShowUnits.Checked;
            dataTableRecordsBindingSourceStatReps.ResetBindings( false );
        }

        //------------------------------------------------------------------------------------------------
        // Stat Reports Grid Menu
        // Select All
        private void toolStripMenuItemStatReps_SelectAll_Click( object sender, EventArgs e ) {
            dataGridViewStatReps.SelectAll();
        }
        // Change Antenna ID
        private void toolStripMenuItemStatReps_ChangeAntennaID_Click( object sender, EventArgs e ) {
            // Works like the records grid's Change Antenna ID, but the rows come from the report
            // grid's selection through DoGetSelectedStatReps. The records grid is the one unbound
            // and flagged for rebuild.
            IList<DataSet.DataTableRecordsRow> DataTableRecordsRowList = DoGetSelectedStatReps().ToList();
            if ( DataTableRecordsRowList.Count > 0 ) {
                FAntennaID fAntennaID = new FAntennaID();
                fAntennaID.ShowDialog();
                if ( fAntennaID.DialogResult == DialogResult.OK ) {
                    this.dataTableRecordsBindingSourceRecords.DataSource = null;
                    foreach ( DataSet.DataTableRecordsRow DataTableRecordsRow in DataTableRecordsRowList ) {
                        DataTableRecordsRow.AntennaID = fAntennaID.AntennaID;
                    }
                    F_RecordsListUpdateReq = true;
                }
                fAntennaID.Dispose();
            } else {
                MessageBox.Show( "No records selected", "Change Antenna ID", MessageBoxButtons.OK, MessageBoxIcon.Stop );
            }
        }
        // Copy To Excel
        private void toolStripMenuItemStatReps_CopySelectedToExcel_Click( object sender, EventArgs e ) {
            // The export reuses the records status strip and label.
            statusStripRecords.Visible = true;
            DoExportExcel( dataGridViewStatReps, true, toolStripStatusLabelRecords, statusStripRecords, this, "Export To Excel" );
            toolStripStatusLabelRecords.Text = "";
            statusStripRecords.Visible = false;
        }
        // Delete Selected
        private void toolStripMenuItemStatReps_DeleteSelected_Click( object sender, EventArgs e ) {
            if ( MessageBox.Show( "Delete all selected records?", "Delete Records", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2 ) == DialogResult.Yes ) {
                // The rows are captured before either grid is unbound, then deleted, and the trees
                // are rebuilt, as in the records-grid delete.
                IList<DataSet.DataTableRecordsRow> DataTableRecordsRowList = DoGetSelectedStatReps().ToList();
                this.dataTableRecordsBindingSourceRecords.DataSource = null;
                this.dataTableRecordsBindingSourceStatReps.DataSource = null;
                foreach ( DataSet.DataTableRecordsRow DataTableRecordsRow in DataTableRecordsRowList ) {
                    DataTableRecordsRow.Delete();
                }
                DoTreeViewUpdate();
                DoReadersUpdate();
            }
        }
        /// <summary>
        /// Report cells that cannot be shown stay empty instead of raising the grid's error box, as
        /// in the records grid.
        /// </summary>
        private void dataGridViewStatReps_DataError( object sender, DataGridViewDataErrorEventArgs e ) {
            e.ThrowException = false;
        }
    }
}

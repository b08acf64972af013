/*
 * Loads and saves per-site record tables kept as XML files in a per-user Records folder, next to a
 * sites file. Records_Load first reads Sites_001.xml into dataSetSites. It then scans the folder
 * for files named Records_001_Site<n>.xml and keeps one DataSet per file whose number matches a
 * row Index in the sites table. Each loaded DataSet carries its site caption in Prefix, which
 * Records_Store uses to rebuild the same file name when writing it back. Errors are reported to
 * the user with a message box rather than thrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Data;

namespace BioLogViewer
{
    class tRecordsClass
    {
        MainForm MainFormControl;
        /// <summary>
        /// One DataSet per site record file; filled by Records_Load and written in list order by
        /// Records_Store.
        /// </summary>
        public List<DataSet> DataSetList;
        public DataSetSites dataSetSites;

    // init
        public tRecordsClass( MainForm AMainForm )
        {
            this.MainFormControl = AMainForm;
            DataSetList = new List<DataSet>();
            dataSetSites = new DataSetSites();
        }

        /// <summary>
        /// The path is AppData\Velnoria\&lt;assembly name&gt;\Records, so renaming the assembly
        /// moves where records are read from and written to.
        /// </summary>
        string Records_GetDatabasePath()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + Path.DirectorySeparatorChar + "Velnoria" + Path.DirectorySeparatorChar + typeof(Program).Assembly.GetName().Name + Path.DirectorySeparatorChar + "Records";
        }

    // load database
        public void Records_Load()
        {
            // Cleared before anything else, so a failed or partial load never mixes in data from
            // an earlier load.
            DataSetList.Clear();

            try
            {
                FileInfo[] afi = null;
                string AFolder = Records_GetDatabasePath();
                DirectoryInfo di = new DirectoryInfo(AFolder);
                if (!di.Exists)
                {
                    di.Create();
                }
                dataSetSites.Clear();
                string AFileName;

            // load sites
                AFileName = AFolder + Path.DirectorySeparatorChar + "Sites_001.xml";
                // Record files are examined only when the sites file exists; without it the list
                // stays empty even if record files are present.
                if (File.Exists(AFileName))
                {
                    dataSetSites.ReadXml(AFileName);

                // load records
                    afi = di.GetFiles("*.xml");
                    if (afi != null)
                    {
                        foreach (FileInfo fi in afi)
                        {
                            try
                            {
                                AFileName = Path.GetFileNameWithoutExtension(fi.FullName);
                                // The strict greater-than skips a bare Records_001_ name with
                                // nothing after the prefix; the prefix test below ignores case.
                                if (AFileName.Length > "Records_001_".Length)
                                {
                                    if (AFileName.Substring(0, "Records_001_".Length).ToLower().Equals("Records_001_".ToLower()))
                                    {
                                        // Example: Records_001_Site12 yields the caption Site12,
                                        // and stripping Site below leaves 12 to parse as the site
                                        // index.
                                        string ASiteCaption = AFileName.Substring("Records_001_".Length, AFileName.Length - "Records_001_".Length);
                                        if ( ASiteCaption.Length > "Site".Length )
                                        {
                                            if (ASiteCaption.Substring(0, "Site".Length).ToLower().Equals("Site".ToLower()))
                                            {
                                                int ASiteIndex;
                                                if (Int32.TryParse(ASiteCaption.Substring("Site".Length, ASiteCaption.Length - "Site".Length), out ASiteIndex))
                                                {
                                                    // Files for sites that have no row in the sites
                                                    // table are skipped, so they are not added to the
                                                    // list and Records_Store does not rewrite them.
                                                    if ( dataSetSites.DataTableSites.Any(x => x.Index == ASiteIndex))
                                                    {
                                                        DataSet ds = new DataSet();
                                                        ds.Namespace = "BioLogViewer";
                                                        // Prefix keeps the caption exactly as it appears in
                                                        // the file name, including its case, and
                                                        // Records_Store appends it to Records_001_ to form
                                                        // the save path.
                                                        ds.Prefix = ASiteCaption;
                                                        ds.ReadXml(fi.FullName);
                                                        DataSetList.Add(ds);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                            }
                            catch (Exception e2)
                            {
                                // A bad file is reported and skipped, and the loop continues with
                                // the remaining files.
                                MessageBox.Show("Error loading records database:\r\n" + e2.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }

            }
            catch (Exception e3)
            {
                // Any failure outside a single file, such as reading the folder or the sites file,
                // discards every DataSet loaded so far.
                DataSetList.Clear();
                MessageBox.Show("Error loading records database:\r\n" + e3.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    // save database
        public void Records_Store()
        {
            try
            {
                string AFolder = Records_GetDatabasePath();

                // save sites
                {
                    string AFileName = AFolder + Path.DirectorySeparatorChar + "Sites_001.xml";
                    // Sites are written before the records, so an exception here stops the save
                    // before any record file is touched.
                    dataSetSites.WriteXml(AFileName);
                }

                // save records
                {
                    foreach (DataSet ds in DataSetList)
                    {
                        // Existing files are overwritten in place; a record file whose DataSet is
                        // not in the list is left on disk unchanged.
                        string AFileName = AFolder + Path.DirectorySeparatorChar + "Records_001_" + ds.Prefix + ".xml";
                        if (!Directory.Exists(AFolder))
                        {
                            Directory.CreateDirectory(AFolder);
                        }

                        ds.WriteXml(AFileName);
                    }
                }

            }
            catch (Exception e)
            {
                // One failure aborts the remaining writes, while files already written keep their
                // new contents.
                MessageBox.Show("Error saving database:\r\n" + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


    }
}

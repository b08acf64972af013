/*
 * Keeps the site list in one typed table keyed by an auto-numbered Index. NewDataTableSitesRow
 * returns a row that already carries the next Index, AddDataTableSitesRow adds it, and FindByIndex
 * later finds it again through the primary key. SiteID and Name are plain string columns that may
 * hold DBNull.
 */
using System;
using System.Data;

namespace BioLogViewer
{
    /// <summary>
    /// The sites; each site's records are kept in the DataSet whose prefix is "SITE" and the
    /// site's Index.
    /// </summary>
    public class DataSetSites : System.Data.DataSet
    {
        public DataSetSites()
        {
            DataSetName = "DataSetSites";
            DataTableSites = new DataTableSitesDataTable();
            Tables.Add(DataTableSites);
        }

        public DataTableSitesDataTable DataTableSites { get; private set; }

        public class DataTableSitesDataTable : TypedTableBase<DataTableSitesRow>
        {
            public DataTableSitesDataTable()
            {
                TableName = "DataTableSites";
                DataColumn index = Columns.Add("Index", typeof(int));
                // Index starts at 1 and goes up by 1 for each new row, so the first three rows get
                // 1, 2 and 3. The number is handed out when the row is created, so a row that is
                // made but never added still uses up its number.
                index.AutoIncrement = true;
                index.AutoIncrementSeed = 1;
                index.AutoIncrementStep = 1;
                index.AllowDBNull = false;
                index.Unique = true;
                // Setting PrimaryKey lets Rows.Find work. A second row with an Index that is
                // already in the table throws ConstraintException when it is added.
                PrimaryKey = new DataColumn[] { index };
                Columns.Add("SiteID", typeof(string));
                Columns.Add("Name", typeof(string));
            }

            public DataTableSitesRow NewDataTableSitesRow()
            {
                return (DataTableSitesRow)NewRow();
            }

            public void AddDataTableSitesRow(DataTableSitesRow row)
            {
                Rows.Add(row);
            }

            public DataTableSitesRow FindByIndex(int Index)
            {
                // Find returns null when no row has that Index, and casting null is allowed, so
                // callers get null back rather than an exception.
                return (DataTableSitesRow)Rows.Find(new object[] { Index });
            }

            protected override DataTable CreateInstance()
            {
                return new DataTableSitesDataTable();
            }

            protected override Type GetRowType()
            {
                return typeof(DataTableSitesRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DataTableSitesRow(builder);
            }
        }

        public class DataTableSitesRow : DataRow
        {
            internal DataTableSitesRow(DataRowBuilder rb) : base(rb)
            {
            }

            public int Index
            {
                // Index can never be DBNull in a row of this table because AllowDBNull is false,
                // which is why no IsIndexNull method is needed.
                get { return (int)this["Index"]; }
                set { this["Index"] = value; }
            }

            public string SiteID
            {
                get { return (string)this["SiteID"]; }
                set { this["SiteID"] = value; }
            }

            public string Name
            {
                // Name has no Is...Null method, so reading it on a row where it was never set
                // throws on the cast.
                get { return (string)this["Name"]; }
                set { this["Name"] = value; }
            }

            public bool IsSiteIDNull()
            {
                return IsNull("SiteID");
            }
        }
    }
}

/*
 * Keeps the rows of the Stats panel in one typed table of four string columns. The table has no
 * key, so a repeated StatName is accepted and rows stay in the order they were added.
 */
using System;
using System.Data;

namespace BioLogViewer
{
    /// <summary>
    /// The Stats panel: one row per record type with its total, listed and selected counts.
    /// </summary>
    public class DataSetStats : System.Data.DataSet
    {
        public DataSetStats()
        {
            DataSetName = "DataSetStats";
            DataTableStats = new DataTableStatsDataTable();
            Tables.Add(DataTableStats);
        }

        public DataTableStatsDataTable DataTableStats { get; private set; }

        public class DataTableStatsDataTable : TypedTableBase<DataTableStatsRow>
        {
            public DataTableStatsDataTable()
            {
                TableName = "DataTableStats";
                Columns.Add("StatName", typeof(string));
                // All three counts are stored as text, so a number goes in already formatted.
                // Sorting these columns compares text, not numbers: "10" sorts before "9".
                Columns.Add("StatTotal", typeof(string));
                Columns.Add("StatListed", typeof(string));
                Columns.Add("StatSelected", typeof(string));
            }

            public DataTableStatsRow NewDataTableStatsRow()
            {
                return (DataTableStatsRow)NewRow();
            }

            public void AddDataTableStatsRow(DataTableStatsRow row)
            {
                // Rows.Add checks no key or uniqueness here, so calling it twice with rows for the
                // same stat gives two rows.
                Rows.Add(row);
            }

            protected override DataTable CreateInstance()
            {
                return new DataTableStatsDataTable();
            }

            protected override Type GetRowType()
            {
                return typeof(DataTableStatsRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DataTableStatsRow(builder);
            }
        }

        public class DataTableStatsRow : DataRow
        {
            internal DataTableStatsRow(DataRowBuilder rb) : base(rb)
            {
            }

            public string StatName
            {
                // Every getter casts to string. A column left unset holds DBNull and the cast
                // throws, and no Is...Null method is offered for these columns.
                get { return (string)this["StatName"]; }
                set { this["StatName"] = value; }
            }

            public string StatTotal
            {
                get { return (string)this["StatTotal"]; }
                set { this["StatTotal"] = value; }
            }

            public string StatListed
            {
                get { return (string)this["StatListed"]; }
                set { this["StatListed"] = value; }
            }

            public string StatSelected
            {
                get { return (string)this["StatSelected"]; }
                set { this["StatSelected"] = value; }
            }
        }
    }
}

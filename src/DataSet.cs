/*
 * Keeps one site's records in two typed tables: a records table with one row per imported record,
 * and a readers table that pairs a reader ID with a type. The constructor builds both tables and
 * adds them to Tables, so each can be reached through its property and also by its name in Tables.
 * A row is made with the table's New...Row method, which returns the typed row that
 * NewRowFromBuilder builds, and it joins the table only through the matching Add...Row method.
 * Each typed property reads or writes its column by name and casts the stored object.
 */
using System;
using System.Data;

namespace BioLogViewer
{
    /// <summary>
    /// The records of one site: every imported record and the readers they came from.
    /// </summary>
    public class DataSet : System.Data.DataSet
    {
        public DataSet()
        {
            DataSetName = "DataSet";
            DataTableRecords = new DataTableRecordsDataTable();
            DataTableReaders = new DataTableReadersDataTable();
            // Tables.Add makes this set the owner of the table. A table that already belongs to
            // another DataSet would be refused, so each set builds its own two tables.
            Tables.Add(DataTableRecords);
            Tables.Add(DataTableReaders);
        }

        public DataTableRecordsDataTable DataTableRecords { get; private set; }

        public DataTableReadersDataTable DataTableReaders { get; private set; }

        public class DataTableRecordsDataTable : TypedTableBase<DataTableRecordsRow>
        {
            public DataTableRecordsDataTable()
            {
                TableName = "DataTableRecords";
                // Columns are added with only a name and a type, so each one allows DBNull and has
                // no default, except Duplicate below. A value that is never set reads back as
                // DBNull, and the typed getter's cast then throws InvalidCastException.
                Columns.Add("FilePath", typeof(string));
                Columns.Add("ImportTime", typeof(long));
                Columns.Add("ReaderID", typeof(byte));
                Columns.Add("ReaderTime", typeof(long));
                Columns.Add("RecordStr", typeof(string));
                Columns.Add("Record", typeof(byte[]));
                Columns.Add("Type", typeof(int));
                Columns.Add("AntennaID", typeof(byte));
                // TagID is an unsigned 64-bit column, so every value from 0 to
                // 18446744073709551615 fits, and the row property returns it as a ulong.
                Columns.Add("TagID", typeof(ulong));
                // A record is not a duplicate until the import finds its twin.
                Columns.Add("Duplicate", typeof(bool)).DefaultValue = false;
            }

            public DataTableRecordsRow NewDataTableRecordsRow()
            {
                // NewRow builds the row through NewRowFromBuilder below, which is why this cast
                // succeeds. The row stays detached until AddDataTableRecordsRow puts it in Rows.
                return (DataTableRecordsRow)NewRow();
            }

            public void AddDataTableRecordsRow(DataTableRecordsRow row)
            {
                // The table has no key and no unique column, so Rows.Add accepts a row equal to
                // one already present. Nothing in this table stops the same record from being
                // added twice.
                Rows.Add(row);
            }

            /// <summary>
            /// Clone and Copy call CreateInstance, so a copy of this table is again a
            /// DataTableRecordsDataTable and its rows stay DataTableRecordsRow.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new DataTableRecordsDataTable();
            }

            protected override Type GetRowType()
            {
                return typeof(DataTableRecordsRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DataTableRecordsRow(builder);
            }
        }

        public class DataTableReadersDataTable : TypedTableBase<DataTableReadersRow>
        {
            public DataTableReadersDataTable()
            {
                TableName = "DataTableReaders";
                // ReaderID is a byte here, as in the records table, so a reader row and a record
                // row can be matched on equal IDs. No relation or key ties the two tables, so the
                // set does not check such a match.
                Columns.Add("ReaderID", typeof(byte));
                Columns.Add("Type", typeof(int));
            }

            public DataTableReadersRow NewDataTableReadersRow()
            {
                return (DataTableReadersRow)NewRow();
            }

            public void AddDataTableReadersRow(DataTableReadersRow row)
            {
                Rows.Add(row);
            }

            protected override DataTable CreateInstance()
            {
                return new DataTableReadersDataTable();
            }

            protected override Type GetRowType()
            {
                return typeof(DataTableReadersRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DataTableReadersRow(builder);
            }
        }

        public class DataTableRecordsRow : DataRow
        {
            internal DataTableRecordsRow(DataRowBuilder rb) : base(rb)
            {
            }

            public string FilePath
            {
                // Each getter casts the stored object straight to the property type. DBNull fails
                // that cast, so call the matching Is...Null method first where one is offered.
                get { return (string)this["FilePath"]; }
                set { this["FilePath"] = value; }
            }

            public long ImportTime
            {
                get { return (long)this["ImportTime"]; }
                set { this["ImportTime"] = value; }
            }

            public byte ReaderID
            {
                get { return (byte)this["ReaderID"]; }
                set { this["ReaderID"] = value; }
            }

            public long ReaderTime
            {
                get { return (long)this["ReaderTime"]; }
                set { this["ReaderTime"] = value; }
            }

            public string RecordStr
            {
                get { return (string)this["RecordStr"]; }
                set { this["RecordStr"] = value; }
            }

            public byte[] Record
            {
                get { return (byte[])this["Record"]; }
                set { this["Record"] = value; }
            }

            /// <summary>
            /// Type, RecordStr, AntennaID, TagID and Duplicate have no Is...Null method in this
            /// class. A new row's Duplicate starts as false from its column default, while those
            /// other columns start as DBNull.
            /// </summary>
            public int Type
            {
                get { return (int)this["Type"]; }
                set { this["Type"] = value; }
            }

            public byte AntennaID
            {
                get { return (byte)this["AntennaID"]; }
                set { this["AntennaID"] = value; }
            }

            public ulong TagID
            {
                get { return (ulong)this["TagID"]; }
                set { this["TagID"] = value; }
            }

            public bool Duplicate
            {
                get { return (bool)this["Duplicate"]; }
                set { this["Duplicate"] = value; }
            }

            /// <summary>
            /// IsNull looks the column up by name and returns true when the row's current value is
            /// DBNull.
            /// </summary>
            public bool IsFilePathNull()
            {
                return IsNull("FilePath");
            }

            public bool IsImportTimeNull()
            {
                return IsNull("ImportTime");
            }

            public bool IsReaderIDNull()
            {
                return IsNull("ReaderID");
            }

            public bool IsReaderTimeNull()
            {
                return IsNull("ReaderTime");
            }

            public bool IsRecordNull()
            {
                return IsNull("Record");
            }
        }

        public class DataTableReadersRow : DataRow
        {
            internal DataTableReadersRow(DataRowBuilder rb) : base(rb)
            {
            }

            public byte ReaderID
            {
                get { return (byte)this["ReaderID"]; }
                set { this["ReaderID"] = value; }
            }

            /// <summary>
            /// A reader row's Type can be DBNull, which IsTypeNull below reports; ReaderID has no
            /// such check.
            /// </summary>
            public int Type
            {
                get { return (int)this["Type"]; }
                set { this["Type"] = value; }
            }

            public bool IsTypeNull()
            {
                return IsNull("Type");
            }
        }
    }
}

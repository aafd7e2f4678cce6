/*
 * Holds the connection journal as a DataSet with one typed table of ten string columns: five
 * date-and-time parts, then Article, Serial, Full, Active and N. The constructor creates the table
 * and adds it to Tables, and the property exposes the same instance. The table overrides
 * GetRowType and NewRowFromBuilder so that NewRow and the rows it holds are
 * ConnectionJournalDataTableRow, whose read-only properties return each column by name.
 */
using System;
using System.Data;

namespace Kamerton
{
    /// <summary>
    /// Журнал подключений устройств управления: дата подключения, артикул, серийный номер и наработка.
    /// </summary>
    public class ConnectionJournalDataSet : DataSet
    {
        public ConnectionJournalDataSet()
        {
            ConnectionJournalDataTable = new ConnectionJournalDataTableDataTable();
            Tables.Add(ConnectionJournalDataTable);
        }

        public ConnectionJournalDataTableDataTable ConnectionJournalDataTable { get; private set; }

        public class ConnectionJournalDataTableDataTable : DataTable
        {
            public ConnectionJournalDataTableDataTable() : base("ConnectionJournalDataTable")
            {
                // The order of this array is the column order, so ItemArray and positional indexes
                // follow it: Year is index 0 and N is index 9.
                foreach (string str_Column in new string[] { "Year", "Month", "Day", "Hour", "Minute", "Article", "Serial", "Full", "Active", "N" })
                {
                    Columns.Add(str_Column, typeof(string));
                }
            }

            protected override Type GetRowType()
            {
                return typeof(ConnectionJournalDataTableRow);
            }

            /// <summary>
            /// DataTable calls this whenever it builds a row, so callers can cast NewRow() or
            /// Rows[i] to ConnectionJournalDataTableRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ConnectionJournalDataTableRow(builder);
            }
        }

        public class ConnectionJournalDataTableRow : DataRow
        {
            /// <summary>
            /// The constructor is internal, so code outside the assembly gets rows only through the
            /// table.
            /// </summary>
            internal ConnectionJournalDataTableRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Each getter uses 'as string', so a cell never set (DBNull) reads as null instead of
            /// throwing.
            /// </summary>
            public string Year { get { return this["Year"] as string; } }
            public string Month { get { return this["Month"] as string; } }
            public string Day { get { return this["Day"] as string; } }
            public string Hour { get { return this["Hour"] as string; } }
            public string Minute { get { return this["Minute"] as string; } }
            public string Article { get { return this["Article"] as string; } }
            public string Serial { get { return this["Serial"] as string; } }
            public string Full { get { return this["Full"] as string; } }
            public string Active { get { return this["Active"] as string; } }
            public string N { get { return this["N"] as string; } }
        }
    }
}

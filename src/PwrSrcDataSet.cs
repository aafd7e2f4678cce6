/*
 * Keeps the devices found by polling in one typed table, SystemContent, and reaches them through a
 * cursor. CurrAddress picks a row, and the Curr* properties read or write that row's fields. Every
 * lookup scans AllRows, a fresh array copy of the table's rows, for rows whose Address equals
 * CurrAddress, so a duplicated address resolves to the earliest row. AddNewRow, IsOnLine and
 * ChangeCurrAddress move the cursor as a side effect. The getters fall back to default values when
 * no row matches, but the setters need a matching row.
 */
using System;
using System.Data;

namespace Kamerton
{
    /// <summary>
    /// Журнал состояния системы: по строке на каждое устройство шины, найденное опросом.
    /// Строка выбирается по CurrAddress; свойства Curr* читают и пишут поля этой строки.
    /// </summary>
    public class PwrSrcDataSet : DataSet
    {
        public PwrSrcDataSet()
        {
            SystemContent = new SystemContentDataTable();
            Tables.Add(SystemContent);
        }

        public SystemContentDataTable SystemContent { get; private set; }

        /// <summary>
        /// Время последнего изменения журнала (по нему окно ИП4 решает, нужен ли новый опрос)
        /// </summary>
        public DateTime DateTimeChanged { get; set; }

        /// <summary>
        /// Непустое, если после смены адреса по одному адресу записано несколько устройств
        /// </summary>
        public string ErrorMessage { get; private set; } = "";

        /// <summary>
        /// Only this value decides which row CurrRow, ThisAddressRowCount and the Curr* properties
        /// use. It is not checked against the table when it is set.
        /// </summary>
        public string CurrAddress { get; set; } = "";

        /// <summary>
        /// Строка устройства с адресом CurrAddress, null если устройства нет
        /// </summary>
        public SystemContentRow CurrRow
        {
            // Array.Find returns the first matching row in table order, or null. The == test is
            // ordinal string equality, so "2" and "02" are different addresses.
            get { return Array.Find(AllRows, row => row.Address == CurrAddress); }
        }

        public int ThisAddressRowCount
        {
            // A result of 0 means no device is at the address, and more than 1 means the address
            // is duplicated.
            get { return Array.FindAll(AllRows, row => row.Address == CurrAddress).Length; }
        }

        public SystemContentRow[] AllRows
        {
            get
            {
                // A new array is built on every call, so rows can be added to the table while the
                // result is iterated. It also means each Curr* access costs a full copy and scan.
                SystemContentRow[] rows = new SystemContentRow[SystemContent.Rows.Count];
                SystemContent.Rows.CopyTo(rows, 0);
                return rows;
            }
        }

        // Без устройства по адресу состояние и тревога - "0", прочие поля - пустые строки.
        public string CurrState { get { return CurrField("State", "0"); } set { CurrRow.State = value; } }
        /// <summary>
        /// Every Curr* setter writes through CurrRow without a null check, so setting one while no
        /// row has CurrAddress throws NullReferenceException.
        /// </summary>
        public string CurrAlarm { get { return CurrField("Alarm", "0"); } set { CurrRow.Alarm = value; } }
        public string CurrTimbre { get { return CurrField("Timbre", ""); } set { CurrRow.Timbre = value; } }
        public string CurrVolume { get { return CurrField("Volume", ""); } set { CurrRow.Volume = value; } }
        public string CurrModel { get { return CurrField("Model", ""); } set { CurrRow.Model = value; } }
        public string CurrProgramID { get { return CurrField("ProgramID", ""); } set { CurrRow.ProgramID = value; } }
        public string CurrProfile { get { return CurrField("Profile", "0"); } set { CurrRow.Profile = value; } }

        /// <summary>
        /// Looks the field up by column name. A DBNull cell fails the 'as string' cast and also
        /// yields str_Absent, so a missing row and an unset field read the same. For example, a row
        /// whose Timbre is DBNull gives "".
        /// </summary>
        private string CurrField(string str_Column, string str_Absent)
        {
            SystemContentRow row = CurrRow;
            return row == null ? str_Absent : (row[str_Column] as string ?? str_Absent);
        }

        public bool IsOnLine(string str_Address)
        {
            // This moves the cursor as a side effect. IsOnLineAndAlarm relies on that when it
            // reads CurrAlarm next.
            CurrAddress = str_Address;
            string str_State = CurrState;
            // A missing row yields the fallback "0", so an unknown address reads as offline.
            return str_State != "0" && str_State != "";
        }

        public bool IsOnLineAndAlarm(string str_Address)
        {
            // The && order matters: IsOnLine sets CurrAddress first, so CurrAlarm reads the same
            // row. If the device is offline, the alarm is not read at all.
            return IsOnLine(str_Address) && CurrAlarm != "0" && CurrAlarm != "";
        }

        /// <summary>
        /// Новая строка с адресом str_Address; она же становится текущей
        /// </summary>
        public SystemContentRow AddNewRow(string str_Address)
        {
            // NewRow goes through NewRowFromBuilder, so the cast holds, and DeviceID is filled in
            // by auto-increment.
            SystemContentRow row = (SystemContentRow)SystemContent.NewRow();
            row.Address = str_Address;
            // These defaults make a new row read as offline with no alarm. Description, Receiver
            // and Transmitter stay DBNull.
            row.ProgramID = "0000";
            row.Volume = "0";
            row.Timbre = "0";
            row.State = "0";
            row.Alarm = "0";
            row.Model = "0";
            row.Profile = "0";
            row.SubStateIndex = 0;
            // There is no duplicate check. Adding an address that already exists creates a second
            // row, and CurrRow keeps returning the earlier one.
            SystemContent.Rows.Add(row);
            CurrAddress = str_Address;
            return row;
        }

        /// <summary>
        /// Переносит текущую строку на новый адрес
        /// </summary>
        public void ChangeCurrAddress(string str_NewAddress)
        {
            // The row must be taken before CurrAddress changes, because CurrRow follows the
            // cursor.
            SystemContentRow row = CurrRow;
            CurrAddress = str_NewAddress;
            // The count runs before the row is renamed, so it counts only rows already at the new
            // address. Example: moving row 05 to 07 while a row 07 exists gives a count of 1, sets
            // the message, and leaves two rows at 07. When there is no clash, an earlier message
            // is cleared.
            ErrorMessage = ThisAddressRowCount > 0
                ? "По адресу " + str_NewAddress + " в журнале состояния записано несколько устройств."
                : "";
            // When no row had the old address, only the cursor moves.
            if (row != null)
            {
                row.Address = str_NewAddress;
            }
        }

        public class SystemContentDataTable : DataTable
        {
            public SystemContentDataTable() : base("SystemContent")
            {
                // DeviceID is an auto-numbered int starting at 1. It is separate from Address, the
                // string that all the Curr* lookups match on.
                DataColumn id = Columns.Add("DeviceID", typeof(int));
                id.AutoIncrement = true;
                id.AutoIncrementSeed = 1;
                foreach (string str_Column in new string[] { "Address", "ProgramID", "Volume", "Timbre", "State", "Alarm", "Description", "Model", "Profile" })
                {
                    Columns.Add(str_Column, typeof(string));
                }
                Columns.Add("SubStateIndex", typeof(int));
                Columns.Add("Receiver", typeof(string));
                Columns.Add("Transmitter", typeof(string));
            }

            protected override Type GetRowType()
            {
                return typeof(SystemContentRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new SystemContentRow(builder);
            }
        }

        public class SystemContentRow : DataRow
        {
            internal SystemContentRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string Address { get { return this["Address"] as string; } set { this["Address"] = value; } }
            public string ProgramID { get { return this["ProgramID"] as string; } set { this["ProgramID"] = value; } }
            public string Volume { get { return this["Volume"] as string; } set { this["Volume"] = value; } }
            public string Timbre { get { return this["Timbre"] as string; } set { this["Timbre"] = value; } }
            public string State { get { return this["State"] as string; } set { this["State"] = value; } }
            public string Alarm { get { return this["Alarm"] as string; } set { this["Alarm"] = value; } }
            public string Description { get { return this["Description"] as string; } set { this["Description"] = value; } }
            public string Model { get { return this["Model"] as string; } set { this["Model"] = value; } }
            public string Profile { get { return this["Profile"] as string; } set { this["Profile"] = value; } }
            /// <summary>
            /// Unlike the string properties, this getter casts directly and throws
            /// InvalidCastException on DBNull. That is why AddNewRow sets SubStateIndex to 0.
            /// </summary>
            public int SubStateIndex { get { return (int)this["SubStateIndex"]; } set { this["SubStateIndex"] = value; } }
            public string Transmitter { get { return this["Transmitter"] as string; } set { this["Transmitter"] = value; } }

            /// <summary>
            /// AddNewRow leaves Description as DBNull, so a freshly added row reports true here
            /// until a description is written.
            /// </summary>
            public bool IsDescriptionNull()
            {
                return IsNull("Description");
            }

            /// <summary>
            /// Stores DBNull rather than null. The Transmitter getter then returns null.
            /// </summary>
            public void SetTransmitterNull()
            {
                this["Transmitter"] = DBNull.Value;
            }
        }
    }
}

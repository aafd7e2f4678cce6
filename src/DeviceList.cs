/*
 * Builds a DataSet named DeviceList with one table, DeviceTable, reached through the public field.
 * The table has a numbering column, a device ID, a model symbol, three bool flags and two text
 * columns. No rows are added here.
 */
using System.Data;

namespace Kamerton
{
    /// <summary>
    /// Список устройств для пульта ДУ-4.x: строка на каждую прошивку с флагами и названием
    /// </summary>
    public class DeviceList : DataSet
    {
        public DataTable DeviceTable;

        public DeviceList() : base("DeviceList")
        {
            DeviceTable = Tables.Add("DeviceTable");
            // AutoIncrement with seed 1 and the default step of 1 numbers rows 1, 2, 3 and so on
            // when they are added without a value.
            DataColumn column_Number = DeviceTable.Columns.Add("№", typeof(int));
            column_Number.AutoIncrement = true;
            column_Number.AutoIncrementSeed = 1;
            DeviceTable.Columns.Add("DeviceID", typeof(string));
            DeviceTable.Columns.Add("ModelSymbol", typeof(string));
            DeviceTable.Columns.Add("Bit3", typeof(bool));
            DeviceTable.Columns.Add("Bit2", typeof(bool));
            DeviceTable.Columns.Add("Bit1", typeof(bool));
            DeviceTable.Columns.Add("AnnaDeviceName", typeof(string));
            DeviceTable.Columns.Add("Notes", typeof(string));
        }
    }
}

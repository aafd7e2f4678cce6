/*
 * Exercises PwrSrcDataSet on its own, with no window and no device stub. Each test builds an empty
 * table, adds rows with AddNewRow, sets CurrAddress and reads the Curr properties, IsOnLine,
 * IsOnLineAndAlarm, ThisAddressRowCount and ErrorMessage. AddNewRow makes the added row current.
 */
using System.Linq;
using Xunit;

namespace Kamerton.Tests
{
    /// <summary>The device table's current-address API, as the program uses it.</summary>
    public class DataSetTests
    {
        [Fact]
        public void AddressWithoutRowReadsAsNoDevice()
        {
            var table = new PwrSrcDataSet();
            table.AddNewRow("02");
            // "03" has no row, so every Curr read below gives the empty-device values: null row,
            // state "0", empty timbre, count 0.
            table.CurrAddress = "03";
            Assert.Null(table.CurrRow);
            Assert.Equal("0", table.CurrState);
            Assert.Equal(0, table.CurrTimbre.Length);
            Assert.Equal(0, table.ThisAddressRowCount);
            Assert.False(table.IsOnLine("03"));
        }

        [Fact]
        public void NewRowIsCurrentParseableAndOnlineOnceItAnswers()
        {
            var table = new PwrSrcDataSet();
            var row = table.AddNewRow("1A");
            Assert.Same(row, table.CurrRow);
            Assert.Equal(0, int.Parse(row.Profile, System.Globalization.NumberStyles.HexNumber));
            Assert.True(row.IsDescriptionNull());
            Assert.False(table.IsOnLine("1A"));
            table.CurrState = "2";
            Assert.True(table.IsOnLine("1A"));
            Assert.False(table.IsOnLineAndAlarm("1A"));
            // State "2" alone is enough to be online but not to count as alarmed; state "3" with
            // Alarm "1" is both.
            table.CurrState = "3";
            table.CurrAlarm = "1";
            Assert.True(table.IsOnLineAndAlarm("1A"));
            Assert.Equal("3", table.SystemContent.Select("Address='1A' AND State<>'0' AND State<>''").Cast<PwrSrcDataSet.SystemContentRow>().Single().State);
        }

        [Fact]
        public void ReaddressingMovesTheRowAndReportsDuplicates()
        {
            var table = new PwrSrcDataSet();
            table.AddNewRow("05");
            var moved = table.AddNewRow("06");
            table.ChangeCurrAddress("07");
            Assert.Equal("07", moved.Address);
            Assert.Equal("", table.ErrorMessage);
            table.CurrAddress = "07";
            // "05" is already taken, so ErrorMessage becomes non-empty, yet the row still moves,
            // as the two "05" addresses below show.
            table.ChangeCurrAddress("05");
            Assert.NotEqual("", table.ErrorMessage);
            Assert.Equal(2, table.ThisAddressRowCount);
            Assert.Equal(new[] { "05", "05" }, table.AllRows.Select(row => row.Address));
        }
    }
}

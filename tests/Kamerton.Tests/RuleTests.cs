/*
 * Calls private members of the main window by name through Rig to check several rules. These cover
 * which bus address is offered as free and how the busy count is worded, and what a group poll
 * puts into the address table. They also cover how command replies are parsed and bad ones
 * reported, how network parameter replies are checked, and how working time is read. Rig.Run
 * starts the window against a stub set up by its trailing arguments, while Rig.Bare leaves opening
 * to the test. Boxes holds shown messages and Log the commands sent.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Kamerton.Tests
{
    /// <summary>The reply parsing and address rules of the main window.</summary>
    public class RuleTests
    {
        /// <summary>
        /// Replaces the table's rows with one row per address, written as two uppercase hex digits,
        /// so 10 becomes "0A"; with no addresses the table is left empty.
        /// </summary>
        private static void Fill(PwrSrcDataSet table, params int[] addresses)
        {
            table.SystemContent.Clear();
            foreach (int address in addresses)
                table.AddNewRow(address.ToString("X2"));
        }

        [Fact]
        public void FreeAddressLeavesOutZeroAndServiceRowAndPluralsOfCount()
        {
            Rig.Bare(rig =>
            {
                rig.Open();
                var table = rig.Get<PwrSrcDataSet>("pwrSrcDataSet");
                Fill(table);
                // An empty table gives 1, so address 0 is not offered.
                Assert.Equal(1, rig.Call("GetMinFreeAddress"));
                Fill(table, 1, 2, 4);
                // The lowest gap, 3, is returned rather than the next address after the highest
                // row.
                Assert.Equal(3, rig.Call("GetMinFreeAddress"));
                Fill(table, Enumerable.Range(1, 0x8F).ToArray());
                // With 0x01 to 0x8F taken, the result jumps over 0x90 to 0x9F and lands on 0xA0.
                Assert.Equal(0xA0, rig.Call("GetMinFreeAddress"));
                Fill(table, Enumerable.Range(1, 255).Where(a => a < 0x90 || a > 0x9F).ToArray());
                // With every address up to 255 outside that block taken, the result is 256 and
                // does not fall back into the block.
                Assert.Equal(256, rig.Call("GetMinFreeAddress"));

                var label = rig.Get<ToolStripStatusLabel>("toolStripStatusLabel_AddressBusyCount");
                // The counts cover the Russian plural forms: 1 and 21 take the singular, 3 and 22
                // the few form, and 5, 11 and 13 the many form, since 11 to 14 break the
                // last-digit rule.
                foreach (var count in new[] { Tuple.Create(1, "Занят 1 адрес"), Tuple.Create(3, "Занято 3 адреса"), Tuple.Create(5, "Занято 5 адресов"),
                    Tuple.Create(11, "Занято 11 адресов"), Tuple.Create(13, "Занято 13 адресов"), Tuple.Create(21, "Занят 21 адрес"), Tuple.Create(22, "Занято 22 адреса") })
                {
                    Fill(table, Enumerable.Range(1, count.Item1).ToArray());
                    rig.Call("ShowRowsCount");
                    Assert.Equal(count.Item2, label.Text);
                }
            });
        }

        [Fact]
        public void GroupPollReadsEveryRowAndPositionBit()
        {
            Rig.Run(rig =>
            {
                rig.Diagnostic();
                // The table holds exactly the addresses given to the stub, in ascending order,
                // including 90 from the skipped block and the end values 0F and FF.
                Assert.Equal(new[] { "0F", "90", "A5", "F0", "FF" }, rig.Get<PwrSrcDataSet>("pwrSrcDataSet").AllRows.Select(row => row.Address));
                // F0, which the stub lists, is sent the 31 query, while 10, which it does not
                // list, is not.
                Assert.Contains("!F031", rig.Log);
                Assert.DoesNotContain("!1031", rig.Log);
            }, "--bus", "0F:0450,90:04A0,A5:0525,F0:0487,FF:0459");
        }

        [Fact]
        public void RepliesAreParsedAndMalformedOnesReported()
        {
            Rig.Run(rig =>
            {
                // The reply comes back through the second, by-reference slot, so the array is read
                // after each call.
                object[] args = { "!0241", null };
                Assert.True((bool)rig.Call("AnswerCmd", args));
                Assert.Equal("0450", args[1]);
                args = new object[] { "!0200", null };
                rig.Call("AnswerCmd", args);
                Assert.Equal("2", args[1]);
                Assert.Empty(rig.Boxes);
                args = new object[] { "13", null };
                // A "13" reply not in the expected form returns false, leaves the raw text with
                // its carriage return in the slot, and shows one box.
                Assert.False((bool)rig.Call("AnswerCmd", args));
                Assert.Equal("ok,0123456\r", args[1]);
                Assert.Single(rig.Boxes);

                Assert.True((bool)rig.Call("NoAnswerCmd", "!022F"));
                Assert.Single(rig.Boxes);
                // !0241 does produce a reply (0450 above), so NoAnswerCmd still returns true but
                // adds a second box with the same opening as the first.
                Assert.True((bool)rig.Call("NoAnswerCmd", "!0241"));
                Assert.Equal(2, rig.Boxes.Count(box => box.StartsWith("Задумайся над этим...")));

                var port = (CommPort)Rig.Member(rig.Form, "commPort_This");
                port.Close();
                args = new object[] { "!0200", null };
                // With the port closed, AnswerCmd fails and empties the slot, and NoAnswerCmd also
                // fails, each showing a sequence-error box.
                Assert.False((bool)rig.Call("AnswerCmd", args));
                Assert.Equal("", args[1]);
                Assert.False((bool)rig.Call("NoAnswerCmd", "!022F"));
                Assert.Equal(2, rig.Boxes.Count(box => box.StartsWith("Нарушена последовательность операций")));
                // PortOnOff is called so the port is back for the group poll that follows.
                port.PortOnOff();

                // A group poll that gets no reply fails.
                rig.PauseStub(true);
                Assert.False((bool)rig.Call("WhichAddressIsBusy"));
                rig.PauseStub(false);
            });
        }

        /// <summary>
        /// Starts a rig whose stub gives the supplied network reply, runs NetParamRead, and packs
        /// the box titles (the text before the first colon, joined by ";"), MAC text, DHCP flag and
        /// sip4 value, separated by "|".
        /// </summary>
        private static string ReadNet(string reply)
        {
            string result = null;
            Rig.Run(rig =>
            {
                var ethernet = rig.Get<Ethernet>("ethernet");
                Rig.Call(ethernet, "NetParamRead");
                result = string.Join(";", rig.Boxes.Select(box => box.Split(':')[0])) + "|" +
                    ((TextBox)Rig.Member(ethernet, "textBox_MACAddress")).Text + "|" +
                    ((CheckBox)Rig.Member(ethernet, "checkBox_IsDHCPClient")).Checked + "|" +
                    ((NumericUpDown)Rig.Member(ethernet, "numericUpDown_sip4")).Value;
            }, "--net", reply);
            return result;
        }

        [Fact]
        public void NetworkReplyFieldsAreChecked()
        {
            // A well-formed reply shows no box, sets DHCP from the second field, and sip4 takes 7,
            // the last octet of 127.0.0.7.
            Assert.Equal("|" + "|True|7", ReadNet("ok,1,,127.0.0.7,127.0.0.1,255.0.0.0,127.0.0.1"));
            // A five-digit MAC raises the MAC error, and none of the reply's values are shown, not
            // even the valid IP after it.
            Assert.Equal("Ошибка записи MAC адреса|123456789ABC|False|192", ReadNet("ok,0,12345,127.0.0.7,127.0.0.1,255.0.0.0,127.0.0.1"));
            // The MAC is valid here, but a three-octet IP raises the IP error and sip4 stays at
            // 192.
            Assert.Equal("Ошибка записи/чтения IP адреса|0012A3B4C5D6|False|192", ReadNet("ok,0,0012A3B4C5D6,127.0.7,127.0.0.1,255.0.0.0,127.0.0.1"));
        }

        [Fact]
        public void WorkingTimeJoinsHighAndLowWords()
        {
            Rig.Run(rig =>
            {
                // 65552 is 0x10010, so the high word 1 and low word 16 rejoin as 1×65536+16; the
                // last two commands logged are the D1 and E1 reads.
                Assert.Equal(65552, rig.Call("ReadWorkingTime", "02"));
                Assert.Equal(new[] { "!02D1", "!02E1" }, rig.Log.Skip(rig.Log.Count - 2));
                Assert.Equal(1234, rig.Call("ReadAllWorkingTime", "02"));
                // Address 01 yields 0 under the same stub.
                Assert.Equal(0, rig.Call("ReadWorkingTime", "01"));
            }, "--minutes", "65552");
        }
    }
}

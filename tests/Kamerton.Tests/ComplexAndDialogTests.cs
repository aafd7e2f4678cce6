/*
 * xUnit tests that drive the main form's "Complex" tab and its dialogs through Rig.Run. They call
 * handlers by name, read private members through Rig.Member, and compare what rig.Sent records
 * during an action with the expected command strings. Each test also checks the message texts
 * gathered in rig.Boxes and the dialogs in rig.Dialogs. Several tests cover a unit that stops
 * answering by lowering the port's ReadTimeout and calling rig.PauseStub. The extra Rig.Run
 * arguments (--bus, --table, --net) vary the setup, and the expected values follow from them.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Kamerton.Tests
{
    /// <summary>The "Complex" tab and the dialogs.</summary>
    public class ComplexAndDialogTests
    {
        [Fact]
        public void SystemTableIsBoundAndSavedToDatedFile()
        {
            Rig.Run(rig =>
            {
                // Diagnostic runs first so the system grid has rows to check; eight are expected.
                rig.Diagnostic();
                var grid = rig.Get<DataGridView>("dataGridView_System");
                Assert.Equal(8, grid.Rows.Count);
                Assert.Equal("0525", grid.Rows[1].Cells["programIDDataGridViewTextBoxColumn"].Value);
                // The directory is taken before the save click and the file is then searched for
                // there, so the save is expected to write into it.
                string dir = Rig.TempDirectory();
                rig.Click("button_SaveFullTable_Click");
                // Single() fails the test if the save produced no file, or more than one, matching
                // the name pattern.
                string[] lines = File.ReadAllLines(Directory.GetFiles(dir, "*=ТаблицаНастроекКомплекса.txt").Single());
                Assert.Equal("Адрес || ID  || Описание настроек", lines[2]);
                Assert.StartsWith("02 || 0450 || Настройка №: 1;", lines[4]);
                // The count of lines holding " || " plus 3 must equal 12. So there are 9 such
                // lines, including the header at index 2.
                Assert.Equal(12, lines.Count(line => line.Contains(" || ")) + 3);
                Assert.StartsWith("Успех при сохранении файла", rig.Boxes.Single());
            });
        }

        [Fact]
        public void WorkingTimeAndResourceOfComplex()
        {
            Rig.Run(rig =>
            {
                // One click must send exactly "78" and then "7F", in that order.
                Assert.Equal(new[] { "78", "7F" }, rig.Sent(() => rig.Click("button_TimeRes_Click")));
                Assert.Equal("Наработка = 2 час. 0 мин. (1 час. 0 мин.)", rig.Get<TextBox>("textBox_TimeRes").Text);

                // A unit that does not answer is reported, and the button can be used again.
                ((CommPort)Rig.Member(rig.Form, "commPort_This")).ReadTimeout = 100;
                // With replies held back and ReadTimeout at 100, the click fails quickly. The
                // pause is lifted before the asserts so that later exchanges are unaffected.
                rig.PauseStub(true);
                rig.Click("button_TimeRes_Click");
                rig.PauseStub(false);
                Assert.StartsWith("Нештатное поведение", rig.Boxes.Single());
                // The button must be enabled again after the failure, so the handler has to
                // restore it on its error path too.
                Assert.True(rig.Get<Button>("button_TimeRes").Enabled);
            });
        }

        [Fact]
        public void ConnectionJournalOpensAndSaves()
        {
            Rig.Run(rig =>
            {
                rig.Click("button_ConnectionJournal_Click");
                // Single() requires exactly one dialog to have been shown, and the cast fails if
                // it is not the journal form.
                var journal = (ConnectionJournalForm)rig.Dialogs.Single();
                Assert.Same(rig.Form, journal.Owner);
                string dir = Rig.TempDirectory();
                // The handler is called directly with a null sender, so it must not depend on the
                // sender.
                Rig.Call(journal, "button_SaveConnectionJournal_Click", null, EventArgs.Empty);
                string[] lines = File.ReadAllLines(Directory.GetFiles(dir, "*=ЖурналПодключенийУстройствУправления.txt").Single());
                Assert.StartsWith("Журнал подключений устройств управления", lines[0]);
                Assert.Equal(4, lines.Length);
                Assert.StartsWith("Успех при сохранении файла", rig.Boxes.Single());
            });
        }

        [Fact]
        public void EthernetSettingsAreReadAndChangesAreTestVersion()
        {
            Rig.Run(rig =>
            {
                string read = null;
                // OnDialog receives the settings dialog while it is shown. The values are joined
                // with ';' in this order: sip1, sip4, gwip1, sn1, dns4, the MAC, the trimmed NBNS
                // name, and the enabled flag.
                rig.OnDialog = dialog => read = string.Join(";", new[] { "sip1", "sip4", "gwip1", "sn1", "dns4" }
                    .Select(name => ((NumericUpDown)Rig.Member(dialog, "numericUpDown_" + name)).Value)) +
                    ";" + ((TextBox)Rig.Member(dialog, "textBox_MACAddress")).Text + ";" + ((TextBox)Rig.Member(dialog, "textBox_NBNS")).Text.Trim() +
                    ";" + ((CheckBox)Rig.Member(dialog, "checkBox_EthernetEnabled")).Checked;
                Assert.Equal(new[] { "27", "59", "79" }, rig.Sent(() => rig.Click("toolStripButton_ShowEthernet_Click")));
                Assert.Equal("127;2;127;255;1;0012A3B4C5D6;SONATA-IP4;True", read);
                Assert.Empty(rig.Boxes);

                // A user's change of the flag shows the notice once and is set back from one read.
                var ethernet = rig.Get<Ethernet>("ethernet");
                var enabled = (CheckBox)Rig.Member(ethernet, "checkBox_EthernetEnabled");
                // Setting Checked in code runs the same handler as a user's click.
                Assert.Equal(new[] { "79" }, rig.Sent(() => enabled.Checked = false));
                Assert.True(enabled.Checked);
                Assert.Equal("Специфика тест-версии: В тест-версии изменения настроек запрещены!", rig.Boxes.Single());
                // Two clicks toggle the caption, so both directions are checked.
                Rig.Call(ethernet, "button_MACShow_Click", null, EventArgs.Empty);
                Assert.Equal("Скрыть дополнительные настройки", ((Button)Rig.Member(ethernet, "button_MACShow")).Text);
                Rig.Call(ethernet, "button_MACShow_Click", null, EventArgs.Empty);
                Assert.Equal("Показать дополнительные настройки", ((Button)Rig.Member(ethernet, "button_MACShow")).Text);
                // In the test version, neither Write nor Reset may send anything.
                Assert.Empty(rig.Sent(() =>
                {
                    Rig.Call(ethernet, "button_Write_Click", null, EventArgs.Empty);
                    Rig.Call(ethernet, "button_Reset_Click", null, EventArgs.Empty);
                }));
                // Three notices in total: one from the flag change and one each from Write and
                // Reset.
                Assert.Equal(3, rig.Boxes.Count(box => box.StartsWith("Специфика тест-версии")));
            }, "--net", "ok,0,0012A3B4C5D6,127.0.0.2,127.0.0.1,255.0.0.0,127.0.0.1");
        }

        [Fact]
        public void IP4SettingsCompareAndFixTheComposition()
        {
            Rig.Run(rig =>
            {
                rig.Diagnostic();
                rig.Get<ToolStripButton>("toolStripButton_ShowHideToggle").Checked = true;
                var custom = rig.Get<IP3Custom>("iP3Custom");
                var button = (Button)Rig.Member(custom, "button_SysCtrlRefresh");
                string[] listed = null;
                bool buttonShown = false, matchShown = false;
                int rescans = 0;
                System.Collections.Generic.List<string> fix = null;
                rig.OnDialog = dialog =>
                {
                    // Xvfb has no window manager to activate the window as a user's click does.
                    Rig.Call(dialog, "OnActivated", EventArgs.Empty);
                    // The first column of the grid's table lists the addresses offered for fixing.
                    var grid = (DataGridView)Rig.Member(custom, "dataGridViewAdressFactFix");
                    listed = ((System.Data.DataTable)grid.DataSource).Rows.Cast<System.Data.DataRow>().Select(row => (string)row[0]).ToArray();
                    buttonShown = grid.Visible && button.Visible;
                    // The fix is clicked inside the hook, while the dialog is still open.
                    fix = rig.Sent(button.PerformClick);
                    matchShown = ((Label)Rig.Member(custom, "label_Match")).Visible && ((Label)Rig.Member(custom, "label_NoDiff")).Visible;
                    // A change of the device table is scanned once, on the next activation only.
                    System.Threading.Thread.Sleep(20);
                    rig.Get<PwrSrcDataSet>("pwrSrcDataSet").AllRows[0].Profile = "1";
                    // Two activations follow one change, and the "65,01" lines across both must
                    // total 1.
                    for (int i = 0; i < 2; i++)
                        rescans += rig.Sent(() => Rig.Call(dialog, "OnActivated", EventArgs.Empty)).Count(line => line == "65,01");
                };
                var sent = rig.Sent(rig.Get<ToolStripButton>("toolStripButton_IP3Set").PerformClick);
                Assert.Same(custom, rig.Dialogs.Single());
                Assert.Empty(rig.Boxes);
                // The first string sent when the dialog opens is "17".
                Assert.Equal("17", sent[0]);
                var box = (CheckBox)Rig.Member(custom, "checkBox_ResetNeeded");
                Assert.True(box.Checked);
                // From --bus and --table: 02 matches in both, 03 differs (0525 against 0025), 20
                // is only in the table, and 21, whose last field is empty, is not expected in the
                // list.
                Assert.Equal(new[] { "03", "20" }, listed);
                Assert.True(buttonShown);
                // The fix sends "67", then for each bus address a "66" line with the address, ID
                // and "1", followed by a "65" line with that address. So 03 is written with the
                // bus ID 0525.
                Assert.Equal(new[] { "67", "66,02,0450,1", "65,02", "66,03,0525,1", "65,03" }, fix);
                // After the fix, the table held in rig.State has only 02 and 03, and 03 carries
                // 0525 and "1".
                var table = (System.Collections.Generic.Dictionary<string, object>)rig.State["table"];
                Assert.Equal(new[] { "02", "03" }, table.Keys.OrderBy(key => key));
                Assert.Equal(new object[] { "0525", "1" }, ((System.Collections.ArrayList)table["03"]).ToArray());
                Assert.True(matchShown);

                Assert.Equal(1, rescans);

                // A user's own change of the flag shows the notice and is undone.
                Assert.Empty(rig.Sent(() => box.Checked = false));
                // Unlike the Ethernet flag, this change sends nothing and is undone locally.
                Assert.True(box.Checked);
                Assert.StartsWith("Специфика тест-версии", rig.Boxes.Single());

                // A unit that does not answer is reported, and the window stays usable.
                var port = (CommPort)Rig.Member(rig.Form, "commPort_This");
                // A short timeout with paused replies makes each exchange fail quickly.
                port.ReadTimeout = 100;
                rig.PauseStub(true);
                Assert.True((bool)Rig.Member(custom, "ResetNeeded"));
                Rig.Call(custom, "button_SysCtrlRefresh_Click", null, EventArgs.Empty);
                // The refresh and the two activations after this change all run with replies
                // paused. The box counts below are expected from these three calls.
                rig.Get<PwrSrcDataSet>("pwrSrcDataSet").AllRows[0].Profile = "2";
                Rig.Call(custom, "OnActivated", EventArgs.Empty);
                Rig.Call(custom, "OnActivated", EventArgs.Empty);
                rig.PauseStub(false);
                // The timeout must be unchanged afterwards, so the failing paths must leave it as
                // they found it.
                Assert.Equal(100, port.ReadTimeout);
                Assert.True(custom.Enabled);
                Assert.Equal(2, rig.Boxes.Count(text => text.StartsWith("Нештатное поведение")));
                Assert.Equal(1, rig.Boxes.Count(text => text.StartsWith("Ошибка при чтении строки из ИП4")));
            }, "--bus", "02:0450,03:0525", "--table", "02:0450:1,03:0025:1,20:0459:1,21:0459:");
        }

        [Fact]
        public void OutputVoltageOfSelectedIP4()
        {
            Rig.Run(rig =>
            {
                rig.Diagnostic();
                // Selecting 08 must send "3F", among possibly other strings.
                Assert.Contains("3F", rig.Sent(() => rig.Select("08")));
                var label = rig.Get<Label>("label_IP4OutVoltage");
                Assert.True(label.Visible);
                Assert.Equal("Напряжение на выходном разъёме 12.2 В", label.Text);
                // Selecting 08 also opens the IP3Custom dialog, exactly once.
                Assert.IsType<IP3Custom>(rig.Dialogs.Single());
                rig.Select("02");
                // Selecting 02 hides the voltage label again.
                Assert.False(label.Visible);
            });
        }
    }
}

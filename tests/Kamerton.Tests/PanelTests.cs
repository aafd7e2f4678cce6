/*
 * Runs the ДУ-4.x device-list editor against the stub started with --id 03CB, through Rig.Bare so
 * the stub options can be chosen. The window opens titled for ДУ-4.3 and holds a seven-row list.
 * On Yes to its prompt, the window writes that list to the panel, with a progress window; the
 * stub's log and panel_list show what arrived.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Kamerton.Tests
{
    /// <summary>The device-list editor of a ДУ-4.x panel.</summary>
    public class PanelTests
    {
        [Fact]
        public void EmbeddedListIsWrittenToPanelReadBackAndSaved()
        {
            Rig.Bare(rig =>
            {
                // The fresh folder becomes the current directory, so DeviceList.xml saved below
                // lands in dir.
                string dir = Rig.TempDirectory();
                int progress = -1;
                // Answers every box with Yes and samples the progress bar at that moment; -1 would
                // mean no progress window was open at any box.
                rig.Answer = title =>
                {
                    // The progress window is still open when the end of writing is reported.
                    foreach (var window in Application.OpenForms.OfType<ProgressBar>())
                        progress = window.progressBar_DeviceList.Value;
                    return DialogResult.Yes;
                };
                rig.StartStub("/dev/ttyUSB0", "--id", "03CB");
                rig.Open();
                Assert.StartsWith("Пульт управления Соната-ДУ-4.3[/dev/ttyUSB0]", rig.Form.Text);
                var table = rig.Get<DeviceList>("DevList").DeviceTable;
                Assert.Equal(7, table.Rows.Count);
                Assert.Equal("2412011200Kamerton", rig.Get<TextBox>("textBox_FileName").Text);
                // The four commands after the first two log entries are checked in order; the
                // final entry is "#M01E" followed by the text box's file name.
                Assert.Equal(new[] { "&M01S", "#M01C", "#H04500A00СВ-4Б", "#H04530200СВ-4Б1" }, rig.Log.Skip(2).Take(4));
                Assert.StartsWith("Надо принять решение: Список устройств нуждается в обновлении!", rig.Boxes[0]);
                Assert.Equal("Успех операции: Запись списка устройств выполнена успешно!", rig.Boxes[1]);
                Assert.Equal(100, progress);
                Assert.Equal(7, ((System.Collections.ArrayList)rig.State["panel_list"]).Count);
                Assert.Equal("#M01E2412011200Kamerton", rig.Log.Last());

                rig.Answer = title => DialogResult.No;
                rig.Click("buttonStrRead_Click");
                Assert.StartsWith("Надо принять решение: Список устройств НЕ нуждается в обновлении!", rig.Boxes.Last());
                Assert.StartsWith("07", rig.Get<Label>("labelStringCount").Text);

                rig.Click("button_FindDU43_Click");
                Assert.Equal("ДУ4.3 подсоединён.", rig.Get<Button>("button_FindDU43").Text);

                // The saved XML has the same seven rows, and the first row's Notes ends with
                // "FileCode" and that file name.
                rig.Click("buttonSaveList_Click");
                var saved = new DeviceList();
                saved.DeviceTable.ReadXml(Path.Combine(dir, "DeviceList.xml"));
                Assert.Equal(7, saved.DeviceTable.Rows.Count);
                Assert.EndsWith("FileCode2412011200Kamerton", (string)saved.DeviceTable.Rows[0]["Notes"]);

                // A list of one row is written too.
                while (table.Rows.Count > 1)
                    table.Rows.RemoveAt(1);
                // With Yes, the one-row list is written and the stub's panel_list shrinks to a
                // single entry.
                rig.Answer = title => DialogResult.Yes;
                rig.Click("buttonStrRead_Click");
                Assert.Equal("Успех операции: Запись списка устройств выполнена успешно!", rig.Boxes.Last());
                Assert.Single((System.Collections.ArrayList)rig.State["panel_list"]);
            });
        }
    }
}

/*
 * Drives the main Kamerton window through Rig. Each test starts the device stub on /dev/ttyUSB0,
 * opens the window, and reaches its controls and handlers by name through reflection, on Rig's own
 * UI thread. Most tests first run the toolbar diagnostic, which fills the pwrSrcDataSet table from
 * the stub. They then select a grid cell and check labels, the commands the stub logged (Rig.Sent)
 * and the stub's device fields (Rig.Device). Rig's timer records each message box as "title: text"
 * in Boxes and answers it with Rig.Answer, so asserting on Boxes checks what would have been
 * shown.
 */
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Kamerton.Tests
{
    /// <summary>The "Customize" tab, the toolbar and the menu.</summary>
    public class MainWindowTests
    {
        /// <summary>
        /// Single throws if the address has no row or has more than one, so a missing device fails
        /// the calling test here.
        /// </summary>
        private static PwrSrcDataSet.SystemContentRow Row(Rig rig, string address)
        {
            return rig.Get<PwrSrcDataSet>("pwrSrcDataSet").AllRows.Single(row => row.Address == address);
        }

        [Fact]
        public void DiagnosticPollsGroupMasksAndRecordsEachDevice()
        {
            Rig.Run(rig =>
            {
                var information = rig.Get<Information>("information");
                bool shown = false;
                // The WinForms timer ticks on this same UI thread, so it can see Information
                // visible only while the diagnostic pumps messages; shown records whether that
                // ever happened.
                var probe = new Timer { Interval = 20 };
                probe.Tick += (s, e) => shown |= information.Visible;
                probe.Start();
                var sent = rig.Sent(rig.Diagnostic);
                probe.Stop();
                Assert.True(shown);
                // The first two commands must be exactly these, in this order; "!1031" only has to
                // appear somewhere in the run.
                Assert.Equal(new[] { "!0021", "!0031" }, sent.Take(2));
                Assert.Contains("!1031", sent);
                var table = rig.Get<PwrSrcDataSet>("pwrSrcDataSet");
                // Eight devices answer in the stub's default setup, listed in ascending address
                // order; the Information label and the status bar below report that same count.
                Assert.Equal(new[] { "02", "03", "04", "05", "06", "07", "08", "11" }, table.AllRows.Select(row => row.Address));
                var noise = Row(rig, "02");
                Assert.Equal(new[] { "0450", "1", "2", "0", "5", "3012013" }, new[] { noise.ProgramID, noise.Model, noise.State, noise.Profile, noise.Volume, noise.Timbre });
                Assert.Contains("Класс: Активный вибровозбудитель шума (0450)", noise.Description);
                // "11" is the device that is running with an alarm (state "3", Alarm "1"); the
                // grid test relies on this for its pink cell.
                Assert.Equal(new[] { "3", "1" }, new[] { Row(rig, "11").State, Row(rig, "11").Alarm });
                Assert.Equal("8", information.label_AllOccupyAddress.Text);
                Assert.False(information.Visible);
                Assert.Equal("Занято 8 адресов", rig.Get<ToolStripStatusLabel>("toolStripStatusLabel_AddressBusyCount").Text);
            });
        }

        [Fact]
        public void DiagnosticRemovesVanishedRowsOnConfirmationAndStopsOnRequest()
        {
            Rig.Run(rig =>
            {
                var table = rig.Get<PwrSrcDataSet>("pwrSrcDataSet");
                // Rows "50" and "60" exist only in the table, not on the stub, so the diagnostic
                // gets no answer from either and asks about each in turn.
                table.AddNewRow("50");
                table.AddNewRow("60");
                // The reply depends on the box: No for the one naming "50" keeps that row, Yes for
                // "60" removes it, which is what the two address asserts check.
                rig.Answer = title => rig.Boxes.Last().Contains("\n50\n") ? DialogResult.No : DialogResult.Yes;
                Assert.True((bool)rig.Call("WhichAddressIsBusy"));
                Assert.Equal(2, rig.Boxes.Count(box => box.Contains("не ответило при групповом опросе")));
                Assert.Contains("50", table.AllRows.Select(row => row.Address));
                Assert.DoesNotContain("60", table.AllRows.Select(row => row.Address));

                // Second run: with the table emptied and Stop checked on the Information window,
                // the diagnostic returns false and leaves a single row.
                table.SystemContent.Clear();
                rig.Get<Information>("information").checkBox_Stop.Checked = true;
                Assert.False((bool)rig.Call("WhichAddressIsBusy"));
                Assert.Single(table.AllRows);
            });
        }

        [Fact]
        public void AddressGridColoursSelectsAndProposesAddresses()
        {
            Rig.Run(rig =>
            {
                rig.Diagnostic();
                var grid = rig.Get<DataGridView>("dataGridView_CustAddresses");
                // Calls the grid's CellFormatting handler directly with a fresh style and returns
                // the style the handler filled in.
                DataGridViewCellStyle Format(int col, int row)
                {
                    var args = new DataGridViewCellFormattingEventArgs(col, row, grid[col, row].Value, typeof(string), new DataGridViewCellStyle());
                    rig.Call("dataGridView_CustAddresses_CellFormatting", grid, args);
                    return args.CellStyle;
                }
                // A cell maps to address column + 16 × row. Cell (2,0) is "02", a running device,
                // so it is green. Cell (1,1) is "11", with an alarm, so it is pink. Cell (9,0) is
                // "09", which has no device, so it gets no colour and the no-device tooltip.
                Assert.Equal(Color.LightGreen, Format(2, 0).BackColor);
                Assert.Equal(Color.Pink, Format(1, 1).BackColor);
                Assert.True(Format(9, 0).BackColor.IsEmpty);
                Assert.Equal(Row(rig, "02").Description, grid[2, 0].ToolTipText);
                Assert.Equal("Нет устройств", grid[9, 0].ToolTipText);

                rig.Select("02");
                Assert.Equal("Активный вибровозбудитель шума", rig.Get<Label>("label_DeviceClass").Text);
                Assert.Equal("СВ-4Б", rig.Get<Label>("label_Model").Text);
                Assert.Equal("Генерация шума", rig.Get<TextBox>("textBox_State").Text);
                // The expected levels equal the first six characters of row "02"'s Timbre
                // "3012013", taken in band order 250, 500, 1, 2, 4, 8.
                Assert.Equal(new[] { 3m, 0m, 1m, 2m, 0m, 1m }, new[] { "250", "500", "1", "2", "4", "8" }.Select(band => rig.Get<NumericUpDown>("numericUpDown_Timbre" + band).Value));

                rig.Select("04");
                Assert.Equal("Размыкатель", rig.Get<Label>("label_DeviceClass").Text);
                Assert.Equal("Соната-ВК4.1", rig.Get<Label>("label_Model").Text);
                rig.Select("05");
                Assert.Equal("Соната-РС3", rig.Get<Label>("label_Model").Text);
                // Each device class fills its own set of controls on selection; for "06" the
                // window-closing limit reads 60.
                rig.Select("06");
                Assert.Equal("Блок сопряжения с внешними устройствами", rig.Get<Label>("label_DeviceClass").Text);
                Assert.Equal(60m, rig.Get<NumericUpDown>("numericUpDown_MaxTimeWindowClosing").Value);

                // A right click on a free cell proposes its address as the new one, so cell (9,0)
                // gives 9. On the occupied cell (2,0) it shows the duplicate-address box instead.
                MouseEventArgs right = new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0);
                rig.Call("dataGridView_CustAddresses_CellMouseUp", grid, new DataGridViewCellMouseEventArgs(9, 0, 0, 0, right));
                Assert.Equal(9m, rig.Get<NumericUpDown>("numericUpDown_NewAddress").Value);
                rig.Call("dataGridView_CustAddresses_CellMouseUp", grid, new DataGridViewCellMouseEventArgs(2, 0, 0, 0, right));
                Assert.Equal("Защита от дублирования адресов: Адрес занят!", rig.Boxes.Single());

                // Hovering over cell (1,1) stores 1 + 16 × 1 = 0x11 in int_MouseMoveAddress.
                rig.Call("dataGridView_CustAddresses_CellMouseMove", grid, new DataGridViewCellMouseEventArgs(1, 1, 0, 0, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0)));
                Assert.Equal(0x11, rig.Get<int>("int_MouseMoveAddress"));
                Assert.Equal("Проводной пульт ДУ-П2", rig.Call("CreateClassDescriptionByID", "03C2"));
            });
        }

        [Fact]
        public void DevicesSelectedBeforeDiagnosticAskForIt()
        {
            Rig.Run(rig =>
            {
                // Without a diagnostic first, selection still fills class and model. Every box
                // shown starts with the same prompt, and the toolbar stays enabled.
                rig.Select("06");
                Assert.Equal("Блок сопряжения с внешними устройствами", rig.Get<Label>("label_DeviceClass").Text);
                rig.Select("07");
                Assert.Equal("Соната-СК4.1", rig.Get<Label>("label_Model").Text);
                Assert.NotEmpty(rig.Boxes);
                Assert.All(rig.Boxes, box => Assert.StartsWith("Необходимо обновить отображение системы", box));
                Assert.True(rig.Get<ToolStrip>("toolStrip_PS").Enabled);
            });
        }

        [Fact]
        public void StopAllAndStartAllChangeEveryDeviceAndAreReread()
        {
            Rig.Run(rig =>
            {
                rig.Diagnostic();
                // Stop-all is checked on the stub for "02" and "11". It is checked in the window
                // through row "03", which reads "A" only because the table was read again after
                // the command.
                Assert.Contains("!002F", rig.Sent(() => rig.Click("toolStripButton_AllStop_Click")));
                Assert.Equal(new[] { "A", "B" }, new[] { rig.Device("02", "state"), rig.Device("11", "state") });
                Assert.Equal("A", Row(rig, "03").State);
                // Start-all brings each device back to its earlier state: "2" for "02" and "03",
                // "3" for "11".
                Assert.Contains("!003F", rig.Sent(() => rig.Click("toolStripButton_AllStart_Click")));
                Assert.Equal(new[] { "2", "3" }, new[] { rig.Device("02", "state"), rig.Device("11", "state") });
                Assert.Equal("2", Row(rig, "03").State);
            });
        }

        [Fact]
        public void StopAndStartSelectedDevice()
        {
            Rig.Run(rig =>
            {
                rig.Diagnostic();
                rig.Select("02");
                // Stopping the selected "02" changes only that device, since "03" keeps "2", and
                // the state box switches to the paused text.
                rig.Click("button_NnStop_Click");
                Assert.Equal("A", rig.Device("02", "state"));
                Assert.Equal("2", rig.Device("03", "state"));
                Assert.Equal("Пауза (без генерации шума)", rig.Get<TextBox>("textBox_State").Text);
                rig.Click("button_NnStart_Click");
                Assert.Equal("2", rig.Device("02", "state"));
                Assert.Equal("Генерация шума", rig.Get<TextBox>("textBox_State").Text);

                // The toolbar button toggles the selected device: while "02" runs, its tooltip
                // offers to stop. The first click stops the device and the second starts it again.
                var toolbar = rig.Get<ToolStripButton>("toolStripButton_NnStart");
                Assert.Equal("Прекратить генерацию", toolbar.ToolTipText);
                rig.Click("toolStripButton_NnStart_Click");
                Assert.Equal("A", rig.Device("02", "state"));
                rig.Click("toolStripButton_NnStart_Click");
                Assert.Equal("2", rig.Device("02", "state"));
            });
        }

        [Fact]
        public void ProfileForWholeSystemIsSentThenSystemIsReread()
        {
            Rig.Run(rig =>
            {
                rig.Diagnostic();
                // The profile combo box is one of the extra toolbar items; checking the toggle and
                // pumping events shows it before it is used.
                rig.Get<ToolStripButton>("toolStripButton_ShowHideToggle").Checked = true;
                Application.DoEvents();
                // Index 4 sends these two commands first and stores profile "4" on the stub's
                // "04", then in its reread row. The row's description numbers it 5, one above the
                // index.
                var sent = rig.Sent(() => rig.Get<ToolStripComboBox>("toolStripComboBox_ProfileNum").SelectedIndex = 4);
                Assert.Equal(new[] { "!004A", "!0021" }, sent.Take(2));
                Assert.Equal("4", rig.Device("04", "profile"));
                Assert.Equal("4", Row(rig, "04").Profile);
                Assert.StartsWith("Настройка №: 5;", Row(rig, "04").Description);
            });
        }

        [Fact]
        public void ChannelButtonsOfSK4SwitchChannels()
        {
            Rig.Run(rig =>
            {
                rig.Diagnostic();
                rig.Select("07");
                var channel1 = rig.Get<ToolStripButton>("toolStripButton_Chanel1");
                var channel2 = rig.Get<ToolStripButton>("toolStripButton_Chanel2");
                // Device "07" starts with both channel buttons checked. Each uncheck sends one
                // command and sets one stub field to "2": channel 1 the timbre field, channel 2
                // the volume field.
                Assert.True(channel1.Checked && channel2.Checked);
                Assert.Contains("!0722", rig.Sent(() => channel1.Checked = false));
                Assert.Equal("2", rig.Device("07", "timbre"));
                Assert.Contains("!0723", rig.Sent(() => channel2.Checked = false));
                Assert.Equal("2", rig.Device("07", "volume"));
                Assert.Contains("Питание на обоих каналах отключено", Row(rig, "07").Description);
            });
        }

        [Fact]
        public void VolumeAndTimbreEditsAreMarkedSaveShowsNoticeAndRereads()
        {
            Rig.Run(rig =>
            {
                rig.Diagnostic();
                rig.Select("02");
                var volume = rig.Get<NumericUpDown>("numericUpDown_Volume");
                var save = rig.Get<Button>("button_Volume");
                // TrackBar.Scroll is not raised when Value is set in code, so its handler is
                // called by hand. The timbre NumericUpDown below needs no call, and its slider
                // follows.
                rig.Get<TrackBar>("trackBar_Volume").Value = 7;
                rig.Click("trackBar_Volume_Scroll");
                Assert.Equal(7m, volume.Value);
                // Moccasin marks an edited value that is not yet saved, and the save button's
                // caption changes with it.
                Assert.Equal(Color.Moccasin, volume.BackColor);
                Assert.Equal("Сохранить изменения настроек", save.Text);
                rig.Get<NumericUpDown>("numericUpDown_Timbre500").Value = 4;
                Assert.Equal(4, rig.Get<TrackBar>("trackBar_Timbre500").Value);
                Assert.Equal(Color.Moccasin, rig.Get<NumericUpDown>("numericUpDown_Timbre500").BackColor);

                // Saving is refused with a single notice and the device is read again. Volume
                // therefore returns to the stub's 5, band 500 to 0, and the caption to its saved
                // text.
                var sent = rig.Sent(() => rig.Click("button_Volume_Click"));
                Assert.Equal("Специфика тест-версии: В тест-версии изменения настроек запрещены!", rig.Boxes.Single());
                Assert.Equal(new[] { "!0202", "!0230" }, sent.Take(2));
                Assert.Equal("5", rig.Device("02", "volume"));
                Assert.Equal(5m, volume.Value);
                Assert.Equal(0m, rig.Get<NumericUpDown>("numericUpDown_Timbre500").Value);
                Assert.Equal("Сохранённые настройки", save.Text);

                // Double-clicking the volume label sends exactly the two commands the save sent.
                Assert.Equal(new[] { "!0202", "!0230" }, rig.Sent(() => rig.Click("label_Volume_DblClick")));
                Assert.Contains("!0272", rig.Sent(() => rig.Click("label_Timbre_DblClick")));

                // A band level outside the sliders' range reads as 0.
                rig.Call("NoAnswerCmd", "!0212");
                // Both commands go straight to the stub through NoAnswerCmd, not through the
                // controls; the timbre reread that follows is what the asserts check.
                rig.Call("NoAnswerCmd", "!02A3");
                rig.Click("label_Timbre_DblClick");
                Assert.Equal(0m, rig.Get<NumericUpDown>("numericUpDown_Timbre250").Value);
                Assert.Equal(0m, rig.Get<NumericUpDown>("numericUpDown_Timbre500").Value);
            });
        }

        [Fact]
        public void SettingChangesShowTestVersionNoticeAndRereadTheDevice()
        {
            Rig.Run(rig =>
            {
                rig.Diagnostic();
                rig.Select("02");
                // Each of these four handlers, and Return in the new-value box, shows the
                // test-version notice, five in all. The stub still holds the same eight addresses
                // afterwards.
                foreach (string handler in new[] { "button_ChangeAddress_Click", "button_Randomize_Click", "button_AddressDispersing_Click", "button_SetDefault_Click" })
                    rig.Click(handler);
                rig.Call("numericUpDown_NewValue_KeyDown", null, new KeyEventArgs(Keys.Return));
                Assert.Equal(5, rig.Boxes.Count(box => box.StartsWith("Специфика тест-версии")));
                Assert.Equal(new[] { "02", "03", "04", "05", "06", "07", "08", "11" }, ((System.Collections.Generic.Dictionary<string, object>)rig.State["bus"]).Keys);

                // Class-specific controls of "04", "05" and "07" still send their commands. The
                // notice count rises from 5 to 9, and "07" keeps "1" in the two fields the channel
                // buttons set elsewhere.
                rig.Select("04");
                Assert.Contains("!0420", rig.Sent(() => rig.Click("radioButton_Connect_Click")));
                rig.Select("05");
                Assert.Contains("!0541", rig.Sent(() => rig.Click("radioButton_RS3OnOff_CheckedChanged", rig.Get<RadioButton>("radioButton_RS3On"))));
                rig.Select("07");
                Assert.Contains("!0770", rig.Sent(() => rig.Click("checkBox1_Click")));
                Assert.Contains("!0741", rig.Sent(() => rig.Click("checkBoxOff1_CheckedChanged")));
                Assert.Equal(9, rig.Boxes.Count(box => box.StartsWith("Специфика тест-версии")));
                Assert.Equal(new[] { "1", "1" }, new[] { rig.Device("07", "timbre"), rig.Device("07", "volume") });
            });
        }

        [Fact]
        public void SecondChannelControlAndCalibrationOfAV4M()
        {
            Rig.Run(rig =>
            {
                rig.Diagnostic();
                rig.Select("03");
                Assert.True(rig.Get<GroupBox>("groupBox_ControlCanalN2").Visible);
                Assert.True(rig.Get<RadioButton>("radioButton_Off").Checked);
                Assert.Equal("ВЫХ. 1: 3 излучат. ВЫХ. 2: 2 излучат.", rig.Get<Label>("label_AV4L_N1_N2").Text);
                // Selecting On sends one command and sets the stub's channel2 field to "1". The
                // refresh button then sends only "!0370" and leaves On checked, matching the stub.
                Assert.Contains("!0317", rig.Sent(() => rig.Get<RadioButton>("radioButton_On").Checked = true));
                Assert.Equal("1", rig.Device("03", "channel2"));
                Assert.Equal(new[] { "!0370" }, rig.Sent(() => rig.Click("button_UpDateControlState_Click")));
                Assert.True(rig.Get<RadioButton>("radioButton_On").Checked);
                Assert.Equal(new[] { "!0305" }, rig.Sent(() => rig.Click("buttonCalibrate_Click")));
            });
        }

        [Fact]
        public void DeviceInformationShowsFirmwareVersionAndWorkingTimes()
        {
            Rig.Run(rig =>
            {
                rig.Diagnostic();
                rig.Select("02");
                // Clicking the class label shows one box with the firmware ID, firmware version
                // and two working times as hours:minutes. At "01", where no device answered, it
                // shows the no-device text.
                rig.Click("label_DeviceClass_Click");
                Assert.Equal("Информация об устройстве: Прошивка устройства по выделенному адресу 0450.\nВерсия прошивки устройства 0102.\n\n" +
                    "Время наработки, час:мин\nобщее 20:34\nвремя активной защиты 9:27", rig.Boxes.Single());
                rig.Select("01");
                rig.Click("label_DeviceClass_Click");
                Assert.Equal("Информация об устройстве: По выделенному адресу нет устройств.", rig.Boxes.Last());
            });
        }

        [Fact]
        public void ExtraToolbarFeaturesShowAndHide()
        {
            Rig.Run(rig =>
            {
                // Four extra toolbar items follow the toggle's Checked state; DoEvents runs
                // pending UI work before Visible is read.
                var toggle = rig.Get<ToolStripButton>("toolStripButton_ShowHideToggle");
                string[] extras = { "toolStripComboBox_ProfileNum", "toolStripButton_AllStop", "toolStripButton_AllStart", "toolStripButton_IP3Set" };
                toggle.Checked = true;
                Application.DoEvents();
                Assert.All(extras, name => Assert.True(rig.Get<ToolStripItem>(name).Visible));
                Assert.Equal("Скрыть дополнительные возможности.", toggle.ToolTipText);
                toggle.Checked = false;
                Application.DoEvents();
                Assert.All(extras, name => Assert.False(rig.Get<ToolStripItem>(name).Visible));
            });
        }

        [Fact]
        public void GuideAndAboutBox()
        {
            Rig.Run(rig =>
            {
                rig.Click("toolStripButton_Guide_Click");
                Assert.StartsWith("Нештатное поведение: Файл с именем \"KamertonGuide.pdf\"", rig.Boxes.Single());

                string product = null;
                // Rig closes every dialog that is not a message box with OK, calling OnDialog
                // first, so the about box's label is read while the form is still open.
                rig.OnDialog = dialog => product = ((AboutBoxPwrSrc)dialog).labelProductName.Text;
                rig.Click("aboutToolStripMenuItem_Click");
                Assert.Equal("Программа Kamerton.", product);
                Assert.StartsWith("Программа Kamerton и Соната-ИП4.1", rig.Dialogs.Single().Text);
            });
        }
    }
}

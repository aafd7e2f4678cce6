/*
 * Connects the address grid, the volume, timbre and profile controls and the status bar to devices
 * on a bus, where each device is addressed by a two-digit hex string. Most handlers first suspend
 * bus polling with ReBusEnabled(false). They then read from or command the device at
 * GetActualAddress, push the replies into the display through ShowVolume, ShowTimbre or
 * ShowStateAndAlarm, and finally re-enable polling. The shared pwrSrcDataSet keeps one row per
 * address, and assigning its CurrAddress selects the row that CurrRow, CurrState, CurrProgramID
 * and similar members read afterwards. Each such read must therefore follow the assignment. Edited
 * controls show a Moccasin background until their value is sent and are then reset to Honeydew.
 * Holding Shift sends volume and timbre to address "00", after which States() runs instead of a
 * single-device readback.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Media;
using System.Windows.Forms;
using Valtevik.Forms;
using Kamerton.Properties;
using Microsoft.Win32;

namespace Kamerton
{
    public partial class Kamerton : Form
    {
        #region Виджеты

        /// <summary>
        /// Opens the manual only on a Shift double-click and only when the model text contains
        /// "ДУ-К2". Any other double-click just toggles polling off and on again.
        /// </summary>
        private void label_Model_DblClick(object sender/*label*/, EventArgs e)
        {
            // Polling is suspended for the whole handler. No branch returns early, so the
            // ReBusEnabled(true) at the end is always reached.
            ReBusEnabled(false);
            if ((ModifierKeys & Keys.Shift) == Keys.Shift && label_Model.Text.Contains("ДУ-К2")) 
            {
                string str_File;
                str_File = "ID=0386.pdf";
                // The PDF name is relative, and both File.Exists and Process.Start resolve it
                // against the current directory. That directory can differ from the application
                // folder, so it is reset before the check.
                if (Directory.GetCurrentDirectory() != Application.StartupPath)
                {
                    Directory.SetCurrentDirectory(Application.StartupPath);
                }

                if (File.Exists(str_File))
                {
                    // Starting a document path opens it in whatever program the system associates
                    // with PDF files.
                    System.Diagnostics.Process.Start(str_File);
                }
                else
                {
                    // The warning shows the expected file name and the application folder, so the
                    // user knows where to copy the file.
                    ValtevikMsgBoxCall.ShowWarning("Файл с именем \"" + str_File +
                                                "\"" + "\n(Руководство по эксплуатации)" +
                                                "\nбыл удалён, переименован или перемещён." +
                                                "\nДля штатной работы необходимо скопировать файл \"" + str_File + "\"" +
                                                "\nс сайта http:\\\\www.vendor.example" +
                                                "\nи разместить его в папке приложения Kamerton.exe" +
                                                "\nПуть к этой папке:\n" + "" + Application.StartupPath, "Нештатное поведение");
                }
            }
            ReBusEnabled(true);
        }

        /// <summary>
        /// Re-reads the volume of the currently selected device and redraws the volume track bar
        /// and spinner from the reply.
        /// </summary>
        private void label_Volume_DblClick(object sender/*label*/, EventArgs e)
        {
            ReBusEnabled(false);
            
            string str_Response = ReadVolume(GetActualAddress());
            ShowVolume(str_Response);
            
            ReBusEnabled(true);
        }

        /// <summary>
        /// Same as the volume label: re-reads the timbre of the current device and redraws the
        /// timbre controls.
        /// </summary>
        private void label_Timbre_DblClick(object sender/*label*/, EventArgs e)
        {
            ReBusEnabled(false);
            
            string str_Response = ReadTimbre(GetActualAddress());
            ShowTimbre(str_Response);
            
            ReBusEnabled(true);
        }

        private void label_Profile_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the test-version notice and then refreshes the volume, state and alarm displays
        /// from the device. The form is disabled for the duration so no other input arrives while
        /// the modal message and the bus reads run.
        /// </summary>
        private void button_Volume_Click(object sender, EventArgs e)
        {
            Enabled = false;
            ValtevikMsgBoxCall.ShowMessage(str_TestVersionMassage, str_TestVersionTitle);

            ShowVolume(ReadVolume(GetActualAddress()));
            // The timbre reply is read here but is not passed to ShowTimbre. UpdateVolTimCtrls
            // then refreshes the controls.
            ReadTimbre(GetActualAddress());
            ShowStateAndAlarm();
            UpdateVolTimCtrls();
            
            Enabled = true;
            // Focus is returned to the form after it is re-enabled, because disabling it drops
            // keyboard focus.
            Focus();
        }

        /// <summary>
        /// Asks the device for its maximum auto-close time with the command "!" + address + "50".
        /// The hex reply is converted to the spinner value in steps of 15.
        /// </summary>
        private void ReadAndShowMaxTimeWindowClosing()
        {
            string str_Address = GetActualAddress();

            // Selects the device's row before CurrRow is read below. If there is no row for the
            // address, CurrRow is null and the raw reply is not stored.
            pwrSrcDataSet.CurrAddress = str_Address;
            string str_Response = "";
            if (AnswerCmd("!" + str_Address + "50", out str_Response))
            {
                string str_Response_ = str_Response;
                if (pwrSrcDataSet.CurrRow != null)
                    pwrSrcDataSet.CurrRow.Transmitter = str_Response_;
                int int32_Timeaux;
                // The reply is parsed as hex, and an empty or non-hex reply throws here. The raw
                // text has already been stored in Transmitter, where the device has a row.
                int32_Timeaux = Int32.Parse(str_Response, NumberStyles.AllowHexSpecifier);

                // The reply is a zero-based step count. For example, "0" gives (0+1)*15 = 15 and
                // "3" gives (3+1)*15 = 60. NumericUpDown throws if the result falls outside its
                // Minimum..Maximum range.
                numericUpDown_MaxTimeWindowClosing.Value = (decimal)((int32_Timeaux + 1) * 15);
                maxTimeWindowClosing_UpdateView();
            }
            else
            {
                // On no answer the spinner keeps its previous value and only an error box is
                // shown.
                MessageBox.Show("При чтении максимального времени автозакрытия\nиз ReBus устройства Соната-СК4.2 \nпроизошёл сбой", "Ошибка чтения данных");
            }
        }

        /// <summary>
        /// Sends whichever timbre-related settings the current device type supports; see SetTimbre.
        /// </summary>
        private void button_Timbre_Click(object sender, EventArgs e)
        {
            SetTimbre();
        }

        private void button_Profile_Click(object sender, EventArgs e)
        {
        }

        private void button_ChangeAddress_Click(object sender, EventArgs e)
        {
            Enabled = false;
            ValtevikMsgBoxCall.ShowMessage(str_TestVersionMassage, str_TestVersionTitle);
            
            Enabled = true;
            Focus();
        }

        /// <summary>
        /// Acts only while Ctrl is held. A plain double-click on the spinner does nothing.
        /// </summary>
        private void numericUpDown_NewAddress_DblClick(object sender, EventArgs e)
        {
            if ((ModifierKeys & Keys.Control) != Keys.Control)
            {
                return;
            }
            Enabled = false;
            ValtevikMsgBoxCall.ShowMessage(str_TestVersionMassage, str_TestVersionTitle);
            
            Enabled = true;
            Focus();
        }

        private void numericUpDown_NewAddress_ValueChanged(object sender, EventArgs e)
        {
            // Repainting the grid re-runs CellFormatting, which draws the cell matching the new
            // spinner value in green with font_New.
            dataGridView_CustAddresses.Refresh();
        }

        private void button_Randomize_Click(object sender, EventArgs e)
        {
            Enabled = false;
            ValtevikMsgBoxCall.ShowMessage(str_TestVersionMassage, str_TestVersionTitle);
            
            Enabled = true;
            Focus();
        }

        /// <summary>
        /// Plays the alarm sound when the mouse enters an address cell whose device state has bit 0
        /// set. The cell text is the address in hex.
        /// </summary>
        private void dataGridView_CustAddresses_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridViewCell cell = dataGridView_CustAddresses[e.ColumnIndex, e.RowIndex];
            // Cell (0,0) is address 00, which the grid treats as reserved and never looks up.
            if (e.ColumnIndex == 0 && e.RowIndex == 0)
            {
                return;
            }
            string str_Nn = cell.Value.ToString();
            int addrMouseMove = Int32.Parse(str_Nn, NumberStyles.HexNumber);
            // int_MouseMoveAddress remembers the last hovered address. Moving within the same cell
            // therefore returns here and the sound plays at most once per entry into a cell.
            if (addrMouseMove == int_MouseMoveAddress)
            {
                return;
            }
            else
            {
                int_MouseMoveAddress = addrMouseMove;
            }
            // Hovering changes the data set's current address, so any later code that relies on
            // CurrRow must select its own address again.
            pwrSrcDataSet.CurrAddress = str_Nn;
            string str_State = pwrSrcDataSet.CurrState;

            int int32_State = Int32.Parse(str_State, NumberStyles.HexNumber);
            // The state text is parsed as hex and bit 0 is tested. For example, "3" gives 3 & 1 =
            // 1 and the alarm plays; "B" gives 11 & 1 = 1 and it plays; "2" gives 0 and it stays
            // silent.
            if ((int32_State & 0x01) == 0x01)
            {
                SoundPlayer player = new SoundPlayer(Resources.alarm);
                player.Play();
            }
        }

        /// <summary>
        /// Styles every address cell according to whether a device answers there and what its state
        /// code is. Painting calls this once per visible cell, and each call moves
        /// pwrSrcDataSet.CurrAddress to that cell's address.
        /// </summary>
        void dataGridView_CustAddresses_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Address 00 is painted red on pink and skips every lookup below.
            if (e.RowIndex == 0 && e.ColumnIndex == 0)
            {
                e.CellStyle.BackColor = Color.FromArgb(0xFF, 0xFF, 0xE6, 0xE6);
                e.CellStyle.ForeColor = Color.Red;
                return;
            }
            e.CellStyle.ForeColor = Color.DarkBlue;
            // Under the row*16+column layout used in CellMouseUp, row 9 holds addresses 90..9F.
            // Those are the addresses whose first digit ChangeAddressOperationIsInvalid checks for
            // '9'.
            if (e.RowIndex == 9)
            {
                e.CellStyle.BackColor = Color.FromArgb(0xFF, 0xFF, 0xE6, 0xE6);
                e.CellStyle.ForeColor = Color.DarkRed;
            }
            // font_Old is the baseline font. Cells that no later branch restyles keep it.
            e.CellStyle.Font = font_Old;
            Color infoBackground = Color.FromArgb(0xFF, 0xF0, 0xF0, 0xF0);

            string str_AddrCell = e.Value.ToString();
            // Selects this cell's row, so CurrState and CurrRow below describe the device at this
            // address.
            pwrSrcDataSet.CurrAddress = str_AddrCell;
            DataGridViewCell cell = dataGridView_CustAddresses[e.ColumnIndex, e.RowIndex];
            // The "no devices" tooltip stays unless the address is online, in which case the row's
            // description replaces it.
            cell.ToolTipText = "Нет устройств";
            // The address equal to the new-address spinner gets green text and font_New. For
            // online addresses, every branch below sets its own font and colour, so this highlight
            // only survives on offline cells.
            if (Int32.Parse(str_AddrCell, NumberStyles.HexNumber) == (int)numericUpDown_NewAddress.Value)
            {
                e.CellStyle.ForeColor = Color.FromArgb(0xFF, 00, 0xC8, 0x00);
                e.CellStyle.Font = font_New;
            }
            // Online cells are styled by precedence: an alarm first, then state "2", then "A",
            // then "B", and finally any other code. The first match returns.
            if(pwrSrcDataSet.IsOnLine(str_AddrCell))
            {
                string str_State = pwrSrcDataSet.CurrState;

                string str_Content = "";
                // IsDescriptionNull is checked first because reading a null column of a typed
                // DataSet row throws. Without a description, the tooltip becomes empty.
                if (pwrSrcDataSet.CurrRow != null && !pwrSrcDataSet.CurrRow.IsDescriptionNull())
                {
                    str_Content = pwrSrcDataSet.CurrRow.Description;
                }

                cell.ToolTipText = str_Content;

                if (pwrSrcDataSet.IsOnLineAndAlarm(str_AddrCell))
                {
                    e.CellStyle.Font = fontBoldStrikeout;
                    e.CellStyle.ForeColor = Color.Crimson;
                    e.CellStyle.BackColor = Color.Pink;
                    return;
                }

                if (str_State == "2")
                {
                    e.CellStyle.Font = fontBold;
                    e.CellStyle.ForeColor = Color.DarkGreen;
                    e.CellStyle.BackColor = Color.LightGreen;
                    return;
                }
                if (str_State == "A")
                {
                    e.CellStyle.Font = fontBoldUnderline;
                    e.CellStyle.ForeColor = Color.Maroon;
                    e.CellStyle.BackColor = infoBackground;
                    return;
                }
                if (str_State == "B")
                {
                    e.CellStyle.Font = fontBoldStrikeout;
                    e.CellStyle.ForeColor = Color.Crimson;
                    e.CellStyle.BackColor = Color.LightPink;
                    return;
                }
                // For any other state code only the font and text colour change, and the
                // background set above (default or row 9 pink) is kept.
                e.CellStyle.Font = fontBoldUnderline;
                e.CellStyle.ForeColor = Color.Crimson;
                return;
            }
        }

        /// <summary>
        /// Converts the clicked cell to an address with row*16 + column. For example, row 3, column
        /// 10 gives 58, formatted as "3A". A right click proposes that address as the new one. A
        /// left click selects the device at the clicked cell.
        /// </summary>
        private void dataGridView_CustAddresses_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            int addr;
            addr = e.RowIndex * 16 + e.ColumnIndex;
            DataGridView addressGridView = ((DataGridView)sender);

            if (e.Button == MouseButtons.Right)
            {
                // Address 00 is rejected for the new-address spinner.
                if (addr == 0)
                {
                    ValtevikMsgBoxCall.ShowError("Адрес 00 нельзя использовать!", "Был указан недопустимый адрес 00");
                    return;
                }
                // "X2" gives two uppercase hex digits, matching the address strings used
                // elsewhere. For example, 5 becomes "05" and 58 becomes "3A".
                string str_Adr = addr.ToString("X2");
                // Busy is decided by asking the bus, not the data set. The spinner only changes
                // when no device answers with a non-zero state.
                if (AddressIsRealBusy(str_Adr))
                {
                    ValtevikMsgBoxCall.ShowMessage("Адрес занят!", "Защита от дублирования адресов");
                }
                else
                {
                    numericUpDown_NewAddress.Value = addr;
                }
            }
            if (e.Button == MouseButtons.Left)
            {
                // The left-click path continues after this warning: Waiting and
                // SetAddressInWinControls still run for address 00.
                if (addr == 0)
                {
                    ValtevikMsgBoxCall.ShowError("Адрес 00 нельзя использовать!\nБудет выбран адрес 01.",
                                             "Был выбран недопустимый адрес 00");
                }
                Waiting();
                SetAddressInWinControls(addressGridView);
            }

            dataGridView_CustAddresses.Refresh();
            dataGridView_CustAddresses.Focus();
        }

        private void dataGridView_CustAddresses_KeyUp(object sender, KeyEventArgs e)
        {
            // Only the four arrow keys are acted on. DataGridView moves the current cell on
            // key-down, so by key-up the selection already shows the new cell.
            if (e.KeyCode.ToString() != Keys.Right.ToString() &&
                e.KeyCode.ToString() != Keys.Left.ToString() &&
                e.KeyCode.ToString() != Keys.Up.ToString() &&
                e.KeyCode.ToString() != Keys.Down.ToString())
            {
                return;
            }

            // The newly current cell becomes the selected device, the same way a left click
            // selects it.
            Waiting();
            SetAddressInWinControls((DataGridView)sender);

            dataGridView_CustAddresses.Focus();
        }

        private void radioButton_Connect_Click(object sender, EventArgs e)
        {
            // Address is the form's currently selected device number, formatted as two hex digits
            // for UpdateRadioButtonsStates.
            string str_Nn = Address.ToString("X2");
            Enabled = false;
            ValtevikMsgBoxCall.ShowMessage(str_TestVersionMassage, str_TestVersionTitle);

            UpdateRadioButtonsStates(str_Nn);

            Enabled = true;
            Focus();
        }

        /// <summary>
        /// Mirrors the connect handler: shows the test-version notice and re-syncs the radio
        /// buttons for the current address.
        /// </summary>
        private void radioButton_Disconnect_Click(object sender, EventArgs e)
        {
            string str_Nn = Address.ToString("X2");
            Enabled = false;
            ValtevikMsgBoxCall.ShowMessage(str_TestVersionMassage, str_TestVersionTitle);

            UpdateRadioButtonsStates(str_Nn);
            
            Enabled = true;
            Focus();
        }
        #endregion

        /// <summary>
        /// Rebuilds the system configuration by scanning for busy addresses. It returns false if
        /// WhichAddressIsBusy fails or the form is being disposed by the time the scan ends. While
        /// IsConfigDetermination is true, ShowReBusStateEnabled reports that all addresses are
        /// being polled rather than one.
        /// </summary>
        internal bool AllSystemDiagnostic()
        {
            bool bool_Aux = true;
            IsConfigDetermination = true;
            toolStripStatusLabel_Message.Text = "Какие адреса заняты?";
            toolStripStatusLabel_Message.Visible = true;

            textBox_Alarm.Visible = false;

            information.checkBox_Stop.Checked = false;
            ReBusEnabled(false);
            information.Show();

            toolStripStatusLabel_Message.ToolTipText = "Идёт определение конфигурации системы";

            // SystemContent is emptied first, so after the scan the data set holds only rows found
            // by this scan.
            pwrSrcDataSet.SystemContent.Clear();

            ShowInfoAboutDiagnosticStep("Определяются занятые адреса.", true);
            // Disposing is also checked, so a form that is torn down during the scan makes the
            // method report failure.
            if (!WhichAddressIsBusy() || Disposing) bool_Aux = false;

            toolStripStatusLabel_Message.Visible = false;
            information.Hide();
            ReBusEnabled(true);

            int int_MinFreeAddress = GetMinFreeAddress();
            // GetMinFreeAddress is treated as having found nothing when it returns 256 or more,
            // since bus addresses only span 0..255. In that case the spinner keeps its old value.
            if (int_MinFreeAddress < 256)
            {
                numericUpDown_NewAddress.Value = int_MinFreeAddress;
            }

            IsConfigDetermination = false;

            bool_IsSweet = false;

            // Run after the flags are cleared, so the online display reflects the finished scan.
            UpdateIsOnline();

            return bool_Aux;
        }

        /// <summary>
        /// Marks a diagnostic step as finished: the check box is ticked and its text is shown in
        /// the given bold font.
        /// </summary>
        private void SetDiagnosticStepFinStyle(CheckBox checkBox_Step, Font font_LocalBold)
        {
            checkBox_Step.Checked = true;
            checkBox_Step.Font = font_LocalBold;
        }

        /// <summary>
        /// Shows the step text in the status bar. The device count labels on the information window
        /// are shown only for steps that count devices.
        /// </summary>
        private void ShowInfoAboutDiagnosticStep(string Message, bool CountIsVisible)
        {
            toolStripStatusLabel_Message.Text = Message;
            information.label_DeviceCount.Visible = CountIsVisible;
            information.label_Count.Visible = CountIsVisible;
        }

        #region SetVolume SetTimbre SetProfile

        /// <summary>
        /// Sends the spinner's volume to the current device, or to address "00" while Shift is
        /// held. It then reads the value back to redraw the controls. The track bar is copied from
        /// the spinner first, so the value sent is the one the user typed.
        /// </summary>
        private void SetVolume()
        {
            ReBusEnabled(false);
            trackBar_Volume.Value = (int)numericUpDown_Volume.Value;
            String str_ActualAddress = GetActualAddress();
            String str_GlobalAddress = str_ActualAddress;
            if ((ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                str_GlobalAddress = "00";
            }
            pwrSrcDataSet.CurrAddress = str_GlobalAddress;
            // A Moccasin background marks an edited value that has not been sent. It is reset to
            // Honeydew below, so nothing is sent twice. The level goes out as one hex digit; 15 is
            // sent as "F".
            if (numericUpDown_Volume.BackColor == Color.Moccasin)
            {
                // A Moccasin background marks an edited value that has not been sent. It is reset
                // to Honeydew below, so nothing is sent twice. The level goes out as one hex
                // digit; 15 is sent as "F".
                Volume(str_GlobalAddress, trackBar_Volume.Value.ToString("X1"));
            }
            // After a send to "00", States() runs instead of a read-back, because the readback
            // below is for one device address.
            if (str_GlobalAddress == "00")
            {
                States();
            }
            else
            {
                string str_Response = ReadVolume(str_ActualAddress);
                ShowVolume(str_Response);
                ShowStateAndAlarm();
            }
            numericUpDown_Volume.BackColor = Color.Honeydew;
            UpdateVolTimCtrls();

            ReBusEnabled(true);
        }

        /// <summary>
        /// Picks one of three ways to send timbre based on the current program ID. Window-opening
        /// devices send a mode of "1" or "2". Multi-band devices send each edited band. All others
        /// send a single timbre level, broadcast to "00" while Shift is held.
        /// </summary>
        private void SetTimbre()
        {
            ReBusEnabled(false);
            String str_ActualAddress = GetActualAddress();
            if (ProgID == "0493" || ProgID == "0495" || ProgID == "0496")
            {
                // The window mode is sent only while the volume button shows "Сохранить" and the
                // group box is marked as edited in Moccasin. Otherwise nothing is sent for these
                // devices.
                if (button_Volume.Text.Contains("Сохранить")
                    && groupBox_WinOpenning.BackColor == Color.Moccasin)
                {
                    if(radioButton_WinOn.Checked == true)
                    {
                        Timbre(str_ActualAddress, "1");
                    }
                    else
                    {
                        Timbre(str_ActualAddress, "2");
                    }
                    ReadTimbre(str_ActualAddress);

                    // After the readback, the row's description is rebuilt and the window controls
                    // are redrawn from it.
                    PwrSrcDataSet.SystemContentRow row_Aux = GetActualRow();
                    CreateFullDescription(row_Aux);
                    UpdateWinCntrls();
                }
            }
            else
            if (ProgID == "0450" ||
                ProgID == "0453" ||
                ProgID == "0455" ||
                ProgID == "0456" ||
                ProgID == "0459" ||
                ProgID == "045A" ||
                ProgID == "045F" ||
                ProgID == "045C" ||
                ProgID == "0520" ||
                ProgID == "0523" ||
                ProgID == "0525" ||
                ProgID == "0526" ||
                ProgID == "0529" ||
                ProgID == "052A" ||
                ProgID == "052C" ||
                ProgID == "0531")
            {
                // Each edited band is sent as a pair: Timbre with band number 1 to 7, then a raw
                // command carrying the spinner value as one hex digit followed by "3". For
                // example, address "3A" with a value of 12 sends "!3AC3". Bands left unedited are
                // skipped.
                if (numericUpDown_Timbre250.BackColor == Color.Moccasin)
                {
                    Timbre(str_ActualAddress, "1");
                    NoAnswerCmd("!" + str_ActualAddress +
                                ((int)numericUpDown_Timbre250.Value).ToString("X1") + "3");
                }
                if (numericUpDown_Timbre500.BackColor == Color.Moccasin)
                {
                    Timbre(str_ActualAddress, "2");
                    NoAnswerCmd("!" + str_ActualAddress +
                                ((int)numericUpDown_Timbre500.Value).ToString("X1") + "3");
                }
                if (numericUpDown_Timbre1.BackColor == Color.Moccasin)
                {
                    Timbre(str_ActualAddress, "3");
                    NoAnswerCmd("!" + str_ActualAddress +
                                ((int) numericUpDown_Timbre1.Value).ToString("X1") + "3");
                }
                if (numericUpDown_Timbre2.BackColor == Color.Moccasin)
                {
                    Timbre(str_ActualAddress, "4");
                    NoAnswerCmd("!" + str_ActualAddress +
                                ((int) numericUpDown_Timbre2.Value).ToString("X1") + "3");
                }
                if (numericUpDown_Timbre4.BackColor == Color.Moccasin)
                {
                    Timbre(str_ActualAddress, "5");
                    NoAnswerCmd("!" + str_ActualAddress +
                                ((int) numericUpDown_Timbre4.Value).ToString("X1") + "3");
                }
                if (numericUpDown_Timbre8.BackColor == Color.Moccasin)
                {
                    Timbre(str_ActualAddress, "6");
                    NoAnswerCmd("!" + str_ActualAddress +
                                ((int) numericUpDown_Timbre8.Value).ToString("X1") + "3");
                }
                if (numericUpDown_TimbreR.BackColor == Color.Moccasin)
                {
                    Timbre(str_ActualAddress, "7");
                    NoAnswerCmd("!" + str_ActualAddress +
                                ((int) numericUpDown_TimbreR.Value).ToString("X1") + "3");
                }
                // A single readback follows all the band sends, and then the controls and the row
                // description are refreshed.
                string str_Response = ReadTimbre(str_ActualAddress);
                UpdateVolTimCtrls();

                PwrSrcDataSet.SystemContentRow row_Aux = GetActualRow();
                CreateFullDescription(row_Aux);
            }
            else
            {
                // Unlike the other two branches, this one sends on every call, whether or not the
                // spinner is marked as edited.
                trackBar_Timbre1.Value = (int) numericUpDown_Timbre1.Value;
                String str_GlobalAddress = str_ActualAddress;
                if ((ModifierKeys & Keys.Shift) == Keys.Shift)
                {
                    str_GlobalAddress = "00";
                }
                pwrSrcDataSet.CurrAddress = str_GlobalAddress;
                Timbre(str_GlobalAddress, trackBar_Timbre1.Value.ToString("X1"));
                if (str_GlobalAddress == "00")
                {
                    States();
                }
                else
                {
                    string str_Response = ReadTimbre(str_ActualAddress);
                    ShowTimbre(str_Response);
                    // For these four program IDs only the timbre is redrawn, and the state and
                    // alarm are not read.
                    if (ProgID != "0241" &&
                        ProgID != "0242" &&
                        ProgID != "0244" &&
                        ProgID != "0248")
                    {
                        ShowStateAndAlarm();
                    }
                }
            }
            ReBusEnabled(true);
        }

        /// <summary>
        /// Wraps SetProfileCore so bus polling stays off while the profile is read and the
        /// descriptions are rebuilt.
        /// </summary>
        private void SetProfile()
        {
            ReBusEnabled(false);
            SetProfileCore();
            ReBusEnabled(true);
        }

        /// <summary>
        /// Reads the profile, volume and timbre of the current device, even while Shift is held.
        /// Shift only changes which descriptions are rebuilt: with "00", every row whose program ID
        /// is in the list below is rebuilt; otherwise only the current row is.
        /// </summary>
        private void SetProfileCore()
        {
            String str_ActualAddress = GetActualAddress();
            String str_GlobalAddress = str_ActualAddress;
            if ((ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                str_GlobalAddress = "00";
            }
            // CurrAddress is set to "00" while Shift is held, before the reads that follow.
            pwrSrcDataSet.CurrAddress = str_GlobalAddress;

            ReadProfile(str_ActualAddress);
            ShowVolume(ReadVolume(str_ActualAddress));
            ShowTimbre(ReadTimbre(str_ActualAddress));

            if (str_GlobalAddress == "00")
            {
                foreach (PwrSrcDataSet.SystemContentRow currRow_ in pwrSrcDataSet.AllRows)
                {
                    if (currRow_.ProgramID == "0389" ||
                        currRow_.ProgramID == "038A" ||
                        currRow_.ProgramID == "03C1" ||
                        currRow_.ProgramID == "03C7" ||
                        currRow_.ProgramID == "03C8" ||
                        currRow_.ProgramID == "03CB" ||
                        currRow_.ProgramID == "03CD" ||
                        currRow_.ProgramID == "03CE" ||
                        currRow_.ProgramID == "041D" ||
                        currRow_.ProgramID == "041E" ||
                        currRow_.ProgramID == "04C0" ||
                        currRow_.ProgramID == "04C3" ||
                        currRow_.ProgramID == "0436" ||
                        currRow_.ProgramID == "0439" ||
                        currRow_.ProgramID == "043A" ||
                        currRow_.ProgramID == "0450" ||
                        currRow_.ProgramID == "0453" ||
                        currRow_.ProgramID == "0455" ||
                        currRow_.ProgramID == "0456" ||
                        currRow_.ProgramID == "0459" ||
                        currRow_.ProgramID == "045A" ||
                        currRow_.ProgramID == "045F" ||
                        currRow_.ProgramID == "0493" ||
                        currRow_.ProgramID == "0495" ||
                        currRow_.ProgramID == "0496" ||
                        currRow_.ProgramID == "045C" ||
                        currRow_.ProgramID == "046A" ||
                        currRow_.ProgramID == "046C" ||
                        currRow_.ProgramID == "0487" ||
                        currRow_.ProgramID == "0488" ||
                        currRow_.ProgramID == "048B" ||
                        currRow_.ProgramID == "048D" ||
                        currRow_.ProgramID == "04A0" ||
                        currRow_.ProgramID == "04A3" ||
                        currRow_.ProgramID == "04A5" ||
                        currRow_.ProgramID == "04A6" ||
                        currRow_.ProgramID == "04A9" ||
                        currRow_.ProgramID == "04AA" ||
                        currRow_.ProgramID == "04AC" ||
                        currRow_.ProgramID == "04AF" ||
                        currRow_.ProgramID == "0510" ||
                        currRow_.ProgramID == "0513" ||
                        currRow_.ProgramID == "0515" ||
                        currRow_.ProgramID == "0520" ||
                        currRow_.ProgramID == "0523" ||
                        currRow_.ProgramID == "0525" ||
                        currRow_.ProgramID == "0526" ||
                        currRow_.ProgramID == "0529" ||
                        currRow_.ProgramID == "052A" ||
                        currRow_.ProgramID == "052C" ||
                        currRow_.ProgramID == "0531" ||
                        currRow_.ProgramID == "0540" ||
                        currRow_.ProgramID == "0543" ||
                        currRow_.ProgramID == "0551" ||
                        currRow_.ProgramID == "0552" ||
                        currRow_.ProgramID == "0554" ||
                        currRow_.ProgramID == "0557" ||
                        currRow_.ProgramID == "0558" ||
                        currRow_.ProgramID == "055B" ||
                        currRow_.ProgramID == "0591" ||
                        currRow_.ProgramID == "05A1" ||
                        currRow_.ProgramID == "05B0")
                    {
                        CreateFullDescription(currRow_);
                    }
                }
            }
            else
            {
                CreateFullDescription(pwrSrcDataSet.CurrRow);
            }
        }

        #endregion

        #region Система и её управление

        /// <summary>
        /// Returns true and warns when any address in the 9x row is occupied while the device being
        /// changed does not itself start with '9'. For example, if HowMany9xAddress returns 1, old
        /// address "3A" is refused and "92" is allowed.
        /// </summary>
        private bool ChangeAddressOperationIsInvalid(string str_OldAddress)
        {
            bool bool_Aux = HowMany9xAddress() > 0 && str_OldAddress[0] != '9';
            if (bool_Aux)
            {
                ValtevikMsgBoxCall.ShowWarning("В служебном ряду заняты адреса!" +
                                          "\nДо выполнения операции смените служебные адреса устройств на свободные.",
                                          "Недопустимое состояние системы");
            }
            return bool_Aux;
        }

        /// <summary>
        /// Changes the selected device's address to the spinner value, or runs a full rescan after
        /// ConfirmAllNn while Shift is held. Every early return happens before polling is
        /// suspended, so none of them leaves polling off.
        /// </summary>
        private void ChangeAddressOrAddresses()
        {
            string newAddress = ((int) numericUpDown_NewAddress.Value).ToString("X2");
            String str_ActualAddress = GetActualAddress();
            if (ChangeAddressOperationIsInvalid(str_ActualAddress))
            {
                return;
            }
            // Nothing is done while the serial port object reports itself busy.
            if (commPort_This.bool_IsBusy)
            {
                return;
            }
            // NewAddressIsBusy queries the bus and, on a clash, warns the user and moves the
            // spinner to the lowest free address.
            if (NewAddressIsBusy())
            {
                return;
            }
            ReBusEnabled(false);

            if ((ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                if (ConfirmAllNn()) 
                {
                    AllSystemDiagnostic();
                    bool_IsSweet = false;
                }
            }
            else
            {
                ChangeAddress(str_ActualAddress, newAddress);
            }
            // The spinner is moved on to the next free address, so repeated changes do not reuse
            // one already assigned. Values of 256 or more mean none is free.
            int tempInt = GetMinFreeAddress();
            if (tempInt < 256)
            {
                numericUpDown_NewAddress.Value = tempInt;
            }
            // A non-empty ErrorMessage from the data set is shown as the tooltip of a status label
            // that is made visible. An empty message hides the label.
            if (pwrSrcDataSet.ErrorMessage != "")
            {
                toolStripStatusLabel_MultyRowMess.ToolTipText = pwrSrcDataSet.ErrorMessage;
                toolStripStatusLabel_MultyRowMess.Visible = true;
            }
            else
            {
                toolStripStatusLabel_MultyRowMess.Visible = false;
            }

            UpdateIsOnline();

            ReBusEnabled(true);

            dataGridView_CustAddresses.Refresh();
            ShowRowsCount();
            numericUpDown_NewAddress.Focus();
        }
        #endregion

        /// <summary>
        /// Reads the current device's state and, for state "3" or "B", also its alarm, then shows
        /// both. A state of "0" returns without touching the display. Any other state shows alarm
        /// "0" alongside it; for example, state "2" shows alarm "0" and state "2".
        /// </summary>
        private void ShowStateAndAlarm()
        {
            string str_Nn = GetActualAddress();
            string str_State = ""; 
            string str_Alarm = "0";

            str_State = ReadState(str_Nn);
            if (str_State == "0")
            {
                return;
            }

            if (str_State == "3" || str_State == "B")
            {
                // After reading the alarm, the state is read again after a short Wait, and the
                // second reading is the one shown.
                str_Alarm = ReadAlarm(str_Nn);

                Wait(50);

                str_State = ReadState(str_Nn);
            }

            ShowAlarm(str_Alarm);
            ShowState(str_State);

            return;
        }

        /// <summary>
        /// Performs the same state and alarm reads as ShowStateAndAlarm without updating the
        /// display. It ends by selecting str_Nn in the data set, so the caller's CurrRow and
        /// CurrState refer to that address.
        /// </summary>
        private void ReadStateAndAlarm(string str_Nn)
        {
            string str_State = ReadState(str_Nn);
            if (str_State == "3" || str_State == "B")
            {
                ReadAlarm(str_Nn);

                Wait(50);
                str_State = ReadState(str_Nn);
            }
            pwrSrcDataSet.CurrAddress = str_Nn;
        }

        #region Вспомогательные методы

        /// <summary>
        /// Re-selects the actual address before returning CurrRow. Grid painting and hovering move
        /// CurrAddress, so the row is looked up afresh on each call.
        /// </summary>
        private PwrSrcDataSet.SystemContentRow GetActualRow()
        {
            pwrSrcDataSet.CurrAddress = GetActualAddress();
            return (pwrSrcDataSet.CurrRow);
        }

        #region Методы - обработчики событий

        /// <summary>
        /// The polling label is shown only while polling is disabled. Its text names the single
        /// polled address unless a full configuration scan is running. The parameter hides the
        /// form's Enabled property inside this method.
        /// </summary>
        private void ShowReBusStateEnabled(bool Enabled)
        {
            string StrRet = "Выполняется опрос всех адресов.";
            if (!IsConfigDetermination)
            {
                StrRet = "Выполняется опрос адреса № " + Address.ToString("X2") + ".";
            }
            toolStripStatusLabel_WorkRegime.Text = StrRet;
            toolStripStatusLabel_WorkRegime.Visible = !Enabled;
        }

        private void ShowVolume(string str_Response)
        {
            // ProgID is refreshed from the selected row, and SetTimbre reads it later to choose
            // its branch.
            ProgID = pwrSrcDataSet.CurrProgramID;
            // The maximum is set before Value is assigned, because a TrackBar throws when Value is
            // outside its range. The spinner maximum is copied before its Value is set, for the
            // same reason.
            trackBar_Volume.Maximum = 9;
            // The volume range depends on the device: 0..9 by default, 0..15 for three program IDs
            // and 0..5 for three others.
            if (ProgID == "041B" || ProgID == "041D" || ProgID == "041E")
            {
                trackBar_Volume.Maximum = 15;
            }
            if (ProgID == "043A")
            {
                trackBar_Volume.Maximum = 5;
            }
            if (ProgID == "04C0")
            {
                trackBar_Volume.Maximum = 5;
            }
            if (ProgID == "04C3")
            {
                trackBar_Volume.Maximum = 5;
            }
            numericUpDown_Volume.Maximum = trackBar_Volume.Maximum;
            // Only a one-character reply is parsed as a hex level. For example, "7" gives 7 and
            // "F" gives 15. An empty or longer reply zeroes the controls.
            if (str_Response.Length == 1)
            {
                trackBar_Volume.Value = Int32.Parse(str_Response, NumberStyles.HexNumber);
                // For these three program IDs, CurrVolume "1" also sets the channel 2 button, and
                // SyncChanXAndState then aligns the other controls with it.
                if (ProgID == "0386" || ProgID == "0389" || ProgID == "038A")
                {
                    UpdatetoolStripButton_ChanelXSilently(toolStripButton_Chanel2,
                                                          pwrSrcDataSet.CurrVolume == "1");
                    SyncChanXAndState();
                }
            }
            else
            {
                trackBar_Volume.Value = 0;
            }
            // The spinner takes the track bar value so both controls show the same level.
            numericUpDown_Volume.Value = trackBar_Volume.Value;
        }

        /// <summary>
        /// Multi-band devices return at once, leaving the single timbre slider untouched. Their
        /// bands are handled by the band spinners in SetTimbre.
        /// </summary>
        private void ShowTimbre(string str_Response)
        {
            switch (pwrSrcDataSet.CurrProgramID)
            {
                case "0450":
                case "0453":
                case "0455":
                case "0456":
                case "0459":
                case "045A":
                case "045C":
                case "045F":
                case "0520":
                case "0523":
                case "0525":
                case "0526":
                case "0529":
                case "052A":
                case "052C":
                case "0531":
                    return;
            }
            
            // Parses the same way as ShowVolume: one hex character sets the level, and anything
            // else sets 0.
            if (str_Response.Length == 1)
            {
                trackBar_Timbre1.Value = Int32.Parse(str_Response, NumberStyles.HexNumber);
                // For these program IDs, CurrTimbre "1" sets the channel 1 button. The 02C0 group
                // qualifies only when the model is "3".
                if (((pwrSrcDataSet.CurrProgramID == "02C0" ||
                      pwrSrcDataSet.CurrProgramID == "02C3" ||
                      pwrSrcDataSet.CurrProgramID == "02C5" ||
                      pwrSrcDataSet.CurrProgramID == "02C6") && pwrSrcDataSet.CurrModel == "3") ||
                    pwrSrcDataSet.CurrProgramID == "0386" ||
                    pwrSrcDataSet.CurrProgramID == "0389" ||
                    pwrSrcDataSet.CurrProgramID == "038A")
                {
                    UpdatetoolStripButton_ChanelXSilently(toolStripButton_Chanel1,
                                                          pwrSrcDataSet.CurrTimbre == "1");
                    SyncChanXAndState();
                }
            }
            else
            {
                trackBar_Timbre1.Value = 0;
            }
            numericUpDown_Timbre1.Value = trackBar_Timbre1.Value;
        }

        /// <summary>
        /// Returns true when a device already answers at the spinner's address. In that case the
        /// user is told the change will not run and the spinner is moved to the lowest free
        /// address.
        /// </summary>
        private bool NewAddressIsBusy()
        {
            string newAddress = ((int)numericUpDown_NewAddress.Value).ToString("X2");
            bool Result = AddressIsRealBusy(newAddress);
            if (Result)
            {
                ValtevikMsgBoxCall.ShowMessage("Проверено - адрес " + newAddress + " занят!" + "\nКоманда смены адреса не будет выполнена!",
                                          "Защита от дублирования адресов");
                int tempInt = GetMinFreeAddress();
                if (tempInt < 256)
                {
                    numericUpDown_NewAddress.Value = tempInt;
                }
            }
            return (Result);
        }

        /// <summary>
        /// Decides by a live state read over the bus. An address is busy when the reply is neither
        /// "0" nor empty, so an address that does not answer counts as free.
        /// </summary>
        private bool AddressIsRealBusy(string Address)
        {
            string str_State = ReadState(Address);
            return (str_State != "0" && str_State != "");
        }
        #endregion
        #endregion
    }
}

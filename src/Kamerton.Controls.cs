/*
 * Refreshes the main form's device panel for the bus address selected in the grids. UpdateIsOnline
 * reads the device's program ID into ProgID, then resets shared controls to hidden and lets a
 * switch on that ID call the visibility helpers and device read methods. Helpers such as
 * NnCtrlsVisible overwrite the same controls, so the order of calls within a case decides what
 * finally shows. VolumeCtrlsVisible and TimbreCtrlsVisible branch on ProgID themselves.
 * pwrSrcDataSet.CurrAddress and CurrRow carry the selected device's stored data to the display
 * code, and bool_IsSweet stops repeat refreshes once one has finished.
 */
namespace Kamerton
{
    using System;
    using System.Drawing;
    using System.IO.Ports;
    using System.Linq;
    using System.Windows.Forms;


    public partial class Kamerton : Form
    {

        /// <summary>
        /// Rebuilds the panel for the selected device in one pass: guards, a program ID read, an
        /// optional two-output readout, a reset of shared controls, a per-ID switch and a
        /// new-address suggestion. The bus controls stay disabled for the whole pass and come back
        /// on only at its end.
        /// </summary>
        internal void UpdateIsOnline()
        {
            // Returns without touching anything while the port is busy or once a refresh has
            // finished and set bool_IsSweet. Both returns come before ReBusEnabled(false), so
            // neither leaves the bus controls disabled.
            if (commPort_This.bool_IsBusy || bool_IsSweet)
            {
                return;
            }

            // With neither address grid on screen there is no selection to describe, so nothing is
            // read.
            if (!dataGridView_CustAddresses.Visible && !dataGridView_System.Visible)
            {
                return;
            }

            // The address is fetched once and reused for every command below, so all reads in this
            // pass target the same device.
            string custAddress = GetActualAddress();
            ReBusEnabled(false);
            Cursor.Current = Cursors.WaitCursor;

            // ProgID is a field rather than a local because VolumeCtrlsVisible and
            // TimbreCtrlsVisible read it, so it must hold the new ID before either is called
            // further down.
            ProgID = ReadProgramID(custAddress);

            ShowRowsCount();

            // The two-output readout applies to seven IDs, and the calibrate button to six of
            // them, all but 0520. The switch's 0520 group sets both again by the same rule.
            label_AV4L_N1_N2.Visible = ProgID == "0520" || ProgID == "0523" || ProgID == "0525" || ProgID == "0526" || ProgID == "0529" || ProgID == "052A" || ProgID == "052C";
            buttonCalibrate.Visible = label_AV4L_N1_N2.Visible && !(ProgID == "0520");

            if (label_AV4L_N1_N2.Visible)
            {
                // These defaults are replaced through AnswerCmd's out parameter before they are
                // used.
                string str_ReceivedVoltage = "0";
                string str_Answer = "0";
                string str_ReceivedVoltageCan2 = "0";
                string str_AnswerCan2 = "0";

                // The three prefix checks are separate ifs, not else-if. For any answer that
                // starts with "0" the last check wins, so only one leading zero is dropped; the
                // remaining zeros do not change the hex value. Example: "0012" becomes "012",
                // which parses to 18. An answer without a leading zero is parsed whole; one that
                // leaves nothing to parse (a lone "0", none at all) shows 0.
                AnswerCmd("!" + custAddress + "71", out str_Answer);
                str_ReceivedVoltage = str_Answer;
                if (str_Answer.StartsWith("000"))
                {
                    str_ReceivedVoltage = str_Answer.Substring(3);
                }

                if (str_Answer.StartsWith("00"))
                {
                    str_ReceivedVoltage = str_Answer.Substring(2);
                }

                if (str_Answer.StartsWith("0"))
                {
                    str_ReceivedVoltage = str_Answer.Substring(1);
                }
                // NumberStyles.HexNumber takes bare hex digits, so a trimmed answer of "1F" gives
                // 31. When parsing fails the out value is 0, and that is what the label then
                // shows.
                Int32.TryParse(str_ReceivedVoltage, System.Globalization.NumberStyles.HexNumber, null, out int ReceivedVoltage);

                // N2
                if (ProgID != "0520")   // 0520 - avia, other as 0520 - sea, average.
                {
                    // Every readout model except 0520 asks for the second output with code 91,
                    // while 0520 uses 81. Both are sent as "!" plus the address plus the code.
                    AnswerCmd("!" + custAddress + "91", out str_AnswerCan2);
                }
                else
                {
                    AnswerCmd("!" + custAddress + "81", out str_AnswerCan2);
                }

                // The second output uses the same prefix handling as the first.
                str_ReceivedVoltageCan2 = str_AnswerCan2;
                if (str_AnswerCan2.StartsWith("000"))
                {
                    str_ReceivedVoltageCan2 = str_AnswerCan2.Substring(3);
                }

                if (str_AnswerCan2.StartsWith("00"))
                {
                    str_ReceivedVoltageCan2 = str_AnswerCan2.Substring(2);
                }

                if (str_AnswerCan2.StartsWith("0"))
                {
                    str_ReceivedVoltageCan2 = str_AnswerCan2.Substring(1);
                }
                Int32.TryParse(str_ReceivedVoltageCan2, System.Globalization.NumberStyles.HexNumber, null, out int ReceivedVoltageCan2);

                // Both outputs appear in decimal, after their hex answers have been parsed.
                label_AV4L_N1_N2.Text = "ВЫХ. 1: " + ReceivedVoltage + " излучат. ВЫХ. 2: " + ReceivedVoltageCan2 + " излучат.";
            }

            // The class text must be set here, before the later checks that look for "нет
            // устройств" in it to decide whether label_IP4OutVoltage shows.
            label_DeviceClass.Text = CreateClassDescriptionByID(ProgID);

            // Controls left visible by the previously selected device are hidden here, so each ID
            // below shows only what its own branch turns back on.
            groupBox_Alarm.Visible = false;
            groupBoxCmdOn.Visible = false;
            groupBoxCmdOff.Visible = false;
            toolStripButton_Chanel1.Visible = false;
            toolStripButton_Chanel2.Visible = false;
            label_Saving.Visible = false;
            toolStripButton_NnStart.Visible = false;
            toolStripButton_NnStart.ToolTipText = "Возобновить генерацию";

            textBox_WinState.Visible = false;
            groupBox_WinOpenning.Visible = false;
            numericUpDown_MaxTimeWindowClosing.Visible = false;
            label_MaxTimeWindowClosing.Visible = false;


            // First family: these bell and volume models get the Event image on the start button
            // and lose the alarm text box. Of them, only 0495 and 0496 show the window-closing
            // time controls at this stage, and the switch below may change that again.
            if (ProgID == "041B" ||
            ProgID == "041D" ||
            ProgID == "041E" ||
            ProgID == "04C0" ||
            ProgID == "04C3" ||
            ProgID == "0493" ||     //0493 (RS3) eBell-2.2 Volga. JUST Alarm ON/OFF
            ProgID == "0495" ||     //0495 (RS3) eBell-6.7 TU. OPEN, CLOSE, Alarm STOP(call) 
            ProgID == "0496")    //0496 (RS3) eBell-6.7-mini. Alarm ON, Alarm OFF
            {
                toolStripButton_NnStart.Image = Properties.Resources.Event;
                textBox_Alarm.Visible = false;
                if (ProgID == "0495" ||
                ProgID == "0496")
                {
                    numericUpDown_MaxTimeWindowClosing.Visible = true;
                    label_MaxTimeWindowClosing.Visible = true;
                }
            }
            else if (ProgID == "04A0" ||        //04A0: VK4.1 Kamerton-03
            ProgID == "04A3" ||       //04A3: VK4.2 Kamerton-03/220
            ProgID == "04A5" ||       //04A5: VK4.3 Kamerton-03/12
            ProgID == "04A6" ||       //04A6: VK4.1 Kamerton-03/12PC
            ProgID == "04A9" ||       //04A9: VK4.2 Kamerton-03/220PC
            ProgID == "04AA" ||       //04AA: VK4.3 Kamerton-03/12PC
            ProgID == "04AC" ||       //04AC: VK4.3 Kamerton-03/12PС-POE
            ProgID == "04AF" ||
            ProgID == "03C1" ||
            ProgID == "03C7" ||
            ProgID == "03C8" ||
            ProgID == "0471" ||
            ProgID == "03CB" ||
            ProgID == "03CD" ||
            ProgID == "03CE" ||
            ProgID == "0487" || ProgID == "0488" || ProgID == "048B" || ProgID == "048D" ||
            ProgID == "046A" || ProgID == "046C" ||
            ProgID == "0510" || ProgID == "0513" || ProgID == "0515" ||
            ProgID == "0540" || ProgID == "0543" ||
            ProgID == "0551" || ProgID == "0552" || ProgID == "0554" || ProgID == "0557" || ProgID == "0558" || ProgID == "055B" ||
            ProgID == "0591" ||
            ProgID == "05A1" ||
            ProgID == "05B0")
            {
                // Second family: the start button stays hidden, and the Sonata VK4 IDs in it also
                // show the saving label.
                toolStripButton_NnStart.Visible = false;
                if (ProgID == "04A0" ||        //04A0: VK4.1 Kamerton-03
                ProgID == "04A3" ||       //04A3: VK4.2 Kamerton-03/220
                ProgID == "04A5" ||       //04A5: VK4.3 Kamerton-03/12
                ProgID == "04A6" ||       //04A6: VK4.1 Kamerton-03/12PC
                ProgID == "04A9" ||       //04A9: VK4.2 Kamerton-03/220PC
                ProgID == "04AA" ||       //04AA: VK4.3 Kamerton-03/12PC
                ProgID == "04AC" ||       //04AC: VK4.3 Kamerton-03/12PС-POE
                ProgID == "04AF")
                {
                    label_Saving.Visible = true;
                }

                // The same ID list is built again inside the switch's IP case, so both copies must
                // gain any new ID together.
                bool bool_IsModelWithIP4_Part = ProgID == "046A" || ProgID == "046C" || ProgID == "0487" || ProgID == "0488" || ProgID == "048B" || ProgID == "048D" || ProgID == "0510" || ProgID == "0513" || ProgID == "0515" || ProgID == "0551" || ProgID == "0552" || ProgID == "0554" || ProgID == "0557" || ProgID == "0558" || ProgID == "055B" || ProgID == "0591" || ProgID == "05A1" || ProgID == "05B0";
                // The output-voltage label shows only for these models, and only when the class
                // description does not report that no devices are present.
                label_IP4OutVoltage.Visible = bool_IsModelWithIP4_Part && !label_DeviceClass.Text.Contains("нет устройств");

                // The customize title is hidden for these models, and nothing later in this method
                // shows it again.
                if (bool_IsModelWithIP4_Part)
                {
                    label_TitleCustomize.Visible = false;
                }
            }
            else
            {
                // All remaining IDs get the Audio image, including the 0450 and 0520 groups, 0389,
                // 0000 and unknown ones.
                toolStripButton_NnStart.Image = Properties.Resources.Audio;
            }


            // Only the Sonata VK4 case below turns the connector group back on.
            groupBox_Connector.Visible = false;
            switch (ProgID)
            {
                // 3Q and M series: NnCtrlsVisible(false) also hides the address controls, so
                // unlike the default case this one leaves no address editing on screen.
                case "0000":    //3Q and M serias
                    label_Model.Text = str_3Q;
                    NnCtrlsVisible(false);
                    groupBox_StateChange.Visible = false;
                    groupBox_ControlCanalN2.Visible = false;
                    break;
                // Sonata SK4 variants: a status of "1" or "3" checks a channel button. For
                // example, a timbre answer of "3" checks channel 1, while a volume answer of "2"
                // leaves channel 2 unchecked.
                case "0389":    //0389 - Sonata SK4
                case "038A": //038A - Sonata SK4p1
                    label_Model.Text = str_SonataSK4p1;
                    NnCtrlsVisible(false);
                    StateAndAlarmCtrlsVisible(false);
                    AddressCtrlsVisible(true);
                    StopStartVisible(true);
                    label_ClassTitle.Visible = true;
                    label_ModelTitle.Visible = true;
                    label_Model.Visible = true;
                    label_StateTitle.Visible = false;
                    toolStripButton_NnStart.Visible = false;

                    // Both reads go to the selected device's address, which also serves a device
                    // that has no row yet.
                    pwrSrcDataSet.CurrAddress = custAddress;
                    string status = ReadTimbre(custAddress);
                    UpdatetoolStripButton_ChanelXSilently(toolStripButton_Chanel1, (status == "1") || (status == "3"));

                    pwrSrcDataSet.CurrAddress = custAddress;
                    status = ReadVolume(custAddress);
                    UpdatetoolStripButton_ChanelXSilently(toolStripButton_Chanel2, (status == "1") || (status == "3"));

                    label_Model.Text = str_SonataSK4p1;
                    label_Saving.Visible = true;
                    groupBox_Alarm.Visible = true;
                    groupBoxCmdOn.Visible = true;
                    groupBoxCmdOff.Visible = true;

                    groupBox_StateChange.Visible = true;
                    break;


                // IP, VK5 and related IDs: the class title stays, but the model title and name are
                // hidden and no volume or timbre values are shown.
                case "03C1":    //03CR8-M
                case "03C7":    //03CR8-12
                case "03C8":    //03CR8-220
                case "03CB":    //03CS1-M
                case "03CD":    //03CS1-12
                case "03CE":    //03CS1-220
                case "0487":    //0487: IP4.4 (002ЦКШС.425111.005-04)
                case "0488":    //0488: IP4.4 220 (002ЦКШС.425111.005-01)
                case "048B":    //0487: IP4.4-PoE (002ЦКШС.425111.005-05)
                case "048D":    //0487: IP4.4-M (002ЦКШС.425111.005-09-04)
                case "046A":    //046A: VK4.3 IP Kamerton-03/12PС-POE
                case "046C":    //046A: VK4.3-M IP Kamerton-03/12PС-POE
                case "0510":    //0510: IP4.5 Kamerton-03/12PC (Ethernet/IP) ЦКШС.425131.007-04
                case "0513":    //0513: IP4.5 Kamerton-03/12PС-POE (Ethernet/IP) ЦКШС.425131.007-05
                case "0515":    //0513: IP4.5-M. Kamerton-03/12PС-M-POE (Ethernet/IP) ЦКШС.425131.007-05
                case "0540":    //0540: IP4.6 Kamerton-03/12PC (VoIP) ЦКШС.425131.002-04-02
                case "0543":    //0513: IP4.6 Kamerton-03/12PС-POE (VoIP) ЦКШС.425131.002-05-02
                case "0551":    //0551: VK5.1
                case "0552":    //0552: VK5.1 12
                case "0554":    //0554: VK5.1 M
                case "0557":    //0557: VK5.1 M 220
                case "0558":    //0558: VK5.2-12E-M
                case "055B":    //055B: VK5.2-PoE-M
                case "0591":    //0591: IP4.7 Kamerton-IP
                case "05A1":    //05A1: IP4.9 Kamerton-03/12PС-M
                case "05B0":    //05A1: IP4.9-POE Kamerton-03/12PС-M-POE
                    NnCtrlsVisible(false);
                    StateAndAlarmCtrlsVisible(false);
                    AddressCtrlsVisible(true);
                    StopStartVisible(true);
                    label_ClassTitle.Visible = true;
                    label_ModelTitle.Visible = false;
                    label_Model.Visible = false;
                    label_StateTitle.Visible = false;
                    toolStripButton_NnStart.Visible = false;
                    bool bool_IsModelWithIP4_Part = ProgID == "046A" || ProgID == "046C" || ProgID == "0487" || ProgID == "0488" || ProgID == "048B" || ProgID == "048D" || ProgID == "0510" || ProgID == "0513" || ProgID == "0515" || ProgID == "0551" || ProgID == "0552" || ProgID == "0554" || ProgID == "0557" || ProgID == "0558" || ProgID == "055B" || ProgID == "0591" || ProgID == "05A1" || ProgID == "05B0";
                    label_IP4OutVoltage.Visible = bool_IsModelWithIP4_Part && !label_DeviceClass.Text.Contains("нет устройств");

                    // For this group the profile is the only value read from the device.
                    ReadProfile(custAddress);
                    break;
                // Sonata VK4 IDs: UpdateRadioButtonsStates fills the connector radios first, then
                // the ID chooses the open and close pictures and the model name.
                case "04A0":    //04A0: VK4.1 Kamerton-03
                case "04A3":    //04A3: VK4.2 Kamerton-03/220
                case "04A5":    //04A5: VK4.3 Kamerton-03/12
                case "04A6":    //04A6: VK4.1 Kamerton-03/12PC
                case "04A9":    //04A9: VK4.2 Kamerton-03/220PC
                case "04AA":    //04AA: VK4.3 Kamerton-03/12PC
                case "04AC":    //04AC: VK4.3 Kamerton-03/12PС-POE
                case "04AF":    //04AC: VK4.3 Kamerton-03/12PС-POE
                    NnCtrlsVisible(false);
                    StateAndAlarmCtrlsVisible(false);
                    AddressCtrlsVisible(true);
                    StopStartVisible(true);
                    label_ClassTitle.Visible = true;
                    label_ModelTitle.Visible = true;
                    label_Model.Visible = true;
                    label_StateTitle.Visible = false;
                    toolStripButton_NnStart.Visible = false;
                    UpdateRadioButtonsStates(custAddress);
                    groupBox_Connector.Visible = true;
                    // 04A0 and 04A6 use the phone-line pictures, and every other ID in this group
                    // uses the drive pictures.
                    if (ProgID == "04A0" || ProgID == "04A6")
                    {
                        pictureBox_Open.Image = Properties.Resources.NoPhoneLine;
                        pictureBox_Close.Image = Properties.Resources.PhoneLine;
                        label_Model.Text = str_SonataVK4p1;
                    }
                    if (ProgID == "04A3" || ProgID == "04A9")
                    {
                        pictureBox_Open.Image = Properties.Resources.DisconnectedDrive;
                        pictureBox_Close.Image = Properties.Resources.Network_Drive;
                        label_Model.Text = str_SonataVK4p2;
                    }
                    if (ProgID == "04A5" || ProgID == "04AA")
                    {
                        pictureBox_Open.Image = Properties.Resources.DisconnectedDrive;
                        pictureBox_Close.Image = Properties.Resources.Network_Drive;
                        label_Model.Text = str_SonataVK4p3;
                    }
                    if (ProgID == "04AC")
                    {
                        pictureBox_Open.Image = Properties.Resources.DisconnectedDrive;
                        pictureBox_Close.Image = Properties.Resources.Network_Drive;
                        label_Model.Text = str_SonataVK4p3PoE;
                    }
                    // 04AF keeps the drive pictures but is labelled with the VK5.1 model string.
                    if (ProgID == "04AF")
                    {
                        pictureBox_Open.Image = Properties.Resources.DisconnectedDrive;
                        pictureBox_Close.Image = Properties.Resources.Network_Drive;
                        label_Model.Text = str_SonataVK5p1;
                    }

                    ReadProfile(custAddress);

                    // CurrRow can be null when the address has no stored row; the full description
                    // is then skipped, but the state is still shown.
                    if (pwrSrcDataSet.CurrRow != null)
                    {
                        CreateFullDescription(pwrSrcDataSet.CurrRow);
                    }
                    ShowStateAndAlarm();
                    break;




                case "041B":  //01 - Loft 60
                case "041D":  //041D: Kamerton-03/220
                case "041E":  //041E: Kamerton-03/12
                case "04C0":
                case "04C3":
                    StateAndAlarmCtrlsVisible(false);
                    ShowStateAndAlarm();
                    label_ClassTitle.Visible = true;
                    label_ModelTitle.Visible = true;
                    label_Model.Visible = true;
                    textBox_WinState.Visible = false;
                    numericUpDown_MaxTimeWindowClosing.Visible = false;
                    label_MaxTimeWindowClosing.Visible = false;
                    // VolumeCtrlsVisible resets trackBar_Volume.Maximum to 9 for these IDs, so the
                    // 5 or 15 limit below has to come after it or the trackbar would stay at 9.
                    VolumeCtrlsVisible(true);

                    ShowVolume(ReadVolume(custAddress));

                    // 04C0 and 04C3 take a 0–5 range and the other three IDs 0–15, with the
                    // trackbar and the number box given the same maximum.
                    if (ProgID == "04C0" || ProgID == "04C3")
                    {
                        trackBar_Volume.Maximum = 5;
                        numericUpDown_Volume.Maximum = 5;
                    }
                    else
                    {
                        trackBar_Volume.Maximum = 15;
                        numericUpDown_Volume.Maximum = 15;
                    }
                    TimbreCtrlsVisible(false);
                    AddressCtrlsVisible(true);
                    if (pwrSrcDataSet.CurrRow != null)
                    {
                        CreateFullDescription(pwrSrcDataSet.CurrRow);
                    }
                    ShowStateAndAlarm();
                    break;
                // RS3 devices: 0493, 0495 and 0496 also get the window-opening controls and the
                // protection toggle.
                case "0436":    //0436 - (RS3) Dozor-2-Tuner , ADs
                case "0439":    //0439 - (RS3) Lizard
                case "043A":
                case "0493":    //0493 (RS3) eBell-2.2 Volga. JUST Alarm ON/OFF
                case "0495":    //0495 (RS3) eBell-6.7 TU. OPEN, CLOSE, Alarm STOP(call) 
                case "0496":    //0496 (RS3) eBell-6.7 mini. Alarm ON, Alarm OFF
                    if (ProgID == "0493" || ProgID == "0495" || ProgID == "0496")
                    {
                        groupBox_WinOpenning.Visible = true;
                        pwrSrcDataSet.CurrAddress = custAddress;
                        // CurrRow can be null here (no diagnostic yet), and then the button and
                        // the radio buttons stay as they are.
                        if (pwrSrcDataSet.CurrRow != null)
                        {
                            // A state of "2" or "3" sets the button up to disable protection with
                            // the NoEvent image; any other state sets it up to enable protection
                            // with the Event image.
                            if (pwrSrcDataSet.CurrRow.State == "2" || pwrSrcDataSet.CurrRow.State == "3")
                            {
                                toolStripButton_NnStart.Image = Properties.Resources.NoEvent;
                                toolStripButton_NnStart.ToolTipText = "Отключить защиту";

                            }
                            else
                            {
                                toolStripButton_NnStart.Image = Properties.Resources.Event;
                                toolStripButton_NnStart.ToolTipText = "Включить защиту";
                            }

                            // A timbre of "1" checks WinOn and "2" checks WinOff; any other value
                            // leaves both radio buttons as they were.
                            if (pwrSrcDataSet.CurrRow.Timbre == "1")
                            {
                                radioButton_WinOn.Checked = true;
                            }
                            else if (pwrSrcDataSet.CurrRow.Timbre == "2")
                            {
                                radioButton_WinOff.Checked = true;
                            }
                        }
                    }

                    // StateAndAlarmCtrlsVisible(true) shows the state title and box, but it hides
                    // the alarm box whatever its argument.
                    StateAndAlarmCtrlsVisible(true);
                    ShowStateAndAlarm();
                    label_ClassTitle.Visible = true;
                    label_ModelTitle.Visible = true;
                    label_Model.Visible = true;
                    label_StateTitle.Visible = true;


                    if (ProgID == "0493" || ProgID == "0495" || ProgID == "0496")
                    {
                        textBox_WinState.Visible = true;
                        // The closing-time controls show for 0495 and 0496 only, while 0493 hides
                        // them.
                        bool bool_IsEb67 = (ProgID == "0495" || ProgID == "0496");
                        numericUpDown_MaxTimeWindowClosing.Visible = bool_IsEb67;
                        label_MaxTimeWindowClosing.Visible = bool_IsEb67;

                        // The volume controls are hidden as a group, and then the volume button
                        // alone is shown again.
                        VolumeCtrlsVisible(false);
                        button_Volume.Visible = true;

                        // Read maximum window opening time and show.
                        ReadAndShowMaxTimeWindowClosing();

                        UpdateWinCntrls();
                    }
                    else if (ProgID == "0436" || ProgID == "0439")
                    {
                        // For 0436 and 0439, VolumeCtrlsVisible(false) shows the RS3 group and
                        // sets the trackbar maximum to 1. The volume title and button are then
                        // hidden explicitly.
                        label_Saving.Visible = true;
                        toolStripButton_NnStart.Visible = false;
                        toolStripButton_NnStop.Visible = false;
                        VolumeCtrlsVisible(false);

                        ReadTimbre(custAddress);
                        label_VolumeTitle.Visible = false;
                        button_Volume.Visible = false;
                    }
                    else if (ProgID == "043A")
                    {
                        label_Saving.Visible = false;
                        toolStripButton_NnStart.Visible = false;
                        toolStripButton_NnStop.Visible = false;
                        // For 043A, VolumeCtrlsVisible(true) sets both volume maxima to 5 before
                        // the read value is shown.
                        VolumeCtrlsVisible(true);

                        ShowVolume(ReadVolume(custAddress));

                        ReadTimbre(custAddress);

                        label_VolumeTitle.Visible = true;
                        button_Volume.Visible = true;
                        button_Volume.Text = "Уровень";

                    }
                    else if (ProgID == "041B" ||  //01 - Loft 60
                        ProgID == "041D" ||       //041D: Kamerton-03/220
                        ProgID == "041E" ||       //041E: Kamerton-03/12
                        ProgID == "04C0" ||      //04C0: VK4.1-1 Kamerton-03/12M
                        ProgID == "04C3")        //04C3: VK4.3-1 Kamerton-03/12M
                    {
                        textBox_WinState.Visible = false;
                        numericUpDown_MaxTimeWindowClosing.Visible = false;
                        label_MaxTimeWindowClosing.Visible = false;
                        VolumeCtrlsVisible(false);
                        ShowVolume(ReadVolume(custAddress));
                        label_StateTitle.Visible = false;
                        textBox_State.Visible = false;
                        textBox_Alarm.Visible = false;
                    }
                    else
                    {
                        textBox_WinState.Visible = false;
                        numericUpDown_MaxTimeWindowClosing.Visible = false;
                        label_MaxTimeWindowClosing.Visible = false;
                        VolumeCtrlsVisible(true);
                        ShowVolume(ReadVolume(custAddress));
                        button_Volume.Text = "Уровень";
                    }

                    // Whatever the branch above did, this group ends with the timbre controls
                    // hidden and the address controls shown.
                    TimbreCtrlsVisible(false);
                    AddressCtrlsVisible(true);
                    if (pwrSrcDataSet.CurrRow != null)
                    {
                        CreateFullDescription(pwrSrcDataSet.CurrRow);
                    }
                    ShowStateAndAlarm();
                    break;
                // Sonata models with separate timbre bands: the full control set is shown, and
                // volume, timbre, model and profile are read from the device.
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
                    //Model have the separories.
                    groupBox_StateChange.Visible = true;

                    // Only 0525 shows the second CAN line group, and the end of this case sets it
                    // again by the same rule.
                    groupBox_ControlCanalN2.Visible = ProgID == "0525";     // Control the second CAN line.

                    // NnCtrlsVisible(true) calls VolumeCtrlsVisible, which sets the trackbar
                    // maximum to 9 again, so both maxima end at 9 for this group.
                    trackBar_Volume.Maximum = 9;
                    numericUpDown_Volume.Maximum = 9;
                    NnCtrlsEnabled(true);
                    // This also shows the timbre number boxes, because TimbreCtrlsVisible lets
                    // them appear only for the IDs of this group.
                    NnCtrlsVisible(true);
                    ShowStateAndAlarm();

                    ShowVolume(ReadVolume(custAddress));
                    ShowTimbre(ReadTimbre(custAddress));

                    // These six trackbars are already shown by NnCtrlsVisible(true); setting them
                    // again keeps them visible.
                    trackBar_Timbre250.Visible = true;
                    trackBar_Timbre500.Visible = true;
                    trackBar_Timbre1.Visible = true;
                    trackBar_Timbre2.Visible = true;
                    trackBar_Timbre4.Visible = true;
                    trackBar_Timbre8.Visible = true;


                    ShowModel(ReadModel(custAddress), ProgID);
                    ReadProfile(custAddress);
                    // CurrAddress is set to the selected address before CurrRow is checked, so the
                    // description comes from this device's row.
                    pwrSrcDataSet.CurrAddress = custAddress;
                    if (pwrSrcDataSet.CurrRow != null)
                    {
                        CreateFullDescription(pwrSrcDataSet.CurrRow);
                    }

                    // Recomputed by the same rule as at the top of the method, after the helpers
                    // above have run.
                    label_AV4L_N1_N2.Visible = ProgID == "0520" || ProgID == "0523" || ProgID == "0525" || ProgID == "0526" || ProgID == "0529" || ProgID == "052A" || ProgID == "052C";
                    buttonCalibrate.Visible = label_AV4L_N1_N2.Visible && !(ProgID == "0520");

                    groupBox_ControlCanalN2.Visible = ProgID == "0525";     // Control the second CAN line.

                    break;
                default:    //An unrecognized screen of the block.
                    label_ClassTitle.Visible = true;
                    NnCtrlsVisible(false);
                    StateAndAlarmCtrlsVisible(false);
                    // NnCtrlsVisible(false) hides the address controls along with the rest, so
                    // this call has to follow it for them to show.
                    AddressCtrlsVisible(true);
                    groupBox_StateChange.Visible = false;
                    groupBox_ControlCanalN2.Visible = false;
                    break;
            }

            //
            //Processing of the new address value.
            //
            int freeAddress = GetMinFreeAddress();

            // A suggestion of 256 or more is not placed in the box, which keeps its current value.
            if (freeAddress < 256)
            {
                numericUpDown_NewAddress.Value = freeAddress;
            }
            Cursor.Current = Cursors.Default;
            // The flag is set before the bus controls come back on, so the next call stops at the
            // first guard until the flag is cleared again.
            bool_IsSweet = true;  // Second-that not allowed to carry out next automatic update. First-if on begin to set ReBusEnabled(true).
            ReBusEnabled(true);
        }





        #region Other functions


        #region Access control

        /// <summary>
        /// Sets a channel button's Checked state with its change handler detached for that one
        /// assignment. Delegates compare by target and method, so the new EventHandler removes one
        /// attached earlier. A handler attached once stays attached once, and one not attached
        /// before ends attached.
        /// </summary>
        private void UpdatetoolStripButton_ChanelXSilently(ToolStripButton toolStripButton_ChanelX, bool IsChecked)
        {
            toolStripButton_ChanelX.CheckedChanged -= new EventHandler(toolStripButton_ChanelX_CheckedChanged); // чтобы не запускалась команда записи
            toolStripButton_ChanelX.Checked = IsChecked;
            toolStripButton_ChanelX.CheckedChanged += new EventHandler(toolStripButton_ChanelX_CheckedChanged); // и снова подключим обработку события Click кнопки формы
        }





        #region RS3
        /// <summary>
        /// Radio buttons and ToggleButton states.
        /// </summary>
        /// <param name="str_OldNn">
        /// Address of the device whose data is read before the states are shown.
        /// </param>
        private void UpdateRadioButtonsStates(string str_OldNn)
        {
            // The radio buttons below take their values from pwrSrcDataSet.CurrRow, not from the
            // value ReadTimbre returns.
            ReadTimbre(str_OldNn);

            //Radiobuttons and ToggleButton (Connect/Disconnect)
            if (pwrSrcDataSet.CurrRow != null)
            {

                //Connector state is not change. Only connector state is equale "1" CONECT connector and PhoneLine.
                if (pwrSrcDataSet.CurrRow.Timbre.Contains("1"))
                {
                    // "1" is tested before "2", so a timbre such as "12" counts as connected, and
                    // one with neither digit clears both radios.
                    radioButton_Connect.Checked = true;
                    radioButton_Disconnect.Checked = false;
                }
                else if (pwrSrcDataSet.CurrRow.Timbre.Contains("2"))
                {
                    radioButton_Connect.Checked = false;
                    radioButton_Disconnect.Checked = true;
                }
                else
                {
                    radioButton_Connect.Checked = false;
                    radioButton_Disconnect.Checked = false;
                }

            }

            // This runs even when CurrRow is null, using whatever Connect state the radios already
            // held.
            PictBoxesHideShow(radioButton_Connect.Checked);
        }
        #endregion





        #region Function for all controls: visible , enabled

        /// <summary>
        /// Turns the bus toolbar, the diagnostic menu item and the customize and complex tabs on or
        /// off together. UpdateIsOnline disables them at its start and re-enables them at its end.
        /// </summary>
        internal void ReBusEnabled(bool Enabled)
        {
            ShowReBusStateEnabled(Enabled);
            toolStripMenuItem_Diagnostic.Enabled = Enabled;
            toolStrip_PS.Enabled = Enabled;
            tabPage_Customize.Enabled = Enabled;
            tabPage_Complex.Enabled = Enabled;
        }
        private void StopStartEnabled(bool Enabled)
        {
            toolStripButton_NnStart.Enabled = Enabled;
        }
        /// <summary>
        /// Like StopStartEnabled, this switches only the start button.
        /// </summary>
        private void NnCtrlsEnabled(bool Enabled)
        {
            toolStripButton_NnStart.Enabled = Enabled;
        }
        /// <summary>
        /// Reaches wider than ReBusEnabled in some ways: it covers the diagnostic, stop-all and
        /// start-all buttons, the start button and the address change controls. It leaves the
        /// complex tab and the diagnostic menu item as they are.
        /// </summary>
        private void SetCtrlEnable(bool Enabled)
        {
            ShowReBusStateEnabled(Enabled);
            tabPage_Customize.Enabled = Enabled;

            toolStripButton_Diagnostic.Enabled = Enabled;
            toolStripButton_AllStop.Enabled = Enabled;
            toolStripButton_AllStart.Enabled = Enabled;

            NnCtrlsEnabled(Enabled);
            button_ChangeAddress.Enabled = Enabled;
            numericUpDown_NewAddress.Enabled = Enabled;
            button_Randomize.Enabled = Enabled;

        }
        private void StopStartVisible(bool Visible)
        {
        }
        /// <summary>
        /// The alarm box is hidden whatever Visible is.
        /// </summary>
        private void StateAndAlarmCtrlsVisible(bool Visible)
        {
            label_StateTitle.Visible = Visible;
            textBox_State.Visible = Visible;
            textBox_Alarm.Visible = false;
        }

        private void ModelCtrlsVisible(bool Visible)
        {
            label_ModelTitle.Visible = Visible;
            label_Model.Visible = Visible;
        }
        /// <summary>
        /// Besides visibility, this sets the volume range from ProgID: a trackbar maximum of 1 for
        /// 0436 and 0439, 5 for 043A (number box included), and otherwise 9. For IDs other than
        /// 043A, the number box maximum is left unchanged, so callers set it themselves.
        /// </summary>
        private void VolumeCtrlsVisible(bool Visible)
        {
            if (ProgID == "0436" || ProgID == "0439")
            {
                groupBox_RS3.Visible = true;
                trackBar_Volume.Maximum = 1;
                label_VolumeTitle.Visible = Visible;
                button_Volume.Visible = false;
                trackBar_Volume.Visible = Visible;
                numericUpDown_Volume.Visible = false;
            }
            else
            {
                groupBox_RS3.Visible = false;
                trackBar_Volume.Maximum = 9;
                if (ProgID == "043A")
                {
                    trackBar_Volume.Maximum = 5;
                    numericUpDown_Volume.Maximum = 5;
                }
                label_VolumeTitle.Visible = Visible;
                button_Volume.Visible = Visible;
                trackBar_Volume.Visible = Visible;
                numericUpDown_Volume.Visible = Visible;
            }

        }
        /// <summary>
        /// Every timbre trackbar, box and label follows Visible, and then the number boxes are
        /// limited to the timbre models. For example, 041B with Visible true would show the
        /// trackbars while its boxes stay hidden.
        /// </summary>
        private void TimbreCtrlsVisible(bool Visible)
        {
            trackBar_Timbre250.Visible = Visible;
            trackBar_Timbre500.Visible = Visible;
            trackBar_Timbre1.Visible = Visible;
            trackBar_Timbre2.Visible = Visible;
            trackBar_Timbre4.Visible = Visible;
            trackBar_Timbre8.Visible = Visible;

            numericUpDown_Timbre250.Visible = Visible;
            numericUpDown_Timbre500.Visible = Visible;
            numericUpDown_Timbre1.Visible = Visible;
            numericUpDown_Timbre2.Visible = Visible;
            numericUpDown_Timbre4.Visible = Visible;
            numericUpDown_Timbre8.Visible = Visible;

            label_TimbreTitle.Visible = Visible;
            label_Timbre250.Visible = Visible;
            label_Timbre500.Visible = Visible;
            label_Timbre1.Visible = Visible;
            label_Timbre2.Visible = Visible;
            label_Timbre4.Visible = Visible;
            label_Timbre8.Visible = Visible;

            // Only this Sonata set have the Timbre setininig function. Other and 3Q serias not have Timbre.
            bool bool_IsTimbre = (ProgID == "0450" || ProgID == "0453" || ProgID == "0455" || ProgID == "0456" || ProgID == "0459" || ProgID == "045A" || ProgID == "045C" || ProgID == "045F" || ProgID == "0520" || ProgID == "0523" || ProgID == "0525" || ProgID == "0526" || ProgID == "0529" || ProgID == "052A" || ProgID == "052C" || ProgID == "0531");
            numericUpDown_Timbre250.Visible = Visible && bool_IsTimbre;
            numericUpDown_Timbre500.Visible = Visible && bool_IsTimbre;
            numericUpDown_Timbre1.Visible = Visible && bool_IsTimbre;
            numericUpDown_Timbre2.Visible = Visible && bool_IsTimbre;
            numericUpDown_Timbre4.Visible = Visible && bool_IsTimbre;
            numericUpDown_Timbre8.Visible = Visible && bool_IsTimbre;


            // For any ID outside the timbre list, trackBar_Timbre1 and its number box are set to 0
            // on every call, whether the controls end shown or hidden.
            if (!(ProgID == "0450" || ProgID == "0453" || ProgID == "0455" || ProgID == "0456" || ProgID == "0459" || ProgID == "045A" || ProgID == "045C" || ProgID == "045F" || ProgID == "0520" || ProgID == "0523" || ProgID == "0525" || ProgID == "0526" || ProgID == "0529" || ProgID == "052A" || ProgID == "052C" || ProgID == "0531"))
            {   // All other serials have no Timbre.
                trackBar_Timbre1.Value = 0;
                numericUpDown_Timbre1.Value = 0;
            }
        }
        /// <summary>
        /// Shows or hides the address change controls together with the address rule labels.
        /// </summary>
        private void AddressCtrlsVisible(bool Visible)
        {
            label_Separator1.Visible = Visible;
            button_ChangeAddress.Visible = Visible;
            label_ForFastSelectNewAddress.Visible = Visible;
            label_InWindow.Visible = Visible;
            numericUpDown_NewAddress.Visible = Visible;
            button_Randomize.Visible = Visible;

            AddressRulesVisible(Visible);
        }
        private void AddressRulesVisible(bool Visible)
        {
            label_NoUse90_99.Visible = Visible;
            label_NoSameAddress.Visible = Visible;
        }
        /// <summary>
        /// Applies one visibility to every group of device controls. Through VolumeCtrlsVisible and
        /// TimbreCtrlsVisible it also changes the volume range and may zero Timbre1, so callers
        /// that need other values set them after this call.
        /// </summary>
        private void NnCtrlsVisible(bool LocalVisible)
        {
            StopStartVisible(LocalVisible);
            label_ClassTitle.Visible = LocalVisible;
            StateAndAlarmCtrlsVisible(LocalVisible);
            ModelCtrlsVisible(LocalVisible);
            VolumeCtrlsVisible(LocalVisible);
            TimbreCtrlsVisible(LocalVisible);
            AddressCtrlsVisible(LocalVisible);
        }
        #endregion
        #endregion
        #endregion
    }
}

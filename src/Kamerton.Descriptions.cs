/*
 * Builds the status and alarm texts for one device row of the power-source table and keeps the
 * form's controls in step with the device. The row's ProgramID and State choose the text; for the
 * 0386/0389/038A group the status text also queries the device through AnswerCmd and passes the
 * parsed hex answers to UpdateAlarm, which colours the four alarm check boxes. The Silently
 * setters change check boxes with their handlers detached, so these display updates do not run the
 * user-change path that shows a message and re-reads the row. Other methods read the serial number
 * into the window title over the serial port, show the row count as a count of occupied addresses,
 * and mark each Volume/Timbre field as matching or differing from the stored setting so the save
 * button can show pending changes.
 */
using System;
using System.IO.Ports;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Xml.Serialization;
using System.Threading;
using System.ServiceProcess;

using Microsoft.Win32;
using Valtevik.Forms;
using Kamerton.Properties;

namespace Kamerton
{
    public partial class Kamerton : Form
    {
        /// <summary>
        /// Returns a multi-line status text chosen first by ProgramID group and then by the
        /// one-character State code. Several branches also change the start toolbar button or the
        /// channel and alarm check boxes, and the 0386/0389/038A branch sends commands to the
        /// device, so the call has side effects beyond the returned string.
        /// </summary>
        private string CreateStateDescription(PwrSrcDataSet.SystemContentRow SCRow)
        {
            string StrDataStatus = "";
            string StrLineSetting = "\nНастройка линии: ";
            // In this group State 2 reads as the noise text, and 3, A and B read as the pause
            // text. Any other State shows the raw code, e.g. State "5" gives "Код = 5". No
            // controls change here.
            if (SCRow.ProgramID == "041B" || SCRow.ProgramID == "041D" ||
                SCRow.ProgramID == "041E" || SCRow.ProgramID == "04C0" ||
                SCRow.ProgramID == "04C3" || SCRow.ProgramID == "0436" ||
                SCRow.ProgramID == "0439" || SCRow.ProgramID == "043A")
            {
                if (SCRow.State == "2")
                {
                    StrDataStatus = str_NoiseState;
                }
                else if (SCRow.State == "3" || SCRow.State == "A" || SCRow.State == "B")
                {
                    StrDataStatus = str_PauseState;
                }
                else
                {
                    StrDataStatus = "Код = " + SCRow.State;
                }
            }
            else
            if (SCRow.ProgramID == "0450" || SCRow.ProgramID == "0453" || SCRow.ProgramID == "0455" ||
                SCRow.ProgramID == "0456" || SCRow.ProgramID == "0459" || SCRow.ProgramID == "045A" ||
                SCRow.ProgramID == "045C" || SCRow.ProgramID == "045F" || SCRow.ProgramID == "0520" ||
                SCRow.ProgramID == "0523" || SCRow.ProgramID == "0525" || SCRow.ProgramID == "0526" ||
                SCRow.ProgramID == "0529" || SCRow.ProgramID == "052A" || SCRow.ProgramID == "052C" ||
                SCRow.ProgramID == "0531")
            {
                // Here 2 and 3 both count as noise, and the toolbar button is set to offer
                // stopping the generation. A and B count as pause, and the button offers resuming
                // it, so the button offers the opposite of the shown state.
                if (SCRow.State == "2" || SCRow.State == "3")
                {
                    StrDataStatus = str_NoiseState;
                    toolStripButton_NnStart.Image = Resources.AudioNo;
                    toolStripButton_NnStart.ToolTipText = "Прекратить генерацию";
                }
                else if (SCRow.State == "A" || SCRow.State == "B")
                {
                    StrDataStatus = str_PauseState;
                    toolStripButton_NnStart.Image = Resources.Audio;
                    toolStripButton_NnStart.ToolTipText = "Возобновить генерацию";
                }
                else
                {
                    StrDataStatus = "Код = " + SCRow.State;
                }
            }
            else if (SCRow.ProgramID == "0493" || SCRow.ProgramID == "0495" || SCRow.ProgramID == "0496")
            {
                // Same pattern: 2 and 3 read as the working state, and the button offers to switch
                // the protection off. A and B offer to switch it on.
                if (SCRow.State == "2" || SCRow.State == "3")
                {
                    StrDataStatus = "Рабочее состояние";
                    toolStripButton_NnStart.Image = Resources.NoEvent;
                    toolStripButton_NnStart.ToolTipText = "Отключить защиту";
                }
                else if (SCRow.State == "A" || SCRow.State == "B")
                {
                    StrDataStatus = str_PauseState;
                    toolStripButton_NnStart.Image = Resources.Event;
                    toolStripButton_NnStart.ToolTipText = "Включить защиту";
                }
                else
                {
                    StrDataStatus = "Код = " + SCRow.State;
                }
            }
            else if (SCRow.ProgramID == "04A0" || SCRow.ProgramID == "04A6" || SCRow.ProgramID == "04AF")
            {
                // StrDataStatus is still empty here, so the result starts with a line break. For
                // example, Timbre "1" with State "A" gives "\nНастройка линии: Разомкнута."
                // followed by a line with the pause text. "1" is tested before "2", so a Timbre
                // holding both reads as open, and one holding neither adds no line setting.
                if (SCRow.Timbre.Contains("1"))
                {
                    StrDataStatus = StrDataStatus + StrLineSetting + "Разомкнута.";
                }
                else if (SCRow.Timbre.Contains("2"))
                {
                    StrDataStatus = StrDataStatus + StrLineSetting + "Замкнута.";
                }
                // State A adds the pause text on its own line; other States add nothing after the
                // line setting.
                if (SCRow.State == "A")
                {
                    StrDataStatus = StrDataStatus + "\n" + str_PauseState;
                }
            }
            else if (SCRow.ProgramID == "04A3" || SCRow.ProgramID == "04A9")
            {
                // Same line-setting and pause rules as the branch above, for another set of
                // ProgramIDs.
                if (SCRow.Timbre.Contains("1"))
                {
                    StrDataStatus = StrDataStatus + StrLineSetting + "Разомкнута.";
                }
                else if (SCRow.Timbre.Contains("2"))
                {
                    StrDataStatus = StrDataStatus + StrLineSetting + "Замкнута.";
                }
                if (SCRow.State == "A")
                {
                    StrDataStatus = StrDataStatus + "\n" + str_PauseState;
                }
            }
            else if (SCRow.ProgramID == "04A5" || SCRow.ProgramID == "04AA" || SCRow.ProgramID == "04AC")
            {
                if (SCRow.Timbre.Contains("1"))
                {
                    StrDataStatus = StrDataStatus + StrLineSetting + "Разомкнута.";
                }
                else if (SCRow.Timbre.Contains("2"))
                {
                    StrDataStatus = StrDataStatus + StrLineSetting + "Замкнута.";
                }
                if (SCRow.State == "A")
                {
                    StrDataStatus = StrDataStatus + "\n" + str_PauseState;
                }
            }
            else if (SCRow.ProgramID == "0386" || SCRow.ProgramID == "0389" || SCRow.ProgramID == "038A")
            {
                string StrPowerState = "";
                string AnswerAlarmChan1 = "0", AnswerAlarmChan2 = "0";
                string AnswerRelayUsrCntChan1, AnswerRelayUsrCntChan2;
                // Timbre carries channel 1 and Volume carries channel 2, each as a digit where 1
                // and 3 mean the channel is on and 2 and 3 mean its off flag is set. This is the
                // same coding SetStateChan1 and SetStateChan2 send. The branches cover off/off,
                // on/off and off/on, and any other pair falls to the last branch. For example,
                // Timbre "3" with Volume "2" gives the channel-1 text with both off boxes ticked.
                if ((SCRow.Timbre == "0" && SCRow.Volume == "0") ||
                    (SCRow.Timbre == "0" && SCRow.Volume == "2") ||
                    (SCRow.Timbre == "2" && SCRow.Volume == "0") ||
                    (SCRow.Timbre == "2" && SCRow.Volume == "2"))
                {
                    // The Silently setters update the boxes without firing their CheckedChanged
                    // handlers. Those handlers would otherwise show a message box and re-read the
                    // row while this text is being built.
                    StrPowerState = str_PowerOffState;
                    SetStateOnChanel1Silently(false);
                    SetStateOnChanel2Silently(false);
                    SetStateOffChanel1Silently(SCRow.Timbre == "2");
                    SetStateOffChanel2Silently(SCRow.Volume == "2");
                }
                else if ((SCRow.Timbre == "1" && SCRow.Volume == "0") ||
                    (SCRow.Timbre == "1" && SCRow.Volume == "2") ||
                    (SCRow.Timbre == "3" && SCRow.Volume == "0") ||
                    (SCRow.Timbre == "3" && SCRow.Volume == "2"))
                {
                    StrPowerState = str_Chan1OnState;
                    SetStateOnChanel1Silently(true);
                    SetStateOnChanel2Silently(false);
                    SetStateOffChanel1Silently(SCRow.Timbre == "3");
                    SetStateOffChanel2Silently(SCRow.Volume == "2");
                }
                else if ((SCRow.Timbre == "0" && SCRow.Volume == "1") ||
                    (SCRow.Timbre == "2" && SCRow.Volume == "1") ||
                    (SCRow.Timbre == "0" && SCRow.Volume == "3") ||
                    (SCRow.Timbre == "2" && SCRow.Volume == "3"))
                {
                    StrPowerState = str_Chan2OnState;
                    SetStateOnChanel1Silently(false);
                    SetStateOnChanel2Silently(true);
                    SetStateOffChanel1Silently(SCRow.Timbre == "2");
                    SetStateOffChanel2Silently(SCRow.Volume == "3");
                }
                else
                {
                    StrPowerState = str_PowerOnState;
                    SetStateOnChanel1Silently(true);
                    SetStateOnChanel2Silently(true);
                    SetStateOffChanel1Silently(SCRow.Timbre == "3");
                    SetStateOffChanel2Silently(SCRow.Volume == "3");
                }
                // The alarm codes are queried only in states 3 and B. In the other states both
                // stay "0", so UpdateAlarm below shows every ticked box green.
                if (SCRow.State == "2")
                {
                    StrDataStatus = StrPowerState;
                }
                else if (SCRow.State == "3")
                {
                    // Each command is "!" plus the row address plus a two-character suffix. The
                    // answers to the 50 and 60 suffixes are shown as the alarm codes of channels 1
                    // and 2 and are later parsed as hex.
                    AnswerCmd("!" + SCRow.Address + "50", out AnswerAlarmChan1);
                    AnswerCmd("!" + SCRow.Address + "60", out AnswerAlarmChan2);
                    StrDataStatus = StrPowerState + "\n" + str_CrashAlarm +
                        "\nКод тревоги 1-го канала = " + AnswerAlarmChan1 +
                        "\nКод тревоги 2-го канала = " + AnswerAlarmChan2;
                }
                else if (SCRow.State == "A")
                {
                    StrDataStatus = StrPowerState + "\n" + str_PauseState;
                }
                else if (SCRow.State == "B")
                {
                    AnswerCmd("!" + SCRow.Address + "50", out AnswerAlarmChan1);
                    AnswerCmd("!" + SCRow.Address + "60", out AnswerAlarmChan2);
                    StrDataStatus = StrPowerState + "\n" + str_TechnologyAlarm + "\n" + str_CrashAlarm +
                        "\nКод тревоги 1-го канала = " + AnswerAlarmChan1 +
                        "\nКод тревоги 2-го канала = " + AnswerAlarmChan2;
                }
                else
                {
                    StrDataStatus = StrPowerState + "\nКод состояния = " + SCRow.State;
                }
                // The 70 and 80 answers are queried in every State and appended as РУТ1 and РУТ2.
                // Their bits decide which alarm check boxes are ticked below.
                AnswerCmd("!" + SCRow.Address + "70", out AnswerRelayUsrCntChan1);
                AnswerCmd("!" + SCRow.Address + "80", out AnswerRelayUsrCntChan2);
                StrDataStatus = StrDataStatus + "\nРУТ1 = " + AnswerRelayUsrCntChan1 +
                    "; РУТ2 = " + AnswerRelayUsrCntChan2;
                // byte.Parse with HexNumber reads one or two hex digits, e.g. "1F" gives 31. Text
                // that is not hex throws FormatException, and values above FF throw
                // OverflowException; neither is caught in this method.
                byte Alarm1 = byte.Parse(AnswerAlarmChan1, System.Globalization.NumberStyles.HexNumber);
                byte Alarm2 = byte.Parse(AnswerAlarmChan2, System.Globalization.NumberStyles.HexNumber);
                byte RelayUsrCntChan1 = byte.Parse(AnswerRelayUsrCntChan1, System.Globalization.NumberStyles.HexNumber);
                byte RelayUsrCntChan2 = byte.Parse(AnswerRelayUsrCntChan2, System.Globalization.NumberStyles.HexNumber);
                // Bits 4, 2 and 1 of the channel-1 value tick checkBox1, checkBox2 and checkBox3,
                // and bit 1 of the channel-2 value ticks checkBox4. For example, "6" (binary 110)
                // ticks only checkBox1 and checkBox2.
                checkBox1.Checked = ((RelayUsrCntChan1 & 4) == 4);
                checkBox2.Checked = ((RelayUsrCntChan1 & 2) == 2);
                checkBox3.Checked = ((RelayUsrCntChan1 & 1) == 1);
                checkBox4.Checked = ((RelayUsrCntChan2 & 1) == 1);
                // The ticks must be set before these calls, because UpdateAlarm colours a box red
                // or green only when it is checked.
                UpdateAlarm(checkBox1, Alarm1);
                UpdateAlarm(checkBox2, Alarm1);
                UpdateAlarm(checkBox3, Alarm1);
                UpdateAlarm(checkBox4, Alarm2);
            }
            else if (SCRow.ProgramID == "03C1" || SCRow.ProgramID == "03C7" || SCRow.ProgramID == "03C8" ||
                SCRow.ProgramID == "03CB" || SCRow.ProgramID == "03CD" || SCRow.ProgramID == "03CE")
            {
                // These ProgramID groups get only the raw State code, with a leading space.
                StrDataStatus = " Код состояния = " + SCRow.State;
            }
            else if (SCRow.ProgramID == "0540" || SCRow.ProgramID == "0543")
            {
                StrDataStatus = " Код состояния = " + SCRow.State;
            }
            else if (SCRow.ProgramID == "0487" || SCRow.ProgramID == "0488" || SCRow.ProgramID == "048B" ||
                SCRow.ProgramID == "048D" || SCRow.ProgramID == "046A" || SCRow.ProgramID == "046C" ||
                SCRow.ProgramID == "0510" || SCRow.ProgramID == "0513" || SCRow.ProgramID == "0515" ||
                SCRow.ProgramID == "0551" || SCRow.ProgramID == "0552" || SCRow.ProgramID == "0554" ||
                SCRow.ProgramID == "0557" || SCRow.ProgramID == "0558" || SCRow.ProgramID == "055B" ||
                SCRow.ProgramID == "0591" || SCRow.ProgramID == "05A1" || SCRow.ProgramID == "05B0")
            {
                StrDataStatus = " Код состояния = " + SCRow.State;
            }
            else
            {
                // ProgramIDs in none of the lists give str_UnknowState and change no controls.
                StrDataStatus = str_UnknowState;
            }
            return StrDataStatus;
        }
        /// <summary>
        /// Colours one alarm check box and sets its tooltip. An unchecked box means the message is
        /// switched off (black). A checked box is red when its bit is set in AlRe and green
        /// otherwise. The bit is 2 for checkBox2, 1 for checkBox3 and 4 for any other box, so
        /// checkBox1 and checkBox4 both test bit 4 of the alarm byte they are given.
        /// </summary>
        private void UpdateAlarm(CheckBox CB, byte AlRe)
        {
            byte currAlRe = 4;
            if (CB.Equals(checkBox2))
            {
                currAlRe = 2;
            }
            if (CB.Equals(checkBox3))
            {
                currAlRe = 1;
            }
            string sAlRe = "\r\n(если такова настройка реакции канала" +
                "\r\nна команды включения или отключения комплекса)";
            if (CB.Checked)
            {
                // For example, with AlRe = 5 (binary 101), checkBox1 (mask 4) and checkBox3 (mask
                // 1) turn red, and checkBox2 (mask 2) turns green. The colour just assigned then
                // selects which tooltip text follows.
                CB.ForeColor = ((AlRe & currAlRe) == currAlRe ? Color.Red : Color.Green);
                if (CB.ForeColor == Color.Red)
                {
                    // Red tooltips describe the fault for each box: no 220 V output on channel 1,
                    // load current below the minimum or above the maximum threshold, or the dry
                    // contact of channel 2 open.
                    if (CB.Equals(checkBox1))
                    {
                        toolTip_PS.SetToolTip(checkBox1, "На 1-ом канале" +
                            "\r\nотсутствует выходное напряжение" +
                            "\r\n220 В" + sAlRe);
                    }
                    if (CB.Equals(checkBox2))
                    {
                        toolTip_PS.SetToolTip(checkBox2, "На 1-ом канале" +
                            "\r\nток в нагрузке ниже миинимального порога");
                    }
                    if (CB.Equals(checkBox3))
                    {
                        toolTip_PS.SetToolTip(checkBox3, "На 1-ом канале" +
                            "\r\nток в нагрузке выше максимального порога");
                    }
                    if (CB.Equals(checkBox4))
                    {
                        toolTip_PS.SetToolTip(checkBox4, "На 2-ом канале" +
                            "\r\n\"сухой контакт\" разомкнут");
                    }
                }
                if (CB.ForeColor == Color.Green)
                {
                    // Green tooltips describe the matching normal condition for the same box.
                    if (CB.Equals(checkBox1))
                    {
                        toolTip_PS.SetToolTip(checkBox1, "На 1-ом канале" +
                            "\r\nподано выходное напряжение" +
                            "\r\n220 В" + sAlRe);
                    }
                    if (CB.Equals(checkBox2))
                    {
                        toolTip_PS.SetToolTip(checkBox2, "На 1-ом канале" +
                            "\r\nток в нагрузке выше миинимального порога");
                    }
                    if (CB.Equals(checkBox3))
                    {
                        toolTip_PS.SetToolTip(checkBox3, "На 1-ом канале" +
                            "\r\nток в нагрузке ниже максимального порога");
                    }
                    if (CB.Equals(checkBox4))
                    {
                        toolTip_PS.SetToolTip(checkBox4, "На 2-ом канале" +
                            "\r\n\"сухой контакт\" замкнут");
                    }
                }
            }
            else
            {
                // Unchecked boxes are drawn black whatever AlRe holds, and the tooltip says the
                // message for that condition is turned off.
                CB.ForeColor = Color.Black;
                if (CB.Equals(checkBox1))
                {
                    toolTip_PS.SetToolTip(checkBox1, "Сообщение об отсутствии" +
                        "\r\nна 1-ом канале выходного напряжения" +
                        "\r\nОТКЛЮЧЕНО!");
                }
                if (CB.Equals(checkBox2))
                {
                    toolTip_PS.SetToolTip(checkBox2, "Сообщение о понижении" +
                        "\r\nна 1-ом канале тока в нагрузке ниже миинимального порога" +
                        "\r\nОТКЛЮЧЕНО!");
                }
                if (CB.Equals(checkBox3))
                {
                    toolTip_PS.SetToolTip(checkBox3, "Сообщение о повышении" +
                        "\r\nна 1-ом канале тока в нагрузке выше максимального порога" +
                        "\r\nОТКЛЮЧЕНО!");
                }
                if (CB.Equals(checkBox4))
                {
                    toolTip_PS.SetToolTip(checkBox4, "Сообщение о размыкании" +
                        "\r\nна 2-ом канале сухого контакта" +
                        "\r\nОТКЛЮЧЕНО!");
                }
            }
        }
        /// <summary>
        /// Returns the alarm text for the row, or an empty string when the ProgramID group or State
        /// has none. Unlike CreateStateDescription it sends nothing to the device. It reads only
        /// State and Alarm, and in one branch it changes the toolbar button.
        /// </summary>
        private string CreateAlarmDescription(PwrSrcDataSet.SystemContentRow SCRow)
        {
            string StrDataStatus = "";
            string CurrProgID = SCRow.ProgramID;
            if (CurrProgID == "041B" || CurrProgID == "041D" || CurrProgID == "041E" ||
                CurrProgID == "04C0" || CurrProgID == "04C3" || CurrProgID == "0421" || CurrProgID == "0430" ||
                CurrProgID == "0433" || CurrProgID == "0435" || CurrProgID == "0436" || CurrProgID == "0439" ||
                CurrProgID == "043A"
                )
            {
                // For this group State 2 gives no alarm and B gives the technology text. Any other
                // State gives the crash text with the Alarm field shown in decimal.
                if (SCRow.State != "2")
                {
                    StrDataStatus = str_TechnologyAlarm;
                }
                // The crash text then replaces the technology text.
                if ((CurrProgID == "041B" || CurrProgID == "041D" || CurrProgID == "041E" ||
                    CurrProgID == "04C0" || CurrProgID == "04C3" || CurrProgID == "0421" || CurrProgID == "0430" ||
                    CurrProgID == "0433" || CurrProgID == "0435" || CurrProgID == "0436" || CurrProgID == "0439" ||
                    CurrProgID == "043A") && (SCRow.State != "B" && SCRow.State != "2"))
                {
                    // Alarm is read as hex and printed as a decimal number, e.g. "1A" gives "
                    // (26)". Text that is not hex throws FormatException here.
                    StrDataStatus = str_CrashAlarm + " (" + int.Parse(SCRow.Alarm,
                        System.Globalization.NumberStyles.HexNumber) + ")";
                }
            }
            else if (CurrProgID == "0450" || CurrProgID == "0453" || CurrProgID == "0455" ||
                CurrProgID == "0456" || CurrProgID == "0459" || CurrProgID == "045A" ||
                CurrProgID == "045C" || CurrProgID == "045F" || CurrProgID == "0520" ||
                CurrProgID == "0523" || CurrProgID == "0525" || CurrProgID == "0526" ||
                CurrProgID == "0529" || CurrProgID == "052A" || CurrProgID == "052C" ||
                CurrProgID == "0531")
            {
                // States 3 and B give the crash text. A gives the technology text and sets the
                // toolbar button back to offer resuming. Other States return an empty string.
                if (SCRow.State == "3" || SCRow.State == "B")
                {
                    StrDataStatus = str_CrashAlarm;
                    // For these ProgramIDs a single-character Alarm code replaces the generic
                    // crash text with details. The combined codes join the texts of the single
                    // codes that add up to them: 9 = 8 + 1 gives the КЗ and amplifier-fault texts,
                    // and D = 8 + 4 + 1 gives three parts. Codes not listed, such as 3 or F, keep
                    // the generic text.
                    if (CurrProgID == "0520" || CurrProgID == "0523" || CurrProgID == "0525" || CurrProgID == "0526" ||
                        CurrProgID == "0529" || CurrProgID == "052A" || CurrProgID == "052C")
                    {
                        string strAl = "АВАРИЯ! ";
                        string str_KZ = "КЗ";
                        string str_Ob = "Обрыв";
                        string str_CnNator = "Изменение кол-ва нагрузок";
                        string str_ObCnNtr = str_Ob + "; " + str_CnNator;
                        string str_bn = "Неисправность усилителя";
                        string str_KZbn = str_KZ + "; " + str_bn;
                        string str_Obbn = str_Ob + "; " + str_bn;
                        string str_CnNbn = str_CnNator + "; " + str_bn;
                        string str_KZCnN = str_KZ + "; " + str_CnNbn;
                        if (SCRow.Alarm == "1") StrDataStatus = strAl + str_KZ;
                        if (SCRow.Alarm == "2") StrDataStatus = strAl + str_Ob;
                        if (SCRow.Alarm == "4") StrDataStatus = strAl + str_CnNator;
                        if (SCRow.Alarm == "6") StrDataStatus = strAl + str_ObCnNtr;
                        if (SCRow.Alarm == "8") StrDataStatus = strAl + str_bn;
                        if (SCRow.Alarm == "9") StrDataStatus = strAl + str_KZbn;
                        if (SCRow.Alarm == "A") StrDataStatus = strAl + str_Obbn;
                        if (SCRow.Alarm == "C") StrDataStatus = strAl + str_CnNbn;
                        if (SCRow.Alarm == "D") StrDataStatus = strAl + str_KZCnN;
                    }
                }
                else if (SCRow.State == "A")
                {
                    StrDataStatus = str_TechnologyAlarm;
                    toolStripButton_NnStart.Image = Resources.Audio;
                    toolStripButton_NnStart.ToolTipText = "Возобновить генерацию";
                }
            }
            else if (CurrProgID == "0493" || CurrProgID == "0495" || CurrProgID == "0496")
            {
                // Same State mapping as the group above, without detail codes and without touching
                // the button.
                if (SCRow.State == "3" || SCRow.State == "B")
                {
                    StrDataStatus = str_CrashAlarm;
                }
                else if (SCRow.State == "A")
                {
                    StrDataStatus = str_TechnologyAlarm;
                }
            }
            return StrDataStatus;
        }
        /// <summary>
        /// Writes the table's row count to the status bar with Russian number agreement. For
        /// example, 21 gives "Занят 21 адрес", 22 gives "Занято 22 адреса", and 0, 11 or 12 give
        /// "Занято ... адресов".
        /// </summary>
        private void ShowRowsCount()
        {
            // Выводим на экран количество записей
            int int_RowCount = pwrSrcDataSet.SystemContent.Rows.Count;
            string str_RowCount = int_RowCount.ToString();

            string strOneRowFormat = " адрес";
            string strFourRowFormat = " адреса";
            string strElseRowFormat = " адресов";

            string strRowFormat = strElseRowFormat;
            string strPrefix = "Занят ";
            string strCurPrefix = "Занято ";
            string strPrefixResult = strCurPrefix;
            // Only this branch switches to the singular prefix; 11 is excluded because it takes
            // the "адресов" form.
            if (str_RowCount.EndsWith("1") && int_RowCount != 11)
            {
                strRowFormat = strOneRowFormat;
                strPrefixResult = strPrefix;
            }
            else
            {
                if (str_RowCount.EndsWith("2") || str_RowCount.EndsWith("3") ||
                    str_RowCount.EndsWith("4"))
                {
                    // The range check keeps 12, 13 and 14 on "адресов", while 2–4 and 22–24 get
                    // "адреса".
                    if (int_RowCount < 5 || int_RowCount > 20)
                    {
                        strRowFormat = strFourRowFormat;
                    }
                }
            }
            toolStripStatusLabel_AddressBusyCount.Text = strPrefixResult + str_RowCount + strRowFormat;
        }
        private void SyncOldTargetAndDGs(object sender)
        {
        }
        // Метод синхронизирует параметры программы с блоком управления
        internal void SynchronWithPS()
        {
            // Drops any bytes already waiting, so the buffer receives only the answer to the "13"
            // request sent next.
            commPort_This.DiscardInBuffer();
            // WriteLine appends the port's NewLine string to the command.
            commPort_This.WriteLine("13");
            int PortInBufferSize = 24;
            byte[] InBuffer = new byte[PortInBufferSize];
            // The wait is 12 ms per expected byte, 24 × 12 = 288 ms, before reading.
            // SerialPort.Read still blocks until at least one byte arrives or ReadTimeout throws;
            // then the title gets no serial number.
            Thread.Sleep(12 * PortInBufferSize);
            // Lets the form process pending window messages before the read, which may block.
            Application.DoEvents();
            try { commPort_This.Read(InBuffer, 0, PortInBufferSize); } catch (System.TimeoutException) { }
            // The buffer is newly allocated, so bytes the read did not fill stay zero and decode
            // to NUL characters. Code page 1251 is the Windows Cyrillic encoding.
            string StrAnswer = Encoding.GetEncoding(1251).GetString(InBuffer);
            if (StrAnswer.StartsWith("ok,"))
            {
                // The serial number is the text between "ok," and the first carriage return. For
                // example, "ok,01234\r\n" gives IndexOf 8, length 5, and "01234". Without a
                // carriage return it runs to the end of the 24-character string, trailing NULs
                // included.
                int index_Of_N = StrAnswer.IndexOf("\r");
                int strlength;
                if (index_Of_N > 0)
                {
                    strlength = index_Of_N - 3;
                }
                else
                {
                    strlength = StrAnswer.Length - 3;
                }
                string StrSerNum = StrAnswer.Substring(3, strlength);
                // Everything from the first "SN=" to the end of the title is replaced, so repeated
                // calls keep a single serial number in the title.
                if (Text.Contains("SN="))
                {
                    Text = Text.Remove(Text.IndexOf("SN=", 0)) + "SN=" + StrSerNum;
                }
                else
                {
                    Text = Text + " SN=" + StrSerNum;
                }
            }
            else
            {
                // Any answer not starting with "ok,", including an all-NUL buffer after a timeout,
                // is shown to the user in an error box.
                ValtevikMsgBoxCall.ShowError("При запросе серийного номера получен ошибочный ответ:" +
                    "\n" + StrAnswer, "Нештатное поведение");
            }
        }
        /// <summary>
        /// Styles a channel toolbar button from its Checked state. Checked gives bold text, the
        /// Event image and the "Отключить" tooltip; unchecked gives regular text, NoEvent and
        /// "Подключить". When the current row is in State A, the checked colour is dark green and
        /// both fonts are underlined. With no current row the button is left unchanged.
        /// </summary>
        private void UpdateBtnStyle(ToolStripButton ChanX)
        {
            Color TxtColorX = Color.Black;
            Font ChanXFntBold = new Font(ChanX.Font, FontStyle.Bold);
            Font ChanXFntReg = new Font(ChanX.Font, FontStyle.Regular);
            PwrSrcDataSet.SystemContentRow CurrRow = GetActualRow();
            if (CurrRow == null) return;
            if (CurrRow.State == "A")
            {
                TxtColorX = Color.DarkGreen;
                ChanXFntBold = new Font(ChanX.Font, FontStyle.Bold | FontStyle.Underline);
                ChanXFntReg = new Font(ChanX.Font, FontStyle.Underline);
            }
            ChanX.ForeColor = (ChanX.Checked ? TxtColorX : Color.Black);
            ChanX.Font = (ChanX.Checked ? ChanXFntBold : ChanXFntReg);
            ChanX.Image = (ChanX.Checked ? Resources.Event : Resources.NoEvent);
            ChanX.ToolTipText = ChanX.Checked ? "Отключить" : "Подключить";
        }
        /// <summary>
        /// Runs with the form disabled, so no other input arrives while the message box and the
        /// device queries run. UpdateAllAlarm then sets the box from the device's answer, so after
        /// the click the box shows the device's setting whatever the user ticked.
        /// </summary>
        private void checkBox1_Click(object sender, EventArgs e)
        {
            Enabled = false;
            ValtevikMsgBoxCall.ShowMessage(str_TestVersionMassage, str_TestVersionTitle);
            UpdateAllAlarm();
            CreateFullDescription(GetActualRow());
            // 0386 and 0389/038A get different model labels; other ProgramIDs leave label_Model
            // unchanged.
            if (ProgID == "0386")
            {
                label_Model.Text = str_SonataDUK2;
            }
            if (ProgID == "0389" || ProgID == "038A")
            {
                label_Model.Text = str_SonataSK4p1;
            }
            Enabled = true;
            Focus();
        }
        /// <summary>
        /// Same sequence as checkBox1_Click, for the channel-2 box.
        /// </summary>
        private void checkBox4_Click(object sender, EventArgs e)
        {
            Enabled = false;
            ValtevikMsgBoxCall.ShowMessage(str_TestVersionMassage, str_TestVersionTitle);
            UpdateAllAlarm();
            CreateFullDescription(GetActualRow());
            if (ProgID == "0386")
            {
                label_Model.Text = str_SonataDUK2;
            }
            if (ProgID == "0389" || ProgID == "038A")
            {
                label_Model.Text = str_SonataSK4p1;
            }
            Enabled = true;
            Focus();
        }
        /// <summary>
        /// Re-reads the two alarm values and the two relay values for the current address and
        /// refreshes all four boxes, as the 0386 branch of CreateStateDescription does. Here the
        /// alarm values are read in any State, so boxes can turn red where that branch would leave
        /// them green.
        /// </summary>
        private void UpdateAllAlarm()
        {
            string AnswerAlarmChan1 = "0", AnswerAlarmChan2 = "0";
            string AnswerRelayUsrCntChan1, AnswerRelayUsrCntChan2;
            string Address = GetActualAddress();
            AnswerCmd("!" + Address + "50", out AnswerAlarmChan1);
            AnswerCmd("!" + Address + "60", out AnswerAlarmChan2);
            AnswerCmd("!" + Address + "70", out AnswerRelayUsrCntChan1);
            AnswerCmd("!" + Address + "80", out AnswerRelayUsrCntChan2);
            // All four answers are parsed before any box changes, so a non-hex or over-long answer
            // throws with the boxes untouched.
            byte Alarm1 = byte.Parse(AnswerAlarmChan1, System.Globalization.NumberStyles.HexNumber);
            byte Alarm2 = byte.Parse(AnswerAlarmChan2, System.Globalization.NumberStyles.HexNumber);
            byte RelayUsrCntChan1 = byte.Parse(AnswerRelayUsrCntChan1, System.Globalization.NumberStyles.HexNumber);
            byte RelayUsrCntChan2 = byte.Parse(AnswerRelayUsrCntChan2, System.Globalization.NumberStyles.HexNumber);
            checkBox1.Checked = ((RelayUsrCntChan1 & 4) == 4);
            checkBox2.Checked = ((RelayUsrCntChan1 & 2) == 2);
            checkBox3.Checked = ((RelayUsrCntChan1 & 1) == 1);
            checkBox4.Checked = ((RelayUsrCntChan2 & 1) == 1);
            UpdateAlarm(checkBox1, Alarm1);
            UpdateAlarm(checkBox2, Alarm1);
            UpdateAlarm(checkBox3, Alarm1);
            UpdateAlarm(checkBox4, Alarm2);
        }
        /// <summary>
        /// Handler for a user change of the channel-1 off box. With the form disabled it shows the
        /// test-version message, re-reads the row of the current address and calls UpdateIsOnline.
        /// The box's new value is not sent to the device from this handler.
        /// </summary>
        private void checkBoxOff1_CheckedChanged(object sender, EventArgs e)
        {
            Enabled = false;
            ValtevikMsgBoxCall.ShowMessage(str_TestVersionMassage, str_TestVersionTitle);
            RefreshRowWithAddress(GetActualRow().Address);
            bool_IsSweet = false;
            UpdateIsOnline();
            Enabled = true;
            Focus();
        }
        /// <summary>
        /// Sends the channel-1 setting as one digit: 0 for off and 1 for on. For Model "8" or
        /// ProgramID 0386/0389/038A, a ticked checkBoxOff1 turns these into 2 and 3, e.g. on plus
        /// the off flag gives "3". Other devices ignore checkBoxOff1.
        /// </summary>
        private void SetStateChan1()
        {
            PwrSrcDataSet.SystemContentRow CurrRow = GetActualRow();
            string ChanOn = checkBoxOn1.Checked ? "1" : "0";
            if (checkBoxOff1.Checked)
            {
                if (CurrRow.Model == "8" || CurrRow.ProgramID == "0386" ||
                    CurrRow.ProgramID == "0389" || CurrRow.ProgramID == "038A")
                {
                    ChanOn = ChanOn == "1" ? "3" : "2";
                }
            }
            // Channel 1 goes through Timbre and channel 2 through Volume, matching the fields
            // CreateStateDescription decodes for each channel. The row is then re-read by address.
            Timbre(CurrRow.Address, ChanOn);
            RefreshRowWithAddress(CurrRow.Address);
            bool_IsSweet = false;
            UpdateIsOnline();
        }
        /// <summary>
        /// Same sequence as checkBoxOff1_CheckedChanged, for channel 2.
        /// </summary>
        private void checkBoxOff2_CheckedChanged(object sender, EventArgs e)
        {
            Enabled = false;
            ValtevikMsgBoxCall.ShowMessage(str_TestVersionMassage, str_TestVersionTitle);
            RefreshRowWithAddress(GetActualRow().Address);
            bool_IsSweet = false;
            UpdateIsOnline();
            Enabled = true;
            Focus();
        }
        /// <summary>
        /// Channel-2 counterpart of SetStateChan1, reading checkBoxOn2 and checkBoxOff2 and sending
        /// through Volume.
        /// </summary>
        private void SetStateChan2()
        {
            PwrSrcDataSet.SystemContentRow CurrRow = GetActualRow();
            string ChanOn = checkBoxOn2.Checked ? "1" : "0";
            if (checkBoxOff2.Checked)
            {
                if (CurrRow.Model == "8" || CurrRow.ProgramID == "0386" ||
                    CurrRow.ProgramID == "0389" || CurrRow.ProgramID == "038A")
                {
                    ChanOn = ChanOn == "1" ? "3" : "2";
                }
            }
            Volume(CurrRow.Address, ChanOn);
            RefreshRowWithAddress(CurrRow.Address);
            bool_IsSweet = false;
            UpdateIsOnline();
        }
        /// <summary>
        /// Same user-change sequence, for the channel-1 on box.
        /// </summary>
        private void checkBoxOn1_CheckedChanged(object sender, EventArgs e)
        {
            Enabled = false;
            ValtevikMsgBoxCall.ShowMessage(str_TestVersionMassage, str_TestVersionTitle);
            RefreshRowWithAddress(GetActualRow().Address);
            bool_IsSweet = false;
            UpdateIsOnline();
            Enabled = true;
            Focus();
        }
        private void checkBoxOn2_CheckedChanged(object sender, EventArgs e)
        {
            Enabled = false;
            ValtevikMsgBoxCall.ShowMessage(str_TestVersionMassage, str_TestVersionTitle);
            RefreshRowWithAddress(GetActualRow().Address);
            bool_IsSweet = false;
            UpdateIsOnline();
            Enabled = true;
            Focus();
        }
        /// <summary>
        /// Sets the box without running its CheckedChanged handler: the handler is removed, the
        /// value set, then the handler added back. Removing a delegate built with new EventHandler
        /// works because delegates to the same method on the same instance compare equal.
        /// </summary>
        private void SetStateOnChanel1Silently(bool IsChecked)
        {
            checkBoxOn1.CheckedChanged -= new EventHandler(checkBoxOn1_CheckedChanged);
            checkBoxOn1.Checked = IsChecked;
            checkBoxOn1.CheckedChanged += new EventHandler(checkBoxOn1_CheckedChanged);
        }
        private void SetStateOnChanel2Silently(bool IsChecked)
        {
            checkBoxOn2.CheckedChanged -= new EventHandler(checkBoxOn2_CheckedChanged);
            checkBoxOn2.Checked = IsChecked;
            checkBoxOn2.CheckedChanged += new EventHandler(checkBoxOn2_CheckedChanged);
        }
        private void SetStateOffChanel1Silently(bool IsChecked)
        {
            checkBoxOff1.CheckedChanged -= new EventHandler(checkBoxOff1_CheckedChanged);
            checkBoxOff1.Checked = IsChecked;
            checkBoxOff1.CheckedChanged += new EventHandler(checkBoxOff1_CheckedChanged);
        }
        private void SetStateOffChanel2Silently(bool IsChecked)
        {
            checkBoxOff2.CheckedChanged -= new EventHandler(checkBoxOff2_CheckedChanged);
            checkBoxOff2.Checked = IsChecked;
            checkBoxOff2.CheckedChanged += new EventHandler(checkBoxOff2_CheckedChanged);
        }

        #region Volume Timbre Раздел
        /// <summary>
        /// Shared handler for the seven Timbre fields. The sender picks the index into the
        /// 7-character CurrTimbre string: 250 maps to 0, and so on through 8 to 5, and R to 6. An
        /// unknown sender keeps index 0. The six fields that have a track bar copy their value to
        /// it first.
        /// </summary>
        private void numericUpDown_TimbreX_ValueChanged(object sender, EventArgs e)
        {
            //Получить новое значение 
            GetActualRow();
            //Собст. UpDown
            NumericUpDown UpDownX = (NumericUpDown) sender;
            //Позиция (индекс) в строке Timbre
            int TimbrePos = 0;
            if (UpDownX.Equals(numericUpDown_Timbre250))
            {
                TimbrePos = 0;
                // The handler is detached around the track-bar update, so this field's
                // ValueChanged cannot re-enter this method meanwhile.
                numericUpDown_Timbre250.ValueChanged -= new EventHandler(numericUpDown_TimbreX_ValueChanged);
                trackBar_Timbre250.Value = (int) numericUpDown_Timbre250.Value;
                numericUpDown_Timbre250.ValueChanged += new EventHandler(numericUpDown_TimbreX_ValueChanged);
            }
            if (UpDownX.Equals(numericUpDown_Timbre500))
            {
                TimbrePos = 1;
                numericUpDown_Timbre500.ValueChanged -= new EventHandler(numericUpDown_TimbreX_ValueChanged);
                trackBar_Timbre500.Value = (int) numericUpDown_Timbre500.Value;
                numericUpDown_Timbre500.ValueChanged += new EventHandler(numericUpDown_TimbreX_ValueChanged);
            }
            if (UpDownX.Equals(numericUpDown_Timbre1))
            {
                TimbrePos = 2;
                numericUpDown_Timbre1.ValueChanged -= new EventHandler(numericUpDown_TimbreX_ValueChanged);
                trackBar_Timbre1.Value = (int) numericUpDown_Timbre1.Value;
                numericUpDown_Timbre1.ValueChanged += new EventHandler(numericUpDown_TimbreX_ValueChanged);
            }
            if (UpDownX.Equals(numericUpDown_Timbre2))
            {
                TimbrePos = 3;
                numericUpDown_Timbre2.ValueChanged -= new EventHandler(numericUpDown_TimbreX_ValueChanged);
                trackBar_Timbre2.Value = (int) numericUpDown_Timbre2.Value;
                numericUpDown_Timbre2.ValueChanged += new EventHandler(numericUpDown_TimbreX_ValueChanged);
            }
            if (UpDownX.Equals(numericUpDown_Timbre4))
            {
                TimbrePos = 4;
                numericUpDown_Timbre4.ValueChanged -= new EventHandler(numericUpDown_TimbreX_ValueChanged);
                trackBar_Timbre4.Value = (int) numericUpDown_Timbre4.Value;
                numericUpDown_Timbre4.ValueChanged += new EventHandler(numericUpDown_TimbreX_ValueChanged);
            }
            if (UpDownX.Equals(numericUpDown_Timbre8))
            {
                TimbrePos = 5;
                numericUpDown_Timbre8.ValueChanged -= new EventHandler(numericUpDown_TimbreX_ValueChanged);
                trackBar_Timbre8.Value = (int) numericUpDown_Timbre8.Value;
                numericUpDown_Timbre8.ValueChanged += new EventHandler(numericUpDown_TimbreX_ValueChanged);
            }
            // TimbreR has no track bar to sync; only its index is set.
            if (UpDownX.Equals(numericUpDown_TimbreR))
            {
                TimbrePos = 6;
            }
            // Colouring happens only for a visible field and a 7-character stored string.
            // Otherwise the colour stays as it was and the save button is not restyled from here.
            if (UpDownX.Visible && pwrSrcDataSet.CurrTimbre.Length == 7)
            {
                // The value is formatted as one upper-case hex digit and compared with the stored
                // character. For example, value 10 gives 'A', which matches a stored 'A' and sets
                // Honeydew. Any difference sets Moccasin, which UpdateVolTimCtrls treats as an
                // unsaved change. Values of 16 or more format to two digits, and only the first is
                // compared.
                if (pwrSrcDataSet.CurrTimbre[TimbrePos] == ((int)UpDownX.Value).ToString("X1")[0])
                { //Если в строке СостТембр. на предыдущей позиции (индексе) совпадает с тек. знач
                    UpDownX.BackColor = Color.Honeydew;
                }
                else
                {//В случае ошибки в записи.... 
                    UpDownX.BackColor = Color.Moccasin;
                }
                UpdateVolTimCtrls();
            }
        }
        /// <summary>
        /// Same check for the single Volume field, comparing the whole one-character CurrVolume
        /// string, e.g. value 7 matches "7".
        /// </summary>
        private void numericUpDown_Volume_ValueChanged(object sender, EventArgs e)
        {
            // The track bar is synced with this handler detached, as for the Timbre fields.
            numericUpDown_Volume.ValueChanged -= new EventHandler(numericUpDown_Volume_ValueChanged);
            trackBar_Volume.Value = (int) numericUpDown_Volume.Value;
            numericUpDown_Volume.ValueChanged += new EventHandler(numericUpDown_Volume_ValueChanged);
            //Получить новое значение 
            GetActualRow();

            if (numericUpDown_Volume.Visible && pwrSrcDataSet.CurrVolume.Length == 1)
            {
                if (pwrSrcDataSet.CurrVolume == ((int) numericUpDown_Volume.Value).ToString("X1"))
                { //Если в строке СостТембр. на предыдущей позиции (индексе) совпадает с тек. знач
                    numericUpDown_Volume.BackColor = Color.Honeydew;
                }
                else
                {//В случае ошибки в записи.... 
                    numericUpDown_Volume.BackColor = Color.Moccasin;
                }
                UpdateVolTimCtrls();
            }
        }
        /// <summary>
        /// Any colour change of a watched field, from the handlers above or elsewhere, restyles the
        /// save button.
        /// </summary>
        private void numericUpDown_VolumeTimbre_BackColorChanged(object sender, EventArgs e)
        {
            UpdateVolTimCtrls();
        }
        /// <summary>
        /// Sets button_Volume to the "save changes" style when at least one field in
        /// listNumericUpDown_VolTim is Moccasin. Otherwise, including when the list is empty, it
        /// uses the "saved settings" style.
        /// </summary>
        private void UpdateVolTimCtrls()
        {
            bool VolTimCmd = false;
            //Проверка элементов управления - подсветка, правка
            foreach (NumericUpDown numericUpDownX in listNumericUpDown_VolTim)
            {
                // Once true, the flag stays true, so a single Moccasin field is enough.
                VolTimCmd = numericUpDownX.BackColor == Color.Moccasin ? true : VolTimCmd;
            }
            //Визуализация
            if (VolTimCmd)
            {//С произведёнными записями
                button_Volume.BackColor = Color.Moccasin;
                button_Volume.ForeColor = Color.Maroon;
                button_Volume.Text = "Сохранить изменения настроек";
                toolTip_PS.SetToolTip(button_Volume, "Сохранить в памяти  ТСЗИ изменённые настройки");
            }
            else
            {//Без записей
                button_Volume.BackColor = Color.Honeydew;
                button_Volume.ForeColor = Color.DarkGreen;
                button_Volume.Text = "Сохранённые настройки";
                toolTip_PS.SetToolTip(button_Volume, "Выше отображены хранящиеся в памяти ТСЗИ настройки");
            }
        }
        #endregion
    }
}

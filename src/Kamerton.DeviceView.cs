/*
 * Turns device replies and the rows of the SystemContent table into what the main form shows for
 * the currently selected address: the model label, the state and alarm text boxes, the
 * noise-generation toolbar button and the state-change group boxes. Most decisions depend on the
 * four-character hex program ID kept in the shared field ProgID. ShowState reloads ProgID from the
 * table row for the current address when the reply is non-zero; the other display methods read the
 * field as it was last set. A second set of helpers manages addresses: choosing the lowest free
 * one, removing duplicates across the table, and turning a grid cell into a linear address, which
 * for certain power-source IDs also queries the output voltage over the serial port. Several
 * methods write the same controls, so the text that ends up on screen depends on which one ran
 * last.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.ServiceProcess;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.CodeDom.Compiler;
using Valtevik.Forms;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Data.Common;
using System.IO.Ports;


namespace Kamerton
{
    public partial class Kamerton: Form
    {
        /// <summary>
        /// Shows a one-character hex state reply for the device at the current address. The
        /// character parses to 0–15, and a non-hex character makes int.Parse throw. Replies of any
        /// other length just show the raw code with the crash alarm. For a non-zero state, ProgID
        /// is reloaded from the single SystemContent row for the address; if there is not exactly
        /// one such row, the method returns without changing anything. State 0 shows the
        /// no-connection text. States 2, 3, 10 and 11 are handled per program ID, and any other
        /// value shows the raw code.
        /// </summary>
        private void ShowState(string str_Response)
        {
            int int_Response;
            DataRow[] dRs = null;
            PwrSrcDataSet.SystemContentRow sCRs = null;

            if (str_Response.Length == 1) // состояние в одном байте, например "2"
            {
                // The address is fetched even for state 0, where it is not used; only the state-10
                // protection branch stores it into CurrAddress.
                string addr = GetActualAddress();//определение текущего адреса для отображения 
                int_Response = int.Parse(str_Response, NumberStyles.HexNumber); // Int возможных состояний может быть любым - устройство же умеет НЕЧТО!
                if (int_Response != 0) // нет устройства, т.е. состояние - пустота, ''
                {
                    // The filter compares Address as text, so addr must be in the same hex string
                    // form that the table stores.
                    dRs = pwrSrcDataSet.SystemContent.Select("Address='" + addr + "'");
                    if (dRs.Length == 1)
                    {
                        sCRs = (PwrSrcDataSet.SystemContentRow)dRs[0];
                        // Alarm holds hex text; int.Parse throws FormatException if it is not
                        // valid hex.
                        int int_Alarm = int.Parse(sCRs.Alarm, NumberStyles.HexNumber);

                        // ProgID is a shared field: every branch below, and also ShowAlarm and
                        // SetAddressInWinControls, read the value set here. For state 0 it is not
                        // reloaded and keeps whatever an earlier call left.
                        ProgID = sCRs.ProgramID;
                    }
                    else return;
                }
                // State 0 does not look at ProgID or touch the labels; only the state text
                // changes.
                if (int_Response == 0) textBox_State.Text = str_NoOnLineState; // связь со всеми устройствами потеряна
                else if (int_Response == 2) // программа не запущена, следовательно, связь установлена, но имеем - ответ=2
                {
                    // State 2: IDs outside this list get the noise-state text. Listed IDs keep
                    // their earlier state text unless the next block changes it.
                    if (!(ProgID == "04A0" ||
                         ProgID == "04A3" ||
                         ProgID == "04A5" ||
                         ProgID == "04A6" ||
                         ProgID == "04A9" ||
                         ProgID == "04AA" ||
                         ProgID == "04AC" ||
                         ProgID == "04AF" ||
                         ProgID == "0493" ||
                         ProgID == "0495" ||
                         ProgID == "0496")) textBox_State.Text = str_NoiseState; // если устройство не отаэ или блок внешних сигналов - сообщить о шуме короче.... ((

                    // Only IDs outside this second list reach the model chain. An ID such as 0493
                    // passes both checks, so it gets its model label and the fixed protection-on
                    // text. 04A0 is excluded by both checks, so it only has its alarm hidden.
                    if (!(ProgID == "02C0" ||
                          ProgID == "02C3" ||
                          ProgID == "02C5" ||
                          ProgID == "02C6" ||
                          ProgID == "0310" ||
                          ProgID == "0313" ||
                          ProgID == "04A0" ||
                          ProgID == "04A6" ||
                          ProgID == "04A3" ||
                          ProgID == "04A9" ||
                          ProgID == "04A5" ||
                          ProgID == "04AA" ||
                          ProgID == "04AC" ||
                          ProgID == "04AF"))
                    {
                        // Model chain for state 2; IDs that match none of these branches keep
                        // their current label.
                        if (ProgID == "041B") { label_Model.Text = str_SonataR3p1Name; textBox_Alarm.Visible = false; } // SONATA-R3.1
                        else if (ProgID == "041D" || ProgID == "041E" || ProgID == "04C0" || ProgID == "04C3") { label_Model.Text = str_SonataR3p1Name; textBox_Alarm.Visible = false; } // SONATA-R3.1
                        else if (ProgID == "0421") { label_Model.Text = str_SonataRK2Name; textBox_Alarm.Visible = false; } // SONATA-RK2
                        else if (ProgID == "0430") { label_Model.Text = str_SonataRS2IRName; textBox_Alarm.Visible = false; } // SONATA-RS2/IR
                        else if (ProgID == "0433") { label_Model.Text = str_SonataRS1IRName; textBox_Alarm.Visible = false; } // SONATA-RS1/IR
                        else if (ProgID == "0435") { label_Model.Text = str_SonataR2Name; textBox_Alarm.Visible = false; } // SONATA-R2
                        else if (ProgID == "0436" || ProgID == "0439" || ProgID == "043A") { label_Model.Text = str_SonataRS3Name; textBox_Alarm.Visible = false; } // SONATA-RS3
                        else if (ProgID == "0493" || ProgID == "0495" || ProgID == "0496") { label_Model.Text = str_SonataSK4p2; textBox_Alarm.Visible = false; textBox_State.Text = "Защита включена"; } // Блок сопряжения с внешними устройствами
                    }
                    // Hides the alarm for every ID in state 2, including IDs the chain above did
                    // not touch.
                    textBox_Alarm.Visible = false;
                }
                else if (int_Response == 3)
                {
                    // State 3: these IDs get a model label and the crash alarm. The list below
                    // shares no ID with this chain, so each ID receives at most one of the two
                    // treatments.
                    if (ProgID == "04A0" || ProgID == "04A6") { label_Model.Text = str_SonataVK4p1; textBox_Alarm.Text = str_CrashAlarm; textBox_Alarm.Visible = true; } // SONATA-VK4.1
                    else if (ProgID == "04A3" || ProgID == "04A9") { label_Model.Text = str_SonataVK4p2; textBox_Alarm.Text = str_CrashAlarm; textBox_Alarm.Visible = true; } // SONATA-VK4.2
                    else if (ProgID == "04A5" || ProgID == "04AA" || ProgID == "04AC") { label_Model.Text = str_SonataVK4p3; if (ProgID == "04AC") { label_Model.Text = str_SonataVK4p3PoE; } textBox_Alarm.Text = str_CrashAlarm; textBox_Alarm.Visible = true; } // SONATA-VK4.3
                    else if (ProgID == "04AF") { label_Model.Text = str_SonataVK5p1; textBox_Alarm.Text = str_CrashAlarm; textBox_Alarm.Visible = true; } // Размыкатель (усовершенствованный)  SONATA-VK5.1
                    else if (ProgID == "0436" || ProgID == "0439" || ProgID == "043A") { label_Model.Text = str_SonataRS3Name; textBox_Alarm.Text = str_CrashAlarm; textBox_Alarm.Visible = true; } // SONATA-RS3

                    // For these IDs, state 3 shows the noise-state text and switches the toolbar
                    // button to its stop-generation form with the AudioNo image.
                    if (ProgID == "0450" ||
                        ProgID == "0453" ||
                        ProgID == "0455" ||
                        ProgID == "0456" ||
                        ProgID == "0459" ||
                        ProgID == "045A" ||
                        ProgID == "045C" ||
                        ProgID == "045F" ||
                        ProgID == "0520" ||
                        ProgID == "0523" ||
                        ProgID == "0525" ||
                        ProgID == "0526" ||
                        ProgID == "0529" ||
                        ProgID == "052A" ||
                        ProgID == "052C" ||
                        ProgID == "0531")
                    {
                        textBox_State.Text = str_NoiseState; // если устройство отаэ - сообщить о тихоаранета!
                        toolStripButton_NnStart.Image = global::Kamerton.Properties.Resources.AudioNo;
                        toolStripButton_NnStart.ToolTipText = "Прекратить генерацию";
                    }
                }
                else if (int_Response == 10) // программа запущена, в состоянии "БЕЗ ГЕНЕРАЦИИ ШУМА", режим отображения ВЕРНУТЬСЯ НАЗАД в режим "ГЕНЕРАЦИЯ ШУМА"!
                {
                    // State 10: the toolbar button is first set to its resume form for every ID;
                    // the protection branch further down overrides the image and tooltip for its
                    // own IDs.
                    toolStripButton_NnStart.Image = global::Kamerton.Properties.Resources.Audio;
                    toolStripButton_NnStart.ToolTipText = "Возобновить генерацию";

                    if (ProgID == "0450" ||
                        ProgID == "0459" ||
                        ProgID == "045F" ||
                        ProgID == "0453" ||
                        ProgID == "045C" ||
                        ProgID == "0455" ||
                        ProgID == "0456" ||
                        ProgID == "045A" ||
                        ProgID == "0520" ||
                        ProgID == "0523" ||
                        ProgID == "0525" ||
                        ProgID == "0526" ||
                        ProgID == "0529" ||
                        ProgID == "052A" ||
                        ProgID == "052C" ||
                        ProgID == "0531") //PAS
                    {
                        // Listed IDs only get the pause text and a hidden alarm; their model label
                        // is left as it was.
                        textBox_State.Text = str_PauseState;
                        textBox_Alarm.Visible = false;
                    } // если устройство отаэ - сообщить о тихоаранета!
                    else if (ProgID == "04A0" || ProgID == "04A6") { label_Model.Text = str_SonataVK4p1; textBox_Alarm.Visible = false; } // SONATA-VK4.1
                    else if (ProgID == "04A3" || ProgID == "04A9") { label_Model.Text = str_SonataVK4p2; textBox_Alarm.Visible = false; } // SONATA-VK4.2
                    else if (ProgID == "04A5" || ProgID == "04AA" || ProgID == "04AC") { label_Model.Text = str_SonataVK4p3; if (ProgID == "04AC") { label_Model.Text = str_SonataVK4p3PoE; } textBox_Alarm.Visible = false; } // SONATA-VK4.3
                    else if (ProgID == "04AF") { label_Model.Text = str_SonataVK5p1; textBox_Alarm.Visible = false; } // Размыкатель (усовершенствованный)  SONATA-VK5.1

                    else if (ProgID == "0436" || ProgID == "0439" || ProgID == "043A" || ProgID == "0493" || ProgID == "0495" || ProgID == "0496")
                    {
                        // Of all the state branches, only this state-10 branch updates
                        // CurrAddress.
                        pwrSrcDataSet.CurrAddress = addr;
                        toolStripButton_NnStart.Image = global::Kamerton.Properties.Resources.Event;
                        toolStripButton_NnStart.ToolTipText = "Включить защиту";

                        // The generic name is written first and then replaced for 0436, 0439 and
                        // 043A, so those three end with the other model name.
                        label_Model.Text = str_SonataSK4p2;
                        if (ProgID == "0436" || ProgID == "0439" || ProgID == "043A") { label_Model.Text = str_SonataRS3Name; } // SONATA-RS3
                        textBox_Alarm.Visible = false;
                        textBox_State.Text = "Защита ОТключена";//таким образом, БСВ и РС сообщают в окне, что их тревога не оповещается
                    }
                }
                else if (int_Response == 11)//нештатное состояние при отключении шумоизлучения
                {
                    // State 11: the pause text and the technology alarm are shown first as
                    // defaults. The chain below replaces the alarm text with the crash text for
                    // the model IDs it lists, and the two later blocks restate the defaults for
                    // their own IDs.
                    textBox_State.Text = str_PauseState;//отображаем состояние - пауза
                    textBox_Alarm.Text = str_TechnologyAlarm;//отображаем нештатное состояние
                    textBox_Alarm.Visible = true; 

                    // For each ID in this chain the default technology alarm is replaced with the
                    // crash text, and the model label is set as well.
                    if (ProgID == "04A0" || ProgID == "04A6") { label_Model.Text = str_SonataVK4p1; textBox_Alarm.Text = str_CrashAlarm; textBox_Alarm.Visible = true; } // SONATA-VK4.1
                    else if (ProgID == "04A3" || ProgID == "04A9") { label_Model.Text = str_SonataVK4p2; textBox_Alarm.Text = str_CrashAlarm; textBox_Alarm.Visible = true; } // SONATA-VK4.2
                    else if (ProgID == "04A5" || ProgID == "04AA" || ProgID == "04AC") { label_Model.Text = str_SonataVK4p3; if (ProgID == "04AC") { label_Model.Text = str_SonataVK4p3PoE; } textBox_Alarm.Text = str_CrashAlarm; textBox_Alarm.Visible = true; } // SONATA-VK4.3
                    else if (ProgID == "04AF") { label_Model.Text = str_SonataVK5p1; textBox_Alarm.Text = str_CrashAlarm; textBox_Alarm.Visible = true; } // Размыкатель (усовершенствованный)  SONATA-VK5.1

                    else if (ProgID == "03C2" || ProgID == "03C4") { label_Model.Text = str_DUP2Name; textBox_Alarm.Text = str_CrashAlarm; textBox_Alarm.Visible = true; } // Проводной пульт ДУ-П2
                    else if (ProgID == "03C7" || ProgID == "03C8") { label_Model.Text = str_SonataDU4p1; textBox_Alarm.Text = str_CrashAlarm; textBox_Alarm.Visible = true; } // Пульт управления "Соната-ДУ4.1" (комплекс)
                    else if (ProgID == "0471") { label_Model.Text = str_SonataDU4p2; textBox_Alarm.Text = str_CrashAlarm; textBox_Alarm.Visible = true; } // Пульт управления ДУ4.2 (не должен быть в комплексе!)
                    else if (ProgID == "03C1" || ProgID == "03CB" || ProgID == "03CE") { label_Model.Text = str_SonataDU4p3; textBox_Alarm.Text = str_CrashAlarm; textBox_Alarm.Visible = true; } // Пульт управления "Соната-ДУ4.3" (комплекс)
                    else if (ProgID == "03CD") { label_Model.Text = str_SonataDU4p4; textBox_Alarm.Text = str_CrashAlarm; textBox_Alarm.Visible = true; } // Пульт управления "Соната-ДУ4.4" (комплекс)

                    else if (ProgID == "0487" || ProgID == "0488" || ProgID == "048B" || ProgID == "048D" || ProgID == "0551" || ProgID == "0557" || ProgID == "0591") { label_Model.Text = str_SonataIP4p1; textBox_Alarm.Text = str_CrashAlarm; textBox_Alarm.Visible = true; } // Источник питания "Соната-ИП4.1"
                    else if (ProgID == "046A" || ProgID == "046C" || ProgID == "0552" || ProgID == "0558" || ProgID == "05A1") { label_Model.Text = str_SonataIP4p2; textBox_Alarm.Text = str_CrashAlarm; textBox_Alarm.Visible = true; } // Источник питания "Соната-ИП4.2"
                    else if (ProgID == "0510" || ProgID == "0513" || ProgID == "0515" || ProgID == "0554" || ProgID == "055B" || ProgID == "05B0") { label_Model.Text = str_SonataIP4p3; textBox_Alarm.Text = str_CrashAlarm; textBox_Alarm.Visible = true; } // Источник питания "Соната-ИП4.3"

                    else if (ProgID == "0540" || ProgID == "0543") { label_Model.Text = str_SonataDU4p3; textBox_Alarm.Text = str_CrashAlarm; textBox_Alarm.Visible = true; } // Пульт управления "Соната-ДУ4.3" (комплекс)

                    // These IDs are not in the chain above, so they still hold the defaults; this
                    // block restates them and then adjusts the button and the label.
                    if (ProgID == "0436" || ProgID == "0439" || ProgID == "043A" || ProgID == "0493" || ProgID == "0495" || ProgID == "0496")
                    {
                        textBox_State.Text = str_PauseState;//отображаем состояние - пауза
                        textBox_Alarm.Text = str_TechnologyAlarm;//отображаем нештатное состояние
                        textBox_Alarm.Visible = true;

                        // Only the three interface-block IDs get the enable-protection button
                        // form; 0436, 0439 and 043A only get their label.
                        if (ProgID == "0493" || ProgID == "0495" || ProgID == "0496")
                        {
                            toolStripButton_NnStart.Image = global::Kamerton.Properties.Resources.Event;
                            toolStripButton_NnStart.ToolTipText = "Включить защиту";
                        }
                        if (ProgID == "0436" || ProgID == "0439" || ProgID == "043A") { label_Model.Text = str_SonataRS3Name; } // SONATA-RS3

                    }
                    // Listed IDs get the pause text, the technology alarm and the
                    // resume-generation button.
                    if (ProgID == "0450" ||
                        ProgID == "0453" ||
                        ProgID == "0455" ||
                        ProgID == "0456" ||
                        ProgID == "0459" ||
                        ProgID == "045A" ||
                        ProgID == "045C" ||
                        ProgID == "045F" ||
                        ProgID == "0520" ||
                        ProgID == "0523" ||
                        ProgID == "0525" ||
                        ProgID == "0526" ||
                        ProgID == "0529" ||
                        ProgID == "052A" ||
                        ProgID == "052C" ||
                        ProgID == "0531")
                    {
                        textBox_State.Text = str_PauseState;//отображаем состояние - пауза
                        textBox_Alarm.Text = str_TechnologyAlarm;//отображаем нештатное состояние
                        textBox_Alarm.Visible = true;

                        toolStripButton_NnStart.Image = global::Kamerton.Properties.Resources.Audio;
                        toolStripButton_NnStart.ToolTipText = "Возобновить генерацию";
                    } // если устройство отаэ - сообщить о тихоаранета!
                }
                else
                {
                    // Values 1, 4–9 and 12–15 end here with the raw code and the crash alarm.
                    textBox_State.Text = "Код=" + str_Response; textBox_Alarm.Text = str_CrashAlarm; textBox_Alarm.Visible = true;
                }
            }
            else
            {
                // A reply longer than one character, or an empty one, is shown raw with the crash
                // alarm.
                textBox_State.Text = "Код=" + str_Response;
                textBox_Alarm.Text = str_CrashAlarm;
                textBox_Alarm.Visible = true;
            }
        }

        /// <summary>
        /// Refreshes the alarm and state text from the stored row for the current address and the
        /// two channel toggle buttons. A row State of "A" shows the crash alarm with a no-voltage
        /// suffix; any other value hides the alarm. The state text follows the four check
        /// combinations: both channels on, only channel 1, only channel 2, or none. Both buttons
        /// are then restyled through UpdateBtnStyle.
        /// </summary>
        private void SyncChanXAndState()
        {
            PwrSrcDataSet.SystemContentRow sCr = GetActualRow();
            if (sCr.State == "A")
            { //если обнаружено отсутствие 220В
                textBox_Alarm.Text = str_CrashAlarm + " Нет напряжения";
                textBox_Alarm.Visible = true;
            }
            else { textBox_Alarm.Visible = false; }

            if (toolStripButton_Chanel1.Checked && toolStripButton_Chanel2.Checked) textBox_State.Text = str_PowerOnState;
            else if (toolStripButton_Chanel1.Checked && !toolStripButton_Chanel2.Checked) textBox_State.Text = str_Chan1OnState;
            else if (!toolStripButton_Chanel1.Checked && toolStripButton_Chanel2.Checked) textBox_State.Text = str_Chan2OnState;
            else textBox_State.Text = str_PowerOffState;

            UpdateBtnStyle(toolStripButton_Chanel1);
            UpdateBtnStyle(toolStripButton_Chanel2);
        }



        /// <summary>
        /// Shows a one-character hex alarm reply. The alarm box is made visible in maroon before
        /// decoding, so every non-zero value leaves it shown unless code 1 hides it for a listed
        /// ID. Codes 2 and 3 have fixed texts, and other values show the raw code. For the six IDs
        /// in the second block the generic result is then overwritten. Replies of any other length
        /// only change the text and leave the box's visibility and colour as they were.
        /// </summary>
        private void ShowAlarm(string str_Response)
        {
            if (str_Response.Length == 1) // аварии кодируются в одном байте, например "9"
            {
                textBox_Alarm.Visible = true;
                textBox_Alarm.ForeColor = Color.Maroon;

                // Range 0–15; a non-hex character throws FormatException.
                int int_Response = int.Parse(str_Response, NumberStyles.HexNumber);
                if (int_Response == 0) textBox_Alarm.Visible = false;
                else if (int_Response == 1)
                {

                    // Code 1 hides the alarm for these IDs; every other ID shows the technology
                    // alarm text.
                    if (ProgID == "04A0" ||
                        ProgID == "04A3" ||
                        ProgID == "04A5" ||
                        ProgID == "04A6" ||
                        ProgID == "04A9" ||
                        ProgID == "04AA" ||
                        ProgID == "04AC" ||
                        ProgID == "04AF" ||
                        ProgID == "03C1" ||
                        ProgID == "03C2" ||
                        ProgID == "03C4" ||
                        ProgID == "03C7" ||
                        ProgID == "03C8" ||
                        ProgID == "0471" ||
                        ProgID == "03CB" ||
                        ProgID == "03CD" ||
                        ProgID == "03CE" ||

                        ProgID == "0487" ||
                        ProgID == "0488" ||
                        ProgID == "048B" ||
                        ProgID == "048D" ||
                        ProgID == "046A" ||
                        ProgID == "046C" ||

                        ProgID == "0510" ||
                        ProgID == "0513" ||
                        ProgID == "0515" ||

                        ProgID == "0540" ||
                        ProgID == "0543" ||

                        ProgID == "0551" ||
                        ProgID == "0552" ||
                        ProgID == "0554" ||
                        ProgID == "0557" ||
                        ProgID == "0558" ||
                        ProgID == "055B" ||
                        ProgID == "0591" ||
                        ProgID == "05A1" ||
                        ProgID == "05B0"
                       ) { this.textBox_Alarm.Visible = false; }
                    else textBox_Alarm.Text = str_TechnologyAlarm;
                }
                else if (int_Response == 2) textBox_Alarm.Text = "Режим тревоги";
                else if (int_Response == 3) textBox_Alarm.Text = "Возможен сбой";
                else textBox_Alarm.Text = "АВАРИЯ! Код=" + str_Response;

                // For these IDs the texts for 6, 10, 12 and 14 combine those for 2, 4 and 8. For
                // example, 10 = 2 + 8 gives the generator-plus-overheat text, but only when the
                // model label equals str_SonataRS2IRName; otherwise it gives the crash text. Odd
                // values other than 1 fall to the unknown-state text.
                if (ProgID == "02C0" ||
                    ProgID == "02C3" ||
                    ProgID == "02C5" ||
                    ProgID == "02C6" ||
                    ProgID == "0310" ||
                    ProgID == "0313") // аварии кодируются в одном байте, например "0xA"
                {
                    if (int_Response == 0) textBox_Alarm.Visible = false;
                    else if (int_Response == 1)
                    {
                        // Code 1 compares the model label with str_UnknowModel, so the result
                        // depends on what an earlier call wrote to that label.
                        if (label_Model.Text == str_UnknowModel) { textBox_Alarm.Text = str_NoConnectionAlarmMess; }
                        else textBox_Alarm.Text = str_CrashAlarm;
                    }
                    else if (int_Response == 2) { if (label_Model.Text == str_SonataRS2IRName) textBox_Alarm.Text = "Неисправен генератор"; else textBox_Alarm.Text = str_CrashAlarm; }
                    else if (int_Response == 4) { if (label_Model.Text == str_SonataRS2IRName) textBox_Alarm.Text = "Неисправен вентилятор"; else textBox_Alarm.Text = str_CrashAlarm; }
                    else if (int_Response == 6) { if (label_Model.Text == str_SonataRS2IRName) textBox_Alarm.Text = "Неисправны генератор и вентилятор"; else textBox_Alarm.Text = str_CrashAlarm; }
                    else if (int_Response == 8) { if (label_Model.Text == str_SonataRS2IRName) textBox_Alarm.Text = "Перегрев устройства"; else textBox_Alarm.Text = str_CrashAlarm; }
                    else if (int_Response == 10) { if (label_Model.Text == str_SonataRS2IRName) textBox_Alarm.Text = "Неисправен генератор, перегрев"; else textBox_Alarm.Text = str_CrashAlarm; }
                    else if (int_Response == 12) { if (label_Model.Text == str_SonataRS2IRName) textBox_Alarm.Text = "Неисправен вентилятор, перегрев"; else textBox_Alarm.Text = str_CrashAlarm; }
                    else if (int_Response == 14) { if (label_Model.Text == str_SonataRS2IRName) textBox_Alarm.Text = "Неисправны генератор и вентилятор, перегрев"; else textBox_Alarm.Text = str_CrashAlarm; }
                    else textBox_Alarm.Text = "Неизвестное аварийное состояние!";
                }

            }
            else textBox_Alarm.Text = "Код=" + str_Response;
        }



        /// <summary>
        /// Sets the model label from the program ID. CurrAddress is updated before any branch, so
        /// it changes even when a known ID returns early. Known IDs map to fixed name strings. Any
        /// other ID, including an empty one, falls through to CreateModelDescription with the
        /// dataset's current row.
        /// </summary>
        private void ShowModel(string str_Response, string str_ProgramID)
        {
            pwrSrcDataSet.CurrAddress = GetActualAddress();
            if (str_ProgramID == "0389" || str_ProgramID == "038A") { label_Model.Text = str_SonataSK4p1; return; }
            else if (str_ProgramID == "041B" || str_ProgramID == "041D" || str_ProgramID == "041E" || str_ProgramID == "04C0" || str_ProgramID == "04C3") { label_Model.Text = str_SonataR3p1Name; return; }
            else if (str_ProgramID == "0421") { label_Model.Text = str_SonataRK2Name; return; }
            else if (str_ProgramID == "0435") { label_Model.Text = str_SonataR2Name; return; } // SONATA-R2
            else if (str_ProgramID == "0436" || str_ProgramID == "0439" || str_ProgramID == "043A") { label_Model.Text = str_SonataRS3Name; return; } // SONATA-RS3
            else if (str_ProgramID == "0493" || str_ProgramID == "0495" || str_ProgramID == "0496") { label_Model.Text = str_SonataSK4p2; return; }
            else if (str_ProgramID == "04A0" || str_ProgramID == "04A6") { label_Model.Text = str_SonataVK4p1; return; } // SONATA-VK4.1
            else if (str_ProgramID == "04A3" || str_ProgramID == "04A9") { label_Model.Text = str_SonataVK4p2; return; } // SONATA-VK4.2
            else if (str_ProgramID == "04A5" || str_ProgramID == "04AA") { label_Model.Text = str_SonataVK4p3; return; } // SONATA-VK4.3
            else if (str_ProgramID == "04AC") { label_Model.Text = str_SonataVK4p3PoE; return; } // SONATA-VK4.3-PoE
            else if (str_ProgramID == "04AF") { label_Model.Text = str_SonataVK5p1; return; } // Размыкатель (усовершенствованный)  SONATA-VK5.1
            else label_Model.Text = CreateModelDescription(pwrSrcDataSet.CurrRow);//здесь определяется природное - "прошивка отсутствует" - как бы не на что отвечать!
        }


        /// <summary>
        /// Returns Mod, and shows it on the model label, only when ID is in the list below; for any
        /// other ID both the label and the result become str_3Q. For example, 0487 is not listed,
        /// so it gets str_3Q whatever Mod holds.
        /// </summary>
        private string ConvertModNum2ModName(string Mod, string ID)
        {
            string ret = str_3Q;
            if (ID == "0389" ||
                ID == "038A" ||
                ID == "041B" ||
                ID == "041D" ||
                ID == "041E" ||
                ID == "04C0" ||
                ID == "04C3" ||
                ID == "0436" ||
                ID == "0439" ||
                ID == "043A" ||
                ID == "0450" ||
                ID == "0459" ||
                ID == "045F" ||
                ID == "0453" ||
                ID == "045C" ||
                ID == "0455" ||
                ID == "0456" ||
                ID == "045A" ||
                ID == "0531" ||
                ID == "04A0" ||
                ID == "04A6" ||
                ID == "04A3" ||
                ID == "04A9" ||
                ID == "04A5" ||
                ID == "04AA" ||
                ID == "04AC" ||
                ID == "04AF" ||
                ID == "0520" ||
                ID == "0523" ||
                ID == "0529" ||
                ID == "052A" ||
                ID == "052C" ||
                ID == "0525" ||
                ID == "0526" ||

                ID == "0493" ||
                ID == "0495" ||
                ID == "0496"
               )
            { ret = Mod; }
            // The label is written here as a side effect, so a caller that only wants the name
            // still changes the form.
            label_Model.Text = ret;
            return ret;
        }

        /// <summary>
        /// Returns the lowest address not used by any SystemContent row, or 256 when none is left.
        /// Candidates are 1–255 without the block 144–159, which leaves 239 values; stored
        /// addresses are hex text and are parsed before they are compared. Example: rows "01", "02"
        /// and "05" remove 1, 2 and 5, so the result is 3. With more than 254 rows an error box is
        /// shown and 256 is returned without scanning.
        /// </summary>
        private int GetMinFreeAddress()
        {
            // Committing pending edits first removes rows marked as deleted, so the Select below
            // works on the settled table.
            pwrSrcDataSet.SystemContent.AcceptChanges(); //<-- ОБЯЗАТЕЛЬНО! т.к. далее работаем с этой таблицей...
            int int_Ret = 1; /* если таблица пуста --> вернуть 1 (использовать 0 - valid, но неудобный (пользователи говорят - Неправильный) адрес) */
            // An empty filter selects all current rows. Sorting by Address does not change the
            // result, since every row is checked.
            DataRow[] drs = pwrSrcDataSet.SystemContent.Select("", "Address");
            if (drs == null || drs.Length == 0) int_Ret = 1;
            else if (drs.Length > 254)
            {
                ValtevikMsgBoxCall.ShowError("В журнале состояния зарегистрировано " + drs.Length + " занятых адресов!" + 
                        "\nДолжно быть не более 254.", "Критическое состояние системы"); 
                // 256 lies outside 0–255 and is the value returned when no address can be offered.
                int_Ret = 256;
            }
            else
            {
                List<int> ListFreeAddrs = new List<int>();
                int i;
                for (i = 0; i < 256; i++)        // заполняем все адреса
                {
                    if (i > 0)
                    {
                        // Address 0 is skipped by the i > 0 test, and 144–159 by this one.
                        if (i < 144 || i > 159)         // кроме служебных
                            ListFreeAddrs.Add(i);
                    }
                }
                foreach (DataRow dr in drs)        // бежим по всем занятым адресом ...
                {
                    // A non-hex Address throws FormatException. Duplicate addresses are harmless:
                    // by the second occurrence the address is no longer in the list, so it is
                    // skipped.
                    int int_Addr = int.Parse(dr["Address"].ToString(), NumberStyles.HexNumber);
                    if (ListFreeAddrs.Contains(int_Addr))        // ...и выкалываем этот адрес из списка свободных
                    {
                        int j = ListFreeAddrs.IndexOf(int_Addr);
                        ListFreeAddrs.RemoveAt(j);
                    }
                }
                // The list was built in ascending order and removals keep that order, so its first
                // entry is the smallest free address.
                if (ListFreeAddrs.Count > 0) int_Ret = ListFreeAddrs[0];
                else int_Ret = 256;
            }
            return int_Ret;
        }

        /// <summary>
        /// Removes duplicate addresses across the device table while a NonDuplication window is
        /// shown. The cancel flag is cleared before the window opens and checked after each
        /// address. Addresses are first copied into a list, so the loop does not enumerate the
        /// table rows while RandomizeWithShiftingAddressesToFree may change them. The loop stops at
        /// the first false result or on cancel; in either case changes are then committed and the
        /// window is closed.
        /// </summary>
        private void NonDblAddressCore()
        {
            NonDuplicationIsCancel = false;
            NonDuplication nD = new NonDuplication();
            nD.Show(this);
            WhichAddressIsBusy();
            // непрерывно избавляем от дублированя во всей таблице устройств, пока не достигнем пустых адресов и выйдем из цикла
            List<string> listWithUsedAdresses = new List<string>(pwrSrcDataSet.SystemContent.Rows.Count);
            foreach (PwrSrcDataSet.SystemContentRow tr in pwrSrcDataSet.SystemContent.Rows)
            {
                listWithUsedAdresses.Add(tr.Address);
            }
            foreach (string addr in listWithUsedAdresses)
            {
                if (!(RandomizeWithShiftingAddressesToFree(addr, true)) || NonDuplicationIsCancel) break; //если в новом имеется старый или недостаточно пустых мест:
                // Refreshing after each address keeps the grid in step with the table while the
                // loop runs.
                dataGridView_CustAddresses.Refresh();
            }

            // This commit also runs after a break, so a cancelled pass keeps the changes made up
            // to that point.
            pwrSrcDataSet.SystemContent.AcceptChanges();//<-- ОБЯЗАТЕЛЬНО! завершим транзакцию Обновлением tableAdapter-а из DataSet-а.
            pwrSrcDataSet.AcceptChanges();
            nD.Close();
        }

        // Вытаскивает и делает видимым адрес с окошка dataGridView
        private void SetAddressInWinControls(DataGridView dGV)
        {
            // Nothing is read from a hidden grid.
            if (!dGV.Visible) return;

            bool_IsSweet = false;
            int int_Row, int_Col, int_Address;
            int_Row = dGV.CurrentCellAddress.Y; int_Col = dGV.CurrentCellAddress.X;
            // The top-left cell, address 0, maps to 1 instead, which matches GetMinFreeAddress
            // never offering 0.
            if (int_Row > 0 || int_Col > 0) //ненулевые адреса
            {
                // The grid holds 16 addresses per row; for example, row 2, column 5 gives 5 + 16 ×
                // 2 = 37.
                int_Address = int_Col + 16 * int_Row; //перевод строковой нумерации в линейную
                Address = int_Address;
            }
            else { Address = 1; }

            // These are the IDs that CreateClassDescriptionByID places under the three
            // power-source classes, whose models can report an output voltage.
            bool bool_IsModelWithIP4_Part = ProgID == "046A" || ProgID == "046C" || ProgID == "0487" || ProgID == "0488" ||
                    ProgID == "048B" || ProgID == "048D" || ProgID == "0510" || ProgID == "0513" || ProgID == "0515"
                    || ProgID == "0551" ||
                        ProgID == "0552" ||
                        ProgID == "0554" ||
                        ProgID == "0557" ||
                        ProgID == "0558" ||
                        ProgID == "055B" ||
                        ProgID == "0591" ||
                        ProgID == "05A1" ||
                        ProgID == "05B0"
                ;
            // The voltage label is shown only for those IDs and only when the class label lacks
            // the no-device text; the serial query runs only when the label is shown.
            label_IP4OutVoltage.Visible = bool_IsModelWithIP4_Part && !label_DeviceClass.Text.Contains("нет устройств");
            if (label_IP4OutVoltage.Visible)
            {
                getIP4OutVoltage();
                iP4Custom();
            }
        }

        /// <summary>
        /// Asks the device on the serial port for its output voltage and puts the value on the
        /// voltage label. Stale input is discarded first, so the read sees only the new reply. A
        /// valid reply starts with "ok,", and the text after it up to the next comma is the value;
        /// for example, "ok,12.5,..." shows 12.5. Any other reply, including an all-zero buffer
        /// after a timeout, is reported in an error box.
        /// </summary>
        private void getIP4OutVoltage()
        {
            commPort_This.DiscardInBuffer();
            // WriteLine appends the port's NewLine string to the command.
            commPort_This.WriteLine("3F");
            const int size = 16;
            byte[] buffer = new byte[size];
            // The wait scales with the buffer size at 12 ms per byte, which is 192 ms for 16
            // bytes.
            Thread.Sleep(12 * size /*ms*/); //это на завязку - проверка выхода файла или работы событий операционной системы
            // Pumps pending window messages after the blocking sleep so the form keeps redrawing.
            System.Windows.Forms.Application.DoEvents();
            // Read returns as soon as some bytes are available, and the count it returns is not
            // kept. Bytes that do not arrive stay zero and decode as '\0' characters. If nothing
            // arrives, Read waits up to the port's ReadTimeout and the zero buffer is reported.
            try { commPort_This.Read(buffer, 0, size); } catch (System.TimeoutException) { }
            // Code page 1251 decodes all 16 bytes, so unfilled zero bytes become '\0' characters
            // at the end of the string.
            string str_Answer = Encoding.GetEncoding(1251).GetString(buffer);
            if (str_Answer.StartsWith("ok,"))
            {
                int pos = str_Answer.IndexOf(",", 3); //может быть до 999999 с точкой
                // With no second comma, the value runs to the end of the buffer and keeps any
                // trailing '\0' characters.
                string volt = str_Answer.Substring(3, pos > 0 ? pos - 3 : str_Answer.Length - 3);
                label_IP4OutVoltage.Text = "Напряжение на выходном разъёме " + volt + " В";
            }
            else
            {
                ValtevikMsgBoxCall.ShowError("При запросе напряжения на выходном разъёме получен ошибочный ответ:\n" + str_Answer, "Нештатное поведение");
            }
        }

        private void SetAddressInNumUpDown(int int_Address)
        {
            Address = int_Address;
        }

        // Подсвечивает нужную ячейку dataGridView'а (чтобы видно было, откуда информацию берём)
        private void SetCurrentCell(DataGridView dGV, int int_Col, int int_Row)
        {
            // The cell is moved only when the grid already has a current cell and is visible;
            // indices outside the grid throw ArgumentOutOfRangeException.
            if (dGV.CurrentCell != null && dGV.Visible == true)
                dGV.CurrentCell = dGV.Rows[int_Row].Cells[int_Col];
        }

        /// <summary>
        /// Returns the class text for a program ID and sets the state-change group boxes to match.
        /// IDs shorter than four characters are left-padded with zeros, so "4A0" becomes "04A0" and
        /// an empty ID becomes "0000", the no-device case. Longer IDs are used as given and fall to
        /// the default text with the ID appended.
        /// </summary>
        private string CreateClassDescriptionByID(string DeviceID)
        {

            if (DeviceID.Length == 0) DeviceID = "0000";
            else if (DeviceID.Length == 1) DeviceID = "000" + DeviceID;
            else if (DeviceID.Length == 2) DeviceID = "00" + DeviceID;
            else if (DeviceID.Length == 3) DeviceID = "0" + DeviceID;

            // Both channel buttons and the channel-2 group are hidden up front. Only the 0525 case
            // can show the group again, and nothing in this method shows the buttons.
            toolStripButton_Chanel1.Visible = false; toolStripButton_Chanel2.Visible = false; groupBox_ControlCanalN2.Visible = false;
            string ret;
            switch (DeviceID)
            {
                case "0000":
                    ret = "По этому адресу нет устройств.";
                    groupBox_StateChange.Visible = false; groupBox_ControlCanalN2.Visible = false;
                    break;
                case "0389":
                case "038A":
                    // The no-device test reads label_DeviceClass as it is currently displayed, not
                    // the text this call returns.
                    ret = str_SonataDUK2Class; if (label_DeviceClass.Text.Contains("По этому адресу нет устройств")) { groupBox_StateChange.Visible = false; } else { groupBox_StateChange.Visible = true; }
                    break;
                case "04A0":
                case "04A6":
                case "04AF": // Размыкатель (усовершенствованный)  SONATA-VK5.1
                    ret = "Размыкатель";
                    if (!(label_DeviceClass.Text.Contains("По этому адресу нет устройств"))) { groupBox_StateChange.Visible = true; } else { groupBox_StateChange.Visible = false; }
                    break;
                case "04A3":
                case "04A9":
                    ret = "Размыкатель слаботочной линии";
                    if (!(label_DeviceClass.Text.Contains("По этому адресу нет устройств"))) { groupBox_StateChange.Visible = true; } else { groupBox_StateChange.Visible = false; }
                    break;
                case "04A5":
                case "04AA":
                case "04AC":
                    ret = "Размыкатель линии Ethernet";
                    if (!(label_DeviceClass.Text.Contains("По этому адресу нет устройств"))) { groupBox_StateChange.Visible = true; } else { groupBox_StateChange.Visible = false; }
                    break;
                case "03C2":
                case "03C4":
                    ret = "Проводной пульт ДУ-П2";
                    if (!(label_DeviceClass.Text.Contains("По этому адресу нет устройств"))) { groupBox_StateChange.Visible = true; } else { groupBox_StateChange.Visible = false; }
                    break;
                case "03C7":
                case "03C8":
                    ret = "Пульт управления \"Соната-ДУ4.1\" (комплекс)"; groupBox_StateChange.Visible = false;
                    break;
                case "03C1":
                case "03CB":
                case "03CE":
                    ret = "Пульт управления \"Соната-ДУ4.3\" (комплекс)"; groupBox_StateChange.Visible = false;
                    break;
                case "03CD":
                    ret = "Пульт управления \"Соната-ДУ4.4\" (комплекс)"; groupBox_StateChange.Visible = false;
                    break;
                case "0471":
                    ret = "Пульт управления ДУ4.2 (не должен быть в комплексе!)"; groupBox_StateChange.Visible = false;
                    break;
                case "041B":
                case "041D":
                case "041E":
                case "04C0":
                case "04C3":
                case "0436":
                case "0439":
                case "043A":
                    ret = "САЗИ от утечки за счёт ПЭМИН"; if (!(label_DeviceClass.Text.Contains("По этому адресу нет устройств"))) { groupBox_StateChange.Visible = true; } else { groupBox_StateChange.Visible = false; }
                    break;
                case "0450":
                case "0453":
                case "0459":
                case "045C":
                case "045F":
                case "0520":
                case "0523":
                case "0525":
                case "0529":
                case "052A":
                case "052C":
                    ret = "Активный вибровозбудитель шума";
                    if (!(label_DeviceClass.Text.Contains("По этому адресу нет устройств"))) { groupBox_StateChange.Visible = true; } else { groupBox_StateChange.Visible = false; }
                    // The channel-2 group appears only for 0525, and only when the state-change
                    // group is shown.
                    groupBox_ControlCanalN2.Visible = DeviceID == "0525" && groupBox_StateChange.Visible;
                    break;
                case "0526":
                    ret = "Активный акустовозбудитель шума";
                    if (!(label_DeviceClass.Text.Contains("По этому адресу нет устройств"))) { groupBox_StateChange.Visible = true; } else { groupBox_StateChange.Visible = false; }
                    break;
                case "0455":
                case "0456":
                case "045A":
                case "0531":
                    ret = "Активный акустический излучатель шума";
                    if (!(label_DeviceClass.Text.Contains("По этому адресу нет устройств"))) { groupBox_StateChange.Visible = true; } else { groupBox_StateChange.Visible = false; }
                    break;
                case "0487":
                case "0488":
                case "048B":
                case "048D":
                case "0551":
                case "0557":
                case "0591":
                    ret = "Источник питания \"Соната-ИП4.1\"";
                    // Power-source and control-panel classes always hide the state-change group.
                    groupBox_StateChange.Visible = false;
                    break;
                case "046A":
                case "046C":
                case "0552":
                case "0558":
                case "05A1":
                    ret = "Источник питания \"Соната-ИП4.2\"";
                    groupBox_StateChange.Visible = false;
                    break;
                case "0493":
                case "0495":
                case "0496":
                    ret = "Блок сопряжения с внешними устройствами";
                    if (!(label_DeviceClass.Text.Contains("По этому адресу нет устройств"))) { groupBox_StateChange.Visible = true; } else { groupBox_StateChange.Visible = false; }
                    break;
                case "0510":
                case "0513":
                case "0515":
                case "0554":
                case "055B":
                case "05B0":
                    ret = "Источник питания \"Соната-ИП4.3\""; groupBox_StateChange.Visible = false;
                    break;
                case "0540":
                case "0543":
                    ret = "Пульт управления \"Соната-ДУ4.3\" (комплекс)";
                    groupBox_StateChange.Visible = false;
                    break;
                default:
                    // Unknown IDs also hide the state-change group and put the padded ID into the
                    // returned text.
                    ret = "Не определён! ID=" + DeviceID.ToString();
                    groupBox_StateChange.Visible = false;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Shows exactly one of the two pictures: the open one when IsOpen is true, the closed one
        /// otherwise.
        /// </summary>
        private void PictBoxesHideShow(bool IsOpen)
        {
            pictureBox_Open.Visible = IsOpen; pictureBox_Close.Visible = !IsOpen;
        }
    }

}

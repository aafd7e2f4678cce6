/*
 * Shows a device's network settings in a tool window and fills it by querying the device over the
 * shared port Kamerton.commPort_This. Each query sends a short command string, waits, then takes
 * the reply text from str_Received and accepts it only when it starts with "ok,". NetParamRead
 * sends "27" and parses a DHCP flag, a MAC address and four dotted IPv4 addresses into the
 * controls, then sends "59" for the NBNS name. UpdateFlagCtrlEthernet sends "79" on load and after
 * each click on the Ethernet-enable box. The write, reset and enable actions send nothing to the
 * device and only show a test-version notice.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace Kamerton
{
    /// <summary>
    /// Form whose sixteen NumericUpDown fields make four rows of four octets: device address (sip),
    /// gateway (gwip), subnet mask (sn) and DNS server (dns). InitializeComponent caps each field
    /// at 255 and starts it at 192.
    /// </summary>
    public class Ethernet : Form
    {
        private IContainer components;
        private Button button_Reset;
        private GroupBox groupBox_Params;

        private Button button_Write;
        private GroupBox groupBox_Addresses;
        private NumericUpDown numericUpDown_sip1;
        private TextBox textBox_MACAddress;
        private CheckBox checkBox_IsDHCPClient;
        private Button button_Read;
        private Label label_MAC;
        private Label label_Point;
        private NumericUpDown numericUpDown_dns4;
        private Label label11;
        private NumericUpDown numericUpDown_sn4;
        private Label label8;
        private NumericUpDown numericUpDown_gwip4;
        private NumericUpDown numericUpDown_dns3;
        private Label label5;
        private NumericUpDown numericUpDown_sn3;
        private NumericUpDown numericUpDown_sip4;
        private Label label10;
        private NumericUpDown numericUpDown_gwip3;
        private Label label7;
        private Label label2;
        private NumericUpDown numericUpDown_dns2;
        private Label label4;
        private NumericUpDown numericUpDown_sn2;
        private NumericUpDown numericUpDown_sip3;
        private Label label9;
        private NumericUpDown numericUpDown_gwip2;
        private Label label6;
        private Label label1;
        private NumericUpDown numericUpDown_dns1;
        private Label label3;
        private NumericUpDown numericUpDown_sn1;
        private NumericUpDown numericUpDown_sip2;
        private NumericUpDown numericUpDown_gwip1;
        private Label label_sip;
        private Label label_dns;
        private Label label_sn;
        private Label label_gwip;
        private CheckBox checkBox_EthernetEnabled;
        private Button button_MACShow;
        private Label label_NBNS;
        private TextBox textBox_NBNS;
        /// <summary>
        /// Notice shown by the Write button, the Reset button and the Ethernet-enable box in place
        /// of any change to the device; the caption is str_TestVersionTitle.
        /// </summary>
        private readonly string str_TestVersionMassage = "В тест-версии изменения настроек запрещены!";
        private readonly string str_TestVersionTitle = "Специфика тест-версии";
        public Ethernet()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The Read button is the only caller of NetParamRead in this class.
        /// </summary>
        private void button_Read_Click(object sender, EventArgs e)
        {
            NetParamRead();
        }

        /// <summary>
        /// Walks the reply to command "27" from left to right and cuts str_temp past each field as
        /// it goes. A malformed field shows an error and returns at once. Controls filled before
        /// that point keep their new values, later ones keep their old values, and the NBNS query
        /// is skipped. The expected layout is "ok,D,MAC,a.b.c.d,a.b.c.d,a.b.c.d,a.b.c.d" followed
        /// by a carriage return.
        /// </summary>
        internal void NetParamRead()
        {
            Kamerton.commPort_This.TransmitTX("27", 3000);
            Kamerton.commPort_This.Waiting(4000);
            // The reply is read only after Waiting returns, so this value belongs to the command
            // just sent.
            string str_StateResponse = Kamerton.commPort_This.str_Received;

            if (str_StateResponse.StartsWith("ok,"))
            {
                // Index 3 is the first character after "ok,". "1" checks the DHCP box and any
                // other character unchecks it.
                string str_temp = str_StateResponse.Substring(3);
                string str_curr = str_temp.Substring(0, 1);
                checkBox_IsDHCPClient.Checked = str_curr == "1";
                // Skipping 5 characters passes "ok,", the flag and its comma, so this step assumes
                // a one-character flag. For "ok,1,0011AABBCCDD,..." str_temp becomes
                // "0011AABBCCDD,...".
                str_temp = str_StateResponse.Substring(5);
                    int ind_Terminator1 = str_temp.IndexOf(",");
                    // A comma at index 0 means an empty MAC field, and a comma at 12 means a
                    // 12-character MAC. Any other position, including -1 when no comma is found,
                    // is a protocol error and ends the parse before any address is touched.
                    if (ind_Terminator1 == 0)
                    {
                        textBox_MACAddress.Text = "";
                    }
                    else if (ind_Terminator1 == 12)
                    {
                        textBox_MACAddress.Text = str_temp.Substring(0, 12);
                    }
                    else
                    {
                        Valtevik.Forms.ValtevikMsgBoxCall.ShowError("При опросе сетевых настроек изделия \"Соната-ИП4\"\n"
                            + "получена строка\n" + str_StateResponse + "\nсвидетельствующая о нарушении протокола обмена.",
                            "Ошибка записи MAC адреса");
                        return;
                    }

                    // Drops the MAC field and its comma, so str_temp now starts at the device
                    // address.
                    str_temp = str_temp.Substring(ind_Terminator1 + 1);

                    ind_Terminator1 = str_temp.IndexOf(",");
                    // The three dots are found one after another, each search starting past the
                    // previous dot. The comma found above marks the end of this address.
                    int ind_Terminator2 = str_temp.IndexOf(".");
                    int ind_Terminator3 = str_temp.IndexOf(".", ind_Terminator2 + 1);
                    int ind_Terminator4 = str_temp.IndexOf(".", ind_Terminator3 + 1);
                    //                                      #1   x.x.x.x,x.x.x.x,x.x.x.x,x.x.x.x[CR]
                    if (ind_Terminator1 > ind_Terminator4 + 1 &&
                        ind_Terminator4 > ind_Terminator3 + 1 &&
                        ind_Terminator3 > ind_Terminator2 + 1 && ind_Terminator2 > 0)
                    {
                        string str_sip1 = str_temp.Substring(0, ind_Terminator2);
                        int int_sip1 = 0;
                        bool bool_Parsed = int.TryParse(str_sip1, out int_sip1);
                        if (bool_Parsed)
                        {
                            numericUpDown_sip1.Value = int_sip1;
                        }
                        else
                        {
                            FormatErrorMessage(str_StateResponse, "IP адреса (1-я часть)");
                            return;
                        }

                        // The length ind_Terminator3 - ind_Terminator2 - 1 counts the characters
                        // between two dots. With the example above it is 7 - 3 - 1 = 3, which
                        // gives "168".
                        string str_sip2 = str_temp.Substring(ind_Terminator2 + 1, ind_Terminator3 - ind_Terminator2 - 1);
                        int int_sip2 = 0;
                        bool_Parsed = int.TryParse(str_sip2, out int_sip2);
                        if (bool_Parsed)
                        {
                            numericUpDown_sip2.Value = int_sip2;
                        }
                        else
                        {
                            FormatErrorMessage(str_StateResponse, "IP адреса (2-я часть)");
                            return;
                        }

                        string str_sip3 = str_temp.Substring(ind_Terminator3 + 1, ind_Terminator4 - ind_Terminator3 - 1);
                        int int_sip3 = 0;
                        bool_Parsed = int.TryParse(str_sip3, out int_sip3);
                        if (bool_Parsed)
                        {
                            numericUpDown_sip3.Value = int_sip3;
                        }
                        else
                        {
                            FormatErrorMessage(str_StateResponse, "IP адреса (3-я часть)");
                            return;
                        }

                        // The last octet runs from the third dot up to the comma: 11 - 9 - 1 = 1
                        // character in the example.
                        string str_sip4 = str_temp.Substring(ind_Terminator4 + 1, ind_Terminator1 - ind_Terminator4 - 1);
                        int int_sip4 = 0;
                        bool_Parsed = int.TryParse(str_sip4, out int_sip4);
                        if (bool_Parsed)
                        {
                            numericUpDown_sip4.Value = int_sip4;
                        }
                        else
                        {
                            FormatErrorMessage(str_StateResponse, "IP адреса (4-я часть)");
                            return;
                        }
                    }
                    else
                    {
                        // Also reached when the first dot is at index 0 or when a dot or the comma
                        // is absent.
                        FormatErrorMessage(str_StateResponse, "IP адреса");
                        return;
                    }

                    // Moves past the device address and its comma. The gateway and the mask then
                    // go through the same dot-and-comma scheme.
                    str_temp = str_temp.Substring(ind_Terminator1 + 1);

                    ind_Terminator1 = str_temp.IndexOf(",");
                    ind_Terminator2 = str_temp.IndexOf(".");
                    ind_Terminator3 = str_temp.IndexOf(".", ind_Terminator2 + 1);
                    ind_Terminator4 = str_temp.IndexOf(".", ind_Terminator3 + 1);
                    // Same ordering check as for the device address, now on the gateway field.
                    if (ind_Terminator1 > ind_Terminator4 + 1 &&
                        ind_Terminator4 > ind_Terminator3 + 1 &&
                        ind_Terminator3 > ind_Terminator2 + 1 && ind_Terminator2 > 0)
                    {
                        string str_gwip1 = str_temp.Substring(0, ind_Terminator2);
                        int int_gwip1 = 0;
                        bool bool_Parsed = int.TryParse(str_gwip1, out int_gwip1);
                        if (bool_Parsed)
                        {
                            numericUpDown_gwip1.Value = int_gwip1;
                        }
                        else
                        {
                            FormatErrorMessage(str_StateResponse, "IP адреса основного шлюза (1-я часть)");
                            return;
                        }

                        string str_gwip2 = str_temp.Substring(ind_Terminator2 + 1, ind_Terminator3 - ind_Terminator2 - 1);
                        int int_gwip2 = 0;
                        bool_Parsed = int.TryParse(str_gwip2, out int_gwip2);
                        if (bool_Parsed)
                        {
                            numericUpDown_gwip2.Value = int_gwip2;
                        }
                        else
                        {
                            FormatErrorMessage(str_StateResponse, "IP адреса основного шлюза (2-я часть)");
                            return;
                        }

                        string str_gwip3 = str_temp.Substring(ind_Terminator3 + 1, ind_Terminator4 - ind_Terminator3 - 1);
                        int int_gwip3 = 0;
                        bool_Parsed = int.TryParse(str_gwip3, out int_gwip3);
                        if (bool_Parsed)
                        {
                            numericUpDown_gwip3.Value = int_gwip3;
                        }
                        else
                        {
                            FormatErrorMessage(str_StateResponse, "IP адреса основного шлюза (3-я часть)");
                            return;
                        }

                        string str_gwip4 = str_temp.Substring(ind_Terminator4 + 1, ind_Terminator1 - ind_Terminator4 - 1);
                        int int_gwip4 = 0;
                        bool_Parsed = int.TryParse(str_gwip4, out int_gwip4);
                        if (bool_Parsed)
                        {
                            numericUpDown_gwip4.Value = int_gwip4;
                        }
                        else
                        {
                            FormatErrorMessage(str_StateResponse, "IP адреса основного шлюза (4-я часть)");
                            return;
                        }
                    }
                    else
                    {
                        FormatErrorMessage(str_StateResponse, "IP адреса основного шлюза");
                        return;
                    }

                    str_temp = str_temp.Substring(ind_Terminator1 + 1);

                    ind_Terminator1 = str_temp.IndexOf(",");
                    ind_Terminator2 = str_temp.IndexOf(".");
                    ind_Terminator3 = str_temp.IndexOf(".", ind_Terminator2 + 1);
                    ind_Terminator4 = str_temp.IndexOf(".", ind_Terminator3 + 1);
                    // Same ordering check, now on the subnet mask field.
                    if (ind_Terminator1 > ind_Terminator4 + 1 &&
                        ind_Terminator4 > ind_Terminator3 + 1 &&
                        ind_Terminator3 > ind_Terminator2 + 1 && ind_Terminator2 > 0)
                    {
                        string str_sn1 = str_temp.Substring(0, ind_Terminator2);
                        int int_sn1 = 0;
                        bool bool_Parsed = int.TryParse(str_sn1, out int_sn1);
                        if (bool_Parsed)
                        {
                            numericUpDown_sn1.Value = int_sn1;
                        }
                        else
                        {
                            FormatErrorMessage(str_StateResponse, "маски подсети (1-я часть)");
                            return;
                        }

                        string str_sn2 = str_temp.Substring(ind_Terminator2 + 1, ind_Terminator3 - ind_Terminator2 - 1);
                        int int_sn2 = 0;
                        bool_Parsed = int.TryParse(str_sn2, out int_sn2);
                        if (bool_Parsed)
                        {
                            numericUpDown_sn2.Value = int_sn2;
                        }
                        else
                        {
                            FormatErrorMessage(str_StateResponse, "маски подсети (2-я часть)");
                            return;
                        }

                        string str_sn3 = str_temp.Substring(ind_Terminator3 + 1, ind_Terminator4 - ind_Terminator3 - 1);
                        int int_sn3 = 0;
                        bool_Parsed = int.TryParse(str_sn3, out int_sn3);
                        if (bool_Parsed)
                        {
                            numericUpDown_sn3.Value = int_sn3;
                        }
                        else
                        {
                            FormatErrorMessage(str_StateResponse, "маски подсети (3-я часть)");
                            return;
                        }

                        string str_sn4 = str_temp.Substring(ind_Terminator4 + 1, ind_Terminator1 - ind_Terminator4 - 1);
                        int int_sn4 = 0;
                        bool_Parsed = int.TryParse(str_sn4, out int_sn4);
                        if (bool_Parsed)
                        {
                            numericUpDown_sn4.Value = int_sn4;
                        }
                        else
                        {
                            FormatErrorMessage(str_StateResponse, "маски подсети (4-я часть)");
                            return;
                        }
                    }
                    else
                    {
                        FormatErrorMessage(str_StateResponse, "маски подсети");
                        return;
                    }

                    str_temp = str_temp.Substring(ind_Terminator1 + 1);

                    // The DNS address is the last field, so a carriage return ends it instead of a
                    // comma. A reply without "\r" gives -1 here and fails the check below.
                    int ind_Terminator5 = str_temp.IndexOf("\r");
                    ind_Terminator2 = str_temp.IndexOf(".");
                    ind_Terminator3 = str_temp.IndexOf(".", ind_Terminator2 + 1);
                    ind_Terminator4 = str_temp.IndexOf(".", ind_Terminator3 + 1);
                    if (ind_Terminator5 > ind_Terminator4 + 1 &&
                        ind_Terminator4 > ind_Terminator3 + 1 &&
                        ind_Terminator3 > ind_Terminator2 + 1 && ind_Terminator2 > 0)
                    {
                        string str_dns1 = str_temp.Substring(0, ind_Terminator2);
                        int int_dns1 = 0;
                        bool bool_Parsed = int.TryParse(str_dns1, out int_dns1);
                        if (bool_Parsed)
                        {
                            numericUpDown_dns1.Value = int_dns1;
                        }
                        else
                        {
                            FormatErrorMessage(str_StateResponse, "IP адреса DNS сервера (1-я часть)");
                            return;
                        }

                        string str_dns2 = str_temp.Substring(ind_Terminator2 + 1, ind_Terminator3 - ind_Terminator2 - 1);
                        int int_dns2 = 0;
                        bool_Parsed = int.TryParse(str_dns2, out int_dns2);
                        if (bool_Parsed)
                        {
                            numericUpDown_dns2.Value = int_dns2;
                        }
                        else
                        {
                            FormatErrorMessage(str_StateResponse, "IP адреса DNS сервера (2-я часть)");
                            return;
                        }

                        string str_dns3 = str_temp.Substring(ind_Terminator3 + 1, ind_Terminator4 - ind_Terminator3 - 1);
                        int int_dns3 = 0;
                        bool_Parsed = int.TryParse(str_dns3, out int_dns3);
                        if (bool_Parsed)
                        {
                            numericUpDown_dns3.Value = int_dns3;
                        }
                        else
                        {
                            FormatErrorMessage(str_StateResponse, "IP адреса DNS сервера (3-я часть)");
                            return;
                        }

                        // The fourth DNS octet runs from the third dot up to the carriage return.
                        string str_dns4 = str_temp.Substring(ind_Terminator4 + 1, ind_Terminator5 - ind_Terminator4 - 1);
                        int int_dns4 = 0;
                        bool_Parsed = int.TryParse(str_dns4, out int_dns4);
                        if (bool_Parsed)
                        {
                            numericUpDown_dns4.Value = int_dns4;
                        }
                        else
                        {
                            FormatErrorMessage(str_StateResponse, "IP адреса DNS сервера (4-я часть)");
                            return;
                        }
                    }
                    else
                    {
                        FormatErrorMessage(str_StateResponse, "IP адреса DNS сервера");
                        return;
                    }
            }
            else
            {
                // A reply without the "ok," prefix shows this error but does not return, so the
                // NBNS query below still runs.
                Valtevik.Forms.ValtevikMsgBoxCall.ShowError("При опросе сетевых настроек изделия \"Соната-ИП4.2\"\n"
                    + "получена строка\n" + str_StateResponse + "\nсвидетельствующая о нарушении протокола обмена.",
                    "Ошибка связи");
            }

            // Runs after a full parse or after a rejected prefix, but not after a field error,
            // because those paths return first.
            Kamerton.commPort_This.TransmitTX("59", 3000);
            Kamerton.commPort_This.Waiting(4000);
            str_StateResponse = Kamerton.commPort_This.str_Received;

            if (str_StateResponse.StartsWith("ok,"))
            {
                string str_NetBIOSName = str_StateResponse.Substring(3);
                // Every double quote is removed, so a reply "ok,\"DEVICE1\"" fills the box with
                // DEVICE1. Any other text after "ok," is kept as it is.
                textBox_NBNS.Text = str_NetBIOSName.Replace("\"", "");
            }
            else
            {
                Valtevik.Forms.ValtevikMsgBoxCall.ShowError("При опросе сетевых настроек (NBNS-имя) изделия \"Соната-ИП4.2\"\n"
                    + "получена строка\n" + str_StateResponse + "\nсвидетельствующая о нарушении протокола обмена.",
                    "Ошибка связи");
            }
                    
        }

        /// <summary>
        /// Shared error box for field failures. str_Address names the failed field and is appended
        /// to the caption, while the full raw reply goes into the message body.
        /// </summary>
        private static void FormatErrorMessage(string str_StateResponse, string str_Address)
        {
            Valtevik.Forms.ValtevikMsgBoxCall.ShowError("При опросе сетевых настроек изделия \"Соната-ИП4\"\n"
                            + "получена строка\n" + str_StateResponse + "\nсвидетельствующая о нарушении протокола обмена.",
                            "Ошибка записи/чтения " + str_Address);
        }

        /// <summary>
        /// The form is disabled while the message box is up and enabled again after it closes. The
        /// address fields are never read here and nothing is sent to the device.
        /// </summary>
        private void button_Write_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            Valtevik.Forms.ValtevikMsgBoxCall.ShowMessage(str_TestVersionMassage, str_TestVersionTitle);
            this.Enabled = true;
        }

        private bool MACIsCorrect()
        {
            string str_Original = textBox_MACAddress.Text.Trim();
            if (str_Original.Length != 12)
            {
                return false;
            }
            str_Original = str_Original.ToUpper();
            for (int i = 0; i < 12; i++)
            {
                char ch = str_Original[i];
                if (!char.IsNumber(ch))
                {
                    if (ch != 'A' && ch != 'B' && ch != 'C' && ch != 'D' && ch != 'E' && ch != 'F')
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Same notice as the Write button. Focus is then returned to the form.
        /// </summary>
        private void button_Reset_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            Valtevik.Forms.ValtevikMsgBoxCall.ShowMessage(str_TestVersionMassage, str_TestVersionTitle);
            this.Enabled = true;
            this.Focus();
        }

        /// <summary>
        /// Runs on a user's change of Checked; UpdateFlagCtrlEthernet sets the box with this
        /// handler detached.
        /// </summary>
        private void checkBox_EthernetEnabled_CheckedChanged(object sender, EventArgs e)
        {
            this.Enabled = false;
            Valtevik.Forms.ValtevikMsgBoxCall.ShowMessage(str_TestVersionMassage, str_TestVersionTitle);
            // Re-reads the flag from the device, so a box the user ticked is set back to the
            // device's state.
            UpdateFlagCtrlEthernet();
            this.Enabled = true;
            this.Focus();
        }

        /// <summary>
        /// Sends command "79" and reads the enable flag from index 3 of the reply, the first
        /// character after "ok,". On any other reply the box keeps its current state and an error
        /// is shown.
        /// </summary>
        private void UpdateFlagCtrlEthernet()
        {         
            
            Kamerton.commPort_This.TransmitTX("79", 3000);
            Kamerton.commPort_This.Waiting(4000);
            string str_StateResponse = Kamerton.commPort_This.str_Received;

            if (str_StateResponse.StartsWith("ok,"))
            {
                string str_temp = str_StateResponse.Substring(3, 1);
                // Without detaching, setting Checked would run the box's handler. That handler
                // shows the notice and calls this method again, so each programmatic change would
                // repeat the query.
                checkBox_EthernetEnabled.CheckedChanged -= checkBox_EthernetEnabled_CheckedChanged;
                checkBox_EthernetEnabled.Checked = str_temp == "1";
                checkBox_EthernetEnabled.CheckedChanged += checkBox_EthernetEnabled_CheckedChanged;
            }
            else
            {
                Valtevik.Forms.ValtevikMsgBoxCall.ShowError("При контроле флага разрешения управления по Ethernet\nв ответ получена строка\n"
                    + str_StateResponse + "\nсвидетельствующая о нарушении протокола обмена.",
                    "Ошибка контроля исполнения смены разрешения");
            }
            
        }

        /// <summary>
        /// On load only the enable flag is read. The address fields keep their designer value of
        /// 192 until NetParamRead runs.
        /// </summary>
        private void Ethernet_Load(object sender, EventArgs e)
        {
            UpdateFlagCtrlEthernet();
        }

        /// <summary>
        /// The toggle state lives in the button text. Clicking shows or hides the MAC and NBNS
        /// boxes with their labels depending on whether the text contains "Показать", so changing
        /// either caption would break the toggle.
        /// </summary>
        private void button_MACShow_Click(object sender, EventArgs e)
        {
            if (button_MACShow.Text.Contains("Показать"))
            {
                button_MACShow.Text = "Скрыть дополнительные настройки";
                textBox_MACAddress.Visible = true;
                label_MAC.Visible = true;
                textBox_NBNS.Visible = true;
                label_NBNS.Visible = true;
            }
            else
            {
                button_MACShow.Text = "Показать дополнительные настройки";
                textBox_MACAddress.Visible = false;
                label_MAC.Visible = false;
                textBox_NBNS.Visible = false;
                label_NBNS.Visible = false;
            }
        }

        /// <summary>
        /// The components container is disposed only on an explicit dispose and only when it was
        /// set, and the base form is disposed after it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control with layout suspended. Each NumericUpDown is set up
        /// inside BeginInit/EndInit, so its Maximum of 255 is in place before its Value of 192 is
        /// applied. The MAC and NBNS boxes start with sample text, and the only handlers wired here
        /// are the Read, Write, Reset and show/hide button clicks, the enable box's CheckedChanged
        /// and the form's Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.button_Reset = new Button();
            this.groupBox_Params = new GroupBox();
            this.label_NBNS = new Label();
            this.label_MAC = new Label();
            this.button_MACShow = new Button();
            this.button_Read = new Button();
            this.button_Write = new Button();
            this.groupBox_Addresses = new GroupBox();
            this.label_dns = new Label();
            this.label_sn = new Label();
            this.label_gwip = new Label();
            this.label_sip = new Label();
            this.numericUpDown_dns4 = new NumericUpDown();
            this.label11 = new Label();
            this.numericUpDown_sn4 = new NumericUpDown();
            this.label8 = new Label();
            this.numericUpDown_gwip4 = new NumericUpDown();
            this.numericUpDown_dns3 = new NumericUpDown();
            this.label5 = new Label();
            this.numericUpDown_sn3 = new NumericUpDown();
            this.numericUpDown_sip4 = new NumericUpDown();
            this.label10 = new Label();
            this.numericUpDown_gwip3 = new NumericUpDown();
            this.label7 = new Label();
            this.label2 = new Label();
            this.numericUpDown_dns2 = new NumericUpDown();
            this.label4 = new Label();
            this.numericUpDown_sn2 = new NumericUpDown();
            this.numericUpDown_sip3 = new NumericUpDown();
            this.label9 = new Label();
            this.numericUpDown_gwip2 = new NumericUpDown();
            this.label6 = new Label();
            this.label1 = new Label();
            this.numericUpDown_dns1 = new NumericUpDown();
            this.label3 = new Label();
            this.numericUpDown_sn1 = new NumericUpDown();
            this.numericUpDown_sip2 = new NumericUpDown();
            this.numericUpDown_gwip1 = new NumericUpDown();
            this.label_Point = new Label();
            this.numericUpDown_sip1 = new NumericUpDown();
            this.textBox_NBNS = new TextBox();
            this.textBox_MACAddress = new TextBox();
            this.checkBox_IsDHCPClient = new CheckBox();
            this.checkBox_EthernetEnabled = new CheckBox();
            this.groupBox_Params.SuspendLayout();
            this.groupBox_Addresses.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_dns4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sn4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gwip4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_dns3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sn3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sip4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gwip3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_dns2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sn2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sip3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gwip2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_dns1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sn1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sip2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gwip1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sip1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Reset
            // 
            this.button_Reset.BackColor = Color.Transparent;
            this.button_Reset.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.button_Reset.ForeColor = Color.Firebrick;
            this.button_Reset.Location = new Point(9, 279);
            this.button_Reset.Name = "button_Reset";
            this.button_Reset.Size = new Size(510, 23);
            this.button_Reset.TabIndex = 0;
            this.button_Reset.Text = "Присвоить всем сетевым параметрам стандартные значения (по умолчанию)";
            this.button_Reset.UseVisualStyleBackColor = false;
            this.button_Reset.Click += new System.EventHandler(this.button_Reset_Click);
            // 
            // groupBox_Params
            // 
            this.groupBox_Params.BackColor = Color.Transparent;
            this.groupBox_Params.Controls.Add(this.label_NBNS);
            this.groupBox_Params.Controls.Add(this.label_MAC);
            this.groupBox_Params.Controls.Add(this.button_Reset);
            this.groupBox_Params.Controls.Add(this.button_MACShow);
            this.groupBox_Params.Controls.Add(this.button_Read);
            this.groupBox_Params.Controls.Add(this.button_Write);
            this.groupBox_Params.Controls.Add(this.groupBox_Addresses);
            this.groupBox_Params.Controls.Add(this.textBox_NBNS);
            this.groupBox_Params.Controls.Add(this.textBox_MACAddress);
            this.groupBox_Params.Controls.Add(this.checkBox_IsDHCPClient);
            this.groupBox_Params.Location = new Point(3, 40);
            this.groupBox_Params.Name = "groupBox_Params";
            this.groupBox_Params.Size = new Size(526, 311);
            this.groupBox_Params.TabIndex = 1;
            this.groupBox_Params.TabStop = false;
            this.groupBox_Params.Text = "Настраиваемые сетевые параметры";
            // 
            // label_NBNS
            // 
            this.label_NBNS.AutoSize = true;
            this.label_NBNS.Location = new Point(179, 72);
            this.label_NBNS.Name = "label_NBNS";
            this.label_NBNS.Size = new Size(337, 13);
            this.label_NBNS.TabIndex = 4;
            this.label_NBNS.Text = "NBNS имя (от 1 до 15 цифр и латинских символов без пробелов)";
            // 
            // label_MAC
            // 
            this.label_MAC.AutoSize = true;
            this.label_MAC.Location = new Point(137, 45);
            this.label_MAC.Name = "label_MAC";
            this.label_MAC.Size = new Size(382, 13);
            this.label_MAC.TabIndex = 4;
            this.label_MAC.Text = "Адрес в формате MAC (12 HEX символов из списка: 0123456789ABCDEF)";
            // 
            // button_MACShow
            // 
            this.button_MACShow.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.button_MACShow.ForeColor = Color.Maroon;
            this.button_MACShow.Location = new Point(209, 16);
            this.button_MACShow.Name = "button_MACShow";
            this.button_MACShow.Size = new Size(310, 23);
            this.button_MACShow.TabIndex = 3;
            this.button_MACShow.Text = "Показать дополнительные настройки";
            this.button_MACShow.UseVisualStyleBackColor = true;
            this.button_MACShow.Click += new System.EventHandler(this.button_MACShow_Click);
            // 
            // button_Read
            // 
            this.button_Read.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.button_Read.ForeColor = Color.Blue;
            this.button_Read.Location = new Point(209, 108);
            this.button_Read.Name = "button_Read";
            this.button_Read.Size = new Size(310, 23);
            this.button_Read.TabIndex = 3;
            this.button_Read.Text = "Отобразить текущие сетевые параметры";
            this.button_Read.UseVisualStyleBackColor = true;
            this.button_Read.Click += new System.EventHandler(this.button_Read_Click);
            // 
            // button_Write
            // 
            this.button_Write.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.button_Write.ForeColor = Color.DarkGreen;
            this.button_Write.Location = new Point(9, 253);
            this.button_Write.Name = "button_Write";
            this.button_Write.Size = new Size(510, 23);
            this.button_Write.TabIndex = 3;
            this.button_Write.Text = "Присвоить всем сетевым параметрам указанные выше значения";
            this.button_Write.UseVisualStyleBackColor = true;
            this.button_Write.Click += new System.EventHandler(this.button_Write_Click);
            // 
            // groupBox_Addresses
            // 
            this.groupBox_Addresses.Controls.Add(this.label_dns);
            this.groupBox_Addresses.Controls.Add(this.label_sn);
            this.groupBox_Addresses.Controls.Add(this.label_gwip);
            this.groupBox_Addresses.Controls.Add(this.label_sip);
            this.groupBox_Addresses.Controls.Add(this.numericUpDown_dns4);
            this.groupBox_Addresses.Controls.Add(this.label11);
            this.groupBox_Addresses.Controls.Add(this.numericUpDown_sn4);
            this.groupBox_Addresses.Controls.Add(this.label8);
            this.groupBox_Addresses.Controls.Add(this.numericUpDown_gwip4);
            this.groupBox_Addresses.Controls.Add(this.numericUpDown_dns3);
            this.groupBox_Addresses.Controls.Add(this.label5);
            this.groupBox_Addresses.Controls.Add(this.numericUpDown_sn3);
            this.groupBox_Addresses.Controls.Add(this.numericUpDown_sip4);
            this.groupBox_Addresses.Controls.Add(this.label10);
            this.groupBox_Addresses.Controls.Add(this.numericUpDown_gwip3);
            this.groupBox_Addresses.Controls.Add(this.label7);
            this.groupBox_Addresses.Controls.Add(this.label2);
            this.groupBox_Addresses.Controls.Add(this.numericUpDown_dns2);
            this.groupBox_Addresses.Controls.Add(this.label4);
            this.groupBox_Addresses.Controls.Add(this.numericUpDown_sn2);
            this.groupBox_Addresses.Controls.Add(this.numericUpDown_sip3);
            this.groupBox_Addresses.Controls.Add(this.label9);
            this.groupBox_Addresses.Controls.Add(this.numericUpDown_gwip2);
            this.groupBox_Addresses.Controls.Add(this.label6);
            this.groupBox_Addresses.Controls.Add(this.label1);
            this.groupBox_Addresses.Controls.Add(this.numericUpDown_dns1);
            this.groupBox_Addresses.Controls.Add(this.label3);
            this.groupBox_Addresses.Controls.Add(this.numericUpDown_sn1);
            this.groupBox_Addresses.Controls.Add(this.numericUpDown_sip2);
            this.groupBox_Addresses.Controls.Add(this.numericUpDown_gwip1);
            this.groupBox_Addresses.Controls.Add(this.label_Point);
            this.groupBox_Addresses.Controls.Add(this.numericUpDown_sip1);
            this.groupBox_Addresses.Location = new Point(7, 130);
            this.groupBox_Addresses.Name = "groupBox_Addresses";
            this.groupBox_Addresses.Size = new Size(512, 117);
            this.groupBox_Addresses.TabIndex = 2;
            this.groupBox_Addresses.TabStop = false;
            this.groupBox_Addresses.Text = "Адреса в формате IPv4";
            // 
            // label_dns
            // 
            this.label_dns.AutoSize = true;
            this.label_dns.Location = new Point(254, 91);
            this.label_dns.Name = "label_dns";
            this.label_dns.Size = new Size(121, 13);
            this.label_dns.TabIndex = 2;
            this.label_dns.Text = "IP адрес DNS сервера";
            // 
            // label_sn
            // 
            this.label_sn.AutoSize = true;
            this.label_sn.Location = new Point(254, 71);
            this.label_sn.Name = "label_sn";
            this.label_sn.Size = new Size(84, 13);
            this.label_sn.TabIndex = 2;
            this.label_sn.Text = "Маска подсети";
            // 
            // label_gwip
            // 
            this.label_gwip.AutoSize = true;
            this.label_gwip.Location = new Point(254, 50);
            this.label_gwip.Name = "label_gwip";
            this.label_gwip.Size = new Size(143, 13);
            this.label_gwip.TabIndex = 2;
            this.label_gwip.Text = "IP адрес основного шлюза";
            // 
            // label_sip
            // 
            this.label_sip.AutoSize = true;
            this.label_sip.Location = new Point(254, 26);
            this.label_sip.Name = "label_sip";
            this.label_sip.Size = new Size(95, 13);
            this.label_sip.TabIndex = 2;
            this.label_sip.Text = "IP адрес изделия";
            // 
            // numericUpDown_dns4
            // 
            this.numericUpDown_dns4.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDown_dns4.Location = new Point(197, 89);
            this.numericUpDown_dns4.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_dns4.Name = "numericUpDown_dns4";
            this.numericUpDown_dns4.Size = new Size(46, 20);
            this.numericUpDown_dns4.TabIndex = 0;
            this.numericUpDown_dns4.Value = new decimal(new int[] {
            192,
            0,
            0,
            0});
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.label11.Location = new Point(184, 89);
            this.label11.Name = "label11";
            this.label11.Size = new Size(14, 20);
            this.label11.TabIndex = 1;
            this.label11.Text = ".";
            // 
            // numericUpDown_sn4
            // 
            this.numericUpDown_sn4.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDown_sn4.Location = new Point(197, 66);
            this.numericUpDown_sn4.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_sn4.Name = "numericUpDown_sn4";
            this.numericUpDown_sn4.Size = new Size(46, 20);
            this.numericUpDown_sn4.TabIndex = 0;
            this.numericUpDown_sn4.Value = new decimal(new int[] {
            192,
            0,
            0,
            0});
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.label8.Location = new Point(184, 66);
            this.label8.Name = "label8";
            this.label8.Size = new Size(14, 20);
            this.label8.TabIndex = 1;
            this.label8.Text = ".";
            // 
            // numericUpDown_gwip4
            // 
            this.numericUpDown_gwip4.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDown_gwip4.Location = new Point(197, 43);
            this.numericUpDown_gwip4.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_gwip4.Name = "numericUpDown_gwip4";
            this.numericUpDown_gwip4.Size = new Size(46, 20);
            this.numericUpDown_gwip4.TabIndex = 0;
            this.numericUpDown_gwip4.Value = new decimal(new int[] {
            192,
            0,
            0,
            0});
            // 
            // numericUpDown_dns3
            // 
            this.numericUpDown_dns3.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDown_dns3.Location = new Point(135, 89);
            this.numericUpDown_dns3.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_dns3.Name = "numericUpDown_dns3";
            this.numericUpDown_dns3.Size = new Size(46, 20);
            this.numericUpDown_dns3.TabIndex = 0;
            this.numericUpDown_dns3.Value = new decimal(new int[] {
            192,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.label5.Location = new Point(184, 43);
            this.label5.Name = "label5";
            this.label5.Size = new Size(14, 20);
            this.label5.TabIndex = 1;
            this.label5.Text = ".";
            // 
            // numericUpDown_sn3
            // 
            this.numericUpDown_sn3.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDown_sn3.Location = new Point(135, 66);
            this.numericUpDown_sn3.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_sn3.Name = "numericUpDown_sn3";
            this.numericUpDown_sn3.Size = new Size(46, 20);
            this.numericUpDown_sn3.TabIndex = 0;
            this.numericUpDown_sn3.Value = new decimal(new int[] {
            192,
            0,
            0,
            0});
            // 
            // numericUpDown_sip4
            // 
            this.numericUpDown_sip4.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDown_sip4.Location = new Point(198, 20);
            this.numericUpDown_sip4.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_sip4.Name = "numericUpDown_sip4";
            this.numericUpDown_sip4.Size = new Size(46, 20);
            this.numericUpDown_sip4.TabIndex = 0;
            this.numericUpDown_sip4.Value = new decimal(new int[] {
            192,
            0,
            0,
            0});
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.label10.Location = new Point(118, 89);
            this.label10.Name = "label10";
            this.label10.Size = new Size(14, 20);
            this.label10.TabIndex = 1;
            this.label10.Text = ".";
            // 
            // numericUpDown_gwip3
            // 
            this.numericUpDown_gwip3.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDown_gwip3.Location = new Point(135, 43);
            this.numericUpDown_gwip3.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_gwip3.Name = "numericUpDown_gwip3";
            this.numericUpDown_gwip3.Size = new Size(46, 20);
            this.numericUpDown_gwip3.TabIndex = 0;
            this.numericUpDown_gwip3.Value = new decimal(new int[] {
            192,
            0,
            0,
            0});
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.label7.Location = new Point(118, 66);
            this.label7.Name = "label7";
            this.label7.Size = new Size(14, 20);
            this.label7.TabIndex = 1;
            this.label7.Text = ".";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.label2.Location = new Point(185, 20);
            this.label2.Name = "label2";
            this.label2.Size = new Size(14, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = ".";
            // 
            // numericUpDown_dns2
            // 
            this.numericUpDown_dns2.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDown_dns2.Location = new Point(69, 89);
            this.numericUpDown_dns2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_dns2.Name = "numericUpDown_dns2";
            this.numericUpDown_dns2.Size = new Size(46, 20);
            this.numericUpDown_dns2.TabIndex = 0;
            this.numericUpDown_dns2.Value = new decimal(new int[] {
            192,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.label4.Location = new Point(118, 43);
            this.label4.Name = "label4";
            this.label4.Size = new Size(14, 20);
            this.label4.TabIndex = 1;
            this.label4.Text = ".";
            // 
            // numericUpDown_sn2
            // 
            this.numericUpDown_sn2.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDown_sn2.Location = new Point(69, 66);
            this.numericUpDown_sn2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_sn2.Name = "numericUpDown_sn2";
            this.numericUpDown_sn2.Size = new Size(46, 20);
            this.numericUpDown_sn2.TabIndex = 0;
            this.numericUpDown_sn2.Value = new decimal(new int[] {
            192,
            0,
            0,
            0});
            // 
            // numericUpDown_sip3
            // 
            this.numericUpDown_sip3.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDown_sip3.Location = new Point(136, 20);
            this.numericUpDown_sip3.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_sip3.Name = "numericUpDown_sip3";
            this.numericUpDown_sip3.Size = new Size(46, 20);
            this.numericUpDown_sip3.TabIndex = 0;
            this.numericUpDown_sip3.Value = new decimal(new int[] {
            192,
            0,
            0,
            0});
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.label9.Location = new Point(56, 89);
            this.label9.Name = "label9";
            this.label9.Size = new Size(14, 20);
            this.label9.TabIndex = 1;
            this.label9.Text = ".";
            // 
            // numericUpDown_gwip2
            // 
            this.numericUpDown_gwip2.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDown_gwip2.Location = new Point(69, 43);
            this.numericUpDown_gwip2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_gwip2.Name = "numericUpDown_gwip2";
            this.numericUpDown_gwip2.Size = new Size(46, 20);
            this.numericUpDown_gwip2.TabIndex = 0;
            this.numericUpDown_gwip2.Value = new decimal(new int[] {
            192,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.label6.Location = new Point(56, 66);
            this.label6.Name = "label6";
            this.label6.Size = new Size(14, 20);
            this.label6.TabIndex = 1;
            this.label6.Text = ".";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new Point(119, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(14, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = ".";
            // 
            // numericUpDown_dns1
            // 
            this.numericUpDown_dns1.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDown_dns1.Location = new Point(7, 89);
            this.numericUpDown_dns1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_dns1.Name = "numericUpDown_dns1";
            this.numericUpDown_dns1.Size = new Size(46, 20);
            this.numericUpDown_dns1.TabIndex = 0;
            this.numericUpDown_dns1.Value = new decimal(new int[] {
            192,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.label3.Location = new Point(56, 43);
            this.label3.Name = "label3";
            this.label3.Size = new Size(14, 20);
            this.label3.TabIndex = 1;
            this.label3.Text = ".";
            // 
            // numericUpDown_sn1
            // 
            this.numericUpDown_sn1.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDown_sn1.Location = new Point(7, 66);
            this.numericUpDown_sn1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_sn1.Name = "numericUpDown_sn1";
            this.numericUpDown_sn1.Size = new Size(46, 20);
            this.numericUpDown_sn1.TabIndex = 0;
            this.numericUpDown_sn1.Value = new decimal(new int[] {
            192,
            0,
            0,
            0});
            // 
            // numericUpDown_sip2
            // 
            this.numericUpDown_sip2.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDown_sip2.Location = new Point(70, 20);
            this.numericUpDown_sip2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_sip2.Name = "numericUpDown_sip2";
            this.numericUpDown_sip2.Size = new Size(46, 20);
            this.numericUpDown_sip2.TabIndex = 0;
            this.numericUpDown_sip2.Value = new decimal(new int[] {
            192,
            0,
            0,
            0});
            // 
            // numericUpDown_gwip1
            // 
            this.numericUpDown_gwip1.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDown_gwip1.Location = new Point(7, 43);
            this.numericUpDown_gwip1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_gwip1.Name = "numericUpDown_gwip1";
            this.numericUpDown_gwip1.Size = new Size(46, 20);
            this.numericUpDown_gwip1.TabIndex = 0;
            this.numericUpDown_gwip1.Value = new decimal(new int[] {
            192,
            0,
            0,
            0});
            // 
            // label_Point
            // 
            this.label_Point.AutoSize = true;
            this.label_Point.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.label_Point.Location = new Point(56, 20);
            this.label_Point.Name = "label_Point";
            this.label_Point.Size = new Size(14, 20);
            this.label_Point.TabIndex = 1;
            this.label_Point.Text = ".";
            // 
            // numericUpDown_sip1
            // 
            this.numericUpDown_sip1.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDown_sip1.Location = new Point(7, 20);
            this.numericUpDown_sip1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_sip1.Name = "numericUpDown_sip1";
            this.numericUpDown_sip1.Size = new Size(46, 20);
            this.numericUpDown_sip1.TabIndex = 0;
            this.numericUpDown_sip1.Value = new decimal(new int[] {
            192,
            0,
            0,
            0});
            // 
            // textBox_NBNS
            // 
            this.textBox_NBNS.BackColor = Color.OldLace;
            this.textBox_NBNS.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.textBox_NBNS.Location = new Point(14, 67);
            this.textBox_NBNS.Name = "textBox_NBNS";
            this.textBox_NBNS.Size = new Size(146, 22);
            this.textBox_NBNS.TabIndex = 1;
            this.textBox_NBNS.Text = "123456789ABCDEF";
            // 
            // textBox_MACAddress
            // 
            this.textBox_MACAddress.BackColor = Color.OldLace;
            this.textBox_MACAddress.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.textBox_MACAddress.Location = new Point(14, 39);
            this.textBox_MACAddress.Name = "textBox_MACAddress";
            this.textBox_MACAddress.Size = new Size(114, 22);
            this.textBox_MACAddress.TabIndex = 1;
            this.textBox_MACAddress.Text = "123456789ABC";
            // 
            // checkBox_IsDHCPClient
            // 
            this.checkBox_IsDHCPClient.AutoSize = true;
            this.checkBox_IsDHCPClient.Location = new Point(10, 107);
            this.checkBox_IsDHCPClient.Name = "checkBox_IsDHCPClient";
            this.checkBox_IsDHCPClient.Size = new Size(196, 17);
            this.checkBox_IsDHCPClient.TabIndex = 0;
            this.checkBox_IsDHCPClient.Text = "Разрешить работу DHCP клиента";
            this.checkBox_IsDHCPClient.UseVisualStyleBackColor = true;
            // 
            // checkBox_EthernetEnabled
            // 
            this.checkBox_EthernetEnabled.AutoSize = true;
            this.checkBox_EthernetEnabled.BackColor = Color.Transparent;
            this.checkBox_EthernetEnabled.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.checkBox_EthernetEnabled.Location = new Point(12, 12);
            this.checkBox_EthernetEnabled.Name = "checkBox_EthernetEnabled";
            this.checkBox_EthernetEnabled.Size = new Size(285, 20);
            this.checkBox_EthernetEnabled.TabIndex = 2;
            this.checkBox_EthernetEnabled.Text = "Разрешить управление по Ethernet";
            this.checkBox_EthernetEnabled.UseVisualStyleBackColor = false;
            this.checkBox_EthernetEnabled.CheckedChanged += new System.EventHandler(this.checkBox_EthernetEnabled_CheckedChanged);
            // 
            // Ethernet
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = global::Kamerton.Properties.Resources.bg1;
            this.ClientSize = new Size(534, 353);
            this.Controls.Add(this.checkBox_EthernetEnabled);
            this.Controls.Add(this.groupBox_Params);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "Ethernet";
            this.Text = "Параметры Ethernet";
            this.Load += new System.EventHandler(this.Ethernet_Load);
            this.groupBox_Params.ResumeLayout(false);
            this.groupBox_Params.PerformLayout();
            this.groupBox_Addresses.ResumeLayout(false);
            this.groupBox_Addresses.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_dns4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sn4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gwip4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_dns3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sn3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sip4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gwip3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_dns2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sn2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sip3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gwip2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_dns1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sn1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sip2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gwip1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sip1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

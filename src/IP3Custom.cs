/*
 * Configures the unit over the shared serial port Kamerton.commPort_This, where each exchange
 * drops stale input, writes one command line and reads one reply line. Each activation runs
 * SysCtrlDetection, which scans unit addresses 1 to 255 against the owner's dataset and shows
 * either a table of differences or a match message. The refresh button runs sysCtrlOn, which
 * empties the unit's table and then writes and reads back every dataset row. NeededRefresh and
 * DateTimeFactRefresh decide when a new scan is due, and ResetNeeded_ caches the restore flag.
 * Changes the user makes to the checkbox or the radio buttons are undone and answered with the
 * test-version message.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using Valtevik.Forms;

namespace Kamerton
{
    public partial class IP3Custom : Form
    {
        /// <summary>
        /// Every read costs a serial exchange: command "17" must come back as exactly "ok,0" or
        /// "ok,1". On any other reply, or none, the message is shown and the last cached value is
        /// returned, which starts as true.
        /// </summary>
        public bool ResetNeeded
        {
            get
            {
                // The form is disabled and the wait cursor is shown for the whole exchange. Both
                // are restored at the end, whatever the reply was.
                Enabled = false;
                Cursor = Cursors.WaitCursor;
                // Dropping buffered bytes first means the line read next answers this command and
                // not an earlier one.
                Kamerton.commPort_This.DiscardInBuffer();
                Kamerton.commPort_This.WriteLine("17");
                string str_ResetNeeded = ReadReply();
                // Length 4 with the prefix "ok," leaves exactly one character to test. For
                // example, "ok,1" sets the cache to true, "ok,2" reaches the default branch, and
                // "ok,10" fails the length check.
                if ((str_ResetNeeded.Length == 4) &&
                    (str_ResetNeeded.StartsWith("ok,")))
                {
                    string str_Last = str_ResetNeeded.Substring(3, 1);
                    switch (str_Last)
                    {
                        case "0":
                        case "1":
                            ResetNeeded_ = (str_Last == "1");
                            break;
                        default:
                            ValtevikMsgBoxCall.ShowError("При запросе атрибута \"Соната-ИП4\"\n \"значение флага необходимости восстанавливать состояние до выключения питания\"" +
                                " <- {0;1}\n получен ошибочный ответ:\n" + str_ResetNeeded,
                                "Нештатное поведение");
                            break;
                    }
                }
                else
                {
                    ValtevikMsgBoxCall.ShowError("При запросе атрибута \"Соната-ИП4\"\n \"значение флага необходимости восстанавливать состояние до выключения питания\"" +
                        " <- {0;1}\n получен ошибочный ответ:\n" + str_ResetNeeded,
                        "Нештатное поведение");
                }
                Cursor = Cursors.Default;
                Enabled = true;
                return ResetNeeded_;
            }
            set
            {
                Enabled = false;
                Cursor = Cursors.WaitCursor;
                // The cache takes the new value before the unit answers. A refused write still
                // changes what later failed reads return.
                ResetNeeded_ = value;
                string ResetNeeded_Str = ResetNeeded_ ? "1" : "0";
                Kamerton.commPort_This.DiscardInBuffer();
                // WriteLine adds the port's NewLine after the explicit carriage return.
                Kamerton.commPort_This.WriteLine("18," + ResetNeeded_Str + "\r");
                string answer = ReadReply();
                // Any reply beginning "ok" counts as success. An empty reply from ReadReply counts
                // as a failure.
                if (!answer.StartsWith("ok"))
                {
                    ValtevikMsgBoxCall.ShowError("При записи атрибута ResetNeeded \"Соната-ИП4\"" +
                        " получен ошибочный ответ:\n" + answer + "\nЖдали ok", "Нештатное поведение");
                }
                Cursor = Cursors.Default;
                Enabled = true;
            }
        }

        /// <summary>
        /// Специфика ТестВерсии
        /// </summary>
        readonly string str_TestVersionMassage = "В тест-версии изменения настроек запрещены!";
        readonly string str_TestVersionTitle = "Специфика тест-версии";

        /// <summary>
        /// Forces the next SysCtrlDetection to scan even when the dataset time has not moved. It
        /// starts true, so the first activation always scans.
        /// </summary>
        bool NeededRefresh = true;
        /// <summary>
        /// Holds the dataset change time taken at the last scan. Only a later ds.DateTimeChanged
        /// starts a new scan.
        /// </summary>
        DateTime DateTimeFactRefresh = DateTime.Now;

        /// <summary>
        /// Returned by the ResetNeeded getter whenever the unit's reply cannot be parsed.
        /// </summary>
        bool ResetNeeded_ = true;

        public IP3Custom()
        {
            InitializeComponent();
            // Mono draws no text in a cell lower than its font's line: the rows fit the 16 pt address font.
            dataGridViewAdressFactFix.RowTemplate.Height = 30;
        }

        private void IP3Custom_Load(object sender, EventArgs e)
        {
            // Detached so that showing the unit's flag does not run the test-version guard.
            checkBox_ResetNeeded.CheckedChanged -= checkBox_ResetNeeded_CheckedChanged;
            checkBox_ResetNeeded.Checked = ResetNeeded;
            checkBox_ResetNeeded.CheckedChanged += checkBox_ResetNeeded_CheckedChanged;
        }

        private void IP3Custom_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the owner-closing reason gets extra handling here. Other close reasons go on
            // unchanged.
            if (e.CloseReason == CloseReason.FormOwnerClosing)
            {
                Close();
            }
        }

        /// <summary>
        /// Everything except the button is hidden, and NeededRefresh cleared, only when the unit
        /// confirms the clear. On failure only the button is hidden.
        /// </summary>
        private void sysCtrlOff()
        {
            button_SysCtrlRefresh.Visible = false;
            if (ClearIdModTable())
            {
                NeededRefresh = false;
                label_NoDiff.Visible = false;
                label_Match.Visible = false;

                label_TableTitle.Visible = false;
                dataGridViewAdressFactFix.Visible = false;
                button_SysCtrlRefresh.Visible = false;
            }
        }

        private bool ClearIdModTable()
        {
            Kamerton.commPort_This.DiscardInBuffer();
            Kamerton.commPort_This.WriteLine("67");
            // The clear command gets ten times the usual read timeout, for example 500 ms becomes
            // 5000 ms. ReadReply catches failures, so the old value is always restored before the
            // reply is examined.
            int iReadTimeout_ = Kamerton.commPort_This.ReadTimeout;
            Kamerton.commPort_This.ReadTimeout = iReadTimeout_ * 10;
            string str_ClearIdModTableResult = ReadReply();
            Kamerton.commPort_This.ReadTimeout = iReadTimeout_;
            if (str_ClearIdModTableResult.StartsWith("ok"))
            {
                return true;
            }
            else
            {
                ValtevikMsgBoxCall.ShowError("При очистке базы данных спецконтроля состава системы\nот изделия \"Соната-ИП4\"" +
                " получен неожиданный ответ:\n" + str_ClearIdModTableResult + "\nЖдали ok", "Нештатное поведение");
                return false;
            }
        }

        private void sysCtrlOn()
        {
            Enabled = false;
            Cursor = Cursors.WaitCursor;
            // The unit's table is emptied first, so the rows written below land in an empty table.
            // If the clear fails, nothing is written.
            if(!ClearIdModTable())
            {
                Enabled = true;
                Cursor = Cursors.Default;
                return;
            }
            
            // Owner must be the Kamerton form, whose pwrSrcDataSet supplies the rows to write.
            PwrSrcDataSet ds = ((Kamerton)Owner).pwrSrcDataSet;

            string AdrIdMod = "";                                       // строка: адрес_в_системе,идентификатор_модификации_ТСЗИ,название_модели

            progressBar_FixFact.Maximum = ds.AllRows.Length;
            progressBar_FixFact.Visible = true;

            int i = 0;
            foreach (PwrSrcDataSet.SystemContentRow row in ds.AllRows)
            {
                progressBar_FixFact.Value = i++;

                Kamerton.commPort_This.DiscardInBuffer();
                AdrIdMod = row.Address + "," + row.ProgramID + "," + row.Model;
                // Each row goes out as "66,address,program id,model" and needs a reply starting
                // "ok" before it is read back.
                Kamerton.commPort_This.WriteLine("66," + AdrIdMod);
                string str_Answer = ReadReply();
                if (!str_Answer.StartsWith("ok"))
                {
                    ValtevikMsgBoxCall.ShowError("При записи данных " + AdrIdMod +
                        "\nв изделие \"Соната-ИП4\" получен ошибочный ответ:\n" +
                        str_Answer +
                        "\n\nСпецконтроль состава системы НЕ ВКЛЮЧЁН!",
                        "Нештатное поведение");
                    // A failure stops the loop. Rows already written stay in the unit.
                    Cursor = Cursors.Default;
                    Enabled = true;
                    return;
                }

                // контрольное чтение записанных данных
                Kamerton.commPort_This.DiscardInBuffer();
                // The read-back asks by address alone and must match both the id and the model
                // just written.
                Kamerton.commPort_This.WriteLine("65," + row.Address);
                str_Answer = ReadReply();
                string strModIdMod = row.ProgramID;                         // идентификатор_модификации_ТСЗИ без незначащих левых нулей (не более трёх)
                // At most three leading zeros are dropped. For example, "0012" becomes "12",
                // "0000" becomes "0" and "00005" becomes "05".
                for (int k = 0; (k < 3) && strModIdMod.StartsWith("0"); k++)
                {
                    strModIdMod = strModIdMod.Substring(1);
                }
                // This is a prefix test, so extra text after the model still passes.
                if (!str_Answer.StartsWith("ok," + strModIdMod + "," + row.Model))
                {
                    ValtevikMsgBoxCall.ShowError("При контрольном чтении записи данных " + AdrIdMod +
                        "\nв изделие \"Соната-ИП4\" получен ошибочный ответ:\n" +
                        str_Answer +
                        "\n\nПолный контроль состава системы НЕ ВКЛЮЧЁН!",
                        "Нештатное поведение");
                    Cursor = Cursors.Default;
                    Enabled = true;
                    return;
                }
            }

            // Every row was confirmed, so the unit now matches the dataset and the match message
            // is shown without a rescan.
            progressBar_FixFact.Visible = false;
            NeededRefresh = false;
            label_NoDiff.Visible = true;
            label_Match.Visible = true;
            label_TableTitle.Visible = false;
            dataGridViewAdressFactFix.Visible = false;
            button_SysCtrlRefresh.Visible = false;
            Cursor = Cursors.Default;
            Enabled = true;
        }
       
        private void IP3Custom_Activated(object sender, EventArgs e)
        {
            // Activated fires again each time the window regains focus, for example after a
            // message box closes. The check at the top of SysCtrlDetection keeps those activations
            // from rescanning.
            Enabled = false;

            SysCtrlDetection();

            Enabled = true;
        }

        /// <summary>
        /// Scans addresses 1 to 255 and compares what the device holds with the recorded set. It
        /// returns at once if nothing changed since the last scan. Before a scan it remembers the
        /// dataset change time.
        /// </summary>
        private void SysCtrlDetection()
        {
            PwrSrcDataSet ds = ((Kamerton)Owner).pwrSrcDataSet;
            // The start time is taken before scanning. A dataset change made during the scan then
            // still looks newer on the next activation.
            if (NeededRefresh || (DateTimeFactRefresh < ds.DateTimeChanged)) DateTimeFactRefresh = ds.DateTimeChanged;
            else return;
            
            bool HasDifference = false;

            System.Data.DataTable dataTableToShadowDiff = new DataTable("Difference");
            dataTableToShadowDiff.Clear();
            dataTableToShadowDiff.Columns.Clear();
            DataColumnCollection columns = dataTableToShadowDiff.Columns;
            // There are five columns, and the grid styling below addresses columns 0 to 4 by
            // index, so the count must stay five.
            columns.AddRange(new DataColumn[] { new DataColumn("Адрес", typeof(string)),
                                                new DataColumn("ID факт", typeof(string)),
                                                new DataColumn("Модель факт", typeof(string)),
                                                new DataColumn("ID фикс", typeof(string)),
                                                new DataColumn("Модель фикс", typeof(string))         });
            progressBar_FixFact.Maximum = 255;
            progressBar_FixFact.Visible = true;
            button_SysCtrlRefresh.Visible = false;
            label_TableTitle.Visible = false;
            label_NoDiff.Visible = false;
            label_Match.Visible = false;

            for (int addr = 1; addr < 256; addr++)
            {
                progressBar_FixFact.Value = addr;

                // The address is two uppercase hex digits, so 10 gives "0A" and 255 gives "FF".
                // The same string is used for the lookup in SystemContent.
                string Adr_s = addr.ToString("X2");

                Kamerton.commPort_This.DiscardInBuffer();
                Kamerton.commPort_This.WriteLine("65," + Adr_s);

                string rec_IdModel = "";
                try
                {
                    // ReadLine is called directly, not through ReadReply, so a timeout throws here
                    // and ends the scan.
                    rec_IdModel = Kamerton.commPort_This.ReadLine();
                }
                catch (Exception exc)
                {
                    MessageBox.Show("При чтении строки из ИП4\n\nпроизошла ошибка.\nСистемное сообщение:\n" + exc.Message + "\nСодержимое стека:\n" + exc.StackTrace,
                        "Ошибка при чтении строки из ИП4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The scan stops at a unit that does not answer. It is not repeated on the
                    // activation that closing the box brings, only after the device table changes.
                    progressBar_FixFact.Visible = false;
                    NeededRefresh = false;
                    return;
                }

                // "0" for both values means the dataset has no element at this address.
                string spr_ID = "0";
                string spr_Model = "0";
                // When several rows share the address, only the first is used.
                DataRow[] rows_AddrIDs = ds.SystemContent.Select("Address='" + Adr_s + "'");
                if (rows_AddrIDs.Length != 0)   // если в зафиксированном составе есть элемент
                {                               // с адресом Adr_s
                    PwrSrcDataSet.SystemContentRow row_AddrID = (PwrSrcDataSet.SystemContentRow)rows_AddrIDs[0];
                    spr_ID = row_AddrID.ProgramID;
                    spr_Model = row_AddrID.Model;
                }

                string diff_Adr = Adr_s;
                string diff_IDfact = "";
                string diff_ModelFact = "";

                // The unit's cell is empty. A row is added only if the dataset expects an element
                // here, with the dataset values first and "0","0" for the unit.
                if (rec_IdModel.StartsWith("ok,0,0"))     // если чтение прошло удачно, но в ипшке
                                                        // эта ячейка обнулена
                {
                    if (rows_AddrIDs.Length != 0)       // если в зафиксированном составе есть элемент
                    {                                   // с адресом Adr_s
                        dataTableToShadowDiff.Rows.Add(new string[] { diff_Adr, spr_ID, spr_Model, "0", "0" });
                    }
                }
                else                                    // ok и в ипшке есть устройство
                {
                    // The id is read from index 3 up to the next comma, and the model is the
                    // single character after it. For example "ok,12,3" gives id "12" and model
                    // "3". A reply cut short before them is left out.
                    int firstComma = rec_IdModel.IndexOf(",", Math.Min(3, rec_IdModel.Length));
                    // If the reply is shorter than three characters, the search starts at its end
                    // and finds no comma. So, like a reply with no character after the comma, it
                    // is skipped.
                    if ((firstComma < 3) || (firstComma + 1 == rec_IdModel.Length)) continue;

                    // Set for every occupied cell, so it means the unit's table is not empty.
                    // Below, it decides which radio button is shown as checked.
                    HasDifference = true;               // даже если совпадает с адресной таблицей

                    diff_IDfact = rec_IdModel.Substring(3, firstComma - 3);
                    diff_ModelFact = rec_IdModel.Substring(firstComma + 1, 1);

                    if (rows_AddrIDs.Length == 0)
                    {
                        // An occupied cell with no dataset element gives a row whose dataset id
                        // and model are "0".
                        dataTableToShadowDiff.Rows.Add(new string[] { diff_Adr, spr_ID, spr_Model, diff_IDfact, diff_ModelFact });
                    }
                    else if ((diff_IDfact.PadLeft(spr_ID.Length, '0') != spr_ID) || (spr_Model != diff_ModelFact))
                    {
                        dataTableToShadowDiff.Rows.Add(new string[] { diff_Adr, spr_ID, spr_Model, diff_IDfact, diff_ModelFact });
                    }
                }

            }

            // Binding the table creates the grid's five columns, which the following lines style
            // by index.
            dataGridViewAdressFactFix.DataSource = dataTableToShadowDiff;
            dataGridViewAdressFactFix.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewAdressFactFix.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewAdressFactFix.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewAdressFactFix.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewAdressFactFix.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewAdressFactFix.Columns[0].DefaultCellStyle.ForeColor = Color.DarkRed;
            dataGridViewAdressFactFix.Columns[0].DefaultCellStyle.Font = new Font(Font.FontFamily, 16, FontStyle.Bold);
            dataGridViewAdressFactFix.Columns[1].DefaultCellStyle.Font = new Font(Font.FontFamily, 12, FontStyle.Bold);
            dataGridViewAdressFactFix.Columns[2].DefaultCellStyle.Font = new Font(Font.FontFamily, 12, FontStyle.Bold);
            dataGridViewAdressFactFix.ColumnHeadersDefaultCellStyle.Font = new Font(Font.FontFamily, 12, FontStyle.Bold);

            // Handlers are detached so that showing the scan result does not run the test-version
            // handler.
            radioButton_SysCtrlOn.CheckedChanged -= radioButton_SysCtrlOn_CheckedChanged;
            radioButton_SysCtrlOff.CheckedChanged -= radioButton_SysCtrlOff_CheckedChanged;
            radioButton_SysCtrlOn.Checked = HasDifference;
            radioButton_SysCtrlOff.Checked = !HasDifference;
            radioButton_SysCtrlOn.CheckedChanged += radioButton_SysCtrlOn_CheckedChanged;
            radioButton_SysCtrlOff.CheckedChanged += radioButton_SysCtrlOff_CheckedChanged;

            progressBar_FixFact.Visible = false;

            // No rows with an occupied table shows the match message. Rows with an occupied table
            // show the grid, title and button. An empty unit table shows none of these, even when
            // expected elements are listed.
            bool NoDiff = (dataTableToShadowDiff.Rows.Count == 0);
            dataGridViewAdressFactFix.Visible = NoDiff ? false : HasDifference;
            button_SysCtrlRefresh.Visible = NoDiff ? false : HasDifference;
            label_TableTitle.Visible = NoDiff ? false : HasDifference;
            label_NoDiff.Visible = NoDiff ? HasDifference : false;
            label_Match.Visible = NoDiff ? HasDifference : false;

            NeededRefresh = false;
            // The button names the dataset change time that sysCtrlOn would write to the unit.
            button_SysCtrlRefresh.Text = "Зафиксировать фактическое состояние на " + ds.DateTimeChanged.ToString("dd MMM yyyy г. HH:mm:ss");
        }

        private void button_SysCtrlRefresh_Click(object sender, EventArgs e)
        {
            // Rewrites the unit's table from the dataset and, on success, shows the match message.
            sysCtrlOn();
        }

        /// <summary>
        /// Left empty. Checking Off also unchecks On, and On's handler then undoes the change.
        /// </summary>
        private void radioButton_SysCtrlOff_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void radioButton_SysCtrlOn_CheckedChanged(object sender, EventArgs e)
        {
            Enabled = false;
            Cursor = Cursors.WaitCursor;
            // The message is shown whenever the change reaches this handler through the On button.
            if (sender.Equals(radioButton_SysCtrlOn))
            {
                ValtevikMsgBoxCall.ShowMessage(str_TestVersionMassage, str_TestVersionTitle);
            }
            radioButton_SysCtrlOn.CheckedChanged -= radioButton_SysCtrlOn_CheckedChanged;
            // With its own handler detached, On returns to its former state and Off takes the
            // opposite. For example, clicking Off while On is checked leaves On checked and Off
            // clear.
            radioButton_SysCtrlOn.Checked = !radioButton_SysCtrlOn.Checked;
            radioButton_SysCtrlOff.Checked = !radioButton_SysCtrlOn.Checked;
            radioButton_SysCtrlOn.CheckedChanged += radioButton_SysCtrlOn_CheckedChanged;
            Focus();
            Cursor = Cursors.Default;
            Enabled = true;
        }

        private void checkBox_ResetNeeded_CheckedChanged(object sender, EventArgs e)
        {
            Enabled = false;
            // The test-version message is shown and the checkbox is flipped back with its handler
            // detached, so the unit's flag is never written from here.
            ValtevikMsgBoxCall.ShowMessage(str_TestVersionMassage, str_TestVersionTitle);
            checkBox_ResetNeeded.CheckedChanged -= checkBox_ResetNeeded_CheckedChanged;
            checkBox_ResetNeeded.Checked = !checkBox_ResetNeeded.Checked;
            checkBox_ResetNeeded.CheckedChanged += checkBox_ResetNeeded_CheckedChanged;
            Enabled = true;
            Focus();
        }

        /// <summary>
        /// Reads a fixed number of bytes, waiting intPause_ms before each try, for up to 20 tries.
        /// DoEvents keeps the window responsive while waiting. Only the bytes read are decoded, so
        /// after 20 failures the answer is empty.
        /// </summary>
        string ReadAnswer(int intSymbCount, int intPause_ms)
        {
            byte[] answer;
            int count = 0;
            int read = 0;
            do
            {
                // A fresh buffer is made for each try.
                answer = new byte[intSymbCount];
                Thread.Sleep(intPause_ms);
                Application.DoEvents();
                try
                {
                    // Read may return fewer bytes than requested. read counts only those, and any
                    // successful call ends the loop at once.
                    read = Kamerton.commPort_This.Read(answer, 0, intSymbCount);
                    break;
                }
                catch (System.Exception)
                {
                    count++;
                    if (count >= 20)
                    {
                        // The reported wait is pause × 20, for example 50 ms gives 1000 ms.
                        ValtevikMsgBoxCall.ShowError("При чтении данных из \nEPROM изделия \"Соната-ИП4\"" +
                            " превышено время ожидания ответа:\n" + (intPause_ms * 20).ToString() + 
                            " мс.\n\nНаличие автоматического контроля состава системы НЕ ОПРЕДЕЛЕНО!",
                            "Нештатное поведение");
                        break;
                    }
                    else
                    {
                        continue;
                    }
                }
            } 
            while (true);
            // Bytes are decoded with Windows code page 1251, and only the first read bytes are
            // used.
            return System.Text.Encoding.GetEncoding(1251).GetString(answer, 0, read);
        }

        /// <summary>
        /// One reply line from the unit, or "" when none comes in time or the port fails: the
        /// callers report it as a wrong reply and leave the form usable.
        /// </summary>
        string ReadReply()
        {
            try
            {
                return Kamerton.commPort_This.ReadLine();
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}

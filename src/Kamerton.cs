/*
 * Sets up the main window of a device control tool that talks to equipment over a serial port. The
 * constructor fills a 16×16 grid with hex address labels, creates the helper dialogs and searches
 * for a port; if a device description comes back, it becomes the window title, the port is opened
 * and a sync runs. Load branches on that title: two title markers turn the window into an editor
 * for a device list read from an embedded XML resource, while any other title sets up the volume
 * and timbre controls, binds the system table and fills two dictionaries of semicolon-separated
 * command strings keyed by four-hex-digit program IDs. Most toolbar handlers follow one sequence:
 * return if the port is busy, call ReBusEnabled(false), send commands, refresh the state display,
 * then call ReBusEnabled(true). Closing is refused while the information window is visible; for
 * listed models it then tries to return the device to block state before the port is closed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;
using System.Drawing;
using System.Data;
using System.IO;
using System.Data.SqlTypes;
using Valtevik.Forms;

namespace Kamerton
{
	public partial class Kamerton : Form
	{
		#region Start Form

		public Kamerton()
		{
			InitializeComponent();
			intArr_Bits = CreateBitsIntArr();
			// Таблица адресов: ряд - первая цифра адреса, столбец - вторая.
			dataGridView_CustAddresses.ColumnCount = 16;
			for (int int_Row = 0; int_Row < 16; int_Row++)
			{
				object[] cells = new object[16];
				for (int int_Col = 0; int_Col < 16; int_Col++)
					cells[int_Col] = (int_Row * 16 + int_Col).ToString("X2");
				dataGridView_CustAddresses.Rows.Add(cells);
			}
			information = new Information();
			ethernet = new Ethernet();
			iP3Custom = new IP3Custom();
			iP3Custom.Owner = this;
			connectionJournal = new ConnectionJournalForm();

			// DoEvents lets the start window paint before SelectionCommPort blocks the UI thread
			// while it searches for a port.
			startInfo.Show();
			Application.DoEvents();
			commPort_This.SelectionCommPort();
			startInfo.Hide();
			// Only a port search that returns a description sets the title; Kamerton_Load,
			// BtnsIsVisible and the closing handler all test Text, so they see this value. The
			// port is opened only if it is still closed, and SynchronWithPS runs afterwards.
			if (!string.IsNullOrEmpty(CommPort.str_DeviceDescription))
			{
				Text = CommPort.str_DeviceDescription;
				DeviceIsFind = true;
				if (!commPort_This.IsOpen)
					commPort_This.PortOnOff();
				SynchronWithPS();
			}
		}

		private void Kamerton_Load(object sender, EventArgs e)
		{
			// The title can only carry one of these markers if the constructor found a device.
			// This branch ends with a return, so none of the later Load setup runs in device-list
			// mode.
			if (Text.Contains("ДУ-4.3") || Text.Contains("ДУ-4.4"))
			{
				tabControl_PS.TabPages.Remove(tabPage_Customize);
				tabControl_PS.TabPages.Remove(tabPage_Complex);
				toolStrip_PS.Visible = false;
				statusStrip_PS.Visible = false;

				DevList = new DeviceList();
				dataGridViewDevList.DataSource = DevList.DeviceTable;

				{
					// The embedded XML is written to a temporary file in the current directory,
					// read into the DataTable with ReadXml, and the file is then deleted. The
					// temporary name is "Temp" followed by str_DeviceListFileName.
					var xmlDocument = new System.Xml.XmlDocument();
					xmlDocument.LoadXml(Properties.Resources.DeviceListFile);
					string str_TempFile = "Temp" + str_DeviceListFileName;
					var xmlt = new System.Xml.XmlTextWriter(str_TempFile, null);
					xmlDocument.Save(xmlt);
					xmlt.Close();
					Application.DoEvents();
					Thread.Sleep(0);
					DevList.DeviceTable.ReadXml(str_TempFile);
					File.Delete(str_TempFile);

					// This needs at least one row and a string in the Notes column of row 0; an
					// empty table or a DBNull value there throws.
					string strNotes = (string) DevList.DeviceTable.Rows[0]["Notes"];
					if (strNotes.Contains("FileCode"))
					{
						// "FileCode" is 8 characters long, so everything after it goes into the
						// text box. Its first 10 characters are parsed as yyMMddHHmm local time
						// into WriteDT. A shorter remainder throws ArgumentOutOfRangeException,
						// and non-digits throw FormatException.
						int indFC = strNotes.IndexOf("FileCode");
						textBox_FileName.Text = strNotes.Substring(indFC + 8);
						string getDT =
							textBox_FileName.Text.Substring(0, 10);
						WriteDT = DateTime.ParseExact(getDT, "yyMMddHHmm", null,
							System.Globalization.DateTimeStyles.AssumeLocal);
					}
				}

				// Columns are set up by position 0–7, so this depends on the column order of the
				// XML-loaded table.
				dataGridViewDevList.Columns[0].HeaderText = "№";
				dataGridViewDevList.Columns[0].ToolTipText =
						"Порядковый номер строки описания.\r(Задаётся автоматически)";
				dataGridViewDevList.Columns[0].Width = 24;

				dataGridViewDevList.Columns[1].HeaderText = "ID прошивки";
				dataGridViewDevList.Columns[1].ToolTipText =
					"Идентификатор програмной прошивки.\r" +
					"Четыре 16-ричных цифры\r(Задаётся оператором)";
				dataGridViewDevList.Columns[1].Width = 80;
				dataGridViewDevList.Columns[1].DefaultCellStyle.Font =
					new Font(Font, FontStyle.Bold);

				dataGridViewDevList.Columns[2].HeaderText = "Индекс модели";
				dataGridViewDevList.Columns[2].ToolTipText =
					"Идентификатор модели\rОдна 16-ричная цифра\r" +
					"Используется только при установленном флаге модели.\r" +
					"(Задаётся оператором)";
				dataGridViewDevList.Columns[2].Width = 60;
				dataGridViewDevList.Columns[2].DefaultCellStyle.BackColor =
					Color.FromArgb(255, 200, 200);

				dataGridViewDevList.Columns[3].HeaderText = "Флаг модели";
				dataGridViewDevList.Columns[3].ToolTipText =
					"Флаг использования идентификатора модели\r" +
					"при специализации устройств с одинаковой прошивкой.\r" +
					"(Задаётся оператором)";
				dataGridViewDevList.Columns[3].Width = 60;
				dataGridViewDevList.Columns[3].DefaultCellStyle.BackColor =
					Color.FromArgb(255, 200, 200);

				dataGridViewDevList.Columns[4].HeaderText = "Секунды/Минуты";
				dataGridViewDevList.Columns[4].ToolTipText =
					"Флаг использования секунд при отображении времени наработки.\r" +
					"Учитывается только при установленном \r" +
					"флаге учёта времени наработки.\r" +
					"Снятый флаг означает использование минут.\r" +
					"(Задаётся оператором)";
				dataGridViewDevList.Columns[4].Width = 90;
				dataGridViewDevList.Columns[4].DefaultCellStyle.BackColor =
					Color.FromArgb(200, 255, 200);

				dataGridViewDevList.Columns[5].HeaderText = "Флаг учёта времени наработки";
				dataGridViewDevList.Columns[5].ToolTipText =
					"Флаг наличия/отсутствия в устройстве \rмодуля учёта времени наработки.\r" +
					"(Задаётся оператором)";
				dataGridViewDevList.Columns[5].Width = 90;
				dataGridViewDevList.Columns[5].DefaultCellStyle.BackColor =
					Color.FromArgb(200, 255, 200);

				dataGridViewDevList.Columns[6].HeaderText = "Название устройства";
				dataGridViewDevList.Columns[6].ToolTipText =
					"Краткое имя устройства, длиной не более 24 символов.\r" +
					"(Задаётся оператором)";
				dataGridViewDevList.Columns[6].Width = 200;
				dataGridViewDevList.Columns[6].DefaultCellStyle.BackColor =
					Color.FromArgb(255, 255, 55);
				dataGridViewDevList.Columns[6].DefaultCellStyle.ForeColor =
					Color.FromArgb(100, 100, 200);
				dataGridViewDevList.Columns[6].DefaultCellStyle.Font =
					new Font(Font, FontStyle.Bold);

				dataGridViewDevList.Columns[7].HeaderText = "Примечания";
				dataGridViewDevList.Columns[7].ToolTipText =
					"Произвольные примечания.\r" +
					"(Задаются оператором и для оператора)";
				dataGridViewDevList.Columns[7].Width = 240;
				dataGridViewDevList.Columns[7].DefaultCellStyle.BackColor =
					Color.FromArgb(230, 250, 230);
				dataGridViewDevList.Columns[7].DefaultCellStyle.ForeColor =
					Color.FromArgb(0, 90, 0);
				dataGridViewDevList.Columns[7].DefaultCellStyle.Font =
							new Font(Font, FontStyle.Regular);

				// ReadDeviceList runs only after the columns are configured.
				ReadDeviceList();
				return;
			}

			// In the normal mode the device-list page is removed, which is the mirror of the
			// branch above.
			tabControl_PS.TabPages.Remove(tabPage_UpdateDeviceList);

			// The order matters: volume comes first, then the six timbre bands from 250 upward,
			// then the R control.
			listNumericUpDown_VolTim.AddRange(new NumericUpDown[]
				{
					numericUpDown_Volume,
					numericUpDown_Timbre250,
					numericUpDown_Timbre500,
					numericUpDown_Timbre1,
					numericUpDown_Timbre2,
					numericUpDown_Timbre4,
					numericUpDown_Timbre8,
					numericUpDown_TimbreR
				});

			UpdateVolTimCtrls();

			UpdateToolstrip();

			UpdateIsOnline();

			// The form is centred by hand on the working area, which excludes the taskbar.
			StartPosition = FormStartPosition.Manual;
			Location = new Point(
					(SystemInformation.WorkingArea.Width - Width) / 2,
					(SystemInformation.WorkingArea.Height - Height) / 2);

			// The DataGridView indexer takes [column, row], so this selects the cell labelled "01"
			// rather than "00".
			dataGridView_CustAddresses.CurrentCell = dataGridView_CustAddresses[1, 0];

			// After binding, DateTimeChanged is stamped now and again on every later row change
			// through SystemContent_RowChanged.
			dataGridView_System.DataSource = pwrSrcDataSet.SystemContent;
			pwrSrcDataSet.DateTimeChanged = DateTime.Now;
			pwrSrcDataSet.SystemContent.RowChanged += SystemContent_RowChanged;

			#region АНАЛИЗ КОНФИГУРАЦИЙ ТОНОВЫХ КАНАЛОВ УСТРОЙСТВ

			#region Предварительный анализ конфигураций - ВЫРАВНИВАНИЕ ПРЯМОУГОЛЬНИКА
			// These are building blocks for the command strings: six two-character address tokens,
			// single value tokens, and two fixed 12-token tails. Each token ends in ';'.
			string addrPlusEF = "0A;";
			string addrPlusEF1 = "1A;";
			string addrPlusF1 = "2A;";
			string addrPlusF2 = "3A;";
			string addrPlus1F = "4A;";
			string addrPlus1F1 = "5A;";
			string E = "03;";
			string E2 = "13;";
			string E8 = "43;";
			string ER = "93;";
			const string E__ = "12;73;22;73;32;73;42;73;52;73;62;73;";
			const string E_2 = "12;43;22;63;32;73;42;43;52;53;62;23;";
			#endregion

			// Each of the six address tokens is followed by one value token and the E__ tail, so
			// the string begins "0A;13;12;73;22;73;32;73;42;73;52;73;62;73;1A;93;...".
			string tEF = addrPlusEF + E2 + E__ +
							addrPlusEF1 + ER + E__ +
							addrPlusF1 + E + E__ +
							addrPlusF2 + E2 + E__ +
							addrPlus1F + ER + E__ +
							addrPlus1F1 + E + E__;

			// This follows the same layout as tEF, but uses E8 where tEF has E2 and the E_2 tail
			// instead of E__.
			string t2 = addrPlusEF + E8 + E_2 +
						addrPlusEF1 + ER + E_2 +
						addrPlusF1 + E + E_2 +
						addrPlusF2 + E8 + E_2 +
						addrPlus1F + ER + E_2 +
						addrPlus1F1 + E + E_2;

			// Dictionary.Add throws ArgumentException on a repeated key, so each program ID may
			// appear only once in each dictionary. IDs such as "0455", "0456" and "045A" get an
			// entry here but none in dict_IdListCmds.
			dict_IdCmds.Add("0450", tEF);// "045B",   пока не встречались
			dict_IdCmds.Add("0453", tEF);
			dict_IdCmds.Add("0459", tEF);
			dict_IdCmds.Add("045F", tEF);

			dict_IdCmds.Add("0455", tEF); //пустое устройство - СБ+Пр
			dict_IdCmds.Add("0456", tEF);
			dict_IdCmds.Add("045A", tEF);
			dict_IdCmds.Add("045C", tEF);

			dict_IdCmds.Add("0520", tEF);// "0521",   пока не встречались
			dict_IdCmds.Add("0523", tEF);
			dict_IdCmds.Add("0525", tEF);
			dict_IdCmds.Add("0526", tEF);
			dict_IdCmds.Add("0529", tEF);
			dict_IdCmds.Add("052A", tEF);
			dict_IdCmds.Add("052C", t2); //ИЗН-Ф;В "0522", "0524", "0527", "0528",

			dict_IdCmds.Add("0531", tEF);
			#endregion

			#region Предварительный анализ перечислений конфигураций
			// Each of the six entries is "02;" plus the value token and tail that tEF uses for the
			// matching address, with no address token. One list instance is shared by every key
			// below, so changing it through one key changes it for all of them.
			List<string> lstCfgT = new List<string>(6);
			lstCfgT.Add("02;" + E2 + E__);
			lstCfgT.Add("02;" + ER + E__);
			lstCfgT.Add("02;" + E + E__);
			lstCfgT.Add("02;" + E2 + E__);
			lstCfgT.Add("02;" + ER + E__);
			lstCfgT.Add("02;" + E + E__);

			List<string> lstCfg2 = new List<string>(6);
			lstCfg2.Add("02;" + E8 + E_2);
			lstCfg2.Add("02;" + ER + E_2);
			lstCfg2.Add("02;" + E + E_2);
			lstCfg2.Add("02;" + E8 + E_2);
			lstCfg2.Add("02;" + ER + E_2);
			lstCfg2.Add("02;" + E + E_2);

			dict_IdListCmds.Add("0450", lstCfgT);
			dict_IdListCmds.Add("0459", lstCfgT);
			dict_IdListCmds.Add("045C", lstCfgT);
			dict_IdListCmds.Add("045F", lstCfgT);

			dict_IdListCmds.Add("0520", lstCfgT);// "0521",   пока не встречались
			dict_IdListCmds.Add("0523", lstCfgT);
			dict_IdListCmds.Add("0525", lstCfgT);
			dict_IdListCmds.Add("0526", lstCfgT);
			dict_IdListCmds.Add("0529", lstCfgT);
			dict_IdListCmds.Add("052A", lstCfgT);
			dict_IdListCmds.Add("052C", lstCfg2); //ИЗН-Ф;В "0522", "0524", "0527", "0528",

			dict_IdListCmds.Add("0531", lstCfgT);
			#endregion

			#region /////////////////////////Профили Ф+В///////////////////////////
			string _P = "12;";
			string _E = "22;";
			// This gives "0A;12;1A;12;2A;22;3A;12;4A;12;5A;22;", one value token per address.
			string tV = addrPlusEF + _P + addrPlusEF1 + _P + addrPlusF1 + _E + addrPlusF2 + _P
						+ addrPlus1F + _P + addrPlus1F1 + _E;
			dict_IdCmds.Add("04A0", tV);
			dict_IdCmds.Add("04A3", tV);
			dict_IdCmds.Add("04A5", tV);
			dict_IdCmds.Add("04A6", tV);
			dict_IdCmds.Add("04A9", tV);
			dict_IdCmds.Add("04AA", tV);
			dict_IdCmds.Add("04AC", tV);
			dict_IdCmds.Add("04AF", tV);
			#endregion

			#region /////////////////////////Профили ВВВ///////////////////////////
			string _1 = "12;";
			string _2 = "22;";
			// The first three addresses get "12;" and the last three get "22;".
			string tVVV3 = addrPlusEF + _1 + addrPlusEF1 + _1 + addrPlusF1 + _1
							+ addrPlusF2 + _2 + addrPlus1F + _2 + addrPlus1F1 + _2;
			dict_IdCmds.Add("0436", tVVV3);
			dict_IdCmds.Add("0439", tVVV3);
			#endregion

			#region /////////////////////////Профили ВВВ2///////////////////////////
			// _1 and _2 are reassigned here, so tVVV3 keeps its values but every later use sees
			// the new ones. This string gives "52;" to the first three addresses and "02;" to the
			// last three.
			_2 = "52;";
			_1 = "02;";
			string tVVV2 = addrPlusEF + _2 + addrPlusEF1 + _2 + addrPlusF1 + _2
							+ addrPlusF2 + _1 + addrPlus1F + _1 + addrPlus1F1 + _1;
			dict_IdCmds.Add("043A", tVVV2);
			#endregion

			#region //////////////////////////Конфигурация no////////////////////////
			// The first three addresses get "F5;" and the last three get "05;".
			_1 = "05;";
			_E = "F5;";
			string tno = addrPlusEF + _E + addrPlusEF1 + _E + addrPlusF1 + _E
						+ addrPlusF2 + _1 + addrPlus1F + _1 + addrPlus1F1 + _1;
			dict_IdCmds.Add("041B", tno);
			dict_IdCmds.Add("041D", tno);
			dict_IdCmds.Add("041E", tno);
			dict_IdCmds.Add("04C0", tno);
			dict_IdCmds.Add("04C3", tno);
			#endregion

			#region /////////////////////////Профили Ф+В3///////////////////////////
			string tFV3 = "12;";
			string tFV2 = "02;";
			_P = "13;";
			string tFV_ = "03;";
			// Each address is followed by two tokens: "12;13;" for the first three and "02;03;"
			// for the last three.
			string tFV = addrPlusEF + tFV3 + _P + addrPlusEF1 + tFV3 + _P + addrPlusF1 + tFV3 + _P
						+ addrPlusF2 + tFV2 + tFV_ + addrPlus1F + tFV2 + tFV_ + addrPlus1F1 + tFV2 + tFV_;
			dict_IdCmds.Add("0389", tFV);
			dict_IdCmds.Add("038A", tFV);
			#endregion

			// With "12;" and "22;" in the pattern 1,1,2,1,1,2, this builds the same text as tV.
			_1 = "12;"; //Конфигурация ВВВ1-1
			_2 = "22;";
			string tVVV = addrPlusEF + _1 + addrPlusEF1 + _1 + addrPlusF1 + _2
						+ addrPlusF2 + _1 + addrPlus1F + _1 + addrPlus1F1 + _2;
			dict_IdCmds.Add("0493", tVVV);
			dict_IdCmds.Add("0495", tVVV);
			dict_IdCmds.Add("0496", tVVV);

			// The two channel buttons get their initial style from their current checked state.
			UpdateBtnStyle(toolStripButton_Chanel1);
			UpdateBtnStyle(toolStripButton_Chanel2);
		}

		/// <summary>
		/// Every row change in the bound system table refreshes the change timestamp.
		/// </summary>
		void SystemContent_RowChanged(object sender, DataRowChangeEventArgs e)
		{
			pwrSrcDataSet.DateTimeChanged = DateTime.Now;
		}
		#endregion Start Form

		private void Kamerton_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing is blocked while the information window is open; the user is told to stop
			// the configuration run first and then close again.
			if (information.Visible)
			{
				ValtevikMsgBoxCall.ShowWarning("Для завершения работы программы нужно:\n" +
					"1. В окне\n\t\"Информация о ходе исполнения диагностики системы\"\n" +
					"нажать кнопку \n\t\"Прекратить определение конфигурации\".\n" +
					"2. Дождаться исчезновения этого окна.\n" +
					"3. Закрыть окно основной программы.", "Нарушена правильная последовательность выполнения команд.");
				e.Cancel = true;
				return;
			}

			#region Текущие модели устройств в которых РАздел Дополнительно и ЕТсть программа-ПРограммация и Могут быть в режиме прогаммирования
			// Each of the 25 model codes is matched together with its closing parenthesis in the
			// title. BtnsIsVisible repeats the same list, so both must be kept in step.
			if (Text.Contains("30901)") || Text.Contains("30902)") ||
				Text.Contains("30904)") || Text.Contains("30905)") ||
				Text.Contains("30907)") || Text.Contains("30909)") ||
				Text.Contains("30910)") || Text.Contains("31001)") ||
				Text.Contains("31002)") || Text.Contains("31003)") ||
				Text.Contains("31004)") || Text.Contains("31005)") ||
				Text.Contains("31008)") || Text.Contains("31200)") ||
				Text.Contains("31201)") || Text.Contains("31205)") ||
				Text.Contains("31400)") || Text.Contains("31401)") ||
				Text.Contains("31402)") || Text.Contains("31404)") ||
				Text.Contains("31600)") || Text.Contains("31601)") ||
				Text.Contains("31700)") || Text.Contains("31701)") ||
				Text.Contains("31709)"))
			{
				// The device is switched only if it reports as enabled. After a failed attempt the
				// user is asked again and again; the loop ends when an attempt succeeds or the
				// user declines.
				if (IsDeviceEnabled())
				{
					if (!TrySetBlockState())
					{
						while (ValtevikMsgBoxCall.ShowConfirm(
							"При завершении работы программы \"Камертон\"\n" +
							"по неизвестной причине не удалось \n" +
							"перевести изделие \"Соната-ИП4\" из режима \"Программатор\" \n" +
							"в режим \"Нормальный\"!\n\n" +
							"Повторить попытку перевести изделие в режим \"Нормальный\"?\n\n" +
							"Если попытки неудачны (нет смысла делать более 2 попыток), то \n" +
							"откажитесь от повторных попыток и,\n" +
							"после закрытия программы,\n" +
							"выключите и снова включите изделие \"Соната-ИП4\".\n" +
							"После этой \"перезагрузки\" \n" +
							"изделие \"Соната-ИП4\" перейдёт в режим \"Нормальный\".",
							"Нештатное поведение"))
						{
							if (TrySetBlockState())
							{
								break;
							}
						}
					}
				}
			}
			#endregion
			// The port is closed last, after any switching command above has been sent through it.
			if (commPort_This.IsOpen)
			{
				commPort_This.Close();
			}
		}

		#region events toolStripButtons
		private void toolStripButton_Diagnostic_Click(object sender, EventArgs e)
		{
			// The timestamp is updated before the diagnostic runs.
			pwrSrcDataSet.DateTimeChanged = DateTime.Now;
			AllSystemDiagnostic();
		}

		private void toolStripButton_ShowHideToggle_CheckedChanged(object sender, EventArgs e)
		{
			UpdateToolstrip();
		}

		/// <summary>
		/// The toggle's checked state chooses its icon and tooltip and shows or hides the extra
		/// controls.
		/// </summary>
		private void UpdateToolstrip()
		{
			if (toolStripButton_ShowHideToggle.Checked)
			{
				toolStripButton_ShowHideToggle.Image = 
					Properties.Resources.BuilderDialog_RemoveAll;
				toolStripButton_ShowHideToggle.ToolTipText =
					"Скрыть дополнительные возможности.";
				BtnsIsVisible(true);
			}
			else
			{
				toolStripButton_ShowHideToggle.Image =
					Properties.Resources.BuilderDialog_AddAll;
				toolStripButton_ShowHideToggle.ToolTipText =
					"Показать дополнительные возможности.";
				BtnsIsVisible(false);
			}
		}

		private void BtnsIsVisible(bool IsVis)
		{
			toolStripComboBox_ProfileNum.Visible = IsVis;
			toolStripButton_AllStop.Visible = IsVis;
			toolStripButton_AllStart.Visible = IsVis;

			#region Текущие модели устройств в которых РАздел Дополнительно
			if (Text.Contains("30901)") || Text.Contains("30902)") ||
				Text.Contains("30904)") || Text.Contains("30905)") ||
				Text.Contains("30907)") || Text.Contains("30909)") ||
				Text.Contains("30910)") || Text.Contains("31001)") ||
				Text.Contains("31002)") || Text.Contains("31003)") ||
				Text.Contains("31004)") || Text.Contains("31005)") ||
				Text.Contains("31008)") || Text.Contains("31200)") ||
				Text.Contains("31201)") || Text.Contains("31205)") ||
				Text.Contains("31400)") || Text.Contains("31401)") ||
				Text.Contains("31402)") || Text.Contains("31404)") ||
				Text.Contains("31600)") || Text.Contains("31601)") ||
				Text.Contains("31700)") || Text.Contains("31701)") ||
				Text.Contains("31709)"))
			{
				// For models not in the list, this button's visibility is left unchanged.
				toolStripButton_IP3Set.Visible = IsVis;
			}
			#endregion
			// The toolbar takes the width of the buttons it now shows (Mono's panel does not resize it).
			toolStrip_PS.Size = toolStrip_PS.GetPreferredSize(Size.Empty);
		}

		private void toolStripComboBox_ProfileNum_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Selection changes made while the combo box is hidden, or while the port is busy,
			// send nothing.
			if (commPort_This.bool_IsBusy || !toolStripComboBox_ProfileNum.Visible)
			{
				return;
			}
			toolStripComboBox_ProfileNum.Enabled = false;
			ReBusEnabled(false);
			// The profile index is sent as one hex digit, so index 10 becomes "A". The handler
			// then waits 600 ms before running the full diagnostic again.
			Profile("00", toolStripComboBox_ProfileNum.SelectedIndex.ToString("X1"));
			Wait(600);
			AllSystemDiagnostic();
			ReBusEnabled(true);
			toolStripComboBox_ProfileNum.Enabled = true;
		}

		private void toolStripButton_ShowEthernet_Click(object sender, EventArgs e)
		{
			ethernet.NetParamRead();
			ethernet.ShowDialog();
		}

		private void toolStripButton_IP3Set_Click(object sender, EventArgs e)
		{
			iP4Custom();
		}

		private void iP4Custom()
		{
			// The main form is disabled while the dialog is open, and enabled again once
			// ShowDialog returns.
			Enabled = false;
			iP3Custom.ShowDialog();
			Enabled = true;
		}

		private void toolStripButton_ChanelX_CheckedChanged(object sender, EventArgs e)
		{
			// Each button sends "1" when checked and "0" when not. For model "8" and program IDs
			// 0386, 0389 and 038A these become "3" and "2". The first channel is sent through
			// Timbre and the second through Volume, both to the address of the current row.
			var btn = (ToolStripButton)sender;
			PwrSrcDataSet.SystemContentRow row = GetActualRow();
			if (btn == toolStripButton_Chanel1)
			{
				string chVol = toolStripButton_Chanel1.Checked ? "1" : "0";
				if (row.Model == "8" || row.ProgramID == "0386" ||
					row.ProgramID == "0389" || row.ProgramID == "038A")
				{
					chVol = chVol == "1" ? "3" : "2";
				}
				Timbre(row.Address, chVol);
			}
			else
			{
				string chVol = toolStripButton_Chanel2.Checked ? "1" : "0";
				if (row.Model == "8" || row.ProgramID == "0386" ||
					row.ProgramID == "0389" || row.ProgramID == "038A")
				{
					chVol = chVol == "1" ? "3" : "2";
				}
				Volume(row.Address, chVol) ;
			}
			UpdateBtnStyle(btn);
			ShowUpdateChanX();
		}

		/// <summary>
		/// This uses the shared busy-guard sequence; the channel display is refreshed only when the
		/// device class label equals str_SonataDUK2Class.
		/// </summary>
		private void toolStripButton_AllStop_Click(object sender, EventArgs e)
		{
			if (commPort_This.bool_IsBusy)
			{
				return;
			}
			ReBusEnabled(false);
			AllStopCore();
			ShowStateAndAlarm();
			HideIfDeviceIsUnknown();
			if (label_DeviceClass.Text == str_SonataDUK2Class)
			{
				ShowUpdateChanX();
			}
			ReBusEnabled(true);
		}

		/// <summary>
		/// Обновление данных в комбо-боксе: номер профиля и
		/// кнопках В1,В2 (С1,С2)
		/// </summary>
		private void ShowUpdateChanX()
		{
			// This clears bool_IsSweet, updates the online state and hides the generation toggle
			// button.
			bool_IsSweet = false;
			UpdateIsOnline();
			toolStripButton_NnStart.Visible = false;
		}

		/// <summary>
		/// Скрытие ряда элементов управления в случае,
		/// если тип устройства не определился
		/// </summary>
		private void HideIfDeviceIsUnknown()
		{
			// Only an exact match with this label text hides the controls; any other text leaves
			// them as they are.
			if (label_DeviceClass.Text == "Класс устройства не определён")
			{
				textBox_Alarm.Visible = false;
				groupBox_StateChange.Visible = false;
				groupBox_ControlCanalN2.Visible = false;
			}
		}

		/// <summary>
		/// Осуществление команд и выяснение результирующего состояния
		/// устройства и/или системы для последующего отображения в таблице.
		/// </summary>
		/// <returns>Истина - состояние получено (в принципе, не так важно)</returns>
		internal bool AllStopCore()
		{
			// States is read only after AllStop succeeds, and the result tells callers whether
			// that happened.
			if (AllStop())
			{
				States();
				return true;
			}
			return false;
		}

		private void toolStripButton_AllStart_Click(object sender, EventArgs e)
		{
			if (commPort_This.bool_IsBusy)
			{
				return;
			}
			ReBusEnabled(false);
			AllStartCore();
			ShowStateAndAlarm();
			HideIfDeviceIsUnknown();
			if (label_DeviceClass.Text == str_SonataDUK2Class)
			{
				ShowUpdateChanX();
			}
			ReBusEnabled(true);
		}

		/// <summary>
		/// Осуществление команд и выяснение результирующего состояния
		/// устройства и/или системы для последующего отображения в таблице.
		/// </summary>
		/// <returns>Истина - состояние получено (в принципе, не так важно)</returns>
		internal bool AllStartCore()
		{
			// This mirrors AllStopCore: States is read only after AllStart succeeds.
			if (AllStart())
			{
				States();
				return true;
			}
			return false;
		}

		private void toolStripButton_NnStop_Click(object sender, EventArgs e)
		{
			if (commPort_This.bool_IsBusy)
			{
				return;
			}
			ReBusEnabled(false);
			// The current address is stored in the dataset before the command and stored again
			// after ShowStateAndAlarm, so later steps use the same address.
			string adrOld = GetActualAddress();
			pwrSrcDataSet.CurrAddress = adrOld;
			NnStop(adrOld);
			#region Текущие модели устройств в которых есть флаг мигания при выключении
			// Only one of these three checks can match a given ProgID; each adds a 1000 ms pause
			// before the state is read.
			if (ProgID == "02C0" || ProgID == "02C3" ||
				ProgID == "02C5" || ProgID == "02C6")
			{
				Wait(1000);
			}
			if (ProgID == "0310")
			{
				Wait(1000);
			}
			if (ProgID == "0313")
			{
				Wait(1000);
			}
			#endregion
			ShowStateAndAlarm();
			pwrSrcDataSet.CurrAddress = adrOld;
			#region Текущие модели устройств, возможные на объекте, в которых
			/////////////// Пути: Видят два устройства и слушают только одно 
			if (ProgID == "0386" || ProgID == "0389" || ProgID == "038A" ||
				ProgID == "0418" ||
				ProgID == "041B" || ProgID == "041D" || ProgID == "041E" ||
				ProgID == "0421" ||
				ProgID == "04C0" || ProgID == "04C3" ||
				ProgID == "0430" || ProgID == "0433" || ProgID == "0435" ||
				ProgID == "0436" || ProgID == "0439" || ProgID == "043A" ||
				ProgID == "0493" || ProgID == "0495" || ProgID == "0496")
			{
				// The online state is refreshed only for the program IDs listed above.
				UpdateIsOnline();
			}
			#endregion
			ReBusEnabled(true);
		}

		private void toolStripButton_NnStart_Click(object sender, EventArgs e)
		{
			if (commPort_This.bool_IsBusy)
			{
				return;
			}
			ReBusEnabled(false);
			string adrOld = GetActualAddress();
			pwrSrcDataSet.CurrAddress = adrOld;
			// Текущие модели устройств в которых есть флаги отключения защиты - 0436, 0439, 043A, 0493, 0495, 0496
			if (ProgID == "0436" || ProgID == "0439" || ProgID == "043A" ||
				ProgID == "0493" || ProgID == "0495" || ProgID == "0496")
			{
				// The tooltip text stores the toggle state. For these protection models "Включить
				// защиту" means NnStart and any other text means NnStop, and each branch then sets
				// the tooltip to the opposite text.
				if (toolStripButton_NnStart.ToolTipText == "Включить защиту")
				{
					NnStart(adrOld);
					toolStripButton_NnStart.Image = Properties.Resources.NoEvent;
					toolStripButton_NnStart.ToolTipText = "Отключить защиту";
				}
				else
				{
					NnStop(adrOld);
					toolStripButton_NnStart.Image = Properties.Resources.Event;
					toolStripButton_NnStart.ToolTipText = "Включить защиту";
				}
			}
			else
			{
				// For other models the same tooltip-as-state pattern switches generation:
				// "Возобновить генерацию" leads to NnStart, anything else to NnStop.
				if (toolStripButton_NnStart.ToolTipText == "Возобновить генерацию")
				{
					NnStart(adrOld);
					toolStripButton_NnStart.Image = Properties.Resources.AudioNo;
					toolStripButton_NnStart.ToolTipText = "Прекратить генерацию";
				}
				else
				{
					NnStop(adrOld);
					toolStripButton_NnStart.Image = Properties.Resources.Audio;
					toolStripButton_NnStart.ToolTipText = "Возобновить генерацию";
				}
			}
			ShowStateAndAlarm();
			pwrSrcDataSet.CurrAddress = adrOld;

			#region Текущие модели устройств, возможные на объекте, в которых
			/////////////// Пути: Видят два устройства и слушают только одно 
			if (ProgID == "0386" || ProgID == "0389" || ProgID == "038A" ||
				ProgID == "0418" ||
				ProgID == "041B" || ProgID == "041D" || ProgID == "041E" ||
				ProgID == "0421" ||
				ProgID == "04C0" || ProgID == "04C3" ||
				ProgID == "0430" || ProgID == "0433" || ProgID == "0435" ||
				ProgID == "0436" || ProgID == "0439" || ProgID == "043A" ||
				ProgID == "0493" || ProgID == "0495" || ProgID == "0496")
			{
				// The same program-ID list as in the stop handler decides whether the online state
				// is refreshed.
				UpdateIsOnline();
			}
			#endregion
			ReBusEnabled(true);
		}

		private void toolStripButton_Guide_Click(object sender, EventArgs e)
		{
			const string strFile_Guide_Pdf = "KamertonGuide.pdf";
			// The process working directory is changed to the startup folder, and it stays
			// changed; this lets the relative file name below resolve.
			if (Directory.GetCurrentDirectory() != Application.StartupPath)
			{
				Directory.SetCurrentDirectory(Application.StartupPath);
			}
			if (File.Exists(strFile_Guide_Pdf))
			{
				// Process.Start opens the PDF with the application the system associates with that
				// file type.
				System.Diagnostics.Process.Start(strFile_Guide_Pdf);
			}
			else
			{
				// If the guide file is missing, the user is warned and told to copy it into the
				// folder whose path is shown in the message.
				ValtevikMsgBoxCall.ShowWarning("Файл с именем \"" + strFile_Guide_Pdf + "\"" +
					"\n(Руководство по эксплуатации)" +
					"\nбыл удалён, переименован или перемещён." +
					"\nДля штатной работы необходимо скопировать файл \"" +
					strFile_Guide_Pdf + "\"" +
					"\nс сайта http:\\\\www.devicemaker.example" +
					"\nи разместить его в папке приложения Kamerton.exe" +
					"\nПуть к этой папке:\n" + Application.StartupPath,
					"Нештатное поведение");
			}
		}
		#endregion events toolStripButtons

		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The About dialog is shown modally with this form as owner, and its title includes
			// the current window title.
			AboutBoxPwrSrc frm = new AboutBoxPwrSrc();
			frm.Text = "Программа Kamerton и " + Text;
			frm.labelProductName.Text = "Программа Kamerton.";
			frm.ShowDialog(this);
		}

		private void PowerSource_MouseEnter(object sender, EventArgs e)
		{
			// Hovering over the form gives it keyboard focus.
			this.Focus();
		}

		private void numericUpDown_OldAddress_ValueChanged(object sender, EventArgs e)
		{
			// Inside this branch the argument to ShowReBusStateEnabled is always false. The online
			// state is refreshed only when IsNonDblAddress is false.
			SyncOldTargetAndDGs(sender);
			if (toolStripStatusLabel_WorkRegime.Visible)
			{
				ShowReBusStateEnabled(!toolStripStatusLabel_WorkRegime.Visible);
			}
			if (!IsNonDblAddress)
			{
				UpdateIsOnline();
			}
		}

		private void trackBar_Volume_Scroll(object sender, EventArgs e)
		{
			// Setting Value raises the up-down control's ValueChanged event, so the slider and the
			// number stay in step; focus goes back to the slider.
			numericUpDown_Volume.Value = trackBar_Volume.Value;
			trackBar_Volume.Focus();
		}

		private void trackBar_Timbre250_Scroll(object sender, EventArgs e)
		{
			numericUpDown_Timbre250.Value = trackBar_Timbre250.Value;
			trackBar_Timbre250.Focus();
		}

		private void trackBar_Timbre500_Scroll(object sender, EventArgs e)
		{
			numericUpDown_Timbre500.Value = trackBar_Timbre500.Value;
			trackBar_Timbre500.Focus();
		}

		private void trackBar_Timbre1_Scroll(object sender, EventArgs e)
		{
			numericUpDown_Timbre1.Value = trackBar_Timbre1.Value;
			trackBar_Timbre1.Focus();
		}

		private void trackBar_Timbre2_Scroll(object sender, EventArgs e)
		{
			numericUpDown_Timbre2.Value = trackBar_Timbre2.Value;
			trackBar_Timbre2.Focus();
		}

		private void trackBar_Timbre4_Scroll(object sender, EventArgs e)
		{
			numericUpDown_Timbre4.Value = trackBar_Timbre4.Value;
			trackBar_Timbre4.Focus();
		}

		private void trackBar_Timbre8_Scroll(object sender, EventArgs e)
		{
			numericUpDown_Timbre8.Value = trackBar_Timbre8.Value;
			trackBar_Timbre8.Focus();
		}

		private void numericUpDown_Volume_DblClick(object sender, EventArgs e)
		{
			// Double-clicking applies the volume only while Ctrl is held.
			if ((Control.ModifierKeys & Keys.Control) != Keys.Control)
			{
				return;
			}
			SetVolume();
			numericUpDown_Volume.Focus();
		}

		/// <summary>
		/// Double-clicking a timbre control does nothing.
		/// </summary>
		private void numericUpDown_Timbre_DblClick(object sender, EventArgs e)
		{
		}

		private void numericUpDown_NewValue_KeyDown(object sender, KeyEventArgs e)
		{
			// The text match also accepts Enter pressed with modifiers, for example "Return,
			// Shift". The form is disabled while the message box is open.
			if (e.KeyData.ToString().Contains(Keys.Return.ToString()))
			{
				Enabled = false;
				ValtevikMsgBoxCall.ShowMessage(str_TestVersionMassage, str_TestVersionTitle);
				Enabled = true;
				Focus();
			}
		}

		private void textBox_OnLineState_DoubleClick(object sender, EventArgs e)
		{
			// Double-clicking the online state box re-reads state and alarm, with
			// ReBusEnabled(false) in effect during the read.
			ReBusEnabled(false);
			ShowStateAndAlarm();
			ReBusEnabled(true);
		}
	}
}

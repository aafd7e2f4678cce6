/*
 * Button, radio-button and label handlers for the main form, with the helpers they call, that
 * exchange text commands with devices over commPort_This or through NoAnswerCmd and AnswerCmd and
 * show the replies in the form's controls. Most handlers disable the form, or call
 * ReBusEnabled(false), for the whole exchange and turn it back on afterwards, so the user cannot
 * start a second exchange while one is running. Setting views share one colour convention:
 * Honeydew with "saved" wording when the display matches what the device stores, and Moccasin with
 * "save changes" wording when it differs. The device-list flow runs in order:
 * button_FindDU43_Click shows the list buttons only for a recognised adapter reply. ReadDeviceList
 * then compares timestamps and hands off to UpdateDeviceList, which writes every row between a
 * begin command and an end command.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO.Ports;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.ServiceProcess;
using System.Diagnostics;
using Valtevik.Forms;
using System.IO;
using System.Data;
using System.ComponentModel;
using System.Globalization;

namespace Kamerton
{
	public partial class Kamerton : Form
	{
		/// <summary>
		/// A change inside the radio pair raises CheckedChanged twice, once for the button being
		/// cleared and once for the one being set. WinOnOffIsFirst flips on every call, so the body
		/// runs on only one of each pair of calls.
		/// </summary>
		private void radioButton_WinOnOff_CheckedChanged(object sender, EventArgs e)
		{
			if (WinOnOffIsFirst)
			{
				// The form stays disabled while the message box and the row refresh run, and the
				// user gets focus back afterwards.
				Enabled = false;
				if (sender.Equals(radioButton_WinOn))
				{
					ValtevikMsgBoxCall.ShowMessage(str_TestVersionMassage, str_TestVersionTitle);
				}
				RefreshRowWithAddress(GetActualRow().Address);
				bool_IsSweet = false;
				UpdateIsOnline();
				Enabled = true;
				Focus();
				WinOnOffIsFirst = false;
			}
			else
			{
				WinOnOffIsFirst = true;
			}
		}

		/// <summary>
		/// Picks the saved or changed look by comparing the selected radio button with CurrTimbre.
		/// "1" matches On and anything else matches Off. Only the leading state word of
		/// textBox_WinState is swapped, so any text after it is kept.
		/// </summary>
		private void UpdateWinCntrls()
		{
			GetActualRow();
			if (radioButton_WinOn.Checked)
			{
				if (pwrSrcDataSet.CurrTimbre == "1")
				{
					ShowCurrWinCust();
				}
				else
				{
					ToSaveNewWinCust();
				}
				if (textBox_WinState.Text.StartsWith("ОТКЛЮЧЕНО"))
				{
					textBox_WinState.Text = textBox_WinState.Text.Replace("ОТКЛЮЧЕНО", "ВКЛЮЧЕНО");
				}
			}
			if (radioButton_WinOff.Checked)
			{
				if (pwrSrcDataSet.CurrTimbre == "1")
				{
					ToSaveNewWinCust();
				}
				else
				{
					ShowCurrWinCust();
				}
				if (textBox_WinState.Text.StartsWith("ВКЛЮЧЕНО"))
				{
					textBox_WinState.Text = textBox_WinState.Text.Replace("ВКЛЮЧЕНО", "ОТКЛЮЧЕНО");
				}
			}
		}

		private void ShowCurrWinCust()
		{
			groupBox_WinOpenning.BackColor = Color.Honeydew;
			textBox_WinState.BackColor = Color.Honeydew;
			button_Volume.BackColor = Color.Honeydew;
			button_Volume.ForeColor = Color.DarkGreen;
			button_Volume.Text = "Сохранённые настройки";
			toolTip_PS.SetToolTip(button_Volume, "Выше отображены хранящиеся в памяти ТСЗИ настройки");
		}

		private void ToSaveNewWinCust()
		{
			groupBox_WinOpenning.BackColor = Color.Moccasin;
			textBox_WinState.BackColor = Color.Moccasin;
			button_Volume.BackColor = Color.Moccasin;
			button_Volume.ForeColor = Color.Maroon;
			button_Volume.Text = "Сохранить изменения настроек";
			toolTip_PS.SetToolTip(button_Volume, "Сохранить в памяти  ТСЗИ изменённые настройки");
		}

		private void numericUpDown_MaxTimeWindowClosing_ValueChanged(object sender, EventArgs e)
		{
			maxTimeWindowClosing_UpdateView();
		}

		/// <summary>
		/// Converts the selector value into the single hex code stored in the row's Transmitter
		/// field and compares the two. For example, 60 gives 60/15 = 4, minus 1 is 3, so "3", and
		/// 165 gives 11 − 1 = 10, so "A". When no row is current, the changed look is shown.
		/// </summary>
		private void maxTimeWindowClosing_UpdateView()
		{
			pwrSrcDataSet.CurrAddress = GetActualAddress();
			// Math.Round on a decimal rounds halves to even, so 22.5/15 = 1.5 gives 2 and the code
			// "1".
			string str_Code = ((int)(Math.Round(numericUpDown_MaxTimeWindowClosing.Value / 15.0m) - 1m)).ToString("X");
			if (pwrSrcDataSet.CurrRow != null && pwrSrcDataSet.CurrRow.Transmitter == str_Code)
			{
				numericUpDown_MaxTimeWindowClosing.BackColor = Color.Honeydew;
				button_Volume.BackColor = Color.Honeydew;
				button_Volume.ForeColor = Color.DarkGreen;
				button_Volume.Text = "Сохранённые настройки";
				toolTip_PS.SetToolTip(button_Volume, "Выше отображены хранящиеся в памяти ТСЗИ настройки");
			}
			else
			{
				numericUpDown_MaxTimeWindowClosing.BackColor = Color.Moccasin;
				button_Volume.BackColor = Color.Moccasin;
				button_Volume.ForeColor = Color.Maroon;
				button_Volume.Text = "Сохранить изменения настроек";
				toolTip_PS.SetToolTip(button_Volume, "Сохранить в памяти  ТСЗИ изменённые настройки");
			}
		}

		/// <summary>
		/// Runs only while the radio buttons are visible. After the device row is reloaded, the
		/// radio buttons are set back to the state reported by CurrTimbre.
		/// </summary>
		private void radioButton_RS3OnOff_CheckedChanged(object sender, EventArgs e)
		{
			if (radioButton_RS3On.Visible)
			{
				Enabled = false;
				if (sender.Equals(radioButton_RS3On))
				{
					ValtevikMsgBoxCall.ShowMessage(str_TestVersionMassage, str_TestVersionTitle);
				}
				// Both handlers are detached before Checked is assigned. Otherwise each assignment
				// would call this method again, with another message box and another refresh.
				radioButton_RS3On.CheckedChanged -= radioButton_RS3OnOff_CheckedChanged;
				radioButton_RS3Off.CheckedChanged -= radioButton_RS3OnOff_CheckedChanged;
				RefreshRowWithAddress(GetActualRow().Address);
				// A CurrTimbre that is neither "1" nor "2" leaves the radio buttons as the user
				// set them.
				if (pwrSrcDataSet.CurrTimbre == "1")
				{
					radioButton_RS3On.Checked = true;
					radioButton_RS3Off.Checked = false;
				}
				if (pwrSrcDataSet.CurrTimbre == "2")
				{
					radioButton_RS3On.Checked = false;
					radioButton_RS3Off.Checked = true;
				}
				radioButton_RS3On.CheckedChanged += radioButton_RS3OnOff_CheckedChanged;
				radioButton_RS3Off.CheckedChanged += radioButton_RS3OnOff_CheckedChanged;
				Enabled = true;
				Focus();
			}
		}

		/// <summary>
		/// Sends the suffix "12" for On or "22" for Off to the current row's address, then reads
		/// the timbre back so the stored state is refreshed. Nothing is sent when there is no
		/// current row.
		/// </summary>
		private void UpdateRS3Cust()
		{
			PwrSrcDataSet.SystemContentRow actualRow = GetActualRow();
			if (actualRow != null)
			{
				ReBusEnabled(false);
				string address = actualRow.Address;
				if (radioButton_RS3On.Checked)
				{
					NoAnswerCmd("!" + address + "12");
				}
				else
				{
					NoAnswerCmd("!" + address + "22");
				}
				ReadTimbre(address);
				ReBusEnabled(true);
			}
		}

		private void button_SetDefault_Click(object sender, EventArgs e)
		{
			Enabled = false;
			ValtevikMsgBoxCall.ShowMessage(str_TestVersionMassage, str_TestVersionTitle);
			Enabled = true;
			Focus();
		}

		/// <summary>
		/// Sends each ';'-separated command, prefixed with "!" and the address strNn, and returns
		/// true only if every command succeeds. An empty list sends nothing and returns true.
		/// </summary>
		private bool DoCmds(string strNn, string strIdCmds)
		{
			bool result = true;
			string[] cmds = strIdCmds.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
			int i = 0;
			foreach (string strSupplementCmd in cmds)
			{
				// The && short-circuits, so after the first failure the remaining commands are not
				// sent, although the loop and the progress bar still advance.
				result = result && NoAnswerCmd("!" + strNn + strSupplementCmd);
				// Progress is computed from i before it is incremented, so with 4 commands on a
				// 0..100 bar it shows 0, 25, 50 and 75.
				toolStripProgressBar_Loading.Value = toolStripProgressBar_Loading.Minimum + (int)((double)i / cmds.Length * (toolStripProgressBar_Loading.Maximum - toolStripProgressBar_Loading.Minimum));
				i++;
			}
			return result;
		}

		/// <summary>
		/// An unknown ID yields "", which DoCmds turns into zero commands.
		/// </summary>
		private string SelectCmdsById(string strProgID)
		{
			if (dict_IdCmds.ContainsKey(strProgID))
			{
				return dict_IdCmds[strProgID];
			}
			return "";
		}

		private void button_TimeRes_Click(object sender, EventArgs e)
		{
			ReBusEnabled(false);
			button_TimeRes.Enabled = false;
			// The form title decides the unit of the replies. When it contains one of these
			// numbers followed by ")", the counts are minutes; otherwise they are seconds.
			bool bool_InMinutes = Text.Contains("31008)") || Text.Contains("31400)") || Text.Contains("31401)") || Text.Contains("31402)") || Text.Contains("31404)") || Text.Contains("31600)") || Text.Contains("31601)") || Text.Contains("31700)") || Text.Contains("31701)") || Text.Contains("31709)");
			commPort_This.DiscardInBuffer();
			commPort_This.WriteLine("78");
			// A fixed 29-byte reply is read after waiting 12 ms per byte (348 ms). Bytes that do
			// not arrive stay zero in the buffer; when none arrives, Read times out and the zero
			// buffer is reported as a wrong reply.
			const int int_ReplyLength = 29;
			byte[] buffer = new byte[int_ReplyLength];
			Thread.Sleep(12 * int_ReplyLength);
			Application.DoEvents();
			try { commPort_This.Read(buffer, 0, int_ReplyLength); } catch (System.TimeoutException) { }
			Encoding encoding = Encoding.GetEncoding(1251);
			string text = encoding.GetString(buffer);
			TimeSpan time_of_work = TimeSpan.FromSeconds(1.0);
			// A reply of "ok,125,7\r" gives str "125,7", so str_First is "125" and str_Second is
			// "7". In minutes that shows "2 час. 5 мин."; in seconds it shows "0 час. 2 мин.". The
			// second number only has to parse and is not used.
			if (text.StartsWith("ok,"))
			{
				int int_Terminator = text.IndexOf("\r");
				string str = text.Substring(3, int_Terminator > 0 ? int_Terminator - 3 : text.Length - 3);
				int int_Comma = str.IndexOf(",");
				// A reply cut short before the comma leaves str_First empty, and nothing is shown.
				string str_First = str.Substring(0, Math.Max(int_Comma, 0));
				string str_Second = str.Substring(int_Comma + 1);
				if (int.TryParse(str_First, out int int_Time) && int.TryParse(str_Second, out int _))
				{
					time_of_work = TimeSpan.FromSeconds(int_Time);
					if (bool_InMinutes)
					{
						time_of_work = TimeSpan.FromMinutes(int_Time);
					}
					textBox_TimeRes.Text = "Наработка = " + Math.Floor(time_of_work.TotalHours).ToString("#0") + " час. " + time_of_work.Minutes + " мин.";
				}
			}
			else
			{
				ValtevikMsgBoxCall.ShowError("При запросе наработки и ресурса комплекса получен ошибочный ответ:\n" + text, "Нештатное поведение");
			}
			// The second query reuses the same fixed-length read. It is shown only when it parses,
			// and then it is appended in parentheses after the first value. If the first reply did
			// not parse, time_of_work is still one second and shows as 0 hours 0 minutes.
			commPort_This.DiscardInBuffer();
			commPort_This.WriteLine("7F");
			buffer = new byte[int_ReplyLength];
			Thread.Sleep(12 * int_ReplyLength);
			Application.DoEvents();
			try { commPort_This.Read(buffer, 0, int_ReplyLength); } catch (System.TimeoutException) { }
			text = encoding.GetString(buffer);
			if (text.StartsWith("ok,"))
			{
				int int_Terminator = text.IndexOf("\r");
				string str = text.Substring(3, int_Terminator > 0 ? int_Terminator - 3 : text.Length - 3);
				int int_Comma = str.IndexOf(",");
				string str_First = str.Substring(0, Math.Max(int_Comma, 0));
				string str_Second = str.Substring(int_Comma + 1);
				if (int.TryParse(str_First, out int int_Resource) && int.TryParse(str_Second, out int _))
				{
					TimeSpan timeSpan = TimeSpan.FromSeconds(int_Resource);
					if (bool_InMinutes)
					{
						timeSpan = TimeSpan.FromMinutes(int_Resource);
					}
					textBox_TimeRes.Text = "Наработка = " + Math.Floor(time_of_work.TotalHours).ToString("#0") + " час. " + time_of_work.Minutes + " мин. (" + Math.Floor(timeSpan.TotalHours).ToString("#0") + " час. " + timeSpan.Minutes + " мин.)";
				}
			}
			button_TimeRes.Enabled = true;
			ReBusEnabled(true);
		}

		private void button_AddressDispersing_Click(object sender, EventArgs e)
		{
			Enabled = false;
			ValtevikMsgBoxCall.ShowMessage(str_TestVersionMassage, str_TestVersionTitle);
			Enabled = true;
			Focus();
		}

		/// <summary>
		/// The warning for more than 238 rows is shown whether or not the user confirmed, and no
		/// pass runs in that case. Whatever the outcome, the method clears bool_IsSweet, resets
		/// Address to 1, refreshes the online state and reports the elapsed time.
		/// </summary>
		private void AddressDispersing()
		{
			DateTime now = DateTime.Now;
			ReBusEnabled(false);
			bool isConfirmed = true;
			int rowCount = pwrSrcDataSet.SystemContent.Rows.Count;
			if (isConfirmed && !ValtevikMsgBoxCall.ShowConfirm("Вы нажали кнопку которая запускает\nавтоматическую процедуру устранения одинаковых адресов ТСЗИ.\nОна может занять несколько минут.\nВремя выполнения процедуры пропорционально числу ТСЗИ в системе.\nЧисло подсоединённых ТСЗИ не должно превышать 238. Число занятых адресов в настоящий момент " + rowCount + ".\n\nВы подтверждаете запуск названной процедуры?", "Нужно подтверждение"))
			{
				isConfirmed = false;
			}
			if (rowCount > 238)
			{
				ValtevikMsgBoxCall.ShowWarning("Число занятых в настоящий момент адресов  " + rowCount + "\nпревышает пороговое число ТСЗИ (238), допускающее \nавтоматическую процедуру устранения одинаковых адресов ТСЗИ.\n\nВыполните процедуру устранения одинаковых адресов ТСЗИ\nв соответствии с подпунктами 2)...5) п.2.3.3 РЭ СПО \"Камертон\".", "Ограничение функциональности");
			}
			else
			{
				int int_UnchangedPasses = 0;
				if (isConfirmed)
				{
					IsNonDblAddress = true;
					while (true)
					{
						NonDblAddressCore();
						if (NonDuplicationIsCancel)
						{
							// The loop repeats until cancelled or until passes that leave the row
							// count unchanged reach two. The count is never reset, so they need not be
							// consecutive, and after that every unchanged pass asks again.
							IsNonDblAddress = false;
							break;
						}
						if (rowCount == pwrSrcDataSet.SystemContent.Rows.Count)
						{
							int_UnchangedPasses++;
							if (int_UnchangedPasses >= 2)
							{
								if (ValtevikMsgBoxCall.ShowConfirm("Число занятых адресов равно\n" + rowCount + " после " + int_UnchangedPasses + "\nпроцедур устранения дублирования адресов устройств.\nВыполнить ещё раз эту процедуру?", "Надо принять решение"))
								{
									continue;
								}
								IsNonDblAddress = false;
								break;
							}
							rowCount = pwrSrcDataSet.SystemContent.Rows.Count;
						}
						else
						{
							rowCount = pwrSrcDataSet.SystemContent.Rows.Count;
						}
					}
				}
			}
			bool_IsSweet = false;
			Address = 1;
			UpdateIsOnline();
			ReBusEnabled(true);
			TimeSpan timeSpan = DateTime.Now - now;
			// Only the Hours, Minutes and Seconds components of the TimeSpan are shown.
			ValtevikMsgBoxCall.ShowMessage("Общее время выполнения процедуры\nустранения дублирования адресов ТСЗИ составило\n(с учётом контроля уникальности)\n" + timeSpan.Hours + " час " + timeSpan.Minutes + " мин " + timeSpan.Seconds + " сек", "Временная характеристика комплекса");
		}

		private void button_NnStop_Click(object sender, EventArgs e)
		{
			Enabled = false;
			// The address is sent as two uppercase hex digits, so 10 becomes "0A".
			string str_Nn = Address.ToString("X2");
			NnStop(str_Nn);
			pwrSrcDataSet.SystemContent.Select("Address='" + str_Nn + "'");
			ShowStateAndAlarm();
			Enabled = true;
		}

		private void button_NnStart_Click(object sender, EventArgs e)
		{
			Enabled = false;
			NnStart(Address.ToString("X2"));
			ShowStateAndAlarm();
			Enabled = true;
		}

		/// <summary>
		/// Writes one line per table row under a dated header. The file is created in the process's
		/// current directory, with a name such as "yyMMdd HHmmss" followed by the suffix.
		/// </summary>
		private void button_SaveFullTable_Click(object sender, EventArgs e)
		{
			Enabled = false;
			Cursor = Cursors.WaitCursor;
			DateTime now = DateTime.Now;
			string path = now.ToString("yyMMdd HHmmss") + "=ТаблицаНастроекКомплекса.txt";
			List<string> list = new List<string>();
			// "dd MMMM yyyy" uses the current culture's month name.
			list.Add("Таблица настроек КОМПЛЕКСА " + now.Date.ToString("dd MMMM yyyy") + now.ToString(" в HH:mm:ss"));
			list.Add("==================================================");
			list.Add("Адрес || ID  || Описание настроек");
			list.Add("==================================================");
			foreach (PwrSrcDataSet.SystemContentRow row in pwrSrcDataSet.SystemContent.Rows)
			{
				list.Add(row.Address + " || " + row.ProgramID + " || " + row.Description);
			}
			try
			{
				File.WriteAllLines(path, list.ToArray());
				MessageBox.Show("Файл\n" + path + "\nуспешно сохранён в папке СПО \"Камертон\".", "Успех при сохранении файла", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			catch (Exception ex)
			{
				MessageBox.Show("При сохранении файла\n" + path + "\nпроизошла ошибка.\nСистемное сообщение:\n" + ex.Message + "\nСодержимое стека:\n" + ex.StackTrace, "Ошибка при сохранении файла", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			Enabled = true;
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Opens the port if needed and sends "$01SN", then waits up to 4 s. Only the listed reply
		/// prefixes count as a connected adapter. The "03CD" prefix gives the ".4" label, "0540"
		/// gives the ".1" label, and the others give ".3". The read, write and save buttons are
		/// shown only for a recognised reply.
		/// </summary>
		private void button_FindDU43_Click(object sender, EventArgs e)
		{
			if (!commPort_This.IsOpen)
			{
				commPort_This.PortOnOff();
			}
			commPort_This.str_Received = "";
			commPort_This.TransmitTX("$01SN", 3500);
			commPort_This.Waiting(4000);
			if (commPort_This.str_Received.StartsWith("!01SN03C1") || commPort_This.str_Received.StartsWith("!01SN03CB") || commPort_This.str_Received.StartsWith("!01SN03CE") || commPort_This.str_Received.StartsWith("!01SN03CD") || commPort_This.str_Received.StartsWith("!01SN0540"))
			{
				button_FindDU43.Text = "ДУ4." + (commPort_This.str_Received.StartsWith("!01SN03CD") ? "4" : "3") + " подсоединён.";
				if (commPort_This.str_Received.StartsWith("!01SN0540"))
				{
					button_FindDU43.Text = "ДУ4.1 подсоединён.";
				}
				button_FindDU43.BackColor = Color.LightGreen;
				buttonStrRead.Visible = true;
				buttonOnOffWriting.Visible = true;
				buttonSaveList.Visible = true;
			}
			else
			{
				button_FindDU43.Text = "ДУ4.1(3,4) НЕ подсоединен.";
				button_FindDU43.BackColor = Color.Yellow;
				buttonStrRead.Visible = false;
				buttonOnOffWriting.Visible = false;
				buttonSaveList.Visible = false;
			}
		}

		private void buttonStrRead_Click(object sender, EventArgs e)
		{
			ReadDeviceList();
		}

		/// <summary>
		/// Every outcome ends the application: a "?" reply or a list that is out of date goes
		/// through UpdateOrExit, any reply not starting with "!" shows an error and exits, and an
		/// up-to-date list asks and then exits.
		/// </summary>
		private void ReadDeviceList()
		{
			if (!commPort_This.IsOpen)
			{
				commPort_This.PortOnOff();
			}
			commPort_This.Encoding = Encoding.GetEncoding(1251);
			Thread.Sleep(200);
			Application.DoEvents();
			commPort_This.str_Received = "";
			commPort_This.TransmitTX("&M01S", 3500);
			commPort_This.Waiting(4000);
			if (commPort_This.str_Received.StartsWith("?"))
			{
				labelStringCount.Text = "0";
				UpdateOrExit();
			}
			else
			{
				if (!commPort_This.str_Received.StartsWith("!"))
				{
					MessageBox.Show("Чтение строки не выполнено по неизвестной причине\nОтветная строка:\n" + commPort_This.str_Received, "Ошибка чтения");
					Close();
					Application.Exit();
				}
				else
				{
					// Characters 1–2 are the hex row count, so "!1A…" shows "1A" and parses to 26.
					labelStringCount.Text = commPort_This.str_Received.Substring(1, 2);
					string str_Reply = commPort_This.str_Received;
					string str_Count = str_Reply.Substring(1, 2);
					int int_Count = int.Parse(str_Count, NumberStyles.HexNumber);
					// A reply shorter than 14 characters is replaced by a fixed fallback, so
					// Substring(3, 10) always has ten characters to parse.
					if (str_Reply.Length < 14)
					{
						str_Reply = "!" + str_Count + "9110251200";
					}
					// Characters 3–12 are the device's write time in yyMMddHHmm form. ParseExact
					// throws a FormatException when they are not a valid time.
					DateTime dt_Written = DateTime.ParseExact(str_Reply.Substring(3, 10), "yyMMddHHmm", null, DateTimeStyles.AssumeLocal);
					if (dt_Written >= WriteDT)
					{
						// In this dialog No is the default button, unlike UpdateOrExit, because an
						// update is not needed here.
						if (DialogResult.Yes == MessageBox.Show("Список устройств НЕ нуждается в обновлении!\n\nОбновить список устройств?\n\nОбязательно дождитесь окна, извещающего о завершении обновления.\n\nПри отказе от обновления работа с программой сразу будет завершена.", "Надо принять решение", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2))
						{
							UpdateDeviceList();
							Close();
							Application.Exit();
						}
						else
						{
							Close();
							Application.Exit();
						}
					}
					else
					{
						UpdateOrExit();
					}
				}
			}
		}

		/// <summary>
		/// Both answers close the form and exit. Yes first writes the list.
		/// </summary>
		private void UpdateOrExit()
		{
			if (DialogResult.Yes == MessageBox.Show("Список устройств нуждается в обновлении!\n\nОбновить список устройств?\n\nОбязательно дождитесь окна, извещающего о завершении обновления.\n\nПри отказе от обновления работа с программой сразу будет завершена.", "Надо принять решение", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1))
			{
				UpdateDeviceList();
				Close();
				Application.Exit();
			}
			else
			{
				Close();
				Application.Exit();
			}
		}

		/// <summary>
		/// Notes of the first row must be a string. With Notes of 5 characters or fewer and a name
		/// of at least 10, the marker is appended: "abc" and "0123456789" give
		/// "abcFileCode0123456789".
		/// </summary>
		private void buttonSaveList_Click(object sender, EventArgs e)
		{
			string str_Notes = (string)DevList.DeviceTable.Rows[0]["Notes"];
			string str_FileCode = "FileCode" + textBox_FileName.Text;
			if (str_Notes.Length <= 5 && textBox_FileName.Text.Length >= 10)
			{
				DevList.DeviceTable.Rows[0]["Notes"] = str_Notes + str_FileCode;
			}
			else
			{
				// Otherwise, everything from an existing "FileCode" marker onwards is replaced, so
				// "xyzFileCodeOld" becomes "xyzFileCode" plus the name. Without a marker, Notes is
				// overwritten with the marker alone.
				int int_FileCodeIndex = str_Notes.IndexOf("FileCode");
				if (int_FileCodeIndex >= 0)
				{
					DevList.DeviceTable.Rows[0]["Notes"] = str_Notes.Remove(int_FileCodeIndex) + str_FileCode;
				}
				else
				{
					DevList.DeviceTable.Rows[0]["Notes"] = str_FileCode;
				}
			}
			DevList.DeviceTable.WriteXml(str_DeviceListFileName);
		}

		private void textBox_FileName_TextChanged(object sender, EventArgs e)
		{
			// Assigning the truncated text raises this event once more, and at 30 characters it
			// then changes nothing.
			if (textBox_FileName.Text.Length > 30)
			{
				textBox_FileName.Text = textBox_FileName.Text.Substring(0, 30);
			}
		}

		private void buttonOnOffWriting_Click(object sender, EventArgs e)
		{
			UpdateDeviceList();
		}

		/// <summary>
		/// Opens a write session with "#M01C" and continues only on a "*" reply. It sends one "#H"
		/// line per row that has a DeviceID, then closes the session with "#M01E" plus the file
		/// name. A "?" reply to a row shows an error and the loop moves on to the next row.
		/// </summary>
		private void UpdateDeviceList()
		{
			Cursor = Cursors.WaitCursor;
			ProgressBar progressBar = new ProgressBar();
			progressBar.Show();
			progressBar.progressBar_DeviceList.Value = 0;
			if (!commPort_This.IsOpen)
			{
				commPort_This.PortOnOff();
			}
			commPort_This.str_Received = "";
			commPort_This.TransmitTX("#M01C", 3500);
			commPort_This.Waiting(4000);
			if (commPort_This.str_Received.StartsWith("*"))
			{
				commPort_This.Encoding = Encoding.GetEncoding(1251);
				Thread.Sleep(200);
				Application.DoEvents();
				for (int i = 0; i < DevList.DeviceTable.Rows.Count; i++)
				{
					// Integer division by (count − 1) lets the last row reach Maximum: 5 rows on
					// 0..100 give 0, 25, 50, 75, 100. A single row divides by 1.
					progressBar.progressBar_DeviceList.Value = i * progressBar.progressBar_DeviceList.Maximum / Math.Max(DevList.DeviceTable.Rows.Count - 1, 1);
					if (DevList.DeviceTable.Rows[i]["DeviceID"] != DBNull.Value)
					{
						string str_Line = (string)DevList.DeviceTable.Rows[i]["DeviceID"];
						// A missing ModelSymbol is sent as "0". AnnaDeviceName must be a string
						// for the cast.
						str_Line += DevList.DeviceTable.Rows[i]["ModelSymbol"] != DBNull.Value ? (string)DevList.DeviceTable.Rows[i]["ModelSymbol"] : "0";
						// The flags add up to one hex digit: Bit3 = 8, Bit2 = 4, Bit1 = 2. Bit3
						// and Bit1 set give 10, which is sent as "A", followed by "00" and the
						// name.
						byte flags = 0;
						if (DevList.DeviceTable.Rows[i]["Bit3"] != DBNull.Value && (bool)DevList.DeviceTable.Rows[i]["Bit3"])
						{
							flags = 8;
						}
						if (DevList.DeviceTable.Rows[i]["Bit2"] != DBNull.Value && (bool)DevList.DeviceTable.Rows[i]["Bit2"])
						{
							flags += 4;
						}
						if (DevList.DeviceTable.Rows[i]["Bit1"] != DBNull.Value && (bool)DevList.DeviceTable.Rows[i]["Bit1"])
						{
							flags += 2;
						}
						str_Line += flags.ToString("X") + "00" + (string)DevList.DeviceTable.Rows[i]["AnnaDeviceName"];
						commPort_This.str_Received = "";
						commPort_This.TransmitTX("#H" + str_Line, 3500);
						commPort_This.Waiting(4000);
						if (commPort_This.str_Received.StartsWith("?"))
						{
							MessageBox.Show("На строке списка устройств \n" + str_Line + " \nпроизошла ошибка!", "Ошибка записи");
						}
						else
						{
							textBoxStrReaded.Text += commPort_This.str_Received;
						}
					}
				}
				commPort_This.str_Received = "";
				commPort_This.TransmitTX("#M01E" + textBox_FileName.Text, 3500);
				commPort_This.Waiting(4000);
				if (commPort_This.str_Received.StartsWith("?"))
				{
					MessageBox.Show("При выполнении команды \nзавершения записи списка устройств \nпроизошла ошибка!", "Ошибка записи");
				}
				else
				{
					textBoxStrReaded.Text += commPort_This.str_Received;
					// A success message appears only when the end reply starts with "*". Other
					// replies are only appended to the text box.
					if (commPort_This.str_Received.StartsWith("*"))
					{
						MessageBox.Show("Запись списка устройств выполнена успешно!", "Успех операции");
					}
				}
			}
			else if (commPort_This.str_Received.StartsWith("?"))
			{
				labelStringCount.Text = "0";
				MessageBox.Show("Запись не выполнена!", "Ошибка при начале записи");
			}
			else
			{
				MessageBox.Show("При начале записи строки получен неожиданный ответ:\n" + commPort_This.str_Received, "Ошибка при начале записи");
			}
			Cursor = Cursors.Default;
			progressBar.Close();
		}

		private void buttonCalibrate_Click(object sender, EventArgs e)
		{
			// The button stays disabled during the command and the one-second wait after it, so it
			// cannot be pressed twice in a row.
			buttonCalibrate.Enabled = false;
			string actualAddress = GetActualAddress();
			NoAnswerCmd("!" + actualAddress + "05");
			Wait(1000);
			buttonCalibrate.Enabled = true;
		}

		private void label_DeviceClass_Click(object sender, EventArgs e)
		{
			if (label_DeviceClass.Text == "По этому адресу нет устройств.")
			{
				MessageBox.Show("По выделенному адресу нет устройств.", "Информация об устройстве", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				Enabled = false;
				string actualAddress = GetActualAddress();
				// Both times keep the "not supported" text unless the device returns a positive
				// number of minutes.
				string str_AllTime = "(учёт не поддерживается)";
				string str_ActiveTime = str_AllTime;
				string str_ProgramID = ReadProgramID(actualAddress);
				// The raw reply to the "F1" command is shown as the firmware version.
				AnswerCmd("!" + actualAddress + "F1", out string answer);
				int int_AllMinutes = ReadAllWorkingTime(actualAddress);
				if (int_AllMinutes > 0)
				{
					TimeSpan timeSpan = TimeSpan.FromMinutes(int_AllMinutes);
					// Minutes are not zero-padded, so 125 minutes shows as "2:5".
					str_AllTime = Math.Floor(timeSpan.TotalHours).ToString("#0") + ":" + timeSpan.Minutes.ToString("#0");
				}
				int int_ActiveMinutes = ReadWorkingTime(actualAddress);
				if (int_ActiveMinutes > 0)
				{
					TimeSpan timeSpan = TimeSpan.FromMinutes(int_ActiveMinutes);
					str_ActiveTime = Math.Floor(timeSpan.TotalHours).ToString("#0") + ":" + timeSpan.Minutes.ToString("#0");
				}
				MessageBox.Show("Прошивка устройства по выделенному адресу " + str_ProgramID + ".\nВерсия прошивки устройства " + answer + ".\n\nВремя наработки, час:мин\nобщее " + str_AllTime + "\nвремя активной защиты " + str_ActiveTime, "Информация об устройстве", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				Enabled = true;
			}
		}

		private void button_ConnectionJournal_Click(object sender, EventArgs e)
		{
			// Shown modally with this form as owner, so the main form is blocked until the journal
			// closes.
			connectionJournal.ShowDialog(this);
		}

		private void button_UpDateControlState_Click(object sender, EventArgs e)
		{
			Enabled = false;
			UpDateControlState();
			Enabled = true;
		}
	}
}

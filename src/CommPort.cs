/*
 * Finds which serial port has a responding controller, lets the user pick one, and then runs
 * command and answer exchanges on that port. SelectionCommPort opens each port through PortOnOff,
 * first at 2400 baud and then at 57600, sends "$01SN" synchronously and looks the answer line up
 * in a table of known responses, filling three static dictionaries that link port index, answer
 * and description. TransmitTX sends a command on a background thread from Rs232. The handlers
 * wired in the constructor start a read after the write when bool_ReplyIsNeeded is set, store the
 * line in str_Received and clear bool_IsBusy, which Waiting polls. The pin handler warns on break
 * and CTS changes, then closes the port or exits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;

namespace Kamerton
{
	//======================================================
	public class  CommPort : Rs232
	{
		/// <summary>
		/// Dialog with the combo box of found devices; SelectionCommPort fills its items and shows
		/// it when no device or more than one device is found.
		/// </summary>
		public ValtevikDevices valtevikDevices = new ValtevikDevices();
		
		//======================================================
		public static string str_DeviceDescription;	// Чтобы не приходилось создавать объект - экземпляр
		/// <summary>
		/// Last answer line, ending in a carriage return; set by the DataReceived handler after an
		/// asynchronous read and by SelectionCommPort for each scan answer.
		/// </summary>
		public        string str_Received                 = "";
		//======================================================
		public int    int_BaudRate                        = 2400;
		/// <summary>
		/// Set by TransmitTX when an answer is expected; the DataTransmitted handler reads it to
		/// decide whether to start an asynchronous read.
		/// </summary>
		public bool   bool_ReplyIsNeeded;
		/// <summary>
		/// True from TransmitTX until the exchange ends by a received line, a timeout, a write with
		/// no reply expected, or Waiting giving up; Waiting spins on it.
		/// </summary>
		public bool   bool_IsBusy;
		/// <summary>
		/// When true, the input buffer is emptied right after each asynchronously received line, so
		/// bytes that arrived after that line are dropped.
		/// </summary>
		public bool   bool_DiscardInBufferIsNeeded        = true;
		//======================================================
		private string str_MessTitle = "";
		private string str_MessText  = "";

		//======================================================
		public static System.Collections.Generic.Dictionary<string, string> Response_Description = 
			new System.Collections.Generic.Dictionary<string, string>();
		/// <summary>
		/// Answer from each port that opened during the scan, keyed by its index in the port-name
		/// array; an empty string means no answer. Like the other two dictionaries it is static, so
		/// all instances share it.
		/// </summary>
		public static System.Collections.Generic.Dictionary<int, string> PortIndex_Response = 
			new System.Collections.Generic.Dictionary<int, string>();
		/// <summary>
		/// Maps display text, the description followed by the port name in brackets, to the port
		/// index. The combo box gets the same text, so the selected item can be looked up here.
		/// </summary>
		public static System.Collections.Generic.Dictionary<string, int> Description_PortIndex = 
			new System.Collections.Generic.Dictionary<string, int>();

		//======================================================
		public CommPort():base()
		{
			// These handlers must be attached before any transfer: Rs232 invokes its events
			// directly, so with no subscriber the call would throw.
			event_DataTransmitted += new Rs232.delegate_DataTransmitted(CommPort_event_DataTransmitted);
			event_DataReceived    += new Rs232.delegate_DataReceived(CommPort_event_DataReceived);
			event_ReadingTimeOut  += new Rs232.delegate_ReadingTimeOut(CommPort_event_ReadingTimeOut);

			// SerialPort raises PinChanged on a secondary thread when a pin or the break state
			// changes.
			PinChanged += new SerialPinChangedEventHandler(CommPort_PinChanged);
		}

		//======================================================
		private void CommPort_event_DataTransmitted(Rs232 Source, string str_Message)
		{
			// With no answer expected, the exchange is over once the line is written. Otherwise
			// the answer is read on a new thread, whose result or failure comes back through the
			// other two handlers.
			if(bool_ReplyIsNeeded == false)
			{
				bool_IsBusy             = false;
				return;
			}
			AsyncReadLine();
		}
		
		//======================================================
		private void CommPort_event_DataReceived(Rs232 Source, string str_ReadingLine)
		{
			// Runs on the reading thread. The flags are cleared only after str_Received is stored,
			// so a caller waiting on bool_IsBusy finds the answer in place.
			str_Received = str_ReadingLine;
			if(bool_DiscardInBufferIsNeeded)
				DiscardInBuffer();
			bool_ReplyIsNeeded = false;
			bool_IsBusy         = false;
		}

		//======================================================
		private void CommPort_event_ReadingTimeOut(Rs232 Source, string str_Message)
		{
			// Only the message box depends on bool_MessageIsNeeded; the flags are cleared in every
			// case so that Waiting and the next TransmitTX are not held up.
			if(bool_MessageIsNeeded)
			Valtevik.Forms.ValtevikMsgBoxCall.ShowError
			("Истекло время ожидания ответа от COM-порта.", "Аварийная ситуация!!!");
			bool_IsBusy         = false;
			bool_ReplyIsNeeded = false;
		}

		//======================================================
		private void CommPort_PinChanged(object sender, SerialPinChangedEventArgs e) 
		{
			str_MessTitle = "Существенное изменение состояния COM-порта";
			// A break state shows an error, closes the port and ends the process with exit code 1.
			if(e.EventType.ToString() == "Break")
			{
				str_MessText = "Обнаружено изменение режима питания блока управления, соединённого с коммуникационным портом." + "\n\nПрограмма должна быть закрыта.";
				Valtevik.Forms.ValtevikMsgBoxCall.ShowError(str_MessText, str_MessTitle);
				Close();
				System.Environment.Exit(1);
			}
			else
				if(e.EventType == SerialPinChange.CtsChanged)
			{
				bool bool_CtsChanged = true;
				try
				{
					// Reading CtsHolding throws when the port is closed; the caught exception
					// leaves bool_CtsChanged true, so that case is treated as a lost connection.
					bool_CtsChanged = !CtsHolding;
				}
				catch(Exception)
				{	}
				// When CTS is no longer held the port is closed here, so the check below takes its
				// closed branch and the process exits.
				if(bool_CtsChanged == true)
				{
					str_MessText = "Разрушено соединение с коммуникационным портом блока управления." + "\n\nПрограмма автоматически будет закрыта.";
					Valtevik.Forms.ValtevikMsgBoxCall.ShowError(str_MessText, str_MessTitle);
					Close();
				}
				
			}
			

			// Every pin event that has not already exited reaches this check. An open port with
			// CTS held gets an information message; an open port without CTS, or a closed port,
			// makes the process exit.
			if(IsOpen)
			{
				if(CtsHolding)
				{
					str_MessText = "Произошло восстановление соединения управляемого блока с COM-портом." + "\n";
					Valtevik.Forms.ValtevikMsgBoxCall.ShowMessage(str_MessText, str_MessTitle);
				}
				else
				{
					str_MessText = "Произошло отсоединение управляемого блока от коммуникационного порта." + "\n" +
						"Во избежание неизбежных проблем программа должна быть закрыта." + "\n\n" +
						"После автоматического закрытия программы" + "\n" +
						"может появиться системное окно об ошибке доступа." + "\n" +
						"Это не опасно... Просто закройте его." + "\n\n" +
						"Восстановите нормальное соединение с коммуникационным портом" + "\n" +
						"и запустите программу снова." 
						;
					Valtevik.Forms.ValtevikMsgBoxCall.ShowError(str_MessText, str_MessTitle);
					Close();
					System.Environment.Exit(1);
				}
			}
			else
			{
				str_MessText = "Порт " + PortName + " закрыт." ;
				Valtevik.Forms.ValtevikMsgBoxCall.ShowError(str_MessText, str_MessTitle);
				System.Environment.Exit(1);
			}

		}

		//======================================================
		public void SelectionCommPort()
		{
			// Starts as a one-element array holding an empty string, which the error text below
			// shows if GetPortNames throws.
			string[] strArr_PortNames   = new string[1]; strArr_PortNames[0] = "";
            try
            {
                strArr_PortNames = SerialPort.GetPortNames();
            }
            catch (Exception e)
            {
                string str = "";
				foreach (string tmp in strArr_PortNames)
                {
                    str = str + tmp + "; ";
                }

				Valtevik.Forms.ValtevikMsgBoxCall.ShowError
				(	"При поиске COM-порта произошла ошибка." +
					"\nНа запрос списка портов получен массив строк " +
					str + ", длина которого = " + strArr_PortNames.Length +
					"\nСистемное сообщение:\n" + e.Message,
					"Ошибка соединения с портами"
				);

                return;
            }
            int int_PortCount = strArr_PortNames.Length;
			// Keys are whole answer lines with the carriage return that
			// writeCommandBodyPauseReadAnswerLine appends, so only an exact match counts. Several
			// keys may share one description.
			Response_Description.Add("!01SN0481\r" , "Соната-ИП4.1 (арт. 30901)") ;
			Response_Description.Add("!01SN0482\r" , "Соната-ИП4.1 (арт. 30902)") ;
			Response_Description.Add("!01SN0484\r" , "Соната-ИП4.1 (арт. 30904)") ;
			Response_Description.Add("!01SN0487\r" , "Соната-ИП4.1 (арт. 30905)") ;
			Response_Description.Add("!01SN0488\r" , "Соната-ИП4.1 (арт. 30907)") ;
			Response_Description.Add("!01SN048B\r" , "Соната-ИП4.1 (арт. 30909)") ;
			Response_Description.Add("!01SN048D\r" , "Соната-ИП4.1 (арт. 30910)") ;
			Response_Description.Add("!01SN0551\r" , "Соната-ИП4.1 (арт. 31401)") ;
			Response_Description.Add("!01SN0557\r" , "Соната-ИП4.1 (арт. 31402)") ;
			Response_Description.Add("!01SN0591\r" , "Соната-ИП4.1 (арт. 31404)") ;

			Response_Description.Add("!01SN0460\r" , "Соната-ИП4.2 (арт. 31001)") ;
			Response_Description.Add("!01SN0463\r" , "Соната-ИП4.2 (арт. 31002)") ;
			Response_Description.Add("!01SN0465\r" , "Соната-ИП4.2 (арт. 31003)") ;
			Response_Description.Add("!01SN0466\r" , "Соната-ИП4.2 (арт. 31004)") ;
			Response_Description.Add("!01SN046A\r" , "Соната-ИП4.2 (арт. 31005)") ;
			Response_Description.Add("!01SN046C\r" , "Соната-ИП4.2 (арт. 31008)") ;
			Response_Description.Add("!01SN0552\r" , "Соната-ИП4.2 (арт. 31600)") ;
			Response_Description.Add("!01SN0558\r" , "Соната-ИП4.2 (арт. 31601)") ;
			Response_Description.Add("!01SN05A1\r" , "Соната-ИП4.2 (арт. 31601)") ;					
																									   
			Response_Description.Add("!01SN0510\r" , "Соната-ИП4.3 (арт. 31200)") ;
			Response_Description.Add("!01SN0513\r" , "Соната-ИП4.3 (арт. 31201)") ;
			Response_Description.Add("!01SN0515\r" , "Соната-ИП4.3 (арт. 31205)") ;				
																						   
			Response_Description.Add("!01SN0554\r" , "Соната-ИП4.3 (арт. 31700)") ;
			Response_Description.Add("!01SN055B\r" , "Соната-ИП4.3 (арт. 31701)") ;				
			Response_Description.Add("!01SN05B0\r" , "Соната-ИП4.3 (арт. 31709)") ;	

			Response_Description.Add("!01SN00E3\r" , "Стек-НС1в (арт. 112м)") ;
			Response_Description.Add("!01SN00E5\r" , "Стек-НС1в (арт. 112м)") ;	

			Response_Description.Add("!01SN03C1\r" , "Пульт управления Соната-ДУ-4.3") ;
			Response_Description.Add("!01SN03CB\r" , "Пульт управления Соната-ДУ-4.3") ;
			Response_Description.Add("!01SN03CE\r" , "Пульт управления Соната-ДУ-4.3") ;
			Response_Description.Add("!01SN0540\r" , "Пульт управления Соната-ДУ-4.3") ;
			Response_Description.Add("!01SN03CD\r" , "Пульт управления Соната-ДУ-4.4") ;

			//===============================================================================================
			bool_MessageIsNeeded = false;
			// Each port is opened, asked with "$01SN" under a 300 ms read timeout, and closed
			// again, unless its answer stops the scan.
			for(int int_Port_Index = 0; int_Port_Index < int_PortCount; int_Port_Index++ )
			{
				string str_Port_Name = strArr_PortNames[int_Port_Index];
				PortName             = strArr_PortNames[int_Port_Index];
				int_BaudRate = 2400;
				bool bool_PortIsClosed = false;
				// At most two passes. The first pass is at 2400 baud; if nothing comes back the
				// port is closed and reopened at 57600, and the second pass always leaves the
				// loop. Example: a device answering only at 57600 gives an empty answer at 2400,
				// then its line at 57600, which leaves int_BaudRate at 57600.
				while(true)
				{
					PortOnOff();
					// A port that fails to open (PortOnOff has already shown why) is skipped and
					// gets no entry in PortIndex_Response.
					if(IsOpen == false)
					{
						bool_PortIsClosed = true;
						break;
					}
					str_Received = "";
					bool_MessageIsNeeded = false;
					str_Received = writeCommandBodyPauseReadAnswerLine("$01SN", 300);
					if(int_BaudRate != 2400 || str_Received != "")
						break;

					PortOnOff();
					int_BaudRate = 57600;
				}
				if(bool_PortIsClosed)
					continue;

				// Nothing came back at either rate: the port is closed, reopened at 2400 to
				// restore the default rate, and closed again by the PortOnOff further down.
				if((int_BaudRate == 57600) && (str_Received == ""))
				{
					PortOnOff();
					int_BaudRate = 2400;
					PortOnOff();
				}

				// Each key of Kamerton.dict_S_IDNewKeyIDOldValue found in the answer is replaced
				// by its value before the answer is stored and looked up.
				foreach(KeyValuePair<string, string> keyValue in Kamerton.dict_S_IDNewKeyIDOldValue)
					str_Received = str_Received.Replace(keyValue.Key, keyValue.Value);

				// Stored even when empty, so every port that opened has an entry.
				PortIndex_Response.Add(int_Port_Index, str_Received);

				// The loop gives the same result as a ContainsKey test on Response_Description.
				bool bool_ContainsKey = false;
				foreach(string str_Key in Response_Description.Keys)
					if(str_Key == str_Received)
					{
						bool_ContainsKey = true;
						break;
					}
				// Only a known, non-empty answer gets a display entry; any other port is left out
				// of the choice list.
				if(str_Received != "" && bool_ContainsKey == true)
					Description_PortIndex.Add(Response_Description[str_Received] + "[" + str_Port_Name + "]", int_Port_Index);

				PortOnOff();
				bool_MessageIsNeeded = false;
				// For these two answers the scan stops at once. Kamerton.startInfo is hidden,
				// Kamerton.commPort_This is opened if closed, a StackForm is shown modally, and
				// the method returns without building the choice list or setting
				// str_DeviceDescription.
				if(str_Received.StartsWith("!01SN00E3") || str_Received.StartsWith("!01SN00E5"))
				{
					Kamerton.startInfo.Hide();
					if(Kamerton.commPort_This.IsOpen == false)
						Kamerton.commPort_This.PortOnOff();
					if(str_Received.StartsWith("!01SN00E3"))
					{
						StackForm isForm = new StackForm("Стек-НС3 (ID=00E3)");
						isForm.ShowDialog();
					}
					if(str_Received.StartsWith("!01SN00E5"))
					{
						StackForm is1Form = new StackForm("Стек-НС3 (ID=00E5)");
						is1Form.ShowDialog();
					}

					return;
				}
				// For these answers no later port is queried; the choice list below is still built
				// from the ports scanned so far.
				if(str_Received.StartsWith("!01SN03CB" ) || 
					str_Received.StartsWith("!01SN03CD" ) || 
					str_Received.StartsWith("!01SN03CE" ) ||
					str_Received.StartsWith("!01SN0540" ) ||
					str_Received.StartsWith("!01SN03C1" ) 
					)
				{
					Kamerton.startInfo.Hide();
					if(Kamerton.commPort_This.IsOpen == false)
						Kamerton.commPort_This.PortOnOff();
					// The panel's port stays open, so the scan ends here: an open port's name
					// cannot be changed.
					break;
				}
				
			}

			//===============================================================================================
			foreach(KeyValuePair<int, string> keyValue in PortIndex_Response)
			{
				// Builds the combo box from every stored answer found in the table, in the same
				// description[port] form used as keys of Description_PortIndex.
				if(keyValue.Value != "")
				{
					bool bool_ContainsKey = false;
					foreach(string str_Key in Response_Description.Keys)
						if(str_Key == keyValue.Value)
						{
							bool_ContainsKey = true;
							break;
						}
					if(bool_ContainsKey)
						valtevikDevices.comboBox_ValtevikDevices.Items.Add
						(Response_Description[keyValue.Value] + "[" + strArr_PortNames[keyValue.Key] + "]");
				}
			}

			int int_SelectedIndex = 0;
			// No items: the dialog is only a notice, with the combo box hidden. One item: it is
			// selected without asking. More: the user chooses, starting from the first item.
			if(valtevikDevices.comboBox_ValtevikDevices.Items.Count == 0)
			{
				valtevikDevices.label_ManyDevice.Text = "Не обнаружено подходящего изделия НПО \"Меридиан\",\n" +
					"присоединённого к коммуникационному порту этого компьютера.\n" +
					"Возможно, что изделие подсоединено, но с ним уже работает другая \n" +
					"программа и поэтому коммуникационный порт открыть не удаётся...";
				valtevikDevices.comboBox_ValtevikDevices.Visible = false;
				valtevikDevices.ShowDialog();
				str_DeviceDescription = "";
				int_SelectedIndex = 0;
			}
			else
				if(valtevikDevices.comboBox_ValtevikDevices.Items.Count == 1)
			{
				valtevikDevices.comboBox_ValtevikDevices.SelectedIndex = 0;
				str_DeviceDescription = valtevikDevices.comboBox_ValtevikDevices.SelectedItem.ToString();
				// The combo text was built like the Description_PortIndex key, so this lookup
				// gives the port's index in strArr_PortNames.
				int_SelectedIndex = Description_PortIndex[str_DeviceDescription];
			}
			else
			{
				valtevikDevices.comboBox_ValtevikDevices.SelectedIndex = 0;
				valtevikDevices.ShowDialog();
				str_DeviceDescription = valtevikDevices.comboBox_ValtevikDevices.SelectedItem.ToString();
				int_SelectedIndex = Description_PortIndex[str_DeviceDescription];
			}

			// The selected index points into the port-name array. With no device it stays 0, so
			// the first port is chosen. A panel's port is already open and keeps its name.
			try
			{
				if(strArr_PortNames.Length > 0 && !IsOpen)
					PortName = strArr_PortNames[int_SelectedIndex];
			}
			catch(Exception e)
			{
				Valtevik.Forms.ValtevikMsgBoxCall.ShowError
				("При поиске устройств управления произошла ошибка." + 
				"\nСистемное сообщение:\n" + e.Message, 
				"Ошибка обработки соединения с портами"
				);
			}
		}
		//===============================================================================================
		public string writeCommandBodyPauseReadAnswerLine(string str_Command)
		//===============================================================================================
		{
			// Defaults: 400 ms write timeout, no pause, 2000 ms read timeout.
			return writeCommandBodyPauseReadAnswerLine(str_Command, 400, 0, 2000);
		}
		//===============================================================================================
		public string writeCommandBodyPauseReadAnswerLine (string str_Command, int int_ReadTimeout)
		//===============================================================================================
		{
			// Same 400 ms write timeout and no pause, with the caller's read timeout; the scan
			// passes 300 ms.
			return writeCommandBodyPauseReadAnswerLine(str_Command, 400, 0, int_ReadTimeout);
		}
		//===============================================================================================
		public string writeCommandBodyPauseReadAnswerLine(string str_Command, int int_WriteTimeout, int int_Pause_ms, int int_ReadTimeout)
		//===============================================================================================
		{
			// Synchronous exchange on the calling thread that raises no Rs232 events, and this
			// local hides the field. Both buffers are emptied so an old line cannot pass for the
			// answer. Write errors are ignored; a read that fails returns an empty string, and a
			// line that is read gets "\r" appended, as in the table keys.
			string str_Received = "";
            DiscardOutBuffer();
			DiscardInBuffer();
			WriteTimeout = int_WriteTimeout;
			try
			{
				WriteLine(str_Command);
			}
			catch(Exception)
			{	}
			Thread.Sleep(int_Pause_ms); 
			// Keeps window messages pumping between the write and the blocking read.
			Application.DoEvents();
			ReadTimeout = int_ReadTimeout;
			try { str_Received = ReadLine() + "\r";  }
			catch (Exception) { }				
			return str_Received;
    	}
		//===============================================================================================

		//======================================================
		public bool TransmitTX(string str_Command, int int_MaxAnswerTime_ms)
		{
			// Returns false without sending when the port is closed or the command is empty. True
			// means the write thread was started, not that the device answered; the answer arrives
			// later in str_Received.
			if(IsOpen == false || str_Command == "")
				return false;

			// Waits up to 5000 ms for an earlier exchange to end; after that bool_IsBusy is forced
			// to false and the new command is sent anyway.
			Waiting(5000);
			try
			{
				DiscardOutBuffer();
				DiscardInBuffer();
			}
			catch (Exception e)
			{
				Valtevik.Forms.ValtevikMsgBoxCall.ShowWarning
					("Запись команды " + str_Command + " не произведена. " +
					"\nОшибка при очистке буферов объекта базового класса.\nСообщение системы: " +  e.Message,
					"CommPort Ошибка исполнения операций"
					); 
				return false;
			}
			
			bool_IsBusy         = true;
			try 
			{
				// A negative answer time means no reply: the exchange ends when the write
				// completes. Otherwise the same value bounds both the write and the read; for
				// example, 1000 allows up to one second for each.
				if(int_MaxAnswerTime_ms < 0)
				{
					bool_ReplyIsNeeded = false;
					ReadTimeout         = 40;
				}
				else
				{	
					// Cleared before sending so that an old answer is not taken for the new one.
					str_Received        = "";
					bool_ReplyIsNeeded = true;
					WriteTimeout        = int_MaxAnswerTime_ms ;
					ReadTimeout         = int_MaxAnswerTime_ms ;
				}
				AsyncWriteLine(str_Command);
			}

			catch(Exception e) 
			{
				Valtevik.Forms.ValtevikMsgBoxCall.ShowWarning
				("Запись команды " + str_Command + " не произведена." + 
				"\nСообщение системы: " + e.Message,   
				"ComPort Ошибка исполнения операций");
				bool_IsBusy         = false;
				bool_ReplyIsNeeded = false;
				return false;
			}
			return true;
		}

		//======================================================
		public void Waiting(int MaxDelay_ms)
		{
			// Polls every 5 ms while pumping window messages, and returns at once if not busy. The
			// receive and timeout handlers clear bool_IsBusy from the reading thread; otherwise
			// the loop clears it itself once MaxDelay_ms has passed, so Waiting(5000) with no
			// answer returns after a little over 5 s.
			DateTime t0 = DateTime.Now;
			while(bool_IsBusy)
			{
				Thread.Sleep(5);
				System.Windows.Forms.Application.DoEvents();
				if((DateTime.Now - t0).TotalMilliseconds > MaxDelay_ms)
					bool_IsBusy = false;
			}
		}

		//======================================================
		public void PortOnOff()
		{
			// Toggles the port. An open port is just closed. A closed one is set to int_BaudRate,
			// 8 data bits, no parity, 300 ms timeouts and a carriage return as line end, then
			// opened. The settings come before Open, and a failure shows a warning and closes the
			// port, so callers check IsOpen afterwards.
			if(IsOpen)
			{
				Close();
				return;
			}

            str_MessText = "Порт с выбранным номером и параметрами\nна данной машине:\n- или не поддерживает заданные Вами параметры,\n- или уже используется (открыт другим приложением).\n\n"
                         + "Внутреннее сообщение:\n";
			str_MessTitle = "Выбранный порт недоступен";
			try
			{
				BaudRate		= int_BaudRate;
				DataBits		= 8;
				Parity			= Parity.None;
				ReadTimeout		= 300;
				WriteTimeout	= 300;
				NewLine			= "\r";
				
				try 
				{
					// If setting the handshake throws InvalidOperationException, opening goes on
					// with the handshake unchanged.
					Handshake = Handshake.RequestToSend;	// Управление потоком
				}
				catch (System.InvalidOperationException)
				{	}

				Open();
				// Emptied right after opening so leftover bytes are not read as an answer.
				DiscardInBuffer();
				DiscardOutBuffer();
			}


			catch(Exception e) 
			{
			str_MessText += e.Message;
			Valtevik.Forms.ValtevikMsgBoxCall.ShowWarning(str_MessText, str_MessTitle);
				Close();
			}
		}



		//===================================================================================================
	} //public class  CommPort : Rs232
} //namespace Kamerton

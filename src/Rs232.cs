/*
 * Extends SerialPort with line writes and reads that run on their own threads and report back
 * through three events. AsyncWriteLine stores the line and starts _T, which writes it and raises
 * event_DataTransmitted on success or event_ReadingTimeOut when the write throws. AsyncReadLine
 * empties the input buffer and starts _R, which reads one line and raises event_DataReceived or,
 * for most failures, event_ReadingTimeOut. Events are raised on the worker threads, so subscribers
 * run there.
 */
using System;
using System.IO.Ports;
using System.Threading;

namespace Kamerton
{
	//=======================================================
	public class Rs232 : SerialPort
	{
		public delegate void delegate_DataReceived(Rs232 Source, string str_ReadingLine);
		public event delegate_DataReceived event_DataReceived;

		public delegate void delegate_DataTransmitted(Rs232 Source, string str_Message);
		public event delegate_DataTransmitted event_DataTransmitted;

		public delegate void delegate_ReadingTimeOut(Rs232 Source, string str_Message);
		public event delegate_ReadingTimeOut event_ReadingTimeOut;

		//=======================================================
		internal         bool bool_MessageIsNeeded = true;
		readonly private string str_ErrTitle       = "Аварийная ситуация!!!";
		//=======================================================
		public string str_WritingLine;

		//=======================================================
		public Rs232()
		{  }

		//=======================================================
		public Thread thread_Tx;
		/// <summary>
		/// Each AsyncReadLine or AsyncWriteLine call replaces the reference with a new thread;
		/// earlier threads are not joined.
		/// </summary>
		public Thread thread_Rx;

		//=======================================================
		public void AsyncReadLine()
		{
			// Only bytes arriving after this point can form the line. If emptying fails, no read
			// starts and no event is raised, so a waiter ends only by its own time limit.
			try 
			{
				DiscardInBuffer();
			}
			catch (Exception e)
			{
				Valtevik.Forms.ValtevikMsgBoxCall.ShowWarning
				(	"Чтение ответа не произведено. " +
					"\nИсключение при очистке входного буфера объекта базового класса.\nСообщение системы: " + e.Message , 
					"Rs232 Исключение при очистке буфера"
				);
				return;
			}
			thread_Rx      = new Thread(new ThreadStart(_R));
			thread_Rx.Name = "ThreadReading" + DateTime.Now.ToString("_mm_ss_fff");
			try 
			{
				thread_Rx.Start();
			}
			catch(ThreadStateException e) 
			{
				// Only a ThreadStateException from Start is caught here, and it raises no event.
				if(bool_MessageIsNeeded)
					Valtevik.Forms.ValtevikMsgBoxCall.ShowError
					(	"Поток для чтения с именем " + thread_Rx.Name + " не запускается!" + 
						"\nСостояние IsAlive=" + thread_Rx.IsAlive + 
						"\nСостояние ThreadState=" + thread_Rx.ThreadState + 
						"\nСистемное сообщение:\n" + e.Message, 
						str_ErrTitle
					); 
			}
		}

		//=======================================================
		private void _R()
		{
			// ReadLine blocks up to ReadTimeout and strips the NewLine terminator, so "\r" is put
			// back before the line is passed on.
			string str_ReadingLine = "";
		
			try 
			{
				str_ReadingLine = ReadLine(); 
				str_ReadingLine += "\r";
				OnDataReceived(str_ReadingLine);
			}

				//---------------------------------------
				// EXCEPTION
			catch(System.ServiceProcess.TimeoutException te)
			{
				// Unlike the other catches, this one raises no event.
				string str_Message = "Истекло сервисное время ожидания строки данных от COM-порта." + 
					"\nЗаданое время ожидания = " + ReadTimeout + 
					" мс." + "\nСистемное сообщение:\n" + te.Message;
				if(bool_MessageIsNeeded)
					Valtevik.Forms.ValtevikMsgBoxCall.ShowError(str_Message, str_ErrTitle); 
			}

				//---------------------------------------
				// EXCEPTION
			catch(InvalidOperationException ioe)
			{
				string str_Message = "Недопустимая операция с COM-портом." + 
					"\nПри чтении получена строка=" + str_ReadingLine + 
					"\nСистемное сообщение:\n" + ioe.Message;
				if(bool_MessageIsNeeded)
					Valtevik.Forms.ValtevikMsgBoxCall.ShowError(str_Message, str_ErrTitle); 
				OnReadingTimeOut(str_Message);
			}

				//---------------------------------------
				// EXCEPTION
			catch(System.TimeoutException te)
			{
				string str_Message = "Истекло время ожидания чтения строки данных от COM-порта." + 
					"\nЗаданое время ожидания чтения строки= " + ReadTimeout + 
					" мс. Системное сообщение:\n" + 
					te.Message;
				if(bool_MessageIsNeeded)
					Valtevik.Forms.ValtevikMsgBoxCall.ShowError(str_Message, str_ErrTitle); 
				// A failed read, a timeout or a port error, is passed on to subscribers as a
				// timeout, so that CommPort's busy flags are cleared and the caller stops waiting.
				OnReadingTimeOut(str_Message);
			}

				//---------------------------------------
				// EXCEPTION
			catch(System.IO.IOException ioe)
			{
				string str_Message = "Ошибка ввода/вывода с COM-портом." + 
					"\nВозникла в _R(). При чтении получена строка=" + str_ReadingLine + 
					"\nСистемное сообщение:\n" + ioe.Message;
				if(bool_MessageIsNeeded)
					Valtevik.Forms.ValtevikMsgBoxCall.ShowError(str_Message, str_ErrTitle);
				OnReadingTimeOut(str_Message);
			}
		}

		//=======================================================
		public void AsyncWriteLine(string str_Line)
		{
			// Kept in a field because the thread start delegate takes no argument; the next call
			// overwrites it.
			str_WritingLine = str_Line;
			thread_Tx      = new Thread(new ThreadStart(_T));
			thread_Tx.Name = "ThreadWriting" + DateTime.Now.ToString("_mm_ss_fff");
			try 
			{
				thread_Tx.Start();
			}

			catch(ThreadStateException e) 
			{
				if(bool_MessageIsNeeded)
					Valtevik.Forms.ValtevikMsgBoxCall.ShowError
					(	"Поток для записи с именем " + thread_Tx.Name + " не запускается!" + 
						"\nСостояние IsAlive=" + thread_Tx.IsAlive + 
						"\nСостояние ThreadState=" + thread_Tx.ThreadState + 
						"\nСистемное сообщение:\n" + e.Message , 
						str_ErrTitle
					); 
			}
		}

		//=======================================================
		private void _T()
		{
			string str_ErrMessage         = "";
			try 
			{
				// WriteLine appends NewLine, which PortOnOff sets to "\r", so carriage returns are
				// stripped first and a command given with its own "\r" is not ended twice.
				str_WritingLine = str_WritingLine.Replace("\r", "");
				try
				{	
					WriteLine(str_WritingLine); 
				}
				catch (Exception e)
				{
					str_ErrMessage =
							"Ошибка ввода/вывода с COM-портом." +
							"\nПри записи строки=" + str_WritingLine + 
							"\nв модуле _T() возникла ошибка =\n" + e.Message +
							"\n\nСистемное сообщение:\n" + e.StackTrace;
					if(bool_MessageIsNeeded)
						Valtevik.Forms.ValtevikMsgBoxCall.ShowError(str_ErrMessage, str_ErrTitle);
					// After a failed write OnDataTransmitted is not raised, so no read is chained
					// after it; the failure ends the exchange as a timeout does.
					OnReadingTimeOut(str_ErrMessage);
					return;
				}
				// Raised only after a successful write; in CommPort this starts the answer read or
				// ends the exchange.
				OnDataTransmitted(str_WritingLine);
			}
				//---------------------------------------
				// EXCEPTION
			catch(System.TimeoutException te)
			{
				// The inner catch handles every write error, so this and the next catch see only
				// exceptions thrown by the DataTransmitted subscribers; they are reported but
				// raise no event.
				str_ErrMessage = "Ошибка ввода/вывода с COM-портом." + 
					"\nПри записи строки=" + str_WritingLine + 
					"\nв модуле _T() возникла ошибка превышения времени =\n" + 
					WriteTimeout.ToString() + " мс, отведённого на запись строки!" + 
					"\n\nСистемное сообщение:\n" + te.Message;

				if(bool_MessageIsNeeded)
					Valtevik.Forms.ValtevikMsgBoxCall.ShowError(str_ErrMessage, str_ErrTitle);
			}
				//---------------------------------------
				// EXCEPTION
			catch(InvalidOperationException ioe)
			{
				str_ErrMessage = "Недопустимая операция с COM-портом."+
					"\nВозникла в _T() при записи строки=" + str_WritingLine + 
					"\n\nСистемное сообщение:\n" + ioe.Message;
				if(bool_MessageIsNeeded)
					Valtevik.Forms.ValtevikMsgBoxCall.ShowError(str_ErrMessage, str_ErrTitle);
			}
		}


		//=======================================================
		private void OnDataTransmitted(string str_WritingLineIn)	// вызов события записи
		{	event_DataTransmitted(this, str_WritingLineIn );	}

		//=======================================================
		protected void OnDataReceived(string str_DataReceivedEventArgs)	// вызов события получения
		{	event_DataReceived(this, str_DataReceivedEventArgs);		}

		//=======================================================
		protected void OnReadingTimeOut(string str_ReadingTimeOutEventArgs)	// вызов события Таймаут
		{	event_ReadingTimeOut(this, str_ReadingTimeOutEventArgs);		}

		//=======================================================
		private void InitializeComponent()
		{  
		
		}
		//=======================================================
	} //public class Rs232 : System.IO.Ports.SerialPort
} //namespace Kamerton

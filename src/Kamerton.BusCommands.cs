/*
 * Drives the device bus over the serial port with ASCII commands shaped as "!", a two-hex-digit
 * address, a value or register code and a command letter. Two senders carry all of it: NoAnswerCmd
 * expects the bare "*<cr>" reply, and AnswerCmd strips "*...<cr>" down to the one or four hex
 * digits between. The Read* methods set pwrSrcDataSet.CurrAddress to the polled address before
 * they touch CurrRow and its Curr* fields, and some then rebuild that row's description. Several
 * methods branch on the ProgID field, which ReadVolume refreshes from the dataset and ReadTimbre
 * and Volume only read. Blocking and unblocking send raw commands and confirm the result with
 * IsDeviceEnabled.
 */
namespace Kamerton
{
	using System;
	using System.IO.Ports;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Xml;
	using System.Threading;
	using System.Linq;
	using System.Collections.Generic;
	using System.Collections.Specialized;
	using Valtevik.Forms;
	using System.Globalization;
	public partial class Kamerton : Form
	{
		/// <summary>
		/// Reads the state register with "!Nn00". Each reply is checked against the journal row: a
		/// "0" reply for a registered address, or a reply for an address with no row, is reported
		/// and the row is left unchanged. The grid is refreshed only when the reply was accepted.
		/// </summary>
		string ReadState(string str_Nn)
		{
			string str_Answer="";
			if(AnswerCmd("!"+str_Nn+"00",out str_Answer))
			{
				if(pwrSrcDataSet.CurrAddress!=str_Nn) pwrSrcDataSet.CurrAddress=str_Nn;
				// The reply "0" is treated as no device at this address.
				if(str_Answer=="0")
				{
					if(pwrSrcDataSet.CurrRow!=null)
					{
						ValtevikMsgBoxCall.ShowError("По адресу\n"+str_Nn+
						                         "\nустройство не ответило. "+
						                         "\nРанее устройство было зарегистрировано в журнале состояния."+
						                         "\nНеобходимо обновить отображение системы.","Необходимо обновить отображение системы");
					}
				}
				else
				{
					if(pwrSrcDataSet.CurrAddress!=str_Nn) pwrSrcDataSet.CurrAddress=str_Nn;
					if(pwrSrcDataSet.CurrRow!=null)
					{
						pwrSrcDataSet.CurrState=str_Answer;
						CreateFullDescription(pwrSrcDataSet.CurrRow);
					}
					else
						ValtevikMsgBoxCall.ShowError("По адресу\n"+str_Nn+"\nустройство есть (ответило: регистр состояния = "+str_Answer+
						                         "),\nа строка в журнале состояния отсутствует.\nНеобходимо обновить отображение системы.",
						                         "Необходимо обновить отображение системы");
				}
				dataGridView_CustAddresses.Refresh();
			}
			return str_Answer;
		}
		/// <summary>
		/// Reads the alarm register with "!Nn10" and sends the request once more when the first
		/// reply is not "0". The second reply replaces the first, and neither call's success flag
		/// is checked.
		/// </summary>
		string ReadAlarm(string str_Nn)
		{
			string str_Answer;
			AnswerCmd("!"+str_Nn+"10",out str_Answer);
			if(str_Answer!="0") AnswerCmd("!"+str_Nn+"10",out str_Answer);
			if(pwrSrcDataSet.CurrAddress!=str_Nn) pwrSrcDataSet.CurrAddress=str_Nn;
			if(pwrSrcDataSet.CurrRow!=null)
			{
				// For these four program IDs a model reply of "8" forces the stored alarm to "0",
				// whatever the device answered.
				if(	pwrSrcDataSet.CurrRow.ProgramID=="02C0" ||
				   	pwrSrcDataSet.CurrRow.ProgramID=="02C3" ||
				   	pwrSrcDataSet.CurrRow.ProgramID=="02C5" ||
				   	pwrSrcDataSet.CurrRow.ProgramID=="02C6")
				{
					if(pwrSrcDataSet.CurrRow.Model=="8")
						str_Answer="0";
				}
				pwrSrcDataSet.CurrAlarm=str_Answer;
			}
			return str_Answer;
		}
		// A band level is one digit 0..7, the band spinners' range. Any other reply (none, a hex
		// letter, a malformed line) reads as "0", as ShowVolume shows a reply that is no level.
		static string BandLevel(string str_Answer)
		{
			return str_Answer.Length==1 && str_Answer[0]>='0' && str_Answer[0]<='7' ? str_Answer : "0";
		}
		/// <summary>
		/// The result depends on the ProgID field as it stands when this is called; this method
		/// does not refresh it from the dataset.
		/// </summary>
		internal string ReadTimbre(string str_Nn)
		{
            string str_Answer = "0";
            // For these sixteen IDs each of seven bands is selected with Timbre (the band number
            // 1..7), then read with "!Nn30". The seven digits are joined in band order, so replies
            // 3,4,0,5,7,0,0 store CurrTimbre as "3405700", and the last band's digit is returned.
            if(
               ProgID == "0450"||   
               ProgID == "0453"||  
               ProgID == "0455"||   
               ProgID == "0456"||   
               ProgID == "0459"||   
               ProgID == "045A"||   
               ProgID == "045C"||   
               ProgID == "045F"||   
               ProgID == "0520"||   
               ProgID == "0523"||   
               ProgID == "0525"||   
               ProgID == "0526"||   
               ProgID == "0529"||   
               ProgID == "052A"||   
               ProgID == "052C"||   
               ProgID == "0531"   )
            {
            	string sb="";
            	string cmd="!"+str_Nn+"30";
            	// The band must be selected before the read, since the same "30" register is read
            	// for every band.
            	Timbre(str_Nn, "1");
		    	AnswerCmd(cmd,out str_Answer);
		    	// BandLevel leaves decimal.Parse a digit within the control's Minimum..Maximum.
		    	str_Answer=BandLevel(str_Answer);
		    	numericUpDown_Timbre250.Value=decimal.Parse(str_Answer);
		    	numericUpDown_Timbre250.BackColor=System.Drawing.Color.Honeydew;
		    	// Inserting at the current length appends, so after each band sb is one digit
		    	// longer and stays in band order.
		    	sb=sb.Insert(0,str_Answer);

				Timbre(str_Nn, "2");
		    	AnswerCmd(cmd,out str_Answer);
		    	str_Answer=BandLevel(str_Answer);
		    	numericUpDown_Timbre500.Value=decimal.Parse(str_Answer);
		    	numericUpDown_Timbre500.BackColor=System.Drawing.Color.Honeydew;
		    	sb=sb.Insert(1,str_Answer);
            	
				Timbre(str_Nn, "3");
		    	AnswerCmd(cmd,out str_Answer);
		    	str_Answer=BandLevel(str_Answer);
		    	numericUpDown_Timbre1.Value=decimal.Parse(str_Answer);
		    	numericUpDown_Timbre1.BackColor=System.Drawing.Color.Honeydew;
		    	sb=sb.Insert(2,str_Answer);
            	
				Timbre(str_Nn, "4");
		    	AnswerCmd(cmd,out str_Answer);
		    	str_Answer=BandLevel(str_Answer);
		    	numericUpDown_Timbre2.Value=decimal.Parse(str_Answer);
		    	numericUpDown_Timbre2.BackColor=System.Drawing.Color.Honeydew;
		    	sb=sb.Insert(3,str_Answer);
            	
				Timbre(str_Nn, "5");
		    	AnswerCmd(cmd,out str_Answer);
		    	str_Answer=BandLevel(str_Answer);
		    	numericUpDown_Timbre4.Value=decimal.Parse(str_Answer);
		    	numericUpDown_Timbre4.BackColor=System.Drawing.Color.Honeydew;
		    	sb=sb.Insert(4,str_Answer);
            	
				Timbre(str_Nn, "6");
		    	AnswerCmd(cmd,out str_Answer);
		    	str_Answer=BandLevel(str_Answer);
		    	numericUpDown_Timbre8.Value=decimal.Parse(str_Answer);
		    	numericUpDown_Timbre8.BackColor=System.Drawing.Color.Honeydew;
		    	sb=sb.Insert(5,str_Answer);
            	
				Timbre(str_Nn, "7");
		    	AnswerCmd(cmd,out str_Answer);
		    	str_Answer=BandLevel(str_Answer);
		    	numericUpDown_TimbreR.Value=decimal.Parse(str_Answer);
		    	numericUpDown_TimbreR.BackColor=System.Drawing.Color.Honeydew;
		    	sb=sb.Insert(6,str_Answer);
            	
            	pwrSrcDataSet.CurrAddress=str_Nn;
		    	pwrSrcDataSet.CurrTimbre=sb;
				// The changes are accepted at once, so the new timbre string is not left pending
				// in the dataset.
				pwrSrcDataSet.AcceptChanges();
	        }
	        else if(AnswerCmd("!"+str_Nn+"20",out str_Answer))
            {
            	pwrSrcDataSet.CurrAddress=str_Nn;
            	if(pwrSrcDataSet.CurrRow!=null && pwrSrcDataSet.CurrTimbre!=str_Answer)
            	{
            		pwrSrcDataSet.CurrTimbre=str_Answer;
					CreateFullDescription(pwrSrcDataSet.CurrRow);
					if(	ProgID == "0436"||   
					   	ProgID == "0439"|| 
  					   	ProgID == "043A")
					{
						// The handler is detached while Checked is set here, so these assignments
						// do not run radioButton_RS3OnOff_CheckedChanged; it is attached again
						// once both buttons are set.
						radioButton_RS3On.CheckedChanged-=new EventHandler(radioButton_RS3OnOff_CheckedChanged);
            			radioButton_RS3Off.CheckedChanged-=new EventHandler(radioButton_RS3OnOff_CheckedChanged);
						radioButton_RS3On.CheckedChanged-=new EventHandler(radioButton_RS3OnOff_CheckedChanged);
            			radioButton_RS3Off.CheckedChanged-=new EventHandler(radioButton_RS3OnOff_CheckedChanged);
            			// For "043A" any reply other than "0" means On. For the other two IDs only
            			// "1" and "2" move the buttons, and any other reply leaves them as they
            			// were.
            			if(ProgID == "043A")
						{
							if(str_Answer!="0")
							{
								radioButton_RS3On.Checked=true;
								radioButton_RS3Off.Checked=false;
							}
							else
							{
								radioButton_RS3On.Checked=false;
								radioButton_RS3Off.Checked=true;
							}
						}
						else
						{
							if(str_Answer=="1")
							{
								radioButton_RS3On.Checked=true;
								radioButton_RS3Off.Checked=false;
							}
							if(str_Answer=="2")
							{
								radioButton_RS3On.Checked=false;
								radioButton_RS3Off.Checked=true;
							}
						}
            			radioButton_RS3On.CheckedChanged+=new EventHandler(radioButton_RS3OnOff_CheckedChanged);
            			radioButton_RS3Off.CheckedChanged+=new EventHandler(radioButton_RS3OnOff_CheckedChanged);
					}
            	}
            }
            return str_Answer;
		}
		/// <summary>
		/// ProgID is reloaded here from the row at the polled address, so later ReadTimbre and
		/// Volume calls branch on this device's ID.
		/// </summary>
		internal string ReadVolume(string str_Nn)
		{
			pwrSrcDataSet.CurrAddress=str_Nn;
			ProgID=pwrSrcDataSet.CurrProgramID;
			string str_Answer="";
			// The register code is "30" unless the ID falls in one of the two lists below; no ID
			// appears in both lists.
			string str_Cmd="30";
			if(ProgID == "0400"||
			   ProgID == "0411"||
			   ProgID == "0412"||
			   ProgID == "0414"||
			   ProgID == "0418"||
			   ProgID == "041B"||
			   ProgID == "041D"||
			   ProgID == "041E"||
			   ProgID == "04C0"||
			   ProgID == "04C3")
				str_Cmd="50";
			if(ProgID == "0421"||
			   ProgID == "0430"||
			   ProgID == "0433"||
			   ProgID == "0435"||
			   ProgID == "0436"||
			   ProgID == "0439"||
			   ProgID == "043A"||
			   ProgID == "0493"||
			   ProgID == "0495"||
			   ProgID == "0496"	  )
				str_Cmd="20";
			// For these sixteen IDs the "02" command is sent before the read, and Volume sends it
			// before a write in the same way.
			if( ProgID == "0450"||   
			    ProgID == "0453"||  
			    ProgID == "0455"||   
			    ProgID == "0456"||   
			    ProgID == "0459"||   
			    ProgID == "045A"||   
			    ProgID == "045C"||   
			    ProgID == "045F"||   
			    ProgID == "0520"||   
			    ProgID == "0523"||   
			    ProgID == "0525"||   
			    ProgID == "0526"||   
			    ProgID == "0529"||   
			    ProgID == "052A"||   
			    ProgID == "052C"||   
			    ProgID == "0531"   )
				NoAnswerCmd("!"+str_Nn+"02");
			if(AnswerCmd("!"+str_Nn+str_Cmd,out str_Answer))
            {
            	pwrSrcDataSet.CurrAddress=str_Nn;
            	// For these nine IDs a reply of "2" is stored as volume "0". For example "0436"
            	// replying "2" stores "0", while "0435" with any other reply is read again from
            	// register "30" and that second reply is kept.
            	if(ProgID == "0421"||
					   ProgID == "0430"||
					   ProgID == "0433"||
					   ProgID == "0435"||
					   ProgID == "0436"||
					   ProgID == "0439"||
					   ProgID == "0493"||
					   ProgID == "0495"||
					   ProgID == "0496"	)
				{
					if(str_Answer=="2")
						str_Answer="0";
					else if(ProgID == "0435")
						AnswerCmd("!"+str_Nn+"30",out str_Answer);
				}
            	// The row and description change only when the value differs, so repeated polls of
            	// a steady device do not rebuild the description.
            	if(pwrSrcDataSet.CurrRow!=null && pwrSrcDataSet.CurrVolume!=str_Answer)
            	{
            		pwrSrcDataSet.CurrVolume=str_Answer;
					CreateFullDescription(pwrSrcDataSet.CurrRow);
            	}
            }
            return str_Answer;
		}
		/// <summary>
		/// Reads the profile register "A0" and stores it the same way ReadVolume stores volume.
		/// </summary>
		string ReadProfile(string str_Nn)
		{
			pwrSrcDataSet.CurrAddress=str_Nn;
			string str_Answer="";
			if(AnswerCmd("!"+str_Nn+"A0",out str_Answer))
			{
				pwrSrcDataSet.CurrAddress=str_Nn;
				if(pwrSrcDataSet.CurrRow!=null && pwrSrcDataSet.CurrProfile!=str_Answer)
				{
					pwrSrcDataSet.CurrProfile=str_Answer;
					CreateFullDescription(pwrSrcDataSet.CurrRow);
				}
			}
			return str_Answer;
		}
		/// <summary>
		/// Reads the model register "40". For four program IDs some replies are resolved further
		/// through register "71".
		/// </summary>
		string ReadModel(string str_Nn)
		{
			string str_Answer;
			AnswerCmd("!"+str_Nn+"40",out str_Answer);
			pwrSrcDataSet.CurrAddress=str_Nn;
            if(pwrSrcDataSet.CurrRow!=null)
            {
            	if(	pwrSrcDataSet.CurrProgramID=="02C0" ||
				   	pwrSrcDataSet.CurrProgramID=="02C3" ||
				   	pwrSrcDataSet.CurrProgramID=="02C5" ||
				   	pwrSrcDataSet.CurrProgramID=="02C6")
				{
					// Only the replies "0", "3" and "F" (and "4" for "02C5" and "02C6") trigger
					// the "71" read. A "71" reply outside the five listed values leaves the first
					// reply as the model.
					if(	str_Answer=="0" ||
						str_Answer=="3" ||
						(pwrSrcDataSet.CurrProgramID=="02C5" && str_Answer=="4") ||
						(pwrSrcDataSet.CurrProgramID=="02C6" && str_Answer=="4") ||
						str_Answer=="F"	)
					{
						string str_AnswerADR;
						AnswerCmd("!"+str_Nn+"71",out str_AnswerADR);
						if(str_AnswerADR=="B702")
							str_Answer="4";
						if(str_AnswerADR=="02B4")
							str_Answer="5";
						if(str_AnswerADR=="015C")
							str_Answer="6";
						if(str_AnswerADR=="015F")
							str_Answer="7";
						if(str_AnswerADR=="0385")
							str_Answer="8";
					}
				}
            }
			// The model is stored without rebuilding the row's description, unlike state, timbre,
			// volume and profile.
			if( pwrSrcDataSet.CurrRow!=null && pwrSrcDataSet.CurrModel!=str_Answer)
			{
				pwrSrcDataSet.CurrModel=str_Answer;
			}
			return str_Answer;
		}
		/// <summary>
		/// Reads the count from "!0001". An accepted reply is hex, so "0010" gives 16; a failed
		/// request gives -1.
		/// </summary>
		int HowManyAlarmRows()
		{
			string str_Answer;
			bool bool_Ret=AnswerCmd("!0001",out str_Answer);
			if(bool_Ret)
				return Int32.Parse(str_Answer,NumberStyles.HexNumber);
			return -1;
		}
		int HowManyAlarmInRow(int int_RowNum)
		{
			// The row number becomes one hex digit for 0..15, e.g. 10 gives "A" and the command
			// "!A011". Sixteen or more gives two digits and a longer command.
			string str_Row=int_RowNum.ToString("X1");
			string str_Answer;
			bool bool_Ret=AnswerCmd("!"+str_Row+"011",out str_Answer);
			if (bool_Ret)
				return Int32.Parse(str_Answer,NumberStyles.HexNumber);
			else
				return -1;
		}
		/// <summary>
		/// Same pattern as HowManyAlarmRows with "!0021"; -1 means the request failed.
		/// </summary>
		int HowManyRows()
		{
			string str_Answer;
			bool bool_Ret=AnswerCmd("!0021",out str_Answer);
			if(bool_Ret)
				return Int32.Parse(str_Answer,NumberStyles.HexNumber);
			return -1;
		}		
		/// <summary>
		/// Reads row data with "!R031". RandomizeWithShiftingAddressesToFree reads the row-9 reply
		/// as a bit mask, one bit per address.
		/// </summary>
		int HowManyInRow(int int_RowNum)
		{
			string str_Row=int_RowNum.ToString("X1");
			string str_Answer;
			bool bool_Ret=AnswerCmd("!"+str_Row+"031",out str_Answer);
			if (bool_Ret)
				return Int32.Parse(str_Answer,NumberStyles.HexNumber);
			else
				return -1;
		}
		/// <summary>
		/// Reads the firmware ID with "!Nn41" and checks it against the configuration journal. A
		/// failed request is returned as "0000", the same value a present row reports as no device.
		/// </summary>
		internal string ReadProgramID(string str_Nn)
		{
			if(AnswerCmd("!"+str_Nn+"41", out string str_Answer))
			{
				pwrSrcDataSet.CurrAddress=str_Nn;
				if(pwrSrcDataSet.CurrRow==null)
				{
					if(str_Answer!="0000")
						ValtevikMsgBoxCall.ShowError("По адресу\n"+str_Nn+
						                         "\nустройство есть (получен ответ на запрос ID прошивки),"+
						                         "\nа строка в конфигурационном журнале отсутствует."+
						                         "\nНеобходимо обновить отображение системы.",
						                         "Необходимо обновить отображение системы");
				}
				else
				{
					if(str_Answer=="0000")
						ValtevikMsgBoxCall.ShowError("По адресу\n"+str_Nn+
						                         "\nустройства нет (не получен ответ на запрос ID прошивки), "+
						                         "\nа строка в конфигурационном журнале есть."+
						                         "\nНеобходимо обновить отображение системы.",
						                         "Необходимо обновить отображение системы");
					else
						pwrSrcDataSet.CurrProgramID=str_Answer;
				}
			}
			else
				str_Answer="0000";
			// Each dictionary key found in the ID is replaced by its value, as substrings and in
			// enumeration order. The caller therefore may see a different ID from the one stored
			// in CurrProgramID.
			foreach(KeyValuePair<string, string> pair in dict_S_IDNewKeyIDOldValue)
			{
				str_Answer=str_Answer.Replace(pair.Key,pair.Value);
			}
            return str_Answer;
		}
		/// <summary>
		/// Sends "!Nn", the band digit and "2". ReadTimbre uses this to choose the band that its
		/// next "30" read returns.
		/// </summary>
		internal bool Timbre(string str_Nn, string str_Timbre)
		{
			return NoAnswerCmd("!"+str_Nn+str_Timbre+"2");
		}
		bool Profile(string str_AppNn, string str_Profile)
		{
			return NoAnswerCmd("!"+str_AppNn+str_Profile+"A");
		}
		/// <summary>
		/// Builds the volume write from ProgID. "041B" with volume "3" gives "!Nn35", "0400" gives
		/// "!Nn32", and IDs outside the first list use the letter "3".
		/// </summary>
		internal bool Volume(string str_Nn, string str_Volume)
		{
			pwrSrcDataSet.CurrAddress=str_Nn;
			string str_Cmd="!"+str_Nn;
			if(ProgID == "0400"||
			   ProgID == "0411"||
			   ProgID == "0412"||
			   ProgID == "0414"||
			   ProgID == "0418"||
			   ProgID == "041B"||
			   ProgID == "041D"||
			   ProgID == "041E"||
			   ProgID == "04C0"||
			   ProgID == "04C3"	)
			{
				if(	ProgID == "041B"||
				   	ProgID == "041D"||
				   	ProgID == "041E"||
				   	ProgID == "04C0"||
				   	ProgID == "04C3"   )
					str_Cmd+=str_Volume+"5";
				else
					str_Cmd+=str_Volume+"2";
			}
			else 
			{
				// For "0436" and "0439" the level becomes an on/off code: any non-"0" value sends
				// "1", and "0" sends "2". This is the same "1"/"2" pair ReadTimbre maps to the
				// radio buttons.
				if(ProgID == "0436"||ProgID == "0439")
				{
					if(str_Volume!="0")
						str_Volume="1";
					else
						str_Volume="2";
				}
				str_Cmd+=str_Volume+"3";
			}
			// "043A" replaces whatever was built above with the value and letter "2".
			if(ProgID == "043A")
				str_Cmd="!"+str_Nn+str_Volume+"2";
			bool bool_RegisterPicked=true;
			if (ProgID == "0450"||   
			    ProgID == "0453"||  
			    ProgID == "0455"||   
			    ProgID == "0456"||   
			    ProgID == "0459"||   
			    ProgID == "045A"||   
			    ProgID == "045C"||   
			    ProgID == "045F"||   
			    ProgID == "0520"||   
			    ProgID == "0523"||   
			    ProgID == "0525"||   
			    ProgID == "0526"||   
			    ProgID == "0529"||   
			    ProgID == "052A"||   
			    ProgID == "052C"||   
			    ProgID == "0531"   )
				bool_RegisterPicked=NoAnswerCmd("!"+str_Nn+"02");
			// The short-circuit skips the volume command when the "02" command reported failure.
			return bool_RegisterPicked && NoAnswerCmd(str_Cmd);
		}
		internal bool WriteModelNum(string str_Nn, string str_Model)
		{
			// These writers share one layout, "!", the address, one value and a letter: "B" for
			// model, "C" and "D" for the second and first address digit.
			return NoAnswerCmd("!"+str_Nn+str_Model+"B");
		}
		bool ChangeSecondDigit(string str_Nn, string str_SecondDigit)
		{
			return NoAnswerCmd("!"+str_Nn+str_SecondDigit+"C");
		}
		bool ChangeFirstDigit(string str_Nn, string str_FirstDigit)
		{
			return NoAnswerCmd("!"+str_Nn+str_FirstDigit+"D");
		}
		/// <summary>
		/// Sends "0E" with the given address as its value. ConfirmAllNn calls this only after the
		/// user confirms.
		/// </summary>
		bool AllNn(string str_Nn)
		{
			return NoAnswerCmd("!"+str_Nn+"0E");
		}
		/// <summary>
		/// Bus controls are disabled for the whole run and enabled again at the end, on every path.
		/// Held Shift asks for the repeated duplicate-removal loop, and held Ctrl is passed on as
		/// the request to move the service addresses to free ones.
		/// </summary>
		bool Randomize(string str_Nn)
		{
			ReBusEnabled(false);
			bool bool_AddressesAreShowed = (ModifierKeys & Keys.Control) == Keys.Control;
			bool bool_NeedFreeServiceAddresses = (ModifierKeys & Keys.Shift) == Keys.Shift;
			int int_max=pwrSrcDataSet.SystemContent.Rows.Count;
			if (bool_NeedFreeServiceAddresses
			    && 
			    !ValtevikMsgBoxCall.ShowConfirm("Вы набрали комбинацию клавиш которая запускает\n"+
			                        		"автоматическую процедуру устранения одинаковых адресов ТСЗИ."+
			                        		"\nОна может занять несколько минут."+
			                        		"\nВремя выполнения процедуры пропорционально числу ТСЗИ в системе."+
			                        		"\nЧисло подсоединённых ТСЗИ не должно превышать 238. Число занятых адресов в настоящий момент "+int_max+
			                        		".\n\nВы подтверждаете запуск названной процедуры?","Нужно подтверждение")
			   )
				bool_NeedFreeServiceAddresses=false;
			bool bool_Res=true;
			// Above 238 journal rows no procedure runs, and bool_Res stays true, so UpdateIsOnline
			// still runs.
			if(int_max>238)
				ValtevikMsgBoxCall.ShowWarning("Число занятых в настоящий момент адресов  "+int_max+
				                           "\nпревышает пороговое число ТСЗИ (238), допускающее "+
				                           "\nавтоматическую процедуру устранения одинаковых адресов ТСЗИ."+
				                        	"\n\nВыполните процедуру устранения одинаковых адресов ТСЗИ"+
				                        	"\nв соответствии с подпунктами 2)...5) п.2.3.3 РЭ СПО \"Камертон\"."
				                        ,"Ограничение функциональности");
			else
			{
				int int_Count=0;
				if(bool_NeedFreeServiceAddresses)
				{
					IsNonDblAddress=true;
					// Runs NonDblAddressCore until cancelled or until the row count stops
					// changing. With counts 10, 10, 10 the first unchanged pass sets int_Count to
					// 1 and the second to 2, which asks the user. int_Count is never reset, so
					// after a "yes" every further unchanged pass asks again.
					while (true)
					{
						NonDblAddressCore();
						if(NonDuplicationIsCancel)
						{
							IsNonDblAddress=false;
							break;
						}
						if(int_max==pwrSrcDataSet.SystemContent.Rows.Count)
						{
							int_Count++;
							if(int_Count>=2)
							{
								if(ValtevikMsgBoxCall.ShowConfirm("Число занятых адресов равно\n"+int_max+" после "
								                              	+int_Count+
								                              "\nпроцедур устранения дублирования адресов устройств."+
								                              "\nВыполнить ещё раз эту процедуру?","Надо принять решение"))
									continue;
								IsNonDblAddress=false;
								break;
							}
							int_max=pwrSrcDataSet.SystemContent.Rows.Count;
						}
						else
							int_max=pwrSrcDataSet.SystemContent.Rows.Count;
					}
				}
				else
					bool_Res=RandomizeWithShiftingAddressesToFree(str_Nn,bool_AddressesAreShowed);
			}
			// bool_IsSweet is cleared whichever branch ran.
			bool_IsSweet=false;
			if(bool_Res)
				UpdateIsOnline();
			ReBusEnabled(true);
			return bool_Res;
		}
		/// <summary>
		/// Refuses to run while any "9x" service address is in use or the address has more than one
		/// journal row. The address is then sent "1E" and row 9 is polled for a mask of the service
		/// addresses now in use.
		/// </summary>
		bool RandomizeWithShiftingAddressesToFree(string str_Nn,bool bool_Free9xIsNeeded)
		{
			if(HowMany9xAddress()>0)
			{
				ValtevikMsgBoxCall.ShowWarning("В служебном ряду заняты адреса!"+
				                           "\nДо выполнения операции смените служебные адреса устройств на свободные.",
				                        "Недопустимое состояние системы");
				return false;
			}
			pwrSrcDataSet.CurrAddress=str_Nn;
			int int_Rows=pwrSrcDataSet.ThisAddressRowCount;
			if(int_Rows>1)
			{
				// The plural form follows the count: below 5 takes "записи", otherwise "записей".
				ValtevikMsgBoxCall.ShowWarning("С адресом " +str_Nn+" имеется "+int_Rows+(int_Rows<5?" записи":" записей")+" в журнале конфигурации."+
				                           "\nДо выполнения операции устраните дубликаты."+
				                           "\nУдаление дубликатов происходит в процессе опроса конфигурации.",
				                        "Недопустимое состояние системы");
				return false;
			}
			bool bool_Ret=NoAnswerCmd("!" +str_Nn + "1E");
			List<string> _lst_Duplicate=new List<string>();
			int _i_Service=HowManyInRow(9);
			// A failed "1E" or row poll leaves no mask to read.
			if(!bool_Ret || _i_Service<0)
				return false;
			// Bit i of the mask means address "9" plus i in hex. A mask of 5 (bits 0 and 2) gives
			// "90" and "92".
			BitVector32 bitVector32=new BitVector32(_i_Service);
			int _i_Num=0;
			for (int i=0; i<16; i++)
			{
				if(bitVector32[intArr_Bits[i]])
				{
					_i_Num++;
					string _str_Service="9"+i.ToString("X1");
					_lst_Duplicate.Add(_str_Service);
					// The first service address found takes over the current row. Each further one
					// is added as a new row if needed.
					if(_i_Num==1)
					{
						pwrSrcDataSet.ChangeCurrAddress(_str_Service);
						RefreshRowWithAddress(_str_Service);
					}
					else
					{
						AddRowIfNeed(_str_Service,true);
					}
				}
			}
			if(bool_Free9xIsNeeded)
			{
				foreach (string _str_Service in _lst_Duplicate)
				{
					// Each service address moves to the lowest free address as two hex digits, or
					// to "FF" when GetMinFreeAddress returns 256 or more. The loop stops at the
					// first ChangeAddress that fails.
					string _str_Free="FF";
					int _i_MinAddr=GetMinFreeAddress();
					if(_i_MinAddr<256)
						_str_Free=_i_MinAddr.ToString("X2");
					if(!ChangeAddress(_str_Service,_str_Free))
						break;
				}	
			}
			// Both the system table and the dataset accept their changes, so the moved and added
			// rows are committed before the result is returned.
			pwrSrcDataSet.SystemContent.AcceptChanges();
			pwrSrcDataSet.AcceptChanges();
			return bool_Ret;
		}
		/// <summary>
		/// Updates the sub-state index before the command is sent, so it changes even when the send
		/// fails; the start, stop and tone commands below do the same.
		/// </summary>
		bool Break(string str_Nn)
		{
			SetSubStateIndex(str_Nn,0);
			return NoAnswerCmd("!"+str_Nn+"FE");
		}
		bool TestRegime(string str_Nn)
		{
			return NoAnswerCmd("!"+str_Nn+"0F");
		}
		/// <summary>
		/// Tone types 1, 2 and 3 send the values "6", "7" and "8" with sub-state 3. Any other
		/// number, including 0, sends "1" with sub-state 2.
		/// </summary>
		bool Dot4kHz(string str_Nn, int int_ToneType)
		{
			string str_ToneType;
			if(int_ToneType==1)
			{
				str_ToneType="6";
				SetSubStateIndex(str_Nn,3);
			}
			else if(int_ToneType==2)
			{
				str_ToneType="7";
				SetSubStateIndex(str_Nn,3);
			}
			else if(int_ToneType==3)
			{
				str_ToneType="8";
				SetSubStateIndex(str_Nn,3);
			}
			else
			{
				str_ToneType="1";
				SetSubStateIndex(str_Nn,2);
			}
			return NoAnswerCmd("!"+str_Nn+str_ToneType+"F");
		}
		internal bool AllStop()
		{
			// Address "00" makes this a command to every device. The underlined Off group box
			// shows that the last group command was a stop.
			SetSubStateIndex("00",1);
			groupBoxCmdOn.Font=new Font(groupBoxCmdOn.Font,FontStyle.Regular);
			groupBoxCmdOff.Font=new Font(groupBoxCmdOff.Font,FontStyle.Underline);
			return NoAnswerCmd("!002F");
		}
		internal bool NnStop(string str_Nn)
		{
			SetSubStateIndex(str_Nn,1);
			return NoAnswerCmd("!"+str_Nn+"2F");
		}
		internal bool AllStart()
		{
			SetSubStateIndex("00",0);
			groupBoxCmdOn.Font=new Font(groupBoxCmdOn.Font,FontStyle.Bold);
			groupBoxCmdOff.Font=new Font(groupBoxCmdOff.Font,FontStyle.Regular);
			return NoAnswerCmd("!003F");
		}
		bool NnStart(string str_Nn)
		{
			SetSubStateIndex(str_Nn,0);
			return NoAnswerCmd("!"+str_Nn+"3F");
		}
		/// <summary>
		/// Any positive value sends "5"; zero and negatives send "4".
		/// </summary>
		bool ToneUpDown(string str_Nn, int UpPositive)
		{
			string str_UpDown;
			if(UpPositive>0)
				str_UpDown="5";
			else
				str_UpDown="4";
			return NoAnswerCmd("!"+str_Nn+str_UpDown+"F");
		}
		/// <summary>
		/// Reads a 32-bit counter as two 16-bit halves, high from "D1" and low from "E1". "0001"
		/// and "0002" give 65538. Any failed request or non-hex half returns -1.
		/// </summary>
		internal int ReadWorkingTime(string str_Nn)
		{
			int int_ret=-1;
			int int_Answer=0;
			int int_AnswerL=0;
			string str_Answer="";
			string str_AnswerL="";
			bool bool_Ret=AnswerCmd("!"+str_Nn+"D1",out str_Answer);
			if(bool_Ret)
			{
				bool_Ret=AnswerCmd("!"+str_Nn+"E1",out str_AnswerL);
				if(bool_Ret)
				{
					if(Int32.TryParse(str_Answer, NumberStyles.HexNumber,null,out int_Answer))
					{
						if(Int32.TryParse(str_AnswerL,NumberStyles.HexNumber,null,out int_AnswerL))
						{
							int_ret=int_Answer*65536+int_AnswerL;
						}
					}
				}
			}
			return int_ret;
		}
		/// <summary>
		/// Same two-part read as ReadWorkingTime, using registers "B1" and "C1".
		/// </summary>
		internal int ReadAllWorkingTime(string str_Nn)
		{
			int int_ret=-1;
			int int_Answer=0;
			int int_AnswerL=0;
			string str_Answer="";
			string str_AnswerL="";
			bool bool_Ret=AnswerCmd("!"+str_Nn+"B1",out str_Answer);
			if(bool_Ret)
			{
				bool_Ret=AnswerCmd("!"+str_Nn+"C1",out str_AnswerL);
				if(bool_Ret)
				{
					if(Int32.TryParse(str_Answer, NumberStyles.HexNumber,null,out int_Answer))
					{
						if(Int32.TryParse(str_AnswerL,NumberStyles.HexNumber,null,out int_AnswerL))
						{
							int_ret=int_Answer*65536+int_AnswerL;
						}
					}
				}
			}
			return int_ret;
		}
		/// <summary>
		/// Whenever the port is open this returns true, whatever the reply; an unexpected reply
		/// only raises the warning. The raw reply stays in str_Received and the form is re-enabled.
		/// </summary>
		bool NoAnswerCmd(string str_CmdText)
		{
			if(commPort_This!=null && commPort_This.IsOpen)
			{
				commPort_This.str_Received=commPort_This.writeCommandBodyPauseReadAnswerLine(str_CmdText);
				if(commPort_This.str_Received!="*\r")
				{
					ValtevikMsgBoxCall.ShowWarning("В ответ на команду\n"+str_CmdText+"\nполучена строка\n"+
					                           commPort_This.str_Received+"\nне имеющая ожидаемого формата (ждали: '*<cr>')\n"+
					                           "Возможно, отсутствует нужное устройство управления (Соната-ИП4).","Задумайся над этим...");
				}
				Enabled=true;
				return true;
			}
			else
			{
				ValtevikMsgBoxCall.ShowWarning("Не открыт порт связи с системой ТСЗИ!","Нарушена последовательность операций");
				return false;
			}
		}
		private bool AnswerCmd(string str_CmdText, out string str_Response)
		{
			if(commPort_This!=null && commPort_This.IsOpen)
			{
				// Commands to address "00" get a 5000 ms read timeout, and other commands use the
				// port's default.
				if(str_CmdText.StartsWith("!00"))
					str_Response=commPort_This.writeCommandBodyPauseReadAnswerLine(str_CmdText,5000);
				else
					str_Response=commPort_This.writeCommandBodyPauseReadAnswerLine(str_CmdText);
				// Both accepted replies lose the leading '*' and the trailing CR: "*H\r" (length
				// 3) becomes "H" and "*HHHH\r" (length 6) becomes "HHHH". Any other reply, or
				// none, is kept raw after the warning, and the method returns false.
				bool bool_Accepted=str_Response.StartsWith("*") && str_Response.EndsWith("\r") &&
							(str_Response.Length==3 || str_Response.Length==6);
				if(bool_Accepted)
				{
					str_Response=str_Response.Remove(0,1);
					str_Response=str_Response.Remove(str_Response.Length-1,1);
				}
				else
				ValtevikMsgBoxCall.ShowWarning("В ответ на команду\n"+str_CmdText+"\nполучена строка\n"+
				                           str_Response+"\nне имеющая ожидаемого формата (ждали: '*HHHH<cr>' или '*H<cr>')\n"+
				                           "Возможно, отсутствует нужное устройство управления (Соната-ИП4).","Задумайся над этим...");
				// str_Received is left holding the stripped reply on success, or the raw reply on
				// failure.
				commPort_This.str_Received=str_Response;
				return bool_Accepted;
			}
			else
			{
				ValtevikMsgBoxCall.ShowWarning("Не открыт порт связи с системой излучателей и других устройств!","Нарушена последовательность операций");
				str_Response="";
				return false;
			}
		}
		/// <summary>
		/// The new address is the spinner value in two hex digits, so 26 sends "!1A0E". This
		/// returns true once confirmed, whether or not the send worked.
		/// </summary>
		bool ConfirmAllNn()
		{
			if(ValtevikMsgBoxCall.ShowConfirm(
				"Вы уверены, что необходимо присвоить \nвсем управляемым устройствам одинаковый адрес?","Операция безопасна, если в системе только ОДНО устройство."))
			{
				AllNn(((int)numericUpDown_NewAddress.Value).ToString("X2"));
				return true;
			}
			return false;
		}
		
		internal void Waiting()
		{
			commPort_This.Waiting(4000);
		}
		/// <summary>
		/// Sleeps on the calling thread and then pumps the message queue once, so the UI is
		/// unresponsive for the full delay.
		/// </summary>
		internal static void Wait(int ms)
		{
			Thread.Sleep(ms);
			Application.DoEvents();
		}
		/// <summary>
		/// Each CreateMask doubles the previous mask, giving 1, 2, 4 ... 32768. Element i therefore
		/// tests bit i of a BitVector32.
		/// </summary>
		int[] CreateBitsIntArr()
		{
			int bit1  = BitVector32.CreateMask(    );
			int bit2  = BitVector32.CreateMask(bit1);
	        int bit3  = BitVector32.CreateMask(bit2);
	        int bit4  = BitVector32.CreateMask(bit3);
	        int bit5  = BitVector32.CreateMask(bit4);
	        int bit6  = BitVector32.CreateMask(bit5);
	        int bit7  = BitVector32.CreateMask(bit6);
	        int bit8  = BitVector32.CreateMask(bit7);
	        int bit9  = BitVector32.CreateMask(bit8);
	        int bit10 = BitVector32.CreateMask(bit9);
	        int bit11 = BitVector32.CreateMask(bit10);
	        int bit12 = BitVector32.CreateMask(bit11);
	        int bit13 = BitVector32.CreateMask(bit12);
	        int bit14 = BitVector32.CreateMask(bit13);
	        int bit15 = BitVector32.CreateMask(bit14);
	        int bit16 = BitVector32.CreateMask(bit15);
	        int[] intArr=new int[]
	        {
	        	bit1,bit2,bit3,bit4,
	        	bit5,bit6,bit7,bit8,
	        	bit9,bit10,bit11,bit12,
	        	bit13,bit14,bit15,bit16
	        };
	        return intArr;
 		}
		/// <summary>
		/// Formats Address as two uppercase hex digits, e.g. 5 gives "05".
		/// </summary>
		private string GetActualAddress()
		{
			return Address.ToString("X2");
		}
		/// <summary>
		/// Sends a raw command without the "!" bus prefix and checks the reply for an expected
		/// field. A window title containing "30302)" switches to the other command and expected
		/// value.
		/// </summary>
		internal bool IsDeviceEnabled()
		{
			string cmd="22";
			string str_Expected=",1\r";
			if(Text.Contains("30302)"))
			{
				cmd="8";
				str_Expected=",4\r";
			}
			string str_RSPMode = commPort_This.writeCommandBodyPauseReadAnswerLine(cmd);
			return str_RSPMode.Contains(str_Expected);
		}
		/// <summary>
		/// Sends "23" and then checks the result. If the device still reports enabled, the controls
		/// are left enabled and false is returned.
		/// </summary>
		internal bool TrySetBlockState()
		{
			commPort_This.TransmitTX("23",3000);
			commPort_This.Waiting(4000);
			if(IsDeviceEnabled())
			{
				ValtevikMsgBoxCall.ShowWarning("Блокировка не установлена", "Неудача");
				SetUnBlockState();
				return false;
			}
			SetBlockState();
			return true;
		}

		/// <summary>
		/// Waits twice after the unlock command before checking. Only a confirmed unlock enables
		/// the controls and, when NeedRefresh is set, runs a full system diagnostic.
		/// </summary>
		internal bool TrySetUnBlockState(bool NeedRefresh)
		{
			commPort_This.TransmitTX("23,pass",4000);
			Waiting();
			commPort_This.Waiting(4000);
			if(IsDeviceEnabled())
			{
				SetUnBlockState();
				if(NeedRefresh)
					AllSystemDiagnostic();
				return true;
			}
			ValtevikMsgBoxCall.ShowWarning("Блокировка НЕ снята", "Неудача");
			SetBlockState();
			return false;
		}

		/// <summary>
		/// Chooses the opposite of the current access state, as read from the device; an unlock
		/// from here always refreshes the system view.
		/// </summary>
		internal void OnOffDeviceAccess()
		{
			if(IsDeviceEnabled())
				TrySetBlockState();
			else
				TrySetUnBlockState(true);
		}
		void SetBlockState()
		{
			SetCtrlEnable(false);
		}

		void SetUnBlockState()
		{
			SetCtrlEnable(true);
		}
	}
}

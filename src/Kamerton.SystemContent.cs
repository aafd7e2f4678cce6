using System;
using System.Collections.Generic;
using System.Collections.Specialized; // для битовой маски
using System.Data;
using Valtevik.Forms;

namespace Kamerton
{
  public partial class Kamerton : System.Windows.Forms.Form
  {
    /// <summary>
    /// Function for change address of last found system content row
    /// </summary>
    private bool ChangeAddress(string str_OldAddress, string str_NewAddress)
    {
      bool result = true;
      if (str_NewAddress == str_OldAddress)
        {
          ValtevikMsgBoxCall.ShowWarning("Новый адрес должен отличаться от текущего!", "Ошибка входных данных");
          // Returns true without touching the bus, so callers treat an equal address as having
          // nothing to change.
          return result;
        }
      // Both addresses must have at least two characters: the first is the row digit and the
      // second is the position in the row. When one digit already matches, only the other one is
      // changed in a single step.
      if (str_NewAddress[0] == str_OldAddress[0])
        {
          result = ChangeSecondDigit(str_OldAddress, str_NewAddress[1].ToString());
        }
      else if (str_NewAddress[1] == str_OldAddress[1])
        {
          result = ChangeFirstDigit(str_OldAddress, str_NewAddress[0].ToString());
        }
      else
        {

          // A device already on row 9 skips the first step, because it already sits in the service
          // row.
          if (str_OldAddress[0] != '9')
            { // меняем первый разряд на 9 если надо
              result = ChangeFirstDigit(str_OldAddress, "9");
            }
          else
            {
              result = true;
            }
          if (result)
            {

              #region .Действия для проверки адреса, куда будут писаться результаты смены .
              // The device is moved in single-digit steps through the service row 9x: first digit
              // to 9, then second digit to the target's, then first digit to the target's. The
              // probe address "9" plus the new second digit must therefore be empty before the
              // second step.
              string str_ProbeAddress = "9" + str_NewAddress[1];
              string str_FreeAddressOnProbe = "9F";
              string str_Busy = "";
              bool HasProbeBusy = AddressIsRealBusy(str_ProbeAddress);

              // When the probe address is taken, its occupant is parked on the first free 9x
              // address. It is moved back after the device has left the probe address, so no two
              // devices share an address at any step.
              if (HasProbeBusy)
                { // проверим, какой адрес в служебном ряду 9х свободен
                  for (int iNum = 0; iNum < 16; iNum++)
                    {
                      str_FreeAddressOnProbe = "9" + iNum.ToString("X1");
                      if (!AddressIsRealBusy(str_FreeAddressOnProbe))
                        {
                          str_Busy = iNum.ToString("X1");
                          break;
                        }
                    }
                  if (str_Busy == "")
                    { // и если свободного адреса нет
                      ValtevikMsgBoxCall.ShowError("В служебном ряду не найдено свободного адреса!" + "\n" + "Операция смены адреса приведёт к совпадению адреса у разных устройств", "Быть такого не должно");
                      return false;
                    }
                  // перевод занятого адреса с пробного на свободный (служебный) для освобождения пробного адреса
                  ChangeSecondDigit("9" + str_NewAddress[1], str_Busy);
                }
              #endregion

              result = ChangeSecondDigit("9" + str_OldAddress[1], str_NewAddress[1].ToString());
              if (result)
                result = ChangeFirstDigit("9" + str_NewAddress[1], str_NewAddress[0].ToString());

              if (HasProbeBusy)
                { // устройство со служебного адреса перемещаем на адрес настоящий
                  // The device has left 9 plus the new second digit by now, so the parked device
                  // can return to the address it had before.
                  ChangeSecondDigit("9" + str_Busy, str_NewAddress[1].ToString());
                }
            }
        }
      // Points CurrRow at the row stored under the old address so that ChangeCurrAddress renames
      // that row rather than adding a new one, once the bus has taken the change.
      pwrSrcDataSet.CurrAddress = str_OldAddress;
      if (pwrSrcDataSet.CurrRow != null)
        {
          if (result)
            pwrSrcDataSet.ChangeCurrAddress(str_NewAddress);
        }
      else
        { // бывает такое, что из-за неправильного ответа при работе с "подтормаживающими" опрашиваемыми устройствами нет строки - шлем на адрес, там ответ и есть, а место для ответа-то и не готово...
          // это не успех и не ошибка, надо попросить сделать групповой опрос
          ValtevikMsgBoxCall.ShowError("По адресу" + "\n" + str_OldAddress + "\n" + "устройство было и строка была," + "\n" + "а теперь строка в журнале конфигурации отсутствует." + "\n" + "Необходимо обновить отображение системы.", "Необходимо обновить отображение системы");
        }
      pwrSrcDataSet.SystemContent.AcceptChanges();
      pwrSrcDataSet.AcceptChanges();

      #region *** Подтверждение реального присутствия устройства по новому адресу ***
      // Presence at the new address is checked on the bus whatever result holds, so a move
      // reported as done but not seen on the line is still shown as failed.
      if (!AddressIsRealBusy(str_NewAddress))
        {
          ValtevikMsgBoxCall.ShowError("Заданная смена адреса c" + "\n" + str_OldAddress + "\n" + "на" + "\n" + str_NewAddress + "\n" + "не выполнена!", "Проверка реальности смены адреса");
        }
      #endregion *** Подтверждение реального присутствия устройства по новому адресу ***

      if (result)
        {
          // The new address starts with SubStateIndex 0 and freshly read alarm and state.
          SetSubStateIndex(str_NewAddress, 0);
          ReadAlarm(str_NewAddress);
          ReadState(str_NewAddress);
          bool_IsSweet = false;

          if (!IsNonDblAddress)
            {
              UpdateIsOnline();
            }
        }
      return result;
    }

    /// <summary>
    /// Добавление новой строки в базу с учётом всех параметров, меняющихся в полевых условиях
    /// </summary>
    private void AddNewRowWithRealParams(string str_NewAddress)
    {
      pwrSrcDataSet.AddNewRow(str_NewAddress);
      RefreshRowWithAddress(str_NewAddress);
    }

    /// <summary>
    /// Обновление строки с учётом всех параметров, меняющихся в полевых условиях
    /// </summary>
    private void RefreshRowWithAddress(string str_Address)
    {
      groupBox_StateChange.Visible = false;
      groupBox_ControlCanalN2.Visible = false;
      string str_ProgID = ReadProgramID(str_Address);
      // "0000" ends the refresh before the model and state are read. The group boxes hidden above
      // stay hidden, and the row keeps its old description.
      if (str_ProgID == "0000")
        {
          return;
        }
      ReadModel(str_Address);
      ReadStateAndAlarm(str_Address);
      // boo marks the IDs whose profile is read and for which the output-voltage label may be
      // shown. The label stays hidden while the device class text contains "нет устройств".
      bool boo = str_ProgID == "046A" || str_ProgID == "046C" || str_ProgID == "0487" || str_ProgID == "0488" || str_ProgID == "048B" || str_ProgID == "048D" || str_ProgID == "0510" || str_ProgID == "0513" || str_ProgID == "0515" || str_ProgID == "0551" || str_ProgID == "0552" || str_ProgID == "0554" || str_ProgID == "0557" || str_ProgID == "0558" || str_ProgID == "055B" || str_ProgID == "0591" || str_ProgID == "05A1" || str_ProgID == "05B0";
      if (str_ProgID == "03C1" || str_ProgID == "03C7" || str_ProgID == "03C8" || str_ProgID == "03CB" || str_ProgID == "03CD" || str_ProgID == "03CE" || str_ProgID == "0540" || str_ProgID == "0543" || boo)
        {
          ReadProfile(str_Address);
          label_IP4OutVoltage.Visible = boo && !label_DeviceClass.Text.Contains("нет устройств");
        }
      if (str_ProgID == "0386" || str_ProgID == "0389" || str_ProgID == "038A" || str_ProgID == "04A0" || str_ProgID == "04A3" || str_ProgID == "04A5" || str_ProgID == "04A6" || str_ProgID == "04A9" || str_ProgID == "04AA" || str_ProgID == "04AC" || str_ProgID == "04AF" || str_ProgID == "041B" || str_ProgID == "041D" || str_ProgID == "041E" || str_ProgID == "04C0" || str_ProgID == "04C3" || str_ProgID == "0439" || str_ProgID == "043A" || str_ProgID == "0450" || str_ProgID == "0453" || str_ProgID == "0455" || str_ProgID == "0456" || str_ProgID == "0459" || str_ProgID == "045A" || str_ProgID == "045C" || str_ProgID == "045F" || str_ProgID == "0493" || str_ProgID == "0495" || str_ProgID == "0496" || str_ProgID == "0520" || str_ProgID == "0523" || str_ProgID == "0525" || str_ProgID == "0526" || str_ProgID == "0529" || str_ProgID == "052A" || str_ProgID == "052C" || str_ProgID == "0531")
        {
          ReadVolume(str_Address);
          ReadTimbre(str_Address);
          if (str_ProgID == "0386" || str_ProgID == "0389"
            || str_ProgID == "038A" || str_ProgID == "0400" || str_ProgID == "0411" || str_ProgID == "0412"
            || str_ProgID == "0414" || str_ProgID == "0418"
            || str_ProgID == "041B" || str_ProgID == "041D" || str_ProgID == "041E"
            || str_ProgID == "04C0" || str_ProgID == "04C3"
            || str_ProgID == "0421"
            || str_ProgID == "0430" || str_ProgID == "0433" || str_ProgID == "0435" || str_ProgID == "0436"
            || str_ProgID == "0439" || str_ProgID == "043A"
            || str_ProgID == "0450" || str_ProgID == "0453" || str_ProgID == "0455" || str_ProgID == "0456" || str_ProgID == "0459" || str_ProgID == "045A" || str_ProgID == "045C" || str_ProgID == "045F"
            || str_ProgID == "0493" || str_ProgID == "0495" || str_ProgID == "0496"
            || str_ProgID == "04A0" || str_ProgID == "04A3" || str_ProgID == "04A5" || str_ProgID == "04A6" || str_ProgID == "04A9" || str_ProgID == "04AA" || str_ProgID == "04AC" || str_ProgID == "04AF"
            || str_ProgID == "0520" || str_ProgID == "0523" || str_ProgID == "0525" || str_ProgID == "0526" || str_ProgID == "0529" || str_ProgID == "052A" || str_ProgID == "052C" || str_ProgID == "0531" )
            {
              ReadProfile(str_Address);
            }
          if (str_ProgID == "0495" || str_ProgID == "0496")
          { // чтение имени Контроллера из ППКОП Сонет-ПЧ
            string str_Answer = "";
            // Command "50" reads the controller name. On failure Transmitter is set to null, so a
            // name read earlier does not stay in the row.
            if (AnswerCmd("!" + str_Address + "50", out str_Answer))
              {
                // Assumes CurrRow is the row for str_Address; AddRowIfNeed sets CurrAddress before
                // calling here.
                pwrSrcDataSet.CurrRow.Transmitter = str_Answer;
              }
              else
            {
              pwrSrcDataSet.CurrRow.SetTransmitterNull();
            }
          }
          groupBox_StateChange.Visible = true;
          // The second control-channel group is shown only for 0525. For every other ID it stays
          // hidden from the step at the top.
          groupBox_ControlCanalN2.Visible = str_ProgID == "0525";
        }
      CreateFullDescription(pwrSrcDataSet.CurrRow);
    }

    /// <summary>
    /// Уставновка поля SubStateIndex для адреса или для всех адресов, в которых есть состояние
    /// </summary>
    /// <param name="str_Nn">Адрес, куда надо установить новое значение SubStateIndex</param>
    /// <param name="int_SSIValue">Устанавливаемое в строке в таблице SubStateIndex значение</param>
    private void SetSubStateIndex(string str_Nn, int int_SSIValue)
    {
      DataRow[] datarows;

      // "00" acts as "every address": all rows whose State is neither '0' nor empty get the value.
      if (str_Nn == "00")
        {
          datarows = pwrSrcDataSet.SystemContent.Select("State<>'0' AND State<>''");
        }
      else
        {
          datarows = pwrSrcDataSet.SystemContent.Select("Address='" + str_Nn + "' AND State<>'0' AND State<>''");
        }
      if (datarows.Length > 0)
        {
          foreach (DataRow datarow in datarows)
            {
              PwrSrcDataSet.SystemContentRow row = (PwrSrcDataSet.SystemContentRow)datarow;
              row.SubStateIndex = int_SSIValue;
              // Each change is committed at once so the grid does not keep it as a pending edit.
              row.AcceptChanges();
              pwrSrcDataSet.SystemContent.AcceptChanges();
            }
        }
    }

    /// <summary>
    /// Выделение списка строк из базы по фильтру
    /// </summary>
    /// <returns>Список строк из выделенных</returns>
    private List<PwrSrcDataSet.SystemContentRow> GetListFilteredRows(string str_Filter)
    {
      // str_Filter uses DataTable.Select expression syntax; an empty filter returns every row.
      DataRow[] SCArr = pwrSrcDataSet.SystemContent.Select(str_Filter);

      List<PwrSrcDataSet.SystemContentRow> SCList = new List<PwrSrcDataSet.SystemContentRow>(SCArr.Length);
      foreach (DataRow row in SCArr)
        {
          SCList.Add((PwrSrcDataSet.SystemContentRow)row);
        }
      return SCList;
    }

    /// <summary>
    /// Добавление строки по адресу, если такой ещё нет в базе устройств
    /// </summary>
    /// <param name="str_Address">Адрес добавляемого устройства</param>
    /// <param name="WithMainParams">Нужно ли считывание основных (вид устройства, версия ПО, состояние, тревога, ...) параметров для данного устройства</param>
    private void AddRowIfNeed(string str_Address, bool WithMainParams)
    {
      pwrSrcDataSet.CurrAddress = str_Address; // каждый раз устанавливаем значения полём SystemContentCurrAddress, потому что выполняемые действия могут менять текущий адрес...

      if (pwrSrcDataSet.CurrRow == null) // если устройства с таким адресом нет - то надо добавить строку с ним
        {
          if (WithMainParams)
            {
              AddNewRowWithRealParams(str_Address);
            }
          else
            {
              pwrSrcDataSet.AddNewRow(str_Address);
            }
          // The count is refreshed only when a row was added.
          ShowRowsCount();
        }
    }

    /// <summary>
    /// Локализация присутствующих адресов на линии при мультиопросе
    /// </summary>
    internal bool WhichAddressIsBusy()
    {
      bool result = true; // по умолчанию результат проверки положительный, что означает "нормально доиграли"
      listString_OccupyAddresses.Clear();

      int howManyRows = HowManyRows();
      // A negative count means the group poll failed, and the list stays empty.
      if (howManyRows < 0 )
        {
          result = false;
          return result;
        }

      // Bit i of the row mask, tested through intArr_Bits, marks row i as occupied. For each such
      // row a second mask marks the occupied positions.
      BitVector32 pwrSrcSys = new BitVector32(howManyRows); // для перебора адресных рядов

      for (int i = 0; i < 16; i++)
        {
          if (pwrSrcSys[intArr_Bits[i]])
            {
              int howManyInRow = HowManyInRow(i);
              // A failed row poll fails the group poll, as a failed row mask does above.
              if (howManyInRow < 0)
                {
                  result = false;
                  return result;
                }
              BitVector32 pwrSrcDec = new BitVector32(howManyInRow); // для перебора адресов в ряду
              for (int j = 0; j < 16; j++)
                {
                  if (pwrSrcDec[intArr_Bits[j]])
                    {
                      // Row and position become one hex digit each; for example, row 3, position
                      // 10 gives "3A".
                      string str_Address = i.ToString("X1") + j.ToString("X1");
                      listString_OccupyAddresses.Add(str_Address);
                    }
                }
            }
        }
      int int_OccupyCounter = 0;
      information.label_AllOccupyAddress.Text = listString_OccupyAddresses.Count.ToString();
      foreach (string str_Address in listString_OccupyAddresses)
        { // проверка списка опрашиваемых ранее адресов и доопрос
          AddRowIfNeed(str_Address, /*WithMainParams:*/true);
          int_OccupyCounter++;
          information.label_Count.Text = int_OccupyCounter.ToString();

          // An abort returns false before the removal pass, so rows that did not answer are kept.
          if (information.checkBox_Stop.Checked) // была нажата кнопка "Прервать"
            {
              result = false;
              return result;
            }
        }
      // Commits the added rows before the removal pass.
      pwrSrcDataSet.SystemContent.AcceptChanges();

      List<PwrSrcDataSet.SystemContentRow> SystemContentForDeleting = new List<PwrSrcDataSet.SystemContentRow>();
      // следующий foreach нужен для формирования массива из строк SystemContent, подлежащих удалению при отсутствии их в перечне присутствующих при групповом опросе адресов
      // этот цикл отдельный от предыдущего потому что
      //  перечень, по которому работает цикл (SystemContent.Rows), нельзя изменять во время перебора
      foreach (PwrSrcDataSet.SystemContentRow SCRow in pwrSrcDataSet.SystemContent.Rows)
        {                          
          if (!listString_OccupyAddresses.Contains(SCRow.Address))
            { // текущего адреса из базы SystemContent нет в перечне присутствующих при групповом опросе адресов
              SystemContentForDeleting.Add(SCRow);
            }
        } 
      // перебор заполненного выше в foreach-е списка подлежащих удалению строк
      foreach (PwrSrcDataSet.SystemContentRow SCRow in SystemContentForDeleting)
        {
          // A row is removed only if the user confirms, so a device that missed one poll can be
          // kept.
          if (ValtevikMsgBoxCall.ShowConfirm("Устройство с адресом" + "\n" + SCRow.Address + "\n" + "не ответило при групповом опросе присутствия." + "\n" + "Необходимо обновить отображение системы.", "Необходимо обновить отображение системы"))
            {
              pwrSrcDataSet.SystemContent.Rows.Remove(SCRow);
            }
        }

      pwrSrcDataSet.SystemContent.AcceptChanges();
      ShowRowsCount();
      return result;
    }

    /// <summary>
    /// Получение количества устройств в служебном адресном ряду 9х
    /// </summary>
    /// <returns>Количество устройств в служебном адресном ряду 9х</returns>
    public int HowMany9xAddress()
    {
      return GetList9xAddress().Count;
    }

    /// <summary>
    /// Получение списка адресов устройств в служебном адресном ряду 9х
    /// </summary>
    public List<string> GetList9xAddress()
    {
      // Each call polls the bus again. The list runs from "90" to "9F" in position order.
      int int_Mask = HowManyInRow(9);
      BitVector32 BitMask = new BitVector32(int_Mask);
      List<string> list = new List<string>();
      for (int i = 0; i < 16; i++)
        {
          if (BitMask[intArr_Bits[i]])
            {
              string str_Address = "9" + i.ToString("X1");
              list.Add(str_Address);
            }
        }
      return list;
    }

    /// <summary>
    /// Опрос состояний системы
    /// </summary>
    private void States()
    {
      foreach (PwrSrcDataSet.SystemContentRow SCRow in pwrSrcDataSet.AllRows)
        {
          pwrSrcDataSet.CurrAddress = SCRow.Address;
          ReadAlarm(SCRow.Address);
          ReadState(SCRow.Address);
          // Every state other than "2" is marked as lost contact.
          if (SCRow.State != "2")
            { // если устройство автономное - то нигде не видно, когда связь пропадает, надо ставить значок "связь с устройством нарушена":
              SetSubStateIndex(SCRow.Address, 1);
            }
          CreateFullDescription(SCRow);
        }
      pwrSrcDataSet.SystemContent.AcceptChanges();
      dataGridView_CustAddresses.Refresh();
    }

    /// <summary>
    /// Формирование полного описания устройства и запись его в базу
    /// </summary>
    /// <param name="SCRow">Строка SystemContent</param>
    private void CreateFullDescription(PwrSrcDataSet.SystemContentRow SCRow)
    {
      if (SCRow == null)
        {
          return;
        }
      string str_Full = "";
      string str_ProgID = SCRow.ProgramID;
      string str_Nr = "", str_Year = "";
      string str_Query;
      int ci32_Time = 0;
      int ci32_AllTime = 0;
      // Profile is stored as hex and shown counted from 1; for example, "0" gives 1 and "A" gives
      // 11. An empty or non-hex Profile throws here.
      int i_ProfileN = int.Parse(SCRow.Profile, System.Globalization.NumberStyles.HexNumber) + 1; // начинается с 1
      string str_ProfileDescr = "Настройка №: " + i_ProfileN.ToString("#");
      switch (str_ProgID)
        {
          case "0389": // С2000-СП4 прототип
          case "038A": // С2000-С4 900 MHz прототип
            ci32_Time = ReadWorkingTime(SCRow.Address);
            // A negative time means the read failed, and the runtime line is left out.
            if (ci32_Time >= 0)
              {
                TimeSpan runtime = TimeSpan.FromSeconds(ci32_Time);
                // The 038A counter counts minutes; the 0389 counter counts seconds.
                if (str_ProgID == "038A")
                  {
                    runtime = TimeSpan.FromMinutes(ci32_Time);
                  }
                // Hours are whole hours and minutes are not zero-padded; for example, 3725 seconds
                // gives "1:2".
                str_Nr = ";\nНаработка, час:мин " + Math.Floor(runtime.TotalHours).ToString("#0") + ":" + runtime.Minutes.ToString("#0");
              }
            str_Full = str_ProfileDescr + ";\nКласс: " + CreateClassDescriptionByID(str_ProgID) + " (" + str_ProgID + ");\nВид: " + CreateModelDescription(SCRow) + " (" + SCRow.Model + ")" + str_Nr + ";\n" + CreateStateDescription(SCRow);
            break;
          case "03C1": // СКМ-Ш
          case "03C7": // СКМ-П4-1
          case "03C8": // СКМ-П4-2
          case "03CB": // СКМ-П2-3
          case "03CD": // СКМ-П2-4
          case "03CE": // СКМ-П2-5
          case "0471": // СКМ-Ш-1
          case "0540": // СКМ2-1 4х4
          case "0543":  // СКМ2-2 4х0
            str_Full = str_ProfileDescr + ";\nКласс: " + CreateClassDescriptionByID(str_ProgID) + " (" + str_ProgID + ")" + CreateStateDescription(SCRow);
            break;
          case "041B": // R3.1
          case "041D": // R3.1-2
          case "041E": // R3.1-3
          case "04C0": // R3.1-4
          case "04C3": // R3.1-5
          case "0436": // RS3
          case "0439": // RS3-1
          case "043A": // RS3-2
            ci32_Time = ReadWorkingTime(SCRow.Address);
            string str_Time = "сек";
            ProgID = str_ProgID; // глобальная переменная для вывода времени
            // These IDs keep a minute counter and the others a second counter. The value 90 reads
            // as 1:30 from minutes but as 0:1 from seconds.
            if (str_ProgID == "0436" || str_ProgID == "0439" || str_ProgID == "043A" || 
                                        str_ProgID == "041E" || str_ProgID == "04C0" || str_ProgID == "04C3")
            {
              str_Time = "мин";
            }
            if (ci32_Time >= 0)
              {
                TimeSpan runtime = TimeSpan.FromSeconds(ci32_Time);
                if (str_Time == "мин")
                { // таймер наработки - минутный, а не секундный
                  runtime = TimeSpan.FromMinutes(ci32_Time);
                }
                str_Nr = ";\nНаработка, час:мин " + Math.Floor(runtime.TotalHours).ToString("#0") + ":" + runtime.Minutes.ToString("#0");
              }
            string str_Noise = ";\nУровень шума: " + SCRow.Volume;
            // 0436 and 0439 show the generator state, taken from Timbre, in place of the noise
            // level.
            if (str_ProgID == "0436" || str_ProgID == "0439")
            {
              str_Noise = ";\nГенератор: " + (SCRow.Timbre == "1" ? "ВКЛЮЧЁН" : "ОТКЛЮЧЁН");
            }
            if (str_ProgID == "043A")
            {
              str_Noise = ";\nУровень шума: " + SCRow.Volume;
            }
            str_Full = str_ProfileDescr + ";\nКласс: " + CreateClassDescriptionByID(str_ProgID) + " (" + str_ProgID + ");\nВид:   " + CreateModelDescription(SCRow) + " (" + SCRow.Model + ")" + str_Noise + str_Nr + ";\n" + CreateStateDescription(SCRow);
            break;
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
            str_Query = "";
            str_Full = str_ProfileDescr + ";\nКласс: " + CreateClassDescriptionByID(str_ProgID) + " (" + str_ProgID + ");\nВид:   " + CreateModelDescription(SCRow) + str_Query + " (" + SCRow.Model + ");\nГромк. : " + SCRow.Volume + ";\nТембр  : " + SCRow.Timbre + ";\n" + CreateStateDescription(SCRow);
            // Alarm text is appended only when State is neither "2" nor "A".
            if (SCRow.State != "2" && SCRow.State != "A")
              {
                str_Full += "\n" + CreateAlarmDescription(SCRow);
              }
            break;
          case "0493": // "Сонет-ПЧ-05"
          case "0495": // "Сонет-ПЧ-03"
          case "0496": // "Сонет-ПЧ-03-01"
            str_Query = "";
            string str_Controller = SCRow.Timbre == "1" ? "включён" : "отключён";
            str_Full = str_ProfileDescr + ";\nКласс: " + CreateClassDescriptionByID(str_ProgID) + " (" + str_ProgID + ");\nВид:   " + CreateModelDescription(SCRow) + str_Query + " (" + SCRow.Model + ");\nКонтроллер: " + str_Controller + ";\n" + CreateStateDescription(SCRow);
            if (str_ProgID == "0495" || str_ProgID == "0496")
            {
              // The window time comes from the form's numeric control, not from the device.
              str_Full += ";\nМаксимальное время открытия/закрытия окна " + (int)numericUpDown_MaxTimeWindowClosing.Value + " сек.";
            }
            if (SCRow.State != "2")
              {
                str_Full += "\n" + CreateAlarmDescription(SCRow);
              }
            break;
          case "0487": // R3,к
          case "0488": // R3,о
          case "048B": // R3,м
          case "048D": // R3,к, resistive
          case "046A":
          case "046C":
          case "0510":
          case "0513":
          case "0515":
          case "0551":
          case "0552":
          case "0554":
          case "0557":
          case "0558":
          case "055B":
          case "0591":
          case "05A1":
          case "05B0":
            ci32_Time = ReadWorkingTime(SCRow.Address);
            if (ci32_Time >= 0)
              {
                TimeSpan runtime = TimeSpan.FromMinutes(ci32_Time);
                str_Nr = ";\nНаработка, час:мин " + Math.Floor(runtime.TotalHours).ToString("#0") + ":" + runtime.Minutes.ToString("#0");
              }
            // Text starts four characters after the start of "SN=", skipping the marker and the
            // character after it. For example, SN="1234" gives 1234 once the quotes are removed.
            string str_RSSerNo = this.Text.Substring(this.Text.IndexOf("SN=") + 4); // серийный номер из заголовка окна
            str_RSSerNo = str_RSSerNo.Replace("\"", ""); // убираем кавычки
            str_Full = str_ProfileDescr + ";\nКласс: " + CreateClassDescriptionByID(str_ProgID) + " (" + str_ProgID + ");\nВид: " + CreateModelDescription(SCRow) + " (" + SCRow.Model + ")" + str_Nr + ";\nСерийный номер: " + str_RSSerNo + ";\n" + CreateStateDescription(SCRow);
            break;
          case "04A0":
          case "04A3":
          case "04A5":
          case "04A6":
          case "04A9":
          case "04AA":
          case "04AC":
          case "04AF":
            // Only 04AF reads the running and total counters, both in minutes. The other IDs in
            // this group get no runtime lines.
            if (str_ProgID == "04AF") // проверка времени наработки и общего времени наработки
              {
                ci32_Time = ReadWorkingTime(SCRow.Address);
                if (ci32_Time >= 0)
                  {
                    TimeSpan runtime = TimeSpan.FromMinutes(ci32_Time);
                    str_Nr = ";\nНаработка, час:мин " + Math.Floor(runtime.TotalHours).ToString("#0") + ":" + runtime.Minutes.ToString("#0");
                  }
                ci32_AllTime = ReadAllWorkingTime(SCRow.Address);
                if (ci32_AllTime >= 0)
                  {
                    TimeSpan runtime = TimeSpan.FromMinutes(ci32_AllTime);
                    str_Year = ";\nОбщее время наработки, час:мин " + Math.Floor(runtime.TotalHours).ToString("#0") + ":" + runtime.Minutes.ToString("#0");
                  }
              }
            str_Full = str_ProfileDescr + ";\nКласс: " + CreateClassDescriptionByID(str_ProgID) + " (" + str_ProgID + ");\nВид:   " + CreateModelDescription(SCRow) + " (" + SCRow.Model + ")" + str_Nr + str_Year + ";\n" + CreateStateDescription(SCRow);
            break;
          default:
            // An unknown ProgID is described as a possible address clash or a newer device, and no
            // profile or state text is added.
            str_Full = "По этому адресу размещено НЕСКОЛЬКО разных устройств\nили устройство нового поколения с ProgID=" + str_ProgID + ".\n1. Для \"расселения\" устройств по разным адресам \nщёлкните этот адрес и нажмите кнопку \n\"Сменить на случайный от 90 до 99\".\n2. Для правильного описания устройств нового поколения \nзагрузите с сайта www.vendor.example последнюю версию этой программы.";
            break;
        }

      SCRow.Description = str_Full;
    }

    /// <summary>
    /// Формирование названия модели устройства на основе ProgID и запись его в информационное поле
    /// </summary>
    /// <param name="SCRow">Строка SystemContent</param>
    private string CreateModelDescription(PwrSrcDataSet.SystemContentRow SCRow)
    {
      if (SCRow == null)
        {
          return "";
        }
      string str_ModelName = SCRow.Model;
      string str_ProgID = SCRow.ProgramID;
      string str_Model = str_ModelName;
      // ProgID is left-padded to four characters so that, for example, "386" matches "0386".
      if (str_ProgID.Length == 3)
        {
          str_ProgID = "0" + str_ProgID;
        }
      else if (str_ProgID.Length == 2)
        {
          str_ProgID = "00" + str_ProgID;
        }
      else if (str_ProgID.Length == 1)
        {
          str_ProgID = "000" + str_ProgID;
        }
      switch (str_ProgID)
        {
          case "0386": // С2000-Дюк-2
            str_Model = str_SonataDUK2;
            break;
          case "0389": // С2000-СП4 прототип
          case "038A": // С2000-С4 900 MHz прототип
            str_Model = str_SonataSK4p1;
            break;
          case "041B": // R3.1
          case "041D": // R3.1-2
          case "041E": // R3.1-3
          case "04C0": // R3.1-4
          case "04C3": // R3.1-5
            str_Model = str_SonataR3p1Name;
            break;
          case "0436": // RS3
          case "0439": // RS3-1
          case "043A": // RS3-2
            str_Model = str_SonataRS3Name;
            break;
          case "0450":
          case "0459":
          case "045F":
            str_Model = "СВ-4Б";
            break;
          case "0453":
          case "045C":
            str_Model = "СВ-4Б1";
            break;
          case "0455":
            str_Model = "СА-4Б1";
            break;
          case "0456": // СА-4Б
          case "045A":
          case "0531": // СА-4Б
            str_Model = "СА-4Б";
            break;
          case "0493": // "Сонет-ПЧ-05"
          case "0495": // "Сонет-ПЧ-03"
          case "0496": // "Сонет-ПЧ-03-01"
            str_Model = str_SonataSK4p2;
            break;
          case "04A0": // Сонет-ВК-4
          case "04A6":
            str_Model = str_SonataVK4p1;
            break;
          case "04A3": // Сонет-ВК-4
          case "04A9":
            str_Model = str_SonataVK4p2;
            break;
          case "04A5": // Сонет-ВК-4 исп-03
          case "04AA": // "Сонет-ВК-04-03"
            str_Model = str_SonataVK4p3;
            break;
          case "04AC": // Сонет-ВК-4 исп-03 с питанием в шлейфе ППКОП
            str_Model = str_SonataVK4p3PoE;
            break;
          case "04AF":
            str_Model = str_SonataVK5p1;
            break;
          case "0520":
          case "0523":
          case "0529":
          case "052A":
          case "052C":
            str_Model = "АВ-4Л";
            break;
          case "0525":
            str_Model = "АВ-4М";
            break;
          case "0526":
            str_Model = "АВ-4А7";
            break;
          // An ID not listed keeps the model name stored in the row.
          default:
            str_Model = str_ModelName;
            break;
        }
      // Every call also writes label_Model, so the label shows the last row described.
      label_Model.Text = str_Model;
      return str_Model;
    }
  }
}

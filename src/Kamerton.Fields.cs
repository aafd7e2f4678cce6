using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Valtevik.Forms;
using Kamerton.Properties;

namespace Kamerton
{
    /// <summary>
    /// Класс инкапсулирует графи-
    /// ческое представление дан-
    /// ных мобильного объекта
    /// </summary>
    public partial class Kamerton : Form
    {
        /// <summary>
        /// Данные о старте диалога
        /// </summary>
        internal static StartInfo startInfo = new StartInfo();
        /// <summary>
        /// Порт связи с блоком управления - один на всю программу
        /// </summary>
        internal static CommPort commPort_This = new CommPort();
        /// <summary>
        /// Словарь для пар ключей
        /// S_ID => S_ID и для
        /// значений S_ID => Old
        /// </summary>
        internal static Dictionary<string, string>
          dict_S_IDNewKeyIDOldValue = new Dictionary<string, string>();
        /// <summary>
        /// true если требуется
        /// сохранение конфигурации
        /// </summary>
        internal static bool ConfigurationIsChanged = false;
        /// <summary>
        /// Не равно false, если следует 
        /// обработать изменение состояния окна
        /// </summary>
        internal static bool WinOnOffIsFirst    = false;
        /// <summary>
        /// Шрифт окна
        /// </summary>
        private static string
          str_FontName = "Microsoft Sans Serif";
        /// <summary>
        /// Обычный размер шрифта
        /// </summary>
        private static float
          flt_FontSize = 6.4F;
        /// <summary>
        /// Крупный шрифт
        /// </summary>
        private static float
          flt_LargeFontSize = 8.1F;
        /// <summary>
        /// Старый стиль подписи линий в таблице
        /// </summary>
        private static Font font_Old = new Font("Arial",
                                          flt_FontSize,
                                          FontStyle.Regular);
        /// <summary>
        /// Новый стиль подписи линий в таблице
        /// </summary>
        private static Font font_New = new Font(str_FontName,
                                          flt_FontSize,
                                          FontStyle.Bold   |
                                          FontStyle.Italic);
        /// <summary>
        /// Полужирный
        /// </summary>
        private static Font fontBold = new Font(str_FontName,
                                          flt_LargeFontSize,
                                          FontStyle.Bold);
        /// <summary>
        /// Полужирный подчёркнутый
        /// </summary>
        private static Font fontBoldUnderline = new Font(str_FontName,
                                                   flt_LargeFontSize,
                                                   FontStyle.Bold     |
                                                   FontStyle.Underline);
        /// <summary>
        /// Полужирный зачёркнутый
        /// </summary>
        private static Font fontBoldStrikeout = new Font(str_FontName,
                                                    flt_LargeFontSize,
                                                    FontStyle.Bold     |
                                                    FontStyle.Strikeout);

        /// <summary>
        /// true, если блок управления найден и порт открыт
        /// </summary>
        internal bool DeviceIsFind = false;
        /// <summary>
        /// ID прошивки выбранного устройства
        /// </summary>
        private string ProgID = "";
        /// <summary>
        /// true после полного обновления выбранного устройства (UpdateIsOnline)
        /// </summary>
        private bool bool_IsSweet = false;
        /// <summary>
        /// true во время опроса всех адресов
        /// </summary>
        private bool IsConfigDetermination = false;
        /// <summary>
        /// true во время устранения одинаковых адресов
        /// </summary>
        private bool IsNonDblAddress = false;
        private bool NonDuplicationIsCancel = false;
        /// <summary>
        /// Адрес ячейки таблицы адресов под мышью
        /// </summary>
        private int int_MouseMoveAddress = 0;
        /// <summary>
        /// Дата записи встроенного списка устройств
        /// </summary>
        private DateTime WriteDT;
        /// <summary>
        /// Битовые маски 1, 2, 4 ... 8000 (hex) для разбора групповых ответов
        /// </summary>
        private int[] intArr_Bits;
        /// <summary>
        /// Адреса, найденные групповым опросом
        /// </summary>
        private List<string> listString_OccupyAddresses = new List<string>();
        private List<NumericUpDown> listNumericUpDown_VolTim = new List<NumericUpDown>();
        /// <summary>
        /// Команды настройки по умолчанию для ID прошивки
        /// </summary>
        private Dictionary<string, string> dict_IdCmds = new Dictionary<string, string>();
        private Dictionary<string, List<string>> dict_IdListCmds = new Dictionary<string, List<string>>();
        /// <summary>
        /// Файл списка устройств пульта ДУ-4.x
        /// </summary>
        private string str_DeviceListFileName = "DeviceList.xml";

        private Information information;
        private Ethernet ethernet;
        private IP3Custom iP3Custom;
        private ConnectionJournalForm connectionJournal;
        private DeviceList DevList;
        internal ConnectionJournalDataSet connectionJournalDataSet = new ConnectionJournalDataSet();

        /// <summary>
        /// Выбранный адрес устройства (хранится в numericUpDown_OldAddress)
        /// </summary>
        private int Address
        {
            get { return (int)numericUpDown_OldAddress.Value; }
            set { numericUpDown_OldAddress.Value = value; }
        }

        /// <summary>
        /// Специфика ТестВерсии
        /// </summary>
        private readonly string str_TestVersionMassage = "В тест-версии изменения настроек запрещены!";
        private readonly string str_TestVersionTitle = "Специфика тест-версии";

        private const string str_NoOnLineState = "Связь с устройством потеряна";
        private const string str_NoiseState = "Генерация шума";
        private const string str_PauseState = "Пауза (без генерации шума)";
        private const string str_PowerOnState = "Питание подано на оба канала";
        private const string str_PowerOffState = "Питание на обоих каналах отключено";
        private const string str_Chan1OnState = "Питание подано на 1-й канал";
        private const string str_Chan2OnState = "Питание подано на 2-й канал";
        private const string str_UnknowState = "Состояние не определено";
        private const string str_CrashAlarm = "АВАРИЯ!";
        private const string str_TechnologyAlarm = "Нештатное состояние";
        private const string str_NoConnectionAlarmMess = "Нет связи с устройством";
        private const string str_UnknowModel = "Модель не определена";
        private const string str_3Q = "Серия 3Q или М";
        private const string str_DUP2Name = "Проводной пульт ДУ-П2";
        private const string str_SonataDU4p1 = "Соната-ДУ4.1";
        private const string str_SonataDU4p2 = "Соната-ДУ4.2";
        private const string str_SonataDU4p3 = "Соната-ДУ4.3";
        private const string str_SonataDU4p4 = "Соната-ДУ4.4";
        private const string str_SonataDUK2 = "Соната-ДУ-К2";
        private const string str_SonataDUK2Class = "Блок управления питанием \"Соната-ДУ-К2\"";
        private const string str_SonataIP4p1 = "Соната-ИП4.1";
        private const string str_SonataIP4p2 = "Соната-ИП4.2";
        private const string str_SonataIP4p3 = "Соната-ИП4.3";
        private const string str_SonataR2Name = "Соната-Р2";
        private const string str_SonataR3p1Name = "Соната-Р3.1";
        private const string str_SonataRK2Name = "Соната-РК2";
        private const string str_SonataRS1IRName = "Соната-РС1/ИК";
        private const string str_SonataRS2IRName = "Соната-РС2/ИК";
        private const string str_SonataRS3Name = "Соната-РС3";
        private const string str_SonataSK4p1 = "Соната-СК4.1";
        private const string str_SonataSK4p2 = "Соната-СК4.2";
        private const string str_SonataVK4p1 = "Соната-ВК4.1";
        private const string str_SonataVK4p2 = "Соната-ВК4.2";
        private const string str_SonataVK4p3 = "Соната-ВК4.3";
        private const string str_SonataVK4p3PoE = "Соната-ВК4.3-PoE";
        private const string str_SonataVK5p1 = "Соната-ВК5.1";
    }
}

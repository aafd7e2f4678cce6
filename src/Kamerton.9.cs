using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using ChartDirector;
using Valtevik.Request;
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
    }
}

/*
 * Writes the connection journal to a text file when the save button is clicked. The handler locks
 * the form, builds a header and one line per journal row, writes the file into the working
 * directory, then reports success or the exception text before unlocking the form. Rows are read
 * from the owner form's data set, not the grid's binding, so the form must be shown with a
 * Kamerton owner.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Kamerton
{
    // Реализация формы просмотра и сохранения журнала подключений.
    public partial class ConnectionJournalForm : Form
    {
        // Конструктор формы.
        public ConnectionJournalForm()
        {
            // Builds the grid, its columns and the binding to the form's own data set, and must
            // run before any control is used.
            InitializeComponent();
        }

        // Обработчик нажатия кнопки сохранения журнала подключений.
        private void button_SaveConnectionJournal_Click(object sender, EventArgs e)
        {
            // Disabling the form blocks a second click while the file is being built and written.
            Enabled = false;
            Cursor = Cursors.WaitCursor;
            DateTime loc_Now = DateTime.Now;
            // The yyMMdd HHmmss prefix makes names differ per second and sort by time, and with no
            // folder given the file lands in the current working directory.
            string loc_FileName = loc_Now.ToString("yyMMdd HHmmss") + "=ЖурналПодключенийУстройствУправления.txt";
            List<string> loc_FileLines = new List<string>();
            loc_FileLines.Add("Журнал подключений устройств управления " + loc_Now.Date.ToString("dd MMMM yyyy") + loc_Now.ToString(" в HH:mm:ss"));
            loc_FileLines.Add("===========================================================================================================");
            loc_FileLines.Add("Год || Месяц || День  || Час || Минута || Артикул || Серийный № || Полное (час) || Активное (час) || N ");
            loc_FileLines.Add("===========================================================================================================");
            foreach (ConnectionJournalDataSet.ConnectionJournalDataTableRow loc_Row in (Owner as Kamerton).connectionJournalDataSet.ConnectionJournalDataTable.Rows)
            {
                // Fields are joined with " || ", and a separator also follows N, so every row line
                // ends with one.
                loc_FileLines.Add(loc_Row.Year + " || " +
                    loc_Row.Month + " || " +
                    loc_Row.Day + " || " +
                    loc_Row.Hour + " || " +
                    loc_Row.Minute + " || " +
                    loc_Row.Article + " || " +
                    loc_Row.Serial + " || " +
                    loc_Row.Full + " || " +
                    loc_Row.Active + " || " +
                    loc_Row.N + " || " );
            }
            try
            {
                File.WriteAllLines(loc_FileName, loc_FileLines.ToArray());
                MessageBox.Show("Файл\n" + loc_FileName + "\n" +
                                "успешно сохранён в папке СПО \"Камертон\".",
                                "Успех при сохранении файла", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception exc)
            {
                MessageBox.Show("При сохранении файла\n" + loc_FileName +
                    "\nпроизошла ошибка." +
                    "\nСистемное сообщение:\n" + exc.Message +
                    "\nСодержимое стека:\n" + exc.StackTrace,
                    "Ошибка при сохранении файла", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Reached after both a successful write and a reported failure, since the catch does
            // not rethrow.
            Enabled = true;
            Cursor = Cursors.Default;
        }
    }
}

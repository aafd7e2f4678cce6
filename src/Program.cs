/*
 * Starts the WinForms application by building the main form, runs its message loop only if the
 * form is still alive and reports a found device, and shows any exception escaping that loop in an
 * error box.
 */
using System;
using System.Windows.Forms;
using Valtevik.Forms;

namespace Kamerton
{
    static class Program
    {
        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Kamerton kamerton = new Kamerton();
            // With no device found, Application.Run is never called, so Main returns after closing
            // the form and the process ends.
            if (kamerton.Disposing ||
                kamerton.IsDisposed||
                ! kamerton.DeviceIsFind)
                        kamerton.Close();
            else
                try
                {
                    Application.Run(kamerton);
                }
                catch (Exception   exc)
                {
                    // Message, source and stack trace are joined into one text so the whole
                    // failure is visible.
                    ValtevikMsgBoxCall.ShowError
                    (
                        "Выполнена операция, которая не предусмотрена\n" +
                        "правилами эксплуатации изделия.\nСистемное сообщение:\n" +
                        exc.Message + "\nSource:\n" + exc.Source+ "\nStackTrace:\n" +
                        exc.StackTrace,
                        "Нарушена штатная работа изделия"
                    );
                }
        }
    }
}

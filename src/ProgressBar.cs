/*
 * A form named ProgressBar that wraps a WinForms ProgressBar. Inside namespace Kamerton the class
 * name hides the library type, so the field uses the full name System.Windows.Forms.ProgressBar.
 */
using System.Windows.Forms;

namespace Kamerton
{
    /// <summary>
    /// Ход записи списка устройств в пульт ДУ-4.x
    /// </summary>
    public class ProgressBar : Form
    {
        public System.Windows.Forms.ProgressBar progressBar_DeviceList;

        public ProgressBar()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.progressBar_DeviceList = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // progressBar_DeviceList
            // 
            this.progressBar_DeviceList.Location = new System.Drawing.Point(12, 12);
            this.progressBar_DeviceList.Name = "progressBar_DeviceList";
            this.progressBar_DeviceList.Size = new System.Drawing.Size(360, 23);
            // 
            // ProgressBar
            // 
            this.ClientSize = new System.Drawing.Size(384, 47);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar_DeviceList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ProgressBar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Запись списка устройств в пульт";
            this.ResumeLayout(false);
        }
    }
}

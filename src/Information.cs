/*
 * A topmost progress window with no control box for the configuration scan. The two count labels
 * start at "0" and are public so outside code can update them. checkBox_Stop is drawn as a toggle
 * button and is public, so outside code can read whether it is pressed.
 */
using System.Windows.Forms;

namespace Kamerton
{
    /// <summary>
    /// Ход диагностики системы: сколько адресов занято, сколько уже опрошено,
    /// и кнопка прекращения опроса
    /// </summary>
    public class Information : Form
    {
        public CheckBox checkBox_Stop;
        public Label label_DeviceCount;
        public Label label_Count;
        public Label label_AllOccupyAddressTitle;
        public Label label_AllOccupyAddress;

        public Information()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label_AllOccupyAddressTitle = new System.Windows.Forms.Label();
            this.label_AllOccupyAddress = new System.Windows.Forms.Label();
            this.label_DeviceCount = new System.Windows.Forms.Label();
            this.label_Count = new System.Windows.Forms.Label();
            this.checkBox_Stop = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label_AllOccupyAddressTitle
            // 
            this.label_AllOccupyAddressTitle.Location = new System.Drawing.Point(12, 12);
            this.label_AllOccupyAddressTitle.Name = "label_AllOccupyAddressTitle";
            this.label_AllOccupyAddressTitle.Size = new System.Drawing.Size(220, 20);
            this.label_AllOccupyAddressTitle.Text = "Занятых адресов на линии:";
            // 
            // label_AllOccupyAddress
            // 
            this.label_AllOccupyAddress.Location = new System.Drawing.Point(240, 12);
            this.label_AllOccupyAddress.Name = "label_AllOccupyAddress";
            this.label_AllOccupyAddress.Size = new System.Drawing.Size(60, 20);
            this.label_AllOccupyAddress.Text = "0";
            // 
            // label_DeviceCount
            // 
            this.label_DeviceCount.Location = new System.Drawing.Point(12, 38);
            this.label_DeviceCount.Name = "label_DeviceCount";
            this.label_DeviceCount.Size = new System.Drawing.Size(220, 20);
            this.label_DeviceCount.Text = "Опрошено устройств:";
            // 
            // label_Count
            // 
            this.label_Count.Location = new System.Drawing.Point(240, 38);
            this.label_Count.Name = "label_Count";
            this.label_Count.Size = new System.Drawing.Size(60, 20);
            this.label_Count.Text = "0";
            // 
            // checkBox_Stop
            // 
            this.checkBox_Stop.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBox_Stop.Location = new System.Drawing.Point(12, 66);
            this.checkBox_Stop.Name = "checkBox_Stop";
            this.checkBox_Stop.Size = new System.Drawing.Size(300, 28);
            this.checkBox_Stop.Text = "Прекратить определение конфигурации";
            this.checkBox_Stop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Information
            // 
            this.ClientSize = new System.Drawing.Size(324, 106);
            this.ControlBox = false;
            this.Controls.Add(this.label_AllOccupyAddressTitle);
            this.Controls.Add(this.label_AllOccupyAddress);
            this.Controls.Add(this.label_DeviceCount);
            this.Controls.Add(this.label_Count);
            this.Controls.Add(this.checkBox_Stop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Information";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Информация о ходе исполнения диагностики системы";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}

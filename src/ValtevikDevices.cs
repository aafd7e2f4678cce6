/*
 * A fixed dialog for choosing one entry from a drop-down list that the caller fills. DropDownList
 * style stops the user from typing a value. The label and combo box are public so the caller can
 * set their contents, and OK is both the accept button and the source of DialogResult.OK.
 */
using System.Windows.Forms;

namespace Kamerton
{
    /// <summary>
    /// Выбор блока управления, когда на портах найдено несколько изделий,
    /// и сообщение, когда не найдено ни одного
    /// </summary>
    public class ValtevikDevices : Form
    {
        public ComboBox comboBox_ValtevikDevices;
        public Label label_ManyDevice;
        private Button button_OK;

        public ValtevikDevices()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label_ManyDevice = new System.Windows.Forms.Label();
            this.comboBox_ValtevikDevices = new System.Windows.Forms.ComboBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_ManyDevice
            // 
            this.label_ManyDevice.Location = new System.Drawing.Point(12, 9);
            this.label_ManyDevice.Name = "label_ManyDevice";
            this.label_ManyDevice.Size = new System.Drawing.Size(460, 70);
            this.label_ManyDevice.Text = "К коммуникационным портам компьютера подсоединено несколько изделий.\r\nВыберите изделие для работы:";
            // 
            // comboBox_ValtevikDevices
            // 
            this.comboBox_ValtevikDevices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ValtevikDevices.Location = new System.Drawing.Point(12, 82);
            this.comboBox_ValtevikDevices.Name = "comboBox_ValtevikDevices";
            this.comboBox_ValtevikDevices.Size = new System.Drawing.Size(460, 21);
            // 
            // button_OK
            // 
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(372, 112);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(100, 25);
            this.button_OK.Text = "OK";
            // 
            // ValtevikDevices
            // 
            this.AcceptButton = this.button_OK;
            this.ClientSize = new System.Drawing.Size(484, 146);
            this.Controls.Add(this.label_ManyDevice);
            this.Controls.Add(this.comboBox_ValtevikDevices);
            this.Controls.Add(this.button_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ValtevikDevices";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Изделия на коммуникационных портах";
            this.ResumeLayout(false);
        }
    }
}

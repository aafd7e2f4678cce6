/*
 * A borderless, centred splash window kept off the taskbar. It shows one bold three-line message
 * whose text is fixed in InitializeComponent.
 */
using System.Windows.Forms;

namespace Kamerton
{
    /// <summary>
    /// Заставка на время поиска блока управления на коммуникационных портах
    /// </summary>
    public class StartInfo : Form
    {
        private Label label_Search;

        public StartInfo()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label_Search = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_Search
            // 
            this.label_Search.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Search.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_Search.Name = "label_Search";
            this.label_Search.Text = "Программа Kamerton.\r\nИдёт поиск блока управления,\r\nподсоединённого к коммуникационному порту...";
            this.label_Search.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // StartInfo
            // 
            this.ClientSize = new System.Drawing.Size(420, 120);
            this.Controls.Add(this.label_Search);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "StartInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Kamerton";
            this.ResumeLayout(false);
        }
    }
}

/*
 * A small fixed window with no control box that shows only one centred message while duplicate
 * device addresses are being removed. Whatever opens it must also close it.
 */
using System.Windows.Forms;

namespace Kamerton
{
    /// <summary>
    /// Окно на время устранения одинаковых адресов устройств
    /// </summary>
    public class NonDuplication : Form
    {
        private Label label_Process;

        public NonDuplication()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label_Process = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_Process
            // 
            this.label_Process.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Process.Name = "label_Process";
            this.label_Process.Text = "Идёт устранение одинаковых адресов устройств...";
            this.label_Process.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // NonDuplication
            // 
            this.ClientSize = new System.Drawing.Size(360, 60);
            this.ControlBox = false;
            this.Controls.Add(this.label_Process);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "NonDuplication";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Устранение дублирования адресов";
            this.ResumeLayout(false);
        }
    }
}

/*
 * A fixed dialog that shows one centred message. Its caption is the string passed to the
 * constructor, since InitializeComponent sets no caption of its own.
 */
using System.Windows.Forms;

namespace Kamerton
{
    /// <summary>
    /// Окно найденного блока "Стек-НС3", названное по его идентификатору
    /// </summary>
    public class StackForm : Form
    {
        private Label label_Stack;

        public StackForm(string str_Title)
        {
            InitializeComponent();
            Text = str_Title;
        }

        private void InitializeComponent()
        {
            this.label_Stack = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_Stack
            // 
            this.label_Stack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Stack.Name = "label_Stack";
            this.label_Stack.Text = "К коммуникационному порту подсоединён блок \"Стек-НС3\".";
            this.label_Stack.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // StackForm
            // 
            this.ClientSize = new System.Drawing.Size(400, 80);
            this.Controls.Add(this.label_Stack);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "StackForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}

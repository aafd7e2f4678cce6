/*
 * A fixed-size About dialog. Its label has no text of its own and is public so the caller can fill
 * it, and its OK button closes the dialog with DialogResult.OK.
 */
using System.Windows.Forms;

namespace Kamerton
{
    /// <summary>
    /// О программе
    /// </summary>
    public class AboutBoxPwrSrc : Form
    {
        public Label labelProductName;
        private Button okButton;

        public AboutBoxPwrSrc()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labelProductName = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelProductName
            // 
            this.labelProductName.Location = new System.Drawing.Point(12, 12);
            this.labelProductName.Name = "labelProductName";
            this.labelProductName.Size = new System.Drawing.Size(360, 40);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(297, 60);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.Text = "OK";
            // 
            // AboutBoxPwrSrc
            // 
            this.AcceptButton = this.okButton;
            this.ClientSize = new System.Drawing.Size(384, 95);
            this.Controls.Add(this.labelProductName);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBoxPwrSrc";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}

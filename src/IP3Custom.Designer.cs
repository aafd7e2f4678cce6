namespace Kamerton
{
    partial class IP3Custom
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IP3Custom));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.checkBox_ResetNeeded = new System.Windows.Forms.CheckBox();
            this.groupBox_SysControl = new System.Windows.Forms.GroupBox();
            this.label_Instruction = new System.Windows.Forms.Label();
            this.radioButton_SysCtrlOn = new System.Windows.Forms.RadioButton();
            this.radioButton_SysCtrlOff = new System.Windows.Forms.RadioButton();
            this.button_SysCtrlRefresh = new System.Windows.Forms.Button();
            this.dataGridViewAdressFactFix = new System.Windows.Forms.DataGridView();
            this.progressBar_FixFact = new System.Windows.Forms.ProgressBar();
            this.label_TableTitle = new System.Windows.Forms.Label();
            this.label_NoDiff = new System.Windows.Forms.Label();
            this.toolTipIP = new System.Windows.Forms.ToolTip(this.components);
            this.label_Match = new System.Windows.Forms.Label();
            this.groupBox_SysControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAdressFactFix)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBox_ResetNeeded
            // 
            this.checkBox_ResetNeeded.AutoSize = true;
            this.checkBox_ResetNeeded.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_ResetNeeded.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.checkBox_ResetNeeded.Location = new System.Drawing.Point(18, 17);
            this.checkBox_ResetNeeded.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_ResetNeeded.Name = "checkBox_ResetNeeded";
            this.checkBox_ResetNeeded.Size = new System.Drawing.Size(638, 91);
            this.checkBox_ResetNeeded.TabIndex = 0;
            this.checkBox_ResetNeeded.Text = "При включении питания комплекса ТСЗИ\r\nвосстанавливать состояние элементов комплекса, \r\nбывшее до выключения питания.";
            this.checkBox_ResetNeeded.UseVisualStyleBackColor = false;
            this.checkBox_ResetNeeded.CheckedChanged += new System.EventHandler(this.checkBox_ResetNeeded_CheckedChanged);
            // 
            // groupBox_SysControl
            // 
            this.groupBox_SysControl.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_SysControl.Controls.Add(this.label_Instruction);
            this.groupBox_SysControl.Controls.Add(this.radioButton_SysCtrlOn);
            this.groupBox_SysControl.Controls.Add(this.radioButton_SysCtrlOff);
            this.groupBox_SysControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox_SysControl.Location = new System.Drawing.Point(8, 117);
            this.groupBox_SysControl.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox_SysControl.Name = "groupBox_SysControl";
            this.groupBox_SysControl.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox_SysControl.Size = new System.Drawing.Size(973, 180);
            this.groupBox_SysControl.TabIndex = 1;
            this.groupBox_SysControl.TabStop = false;
            this.groupBox_SysControl.Text = "Контроль фиксированного состава системы и адресов её элементов";
            // 
            // label_Instruction
            // 
            this.label_Instruction.AutoSize = true;
            this.label_Instruction.BackColor = System.Drawing.Color.LemonChiffon;
            this.label_Instruction.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_Instruction.Location = new System.Drawing.Point(24, 81);
            this.label_Instruction.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_Instruction.Name = "label_Instruction";
            this.label_Instruction.Size = new System.Drawing.Size(939, 87);
            this.label_Instruction.TabIndex = 3;
            this.label_Instruction.Text = resources.GetString("label_Instruction.Text");
            // 
            // radioButton_SysCtrlOn
            // 
            this.radioButton_SysCtrlOn.AutoSize = true;
            this.radioButton_SysCtrlOn.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.radioButton_SysCtrlOn.ForeColor = System.Drawing.Color.ForestGreen;
            this.radioButton_SysCtrlOn.Location = new System.Drawing.Point(164, 33);
            this.radioButton_SysCtrlOn.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_SysCtrlOn.Name = "radioButton_SysCtrlOn";
            this.radioButton_SysCtrlOn.Size = new System.Drawing.Size(153, 35);
            this.radioButton_SysCtrlOn.TabIndex = 2;
            this.radioButton_SysCtrlOn.TabStop = true;
            this.radioButton_SysCtrlOn.Text = "Включён";
            this.radioButton_SysCtrlOn.UseVisualStyleBackColor = true;
            this.radioButton_SysCtrlOn.CheckedChanged += new System.EventHandler(this.radioButton_SysCtrlOn_CheckedChanged);
            // 
            // radioButton_SysCtrlOff
            // 
            this.radioButton_SysCtrlOff.AutoSize = true;
            this.radioButton_SysCtrlOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.radioButton_SysCtrlOff.ForeColor = System.Drawing.Color.Red;
            this.radioButton_SysCtrlOff.Location = new System.Drawing.Point(545, 32);
            this.radioButton_SysCtrlOff.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_SysCtrlOff.Name = "radioButton_SysCtrlOff";
            this.radioButton_SysCtrlOff.Size = new System.Drawing.Size(169, 35);
            this.radioButton_SysCtrlOff.TabIndex = 2;
            this.radioButton_SysCtrlOff.TabStop = true;
            this.radioButton_SysCtrlOff.Text = "Отключён";
            this.radioButton_SysCtrlOff.UseVisualStyleBackColor = true;
            this.radioButton_SysCtrlOff.CheckedChanged += new System.EventHandler(this.radioButton_SysCtrlOff_CheckedChanged);
            // 
            // button_SysCtrlRefresh
            // 
            this.button_SysCtrlRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_SysCtrlRefresh.BackColor = System.Drawing.Color.Moccasin;
            this.button_SysCtrlRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_SysCtrlRefresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button_SysCtrlRefresh.ForeColor = System.Drawing.Color.Maroon;
            this.button_SysCtrlRefresh.Location = new System.Drawing.Point(13, 542);
            this.button_SysCtrlRefresh.Margin = new System.Windows.Forms.Padding(4);
            this.button_SysCtrlRefresh.Name = "button_SysCtrlRefresh";
            this.button_SysCtrlRefresh.Size = new System.Drawing.Size(956, 45);
            this.button_SysCtrlRefresh.TabIndex = 1;
            this.button_SysCtrlRefresh.Text = "Зафиксировать фактическое состояние";
            this.toolTipIP.SetToolTip(this.button_SysCtrlRefresh, "После нажатия на кнопку фактическое состояние будет зафиксировано.\r\nУстранить различия можно изменением фактического состояния:\r\nизмененем адресов элементов или подходящей заменой ТСЗИ.");
            this.button_SysCtrlRefresh.UseVisualStyleBackColor = true;
            this.button_SysCtrlRefresh.Visible = false;
            this.button_SysCtrlRefresh.Click += new System.EventHandler(this.button_SysCtrlRefresh_Click);
            // 
            // dataGridViewAdressFactFix
            // 
            this.dataGridViewAdressFactFix.AllowUserToAddRows = false;
            this.dataGridViewAdressFactFix.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Honeydew;
            this.dataGridViewAdressFactFix.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewAdressFactFix.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAdressFactFix.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewAdressFactFix.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewAdressFactFix.Location = new System.Drawing.Point(8, 345);
            this.dataGridViewAdressFactFix.Name = "dataGridViewAdressFactFix";
            this.dataGridViewAdressFactFix.ReadOnly = true;
            this.dataGridViewAdressFactFix.Size = new System.Drawing.Size(962, 190);
            this.dataGridViewAdressFactFix.TabIndex = 2;
            // 
            // progressBar_FixFact
            // 
            this.progressBar_FixFact.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.progressBar_FixFact.Location = new System.Drawing.Point(7, 545);
            this.progressBar_FixFact.Maximum = 255;
            this.progressBar_FixFact.Name = "progressBar_FixFact";
            this.progressBar_FixFact.Size = new System.Drawing.Size(792, 31);
            this.progressBar_FixFact.Step = 1;
            this.progressBar_FixFact.TabIndex = 3;
            // 
            // label_TableTitle
            // 
            this.label_TableTitle.AutoSize = true;
            this.label_TableTitle.BackColor = System.Drawing.Color.Transparent;
            this.label_TableTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_TableTitle.Location = new System.Drawing.Point(31, 301);
            this.label_TableTitle.Name = "label_TableTitle";
            this.label_TableTitle.Size = new System.Drawing.Size(895, 31);
            this.label_TableTitle.TabIndex = 4;
            this.label_TableTitle.Text = "Обнаружены различия фактического и зафиксированного состояний ";
            // 
            // label_NoDiff
            // 
            this.label_NoDiff.AutoSize = true;
            this.label_NoDiff.BackColor = System.Drawing.Color.Transparent;
            this.label_NoDiff.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_NoDiff.Location = new System.Drawing.Point(51, 301);
            this.label_NoDiff.Name = "label_NoDiff";
            this.label_NoDiff.Size = new System.Drawing.Size(802, 31);
            this.label_NoDiff.TabIndex = 4;
            this.label_NoDiff.Text = "Сейчас фактическое и фиксированное состояния  совпадают.";
            // 
            // toolTipIP
            // 
            this.toolTipIP.IsBalloon = true;
            // 
            // label_Match
            // 
            this.label_Match.AutoSize = true;
            this.label_Match.BackColor = System.Drawing.Color.Transparent;
            this.label_Match.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_Match.Location = new System.Drawing.Point(565, 299);
            this.label_Match.Name = "label_Match";
            this.label_Match.Size = new System.Drawing.Size(158, 31);
            this.label_Match.TabIndex = 4;
            this.label_Match.Text = "совпадают.";
            // 
            // IP3Custom
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::Kamerton.Properties.Resources.bg1;
            this.ClientSize = new System.Drawing.Size(982, 588);
            this.Controls.Add(this.dataGridViewAdressFactFix);
            this.Controls.Add(this.groupBox_SysControl);
            this.Controls.Add(this.checkBox_ResetNeeded);
            this.Controls.Add(this.button_SysCtrlRefresh);
            this.Controls.Add(this.progressBar_FixFact);
            this.Controls.Add(this.label_NoDiff);
            this.Controls.Add(this.label_Match);
            this.Controls.Add(this.label_TableTitle);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximumSize = new System.Drawing.Size(1000, 1000);
            this.MinimumSize = new System.Drawing.Size(822, 416);
            this.Name = "IP3Custom";
            this.Text = "Настройка изделия \"Соната-ИП4\"";
            this.TransparencyKey = System.Drawing.Color.Magenta;
            this.Activated += new System.EventHandler(this.IP3Custom_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IP3Custom_FormClosing);
            this.Load += new System.EventHandler(this.IP3Custom_Load);
            this.groupBox_SysControl.ResumeLayout(false);
            this.groupBox_SysControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAdressFactFix)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.CheckBox checkBox_ResetNeeded;
        private System.Windows.Forms.GroupBox groupBox_SysControl;
        private System.Windows.Forms.Button button_SysCtrlRefresh;
        private System.Windows.Forms.RadioButton radioButton_SysCtrlOn;
        private System.Windows.Forms.RadioButton radioButton_SysCtrlOff;
        private System.Windows.Forms.Label label_Instruction;
        private System.Windows.Forms.DataGridView dataGridViewAdressFactFix;
        private System.Windows.Forms.ProgressBar progressBar_FixFact;
        private System.Windows.Forms.Label label_TableTitle;
        private System.Windows.Forms.Label label_NoDiff;
        private System.Windows.Forms.ToolTip toolTipIP;
        private System.Windows.Forms.Label label_Match;
    }
}

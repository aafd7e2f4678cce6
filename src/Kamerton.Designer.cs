using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Kamerton
{
  public partial class Kamerton : Form
  {
    /// <summary>
    /// Every container is suspended and every ISupportInitialize control is put in BeginInit before
    /// its properties are set. Inside that pair a NumericUpDown accepts Minimum, Maximum and Value
    /// in any order without clamping. Moving a Value assignment outside the pair can clamp it
    /// against a bound that has not been set yet. The form's TransparencyKey is Magenta, the same
    /// colour the toolbar images mark as transparent, so any magenta pixel on the form itself is
    /// also drawn see-through.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Kamerton));
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      this.toolStrip_PS = new System.Windows.Forms.ToolStrip();
      this.toolStripButton_Diagnostic = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton_ShowHideToggle = new System.Windows.Forms.ToolStripButton();
      this.toolStripComboBox_ProfileNum = new System.Windows.Forms.ToolStripComboBox();
      this.toolStripButton_AllStop = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton_AllStart = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton_ShowEthernet = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton_IP3Set = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButton_Chanel1 = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton_Chanel2 = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton_NnStop = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton_NnStart = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButton_Guide = new System.Windows.Forms.ToolStripButton();
      this.helpToolStripButton = new System.Windows.Forms.ToolStripButton();
      this.toolStripContainer_PS = new System.Windows.Forms.ToolStripContainer();
      this.statusStrip_PS = new System.Windows.Forms.StatusStrip();
      this.toolStripStatusLabel_AddressBusyCount = new System.Windows.Forms.ToolStripStatusLabel();
      this.toolStripStatusLabel_WorkRegime = new System.Windows.Forms.ToolStripStatusLabel();
      this.toolStripProgressBar_Loading = new System.Windows.Forms.ToolStripProgressBar();
      this.toolStripStatusLabel_Message = new System.Windows.Forms.ToolStripStatusLabel();
      this.toolStripStatusLabel_MultyRowMess = new System.Windows.Forms.ToolStripStatusLabel();
      this.tabControl_PS = new System.Windows.Forms.TabControl();
      this.tabPage_Customize = new System.Windows.Forms.TabPage();
      this.groupBox_ControlCanalN2 = new System.Windows.Forms.GroupBox();
      this.button_UpDateControlState = new System.Windows.Forms.Button();
      this.radioButton_Off = new System.Windows.Forms.RadioButton();
      this.radioButton_On = new System.Windows.Forms.RadioButton();
      this.label_Address = new System.Windows.Forms.Label();
      this.label_VolumeTitle = new System.Windows.Forms.Label();
      this.label_Saving = new System.Windows.Forms.Label();
      this.numericUpDown_Volume = new System.Windows.Forms.NumericUpDown();
      this.buttonCalibrate = new System.Windows.Forms.Button();
      this.label_AV4L_N1_N2 = new System.Windows.Forms.Label();
      this.label_IP4OutVoltage = new System.Windows.Forms.Label();
      this.groupBox_StateChange = new System.Windows.Forms.GroupBox();
      this.button_NnStop = new System.Windows.Forms.Button();
      this.button_NnStart = new System.Windows.Forms.Button();
      this.trackBar_Timbre250 = new System.Windows.Forms.TrackBar();
      this.label_Timbre8 = new System.Windows.Forms.Label();
      this.label_Timbre4 = new System.Windows.Forms.Label();
      this.label_Timbre2 = new System.Windows.Forms.Label();
      this.label_Timbre1 = new System.Windows.Forms.Label();
      this.label_Timbre500 = new System.Windows.Forms.Label();
      this.label_Timbre250 = new System.Windows.Forms.Label();
      this.label_Description = new System.Windows.Forms.Label();
      this.numericUpDown_TimbreR = new System.Windows.Forms.NumericUpDown();
      this.textBox_State = new System.Windows.Forms.TextBox();
      this.button_Volume = new System.Windows.Forms.Button();
      this.button_ChangeAddress = new System.Windows.Forms.Button();
      this.button_Randomize = new System.Windows.Forms.Button();
      this.label_ModelTitle = new System.Windows.Forms.Label();
      this.label_ForFastSelectNewAddress = new System.Windows.Forms.Label();
      this.label_DeviceClass = new System.Windows.Forms.Label();
      this.label_Model = new System.Windows.Forms.Label();
      this.numericUpDown_NewAddress = new System.Windows.Forms.NumericUpDown();
      this.numericUpDown_OldAddress = new System.Windows.Forms.NumericUpDown();
      this.label_ClassTitle = new System.Windows.Forms.Label();
      this.label_CurrentAddress = new System.Windows.Forms.Label();
      this.label_NoSameAddress = new System.Windows.Forms.Label();
      this.label_NoUse90_99 = new System.Windows.Forms.Label();
      this.dataGridView_CustAddresses = new System.Windows.Forms.DataGridView();
      this.label_Separator1 = new System.Windows.Forms.Label();
      this.label_InWindow = new System.Windows.Forms.Label();
      this.textBox_Alarm = new System.Windows.Forms.TextBox();
      this.label_StateTitle = new System.Windows.Forms.Label();
      this.trackBar_Timbre8 = new System.Windows.Forms.TrackBar();
      this.label_TitleCustomize = new System.Windows.Forms.Label();
      this.trackBar_Timbre4 = new System.Windows.Forms.TrackBar();
      this.trackBar_Timbre2 = new System.Windows.Forms.TrackBar();
      this.trackBar_Timbre1 = new System.Windows.Forms.TrackBar();
      this.trackBar_Timbre500 = new System.Windows.Forms.TrackBar();
      this.groupBox_Alarm = new System.Windows.Forms.GroupBox();
      this.label2 = new System.Windows.Forms.Label();
      this.label1Chan = new System.Windows.Forms.Label();
      this.checkBox4 = new System.Windows.Forms.CheckBox();
      this.checkBox2 = new System.Windows.Forms.CheckBox();
      this.checkBox1 = new System.Windows.Forms.CheckBox();
      this.checkBox3 = new System.Windows.Forms.CheckBox();
      this.numericUpDown_Timbre250 = new System.Windows.Forms.NumericUpDown();
      this.numericUpDown_Timbre500 = new System.Windows.Forms.NumericUpDown();
      this.numericUpDown_Timbre1 = new System.Windows.Forms.NumericUpDown();
      this.numericUpDown_Timbre2 = new System.Windows.Forms.NumericUpDown();
      this.numericUpDown_Timbre4 = new System.Windows.Forms.NumericUpDown();
      this.numericUpDown_Timbre8 = new System.Windows.Forms.NumericUpDown();
      this.trackBar_Volume = new System.Windows.Forms.TrackBar();
      this.groupBox_WinOpenning = new System.Windows.Forms.GroupBox();
      this.radioButton_WinOff = new System.Windows.Forms.RadioButton();
      this.radioButton_WinOn = new System.Windows.Forms.RadioButton();
      this.groupBoxCmdOn = new System.Windows.Forms.GroupBox();
      this.checkBoxOn2 = new System.Windows.Forms.CheckBox();
      this.checkBoxOn1 = new System.Windows.Forms.CheckBox();
      this.label5 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.label_TimbreTitle = new System.Windows.Forms.Label();
      this.groupBox_RS3 = new System.Windows.Forms.GroupBox();
      this.radioButton_RS3Off = new System.Windows.Forms.RadioButton();
      this.radioButton_RS3On = new System.Windows.Forms.RadioButton();
      this.groupBox_Connector = new System.Windows.Forms.GroupBox();
      this.radioButton_Disconnect = new System.Windows.Forms.RadioButton();
      this.radioButton_Connect = new System.Windows.Forms.RadioButton();
      this.pictureBox_Close = new System.Windows.Forms.PictureBox();
      this.pictureBox_Open = new System.Windows.Forms.PictureBox();
      this.textBox_WinState = new System.Windows.Forms.TextBox();
      this.label_MaxTimeWindowClosing = new System.Windows.Forms.Label();
      this.numericUpDown_MaxTimeWindowClosing = new System.Windows.Forms.NumericUpDown();
      this.groupBoxCmdOff = new System.Windows.Forms.GroupBox();
      this.checkBoxOff2 = new System.Windows.Forms.CheckBox();
      this.checkBoxOff1 = new System.Windows.Forms.CheckBox();
      this.label4 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.tabPage_Complex = new System.Windows.Forms.TabPage();
      this.button_ConnectionJournal = new System.Windows.Forms.Button();
      this.button_SaveFullTable = new System.Windows.Forms.Button();
      this.textBox_TimeRes = new System.Windows.Forms.TextBox();
      this.button_TimeRes = new System.Windows.Forms.Button();
      this.button_AddressDispersing = new System.Windows.Forms.Button();
      this.button_SetDefault = new System.Windows.Forms.Button();
      this.dataGridView_System = new System.Windows.Forms.DataGridView();
      this.deviceIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.addressDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.programIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.volumeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.timbreDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.stateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.alarmDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.descriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.modelDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.profileDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.subStateIndexDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.receiverDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.transmitterDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.systemContentBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.pwrSrcDataSet = new global::Kamerton.PwrSrcDataSet();
      this.tabPage_UpdateDeviceList = new System.Windows.Forms.TabPage();
      this.dataGridViewDevList = new System.Windows.Forms.DataGridView();
      this.labelStringCount = new System.Windows.Forms.Label();
      this.textBox_FileName = new System.Windows.Forms.TextBox();
      this.button_FindDU43 = new System.Windows.Forms.Button();
      this.buttonOnOffWriting = new System.Windows.Forms.Button();
      this.buttonSaveList = new System.Windows.Forms.Button();
      this.buttonStrRead = new System.Windows.Forms.Button();
      this.textBoxStrReaded = new System.Windows.Forms.TextBox();
      this.menuStrip_PS = new System.Windows.Forms.MenuStrip();
      this.toolStripMenuItem_Regimes = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem_Diagnostic = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem_Guide = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
      this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolTip_PS = new System.Windows.Forms.ToolTip(this.components);
      this.toolStrip_PS.SuspendLayout();
      this.toolStripContainer_PS.BottomToolStripPanel.SuspendLayout();
      this.toolStripContainer_PS.ContentPanel.SuspendLayout();
      this.toolStripContainer_PS.TopToolStripPanel.SuspendLayout();
      this.toolStripContainer_PS.SuspendLayout();
      this.statusStrip_PS.SuspendLayout();
      this.tabControl_PS.SuspendLayout();
      this.tabPage_Customize.SuspendLayout();
      this.groupBox_ControlCanalN2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Volume)).BeginInit();
      this.groupBox_StateChange.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.trackBar_Timbre250)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TimbreR)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NewAddress)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OldAddress)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView_CustAddresses)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBar_Timbre8)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBar_Timbre4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBar_Timbre2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBar_Timbre1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBar_Timbre500)).BeginInit();
      this.groupBox_Alarm.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Timbre250)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Timbre500)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Timbre1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Timbre2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Timbre4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Timbre8)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBar_Volume)).BeginInit();
      this.groupBox_WinOpenning.SuspendLayout();
      this.groupBoxCmdOn.SuspendLayout();
      this.groupBox_RS3.SuspendLayout();
      this.groupBox_Connector.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Close)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Open)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MaxTimeWindowClosing)).BeginInit();
      this.groupBoxCmdOff.SuspendLayout();
      this.tabPage_Complex.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView_System)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.systemContentBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrSrcDataSet)).BeginInit();
      this.tabPage_UpdateDeviceList.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDevList)).BeginInit();
      this.menuStrip_PS.SuspendLayout();
      this.SuspendLayout();
      // 
      // toolStrip_PS
      // 
      this.toolStrip_PS.Dock = System.Windows.Forms.DockStyle.None;
      this.toolStrip_PS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_Diagnostic,
            this.toolStripButton_ShowHideToggle,
            this.toolStripComboBox_ProfileNum,
            this.toolStripButton_AllStop,
            this.toolStripButton_AllStart,
            this.toolStripButton_ShowEthernet,
            this.toolStripButton_IP3Set,
            this.toolStripSeparator,
            this.toolStripButton_Chanel1,
            this.toolStripButton_Chanel2,
            this.toolStripButton_NnStop,
            this.toolStripButton_NnStart,
            this.toolStripSeparator1,
            this.toolStripButton_Guide,
            this.helpToolStripButton});
      this.toolStrip_PS.Location = new System.Drawing.Point(3, 0);
      this.toolStrip_PS.Name = "toolStrip_PS";
      this.toolStrip_PS.Size = new System.Drawing.Size(379, 25);
      this.toolStrip_PS.TabIndex = 0;
      this.toolStrip_PS.Text = "toolStrip1";
      // 
      // toolStripButton_Diagnostic
      // 
      this.toolStripButton_Diagnostic.BackColor = System.Drawing.Color.Transparent;
      this.toolStripButton_Diagnostic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton_Diagnostic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.toolStripButton_Diagnostic.ForeColor = System.Drawing.Color.Blue;
      this.toolStripButton_Diagnostic.Image = global::Kamerton.Properties.Resources.RefreshDocView;
      this.toolStripButton_Diagnostic.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButton_Diagnostic.Name = "toolStripButton_Diagnostic";
      this.toolStripButton_Diagnostic.Size = new System.Drawing.Size(23, 22);
      this.toolStripButton_Diagnostic.Text = "Конфигурация";
      this.toolStripButton_Diagnostic.ToolTipText = "Обновить отображение системы (Ctrl+R).";
      this.toolStripButton_Diagnostic.Click += new System.EventHandler(this.toolStripButton_Diagnostic_Click);
      // 
      // toolStripButton_ShowHideToggle
      // 
      this.toolStripButton_ShowHideToggle.CheckOnClick = true;
      this.toolStripButton_ShowHideToggle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton_ShowHideToggle.Image = global::Kamerton.Properties.Resources.BuilderDialog_AddAll;
      this.toolStripButton_ShowHideToggle.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButton_ShowHideToggle.Name = "toolStripButton_ShowHideToggle";
      this.toolStripButton_ShowHideToggle.Size = new System.Drawing.Size(23, 22);
      this.toolStripButton_ShowHideToggle.Text = "ShowHide";
      this.toolStripButton_ShowHideToggle.ToolTipText = "Показать дополнительные возможности.";
      this.toolStripButton_ShowHideToggle.CheckedChanged += new System.EventHandler(this.toolStripButton_ShowHideToggle_CheckedChanged);
      // 
      // toolStripComboBox_ProfileNum
      // 
      this.toolStripComboBox_ProfileNum.DropDownWidth = 210;
      this.toolStripComboBox_ProfileNum.Items.AddRange(new object[] {
            "1-й вариант настройки комплекса",
            "2-й вариант настройки комплекса",
            "3-й вариант настройки комплекса",
            "4-й вариант настройки комплекса",
            "5-й вариант настройки комплекса",
            "6-й вариант настройки комплекса",
            "7-й вариант настройки комплекса",
            "8-й вариант настройки комплекса",
            "9-й вариант настройки комплекса",
            "10-й вариант настройки комплекса",
            "11-й вариант настройки комплекса",
            "12-й вариант настройки комплекса",
            "13-й вариант настройки комплекса",
            "14-й вариант настройки комплекса",
            "15-й вариант настройки комплекса",
            "16-й вариант настройки комплекса"});
      this.toolStripComboBox_ProfileNum.Name = "toolStripComboBox_ProfileNum";
      this.toolStripComboBox_ProfileNum.Size = new System.Drawing.Size(215, 25);
      this.toolStripComboBox_ProfileNum.Text = "3-й вариант настройки комплекса";
      this.toolStripComboBox_ProfileNum.ToolTipText = "Выберите номер варианта \r\nнастройки комплекса ТСЗИ.";
      this.toolStripComboBox_ProfileNum.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBox_ProfileNum_SelectedIndexChanged);
      // 
      // toolStripButton_AllStop
      // 
      this.toolStripButton_AllStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton_AllStop.Image = global::Kamerton.Properties.Resources.Critical;
      this.toolStripButton_AllStop.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButton_AllStop.Name = "toolStripButton_AllStop";
      this.toolStripButton_AllStop.Size = new System.Drawing.Size(23, 22);
      this.toolStripButton_AllStop.Text = "&New";
      this.toolStripButton_AllStop.ToolTipText = "Всё выключить.";
      this.toolStripButton_AllStop.Click += new System.EventHandler(this.toolStripButton_AllStop_Click);
      // 
      // toolStripButton_AllStart
      // 
      this.toolStripButton_AllStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton_AllStart.Image = global::Kamerton.Properties.Resources.OK;
      this.toolStripButton_AllStart.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButton_AllStart.Name = "toolStripButton_AllStart";
      this.toolStripButton_AllStart.Size = new System.Drawing.Size(23, 22);
      this.toolStripButton_AllStart.Text = "&Open";
      this.toolStripButton_AllStart.ToolTipText = "Всё включить.";
      this.toolStripButton_AllStart.Click += new System.EventHandler(this.toolStripButton_AllStart_Click);
      // 
      // toolStripButton_ShowEthernet
      // 
      this.toolStripButton_ShowEthernet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton_ShowEthernet.Image = global::Kamerton.Properties.Resources.Network_Drive;
      this.toolStripButton_ShowEthernet.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButton_ShowEthernet.Name = "toolStripButton_ShowEthernet";
      this.toolStripButton_ShowEthernet.Size = new System.Drawing.Size(23, 22);
      this.toolStripButton_ShowEthernet.Text = "Ethernet";
      this.toolStripButton_ShowEthernet.ToolTipText = "Настроить Ethernet...";
      this.toolStripButton_ShowEthernet.Visible = false;
      this.toolStripButton_ShowEthernet.Click += new System.EventHandler(this.toolStripButton_ShowEthernet_Click);
      // 
      // toolStripButton_IP3Set
      // 
      this.toolStripButton_IP3Set.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton_IP3Set.Image = global::Kamerton.Properties.Resources.EditInformationHS;
      this.toolStripButton_IP3Set.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButton_IP3Set.Name = "toolStripButton_IP3Set";
      this.toolStripButton_IP3Set.Size = new System.Drawing.Size(23, 22);
      this.toolStripButton_IP3Set.Text = "IP3Set";
      this.toolStripButton_IP3Set.ToolTipText = "Настроить Соната-ИП4...";
      this.toolStripButton_IP3Set.Visible = false;
      this.toolStripButton_IP3Set.Click += new System.EventHandler(this.toolStripButton_IP3Set_Click);
      // 
      // toolStripSeparator
      // 
      this.toolStripSeparator.Name = "toolStripSeparator";
      this.toolStripSeparator.Size = new System.Drawing.Size(6, 25);
      // 
      // toolStripButton_Chanel1
      // 
      this.toolStripButton_Chanel1.Checked = true;
      this.toolStripButton_Chanel1.CheckOnClick = true;
      this.toolStripButton_Chanel1.CheckState = System.Windows.Forms.CheckState.Checked;
      this.toolStripButton_Chanel1.Image = global::Kamerton.Properties.Resources.NoEvent;
      this.toolStripButton_Chanel1.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButton_Chanel1.Name = "toolStripButton_Chanel1";
      this.toolStripButton_Chanel1.Size = new System.Drawing.Size(80, 22);
      this.toolStripButton_Chanel1.Text = "1-й канал";
      this.toolStripButton_Chanel1.ToolTipText = "Включить/выключить 1-й канал";
      this.toolStripButton_Chanel1.Visible = false;
      this.toolStripButton_Chanel1.CheckedChanged += new System.EventHandler(this.toolStripButton_ChanelX_CheckedChanged);
      // 
      // toolStripButton_Chanel2
      // 
      this.toolStripButton_Chanel2.Checked = true;
      this.toolStripButton_Chanel2.CheckOnClick = true;
      this.toolStripButton_Chanel2.CheckState = System.Windows.Forms.CheckState.Checked;
      this.toolStripButton_Chanel2.Image = global::Kamerton.Properties.Resources.Event;
      this.toolStripButton_Chanel2.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButton_Chanel2.Name = "toolStripButton_Chanel2";
      this.toolStripButton_Chanel2.Size = new System.Drawing.Size(80, 22);
      this.toolStripButton_Chanel2.Text = "2-й канал";
      this.toolStripButton_Chanel2.ToolTipText = "Включить/выключить 2-й канал";
      this.toolStripButton_Chanel2.Visible = false;
      this.toolStripButton_Chanel2.CheckedChanged += new System.EventHandler(this.toolStripButton_ChanelX_CheckedChanged);
      // 
      // toolStripButton_NnStop
      // 
      this.toolStripButton_NnStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton_NnStop.Image = global::Kamerton.Properties.Resources.AudioNo;
      this.toolStripButton_NnStop.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButton_NnStop.Name = "toolStripButton_NnStop";
      this.toolStripButton_NnStop.Size = new System.Drawing.Size(23, 22);
      this.toolStripButton_NnStop.Text = "&Save";
      this.toolStripButton_NnStop.ToolTipText = "Прекратить генерацию";
      this.toolStripButton_NnStop.Visible = false;
      this.toolStripButton_NnStop.Click += new System.EventHandler(this.toolStripButton_NnStop_Click);
      // 
      // toolStripButton_NnStart
      // 
      this.toolStripButton_NnStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton_NnStart.Image = global::Kamerton.Properties.Resources.Audio;
      this.toolStripButton_NnStart.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButton_NnStart.Name = "toolStripButton_NnStart";
      this.toolStripButton_NnStart.Size = new System.Drawing.Size(23, 22);
      this.toolStripButton_NnStart.Text = "&Print";
      this.toolStripButton_NnStart.ToolTipText = "Возобновить генерацию";
      this.toolStripButton_NnStart.Visible = false;
      this.toolStripButton_NnStart.Click += new System.EventHandler(this.toolStripButton_NnStart_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
      // 
      // toolStripButton_Guide
      // 
      this.toolStripButton_Guide.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton_Guide.Image = global::Kamerton.Properties.Resources.ctxhelp_hide;
      this.toolStripButton_Guide.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButton_Guide.Name = "toolStripButton_Guide";
      this.toolStripButton_Guide.Size = new System.Drawing.Size(23, 22);
      this.toolStripButton_Guide.Text = "Guide";
      this.toolStripButton_Guide.ToolTipText = "Руководство по эксплуатации (Shift+F1)";
      this.toolStripButton_Guide.Click += new System.EventHandler(this.toolStripButton_Guide_Click);
      // 
      // helpToolStripButton
      // 
      this.helpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.helpToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("helpToolStripButton.Image")));
      this.helpToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.helpToolStripButton.Name = "helpToolStripButton";
      this.helpToolStripButton.Size = new System.Drawing.Size(23, 22);
      this.helpToolStripButton.Text = "He&lp";
      this.helpToolStripButton.ToolTipText = "О программе... (F1)";
      this.helpToolStripButton.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
      // 
      // toolStripContainer_PS
      // 
      // 
      // toolStripContainer_PS.BottomToolStripPanel
      // 
      this.toolStripContainer_PS.BottomToolStripPanel.Controls.Add(this.statusStrip_PS);
      // 
      // toolStripContainer_PS.ContentPanel
      // 
      this.toolStripContainer_PS.ContentPanel.Controls.Add(this.tabControl_PS);
      this.toolStripContainer_PS.ContentPanel.Size = new System.Drawing.Size(928, 568);
      this.toolStripContainer_PS.Dock = System.Windows.Forms.DockStyle.Fill;
      this.toolStripContainer_PS.Location = new System.Drawing.Point(0, 0);
      this.toolStripContainer_PS.Name = "toolStripContainer_PS";
      this.toolStripContainer_PS.Size = new System.Drawing.Size(928, 618);
      this.toolStripContainer_PS.TabIndex = 5;
      this.toolStripContainer_PS.Text = "toolStripContainer1";
      // 
      // toolStripContainer_PS.TopToolStripPanel
      // 
      this.toolStripContainer_PS.TopToolStripPanel.Controls.Add(this.toolStrip_PS);
      this.toolStripContainer_PS.TopToolStripPanel.Controls.Add(this.menuStrip_PS);
      // 
      // statusStrip_PS
      // 
      this.statusStrip_PS.Dock = System.Windows.Forms.DockStyle.None;
      this.statusStrip_PS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_AddressBusyCount,
            this.toolStripStatusLabel_WorkRegime,
            this.toolStripProgressBar_Loading,
            this.toolStripStatusLabel_Message,
            this.toolStripStatusLabel_MultyRowMess});
      this.statusStrip_PS.Location = new System.Drawing.Point(0, 0);
      this.statusStrip_PS.Name = "statusStrip_PS";
      this.statusStrip_PS.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
      this.statusStrip_PS.ShowItemToolTips = true;
      this.statusStrip_PS.Size = new System.Drawing.Size(928, 25);
      this.statusStrip_PS.SizingGrip = false;
      this.statusStrip_PS.TabIndex = 0;
      // 
      // toolStripStatusLabel_AddressBusyCount
      // 
      this.toolStripStatusLabel_AddressBusyCount.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.toolStripStatusLabel_AddressBusyCount.ForeColor = System.Drawing.Color.Green;
      this.toolStripStatusLabel_AddressBusyCount.Name = "toolStripStatusLabel_AddressBusyCount";
      this.toolStripStatusLabel_AddressBusyCount.Size = new System.Drawing.Size(16, 20);
      this.toolStripStatusLabel_AddressBusyCount.Text = "0";
      this.toolStripStatusLabel_AddressBusyCount.ToolTipText = "Количество занятых адресов";
      // 
      // toolStripStatusLabel_WorkRegime
      // 
      this.toolStripStatusLabel_WorkRegime.BackColor = System.Drawing.Color.LightGoldenrodYellow;
      this.toolStripStatusLabel_WorkRegime.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
      this.toolStripStatusLabel_WorkRegime.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
      this.toolStripStatusLabel_WorkRegime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.toolStripStatusLabel_WorkRegime.ForeColor = System.Drawing.Color.Red;
      this.toolStripStatusLabel_WorkRegime.Image = global::Kamerton.Properties.Resources.fSEARCH_00;
      this.toolStripStatusLabel_WorkRegime.Name = "toolStripStatusLabel_WorkRegime";
      this.toolStripStatusLabel_WorkRegime.Size = new System.Drawing.Size(114, 20);
      this.toolStripStatusLabel_WorkRegime.Text = "Демонстрация";
      this.toolStripStatusLabel_WorkRegime.ToolTipText = "Текущий режим работы";
      // 
      // toolStripProgressBar_Loading
      // 
      this.toolStripProgressBar_Loading.Name = "toolStripProgressBar_Loading";
      this.toolStripProgressBar_Loading.Size = new System.Drawing.Size(100, 19);
      this.toolStripProgressBar_Loading.ToolTipText = "Индикатор передачи сценария в изделие";
      this.toolStripProgressBar_Loading.Visible = false;
      // 
      // toolStripStatusLabel_Message
      // 
      this.toolStripStatusLabel_Message.Name = "toolStripStatusLabel_Message";
      this.toolStripStatusLabel_Message.Size = new System.Drawing.Size(0, 20);
      this.toolStripStatusLabel_Message.ToolTipText = "Состояние системы";
      this.toolStripStatusLabel_Message.Visible = false;
      // 
      // toolStripStatusLabel_MultyRowMess
      // 
      this.toolStripStatusLabel_MultyRowMess.BackColor = System.Drawing.Color.WhiteSmoke;
      this.toolStripStatusLabel_MultyRowMess.ForeColor = System.Drawing.Color.Red;
      this.toolStripStatusLabel_MultyRowMess.Name = "toolStripStatusLabel_MultyRowMess";
      this.toolStripStatusLabel_MultyRowMess.Size = new System.Drawing.Size(157, 20);
      this.toolStripStatusLabel_MultyRowMess.Text = "Недопустимое состояние!!!";
      this.toolStripStatusLabel_MultyRowMess.ToolTipText = "Попробуйте заново определить конфигурацию системы \r\n(нарушена уникальность адресов" +
    " устройств).";
      this.toolStripStatusLabel_MultyRowMess.Visible = false;
      // 
      // tabControl_PS
      // 
      this.tabControl_PS.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tabControl_PS.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
      this.tabControl_PS.Controls.Add(this.tabPage_Customize);
      this.tabControl_PS.Controls.Add(this.tabPage_Complex);
      this.tabControl_PS.Controls.Add(this.tabPage_UpdateDeviceList);
      this.tabControl_PS.Location = new System.Drawing.Point(3, 3);
      this.tabControl_PS.Name = "tabControl_PS";
      this.tabControl_PS.SelectedIndex = 0;
      this.tabControl_PS.ShowToolTips = true;
      this.tabControl_PS.Size = new System.Drawing.Size(922, 562);
      this.tabControl_PS.TabIndex = 5;
      this.tabControl_PS.MouseEnter += new System.EventHandler(this.PowerSource_MouseEnter);
      // 
      // tabPage_Customize
      // 
      this.tabPage_Customize.BackColor = System.Drawing.Color.LemonChiffon;
      this.tabPage_Customize.BackgroundImage = global::Kamerton.Properties.Resources.bg1;
      this.tabPage_Customize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.tabPage_Customize.Controls.Add(this.groupBox_ControlCanalN2);
      this.tabPage_Customize.Controls.Add(this.label_Address);
      this.tabPage_Customize.Controls.Add(this.label_VolumeTitle);
      this.tabPage_Customize.Controls.Add(this.label_Saving);
      this.tabPage_Customize.Controls.Add(this.numericUpDown_Volume);
      this.tabPage_Customize.Controls.Add(this.buttonCalibrate);
      this.tabPage_Customize.Controls.Add(this.label_AV4L_N1_N2);
      this.tabPage_Customize.Controls.Add(this.label_IP4OutVoltage);
      this.tabPage_Customize.Controls.Add(this.groupBox_StateChange);
      this.tabPage_Customize.Controls.Add(this.trackBar_Timbre250);
      this.tabPage_Customize.Controls.Add(this.label_Timbre8);
      this.tabPage_Customize.Controls.Add(this.label_Timbre4);
      this.tabPage_Customize.Controls.Add(this.label_Timbre2);
      this.tabPage_Customize.Controls.Add(this.label_Timbre1);
      this.tabPage_Customize.Controls.Add(this.label_Timbre500);
      this.tabPage_Customize.Controls.Add(this.label_Timbre250);
      this.tabPage_Customize.Controls.Add(this.label_Description);
      this.tabPage_Customize.Controls.Add(this.numericUpDown_TimbreR);
      this.tabPage_Customize.Controls.Add(this.textBox_State);
      this.tabPage_Customize.Controls.Add(this.button_Volume);
      this.tabPage_Customize.Controls.Add(this.button_ChangeAddress);
      this.tabPage_Customize.Controls.Add(this.button_Randomize);
      this.tabPage_Customize.Controls.Add(this.label_ModelTitle);
      this.tabPage_Customize.Controls.Add(this.label_ForFastSelectNewAddress);
      this.tabPage_Customize.Controls.Add(this.label_DeviceClass);
      this.tabPage_Customize.Controls.Add(this.label_Model);
      this.tabPage_Customize.Controls.Add(this.numericUpDown_NewAddress);
      this.tabPage_Customize.Controls.Add(this.numericUpDown_OldAddress);
      this.tabPage_Customize.Controls.Add(this.label_ClassTitle);
      this.tabPage_Customize.Controls.Add(this.label_CurrentAddress);
      this.tabPage_Customize.Controls.Add(this.label_NoSameAddress);
      this.tabPage_Customize.Controls.Add(this.label_NoUse90_99);
      this.tabPage_Customize.Controls.Add(this.dataGridView_CustAddresses);
      this.tabPage_Customize.Controls.Add(this.label_Separator1);
      this.tabPage_Customize.Controls.Add(this.label_InWindow);
      this.tabPage_Customize.Controls.Add(this.textBox_Alarm);
      this.tabPage_Customize.Controls.Add(this.label_StateTitle);
      this.tabPage_Customize.Controls.Add(this.trackBar_Timbre8);
      this.tabPage_Customize.Controls.Add(this.label_TitleCustomize);
      this.tabPage_Customize.Controls.Add(this.trackBar_Timbre4);
      this.tabPage_Customize.Controls.Add(this.trackBar_Timbre2);
      this.tabPage_Customize.Controls.Add(this.trackBar_Timbre1);
      this.tabPage_Customize.Controls.Add(this.trackBar_Timbre500);
      this.tabPage_Customize.Controls.Add(this.groupBox_Alarm);
      this.tabPage_Customize.Controls.Add(this.numericUpDown_Timbre250);
      this.tabPage_Customize.Controls.Add(this.numericUpDown_Timbre500);
      this.tabPage_Customize.Controls.Add(this.numericUpDown_Timbre1);
      this.tabPage_Customize.Controls.Add(this.numericUpDown_Timbre2);
      this.tabPage_Customize.Controls.Add(this.numericUpDown_Timbre4);
      this.tabPage_Customize.Controls.Add(this.numericUpDown_Timbre8);
      this.tabPage_Customize.Controls.Add(this.trackBar_Volume);
      this.tabPage_Customize.Controls.Add(this.groupBox_WinOpenning);
      this.tabPage_Customize.Controls.Add(this.groupBoxCmdOn);
      this.tabPage_Customize.Controls.Add(this.label_TimbreTitle);
      this.tabPage_Customize.Controls.Add(this.groupBox_RS3);
      this.tabPage_Customize.Controls.Add(this.groupBox_Connector);
      this.tabPage_Customize.Controls.Add(this.textBox_WinState);
      this.tabPage_Customize.Controls.Add(this.label_MaxTimeWindowClosing);
      this.tabPage_Customize.Controls.Add(this.numericUpDown_MaxTimeWindowClosing);
      this.tabPage_Customize.Controls.Add(this.groupBoxCmdOff);
      this.tabPage_Customize.Location = new System.Drawing.Point(4, 25);
      this.tabPage_Customize.Name = "tabPage_Customize";
      this.tabPage_Customize.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage_Customize.Size = new System.Drawing.Size(914, 533);
      this.tabPage_Customize.TabIndex = 0;
      this.tabPage_Customize.Text = "=== Панель настроек УСТРОЙСТВ ===";
      this.tabPage_Customize.UseVisualStyleBackColor = true;
      this.tabPage_Customize.MouseEnter += new System.EventHandler(this.PowerSource_MouseEnter);
      // 
      // groupBox_ControlCanalN2
      // 
      this.groupBox_ControlCanalN2.BackColor = System.Drawing.Color.Transparent;
      this.groupBox_ControlCanalN2.Controls.Add(this.button_UpDateControlState);
      this.groupBox_ControlCanalN2.Controls.Add(this.radioButton_Off);
      this.groupBox_ControlCanalN2.Controls.Add(this.radioButton_On);
      this.groupBox_ControlCanalN2.Location = new System.Drawing.Point(18, 497);
      this.groupBox_ControlCanalN2.Name = "groupBox_ControlCanalN2";
      this.groupBox_ControlCanalN2.Size = new System.Drawing.Size(424, 31);
      this.groupBox_ControlCanalN2.TabIndex = 72;
      this.groupBox_ControlCanalN2.TabStop = false;
      this.groupBox_ControlCanalN2.Text = "Контроль состояния 2-го канала";
      this.toolTip_PS.SetToolTip(this.groupBox_ControlCanalN2, "Чтобы включить контроль состояния 2-го канала\r\nщёлкните слово \"Включён\".\r\nЧтобы О" +
        "Тключить \r\nщёлкните слово \"ОТключён\".\r\nЧтобы узнать текущее состояние системы конт" +
        "роля\r\nщёлкните кнопку \"Обновить\".");
      this.groupBox_ControlCanalN2.Visible = false;
      this.groupBox_ControlCanalN2.VisibleChanged += new System.EventHandler(this.groupBox_ControlCanalN2_VisibleChanged);
      // 
      // button_UpDateControlState
      // 
      this.button_UpDateControlState.Location = new System.Drawing.Point(253, 6);
      this.button_UpDateControlState.Name = "button_UpDateControlState";
      this.button_UpDateControlState.Size = new System.Drawing.Size(119, 26);
      this.button_UpDateControlState.TabIndex = 1;
      this.button_UpDateControlState.Text = "Обновить";
      this.toolTip_PS.SetToolTip(this.button_UpDateControlState, "Чтобы узнать текущее состояние системы контроля\r\nщёлкните кнопку \"Обновить\".\r\n");
      this.button_UpDateControlState.UseVisualStyleBackColor = true;
      this.button_UpDateControlState.Click += new System.EventHandler(this.button_UpDateControlState_Click);
      // 
      // radioButton_Off
      // 
      this.radioButton_Off.AutoSize = true;
      this.radioButton_Off.Location = new System.Drawing.Point(134, 11);
      this.radioButton_Off.Name = "radioButton_Off";
      this.radioButton_Off.Size = new System.Drawing.Size(77, 17);
      this.radioButton_Off.TabIndex = 0;
      this.radioButton_Off.TabStop = true;
      this.radioButton_Off.Text = "ОТключён";
      this.toolTip_PS.SetToolTip(this.radioButton_Off, "Чтобы ОТключить \r\nщёлкните слово \"ОТключён\".");
      this.radioButton_Off.UseVisualStyleBackColor = true;
      this.radioButton_Off.CheckedChanged += new System.EventHandler(this.radioButton_Off_CheckedChanged);
      // 
      // radioButton_On
      // 
      this.radioButton_On.AutoSize = true;
      this.radioButton_On.Location = new System.Drawing.Point(23, 10);
      this.radioButton_On.Name = "radioButton_On";
      this.radioButton_On.Size = new System.Drawing.Size(69, 17);
      this.radioButton_On.TabIndex = 0;
      this.radioButton_On.TabStop = true;
      this.radioButton_On.Text = "Включён";
      this.toolTip_PS.SetToolTip(this.radioButton_On, "Чтобы включить контроль состояния 2-го канала\r\nщёлкните слово \"Включён\".");
      this.radioButton_On.UseVisualStyleBackColor = true;
      this.radioButton_On.CheckedChanged += new System.EventHandler(this.radioButton_On_CheckedChanged);
      // 
      // label_Address
      // 
      this.label_Address.AutoSize = true;
      this.label_Address.BackColor = System.Drawing.Color.Transparent;
      this.label_Address.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label_Address.Location = new System.Drawing.Point(472, 4);
      this.label_Address.Name = "label_Address";
      this.label_Address.Size = new System.Drawing.Size(434, 15);
      this.label_Address.TabIndex = 49;
      this.label_Address.Text = "Выберите адрес настраиваемого ТСЗИ  в таблице, расположенной ниже";
      this.toolTip_PS.SetToolTip(this.label_Address, "Для выбора сделайте щелчок кнопкой мыши\r\nнад нужной ячейкой в таблице адресов.");
      // 
      // label_VolumeTitle
      // 
      this.label_VolumeTitle.AutoSize = true;
      this.label_VolumeTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label_VolumeTitle.Location = new System.Drawing.Point(112, 203);
      this.label_VolumeTitle.Name = "label_VolumeTitle";
      this.label_VolumeTitle.Size = new System.Drawing.Size(221, 18);
      this.label_VolumeTitle.TabIndex = 61;
      this.label_VolumeTitle.Text = "Интегральный  уровень  шума ";
      // 
      // label_Saving
      // 
      this.label_Saving.AutoSize = true;
      this.label_Saving.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label_Saving.Location = new System.Drawing.Point(48, 209);
      this.label_Saving.Name = "label_Saving";
      this.label_Saving.Size = new System.Drawing.Size(360, 16);
      this.label_Saving.TabIndex = 64;
      this.label_Saving.Text = "Каждое изменение сразу сохраняется в памяти ТСЗИ";
      this.label_Saving.Visible = false;
      // 
      // numericUpDown_Volume
      // 
      this.numericUpDown_Volume.BackColor = System.Drawing.Color.Honeydew;
      this.numericUpDown_Volume.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.numericUpDown_Volume.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.numericUpDown_Volume.ForeColor = System.Drawing.Color.Blue;
      this.numericUpDown_Volume.Hexadecimal = true;
      this.numericUpDown_Volume.Location = new System.Drawing.Point(414, 234);
      this.numericUpDown_Volume.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
      this.numericUpDown_Volume.Name = "numericUpDown_Volume";
      this.numericUpDown_Volume.Size = new System.Drawing.Size(34, 20);
      this.numericUpDown_Volume.TabIndex = 1;
      this.toolTip_PS.SetToolTip(this.numericUpDown_Volume, "Условный интегральный уровень шума.");
      this.numericUpDown_Volume.Visible = false;
      this.numericUpDown_Volume.ValueChanged += new System.EventHandler(this.numericUpDown_Volume_ValueChanged);
      // 
      // buttonCalibrate
      // 
      this.buttonCalibrate.Location = new System.Drawing.Point(341, 150);
      this.buttonCalibrate.Name = "buttonCalibrate";
      this.buttonCalibrate.Size = new System.Drawing.Size(119, 23);
      this.buttonCalibrate.TabIndex = 71;
      this.buttonCalibrate.Text = "Калибровка";
      this.toolTip_PS.SetToolTip(this.buttonCalibrate, "Нажмите для обновления данных");
      this.buttonCalibrate.UseVisualStyleBackColor = true;
      this.buttonCalibrate.Visible = false;
      this.buttonCalibrate.Click += new System.EventHandler(this.buttonCalibrate_Click);
      // 
      // label_AV4L_N1_N2
      // 
      this.label_AV4L_N1_N2.AutoSize = true;
      this.label_AV4L_N1_N2.BackColor = System.Drawing.Color.Transparent;
      this.label_AV4L_N1_N2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label_AV4L_N1_N2.Location = new System.Drawing.Point(70, 158);
      this.label_AV4L_N1_N2.Name = "label_AV4L_N1_N2";
      this.label_AV4L_N1_N2.Size = new System.Drawing.Size(255, 15);
      this.label_AV4L_N1_N2.TabIndex = 70;
      this.label_AV4L_N1_N2.Text = "ВЫХ. 1: 0 излучат. ВЫХ. 2: 0 излучат.";
      this.label_AV4L_N1_N2.Visible = false;
      // 
      // label_IP4OutVoltage
      // 
      this.label_IP4OutVoltage.AutoSize = true;
      this.label_IP4OutVoltage.BackColor = System.Drawing.Color.Transparent;
      this.label_IP4OutVoltage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label_IP4OutVoltage.Location = new System.Drawing.Point(19, 507);
      this.label_IP4OutVoltage.Name = "label_IP4OutVoltage";
      this.label_IP4OutVoltage.Size = new System.Drawing.Size(271, 16);
      this.label_IP4OutVoltage.TabIndex = 69;
      this.label_IP4OutVoltage.Text = "Напряжение на выходном разъёме ";
      this.label_IP4OutVoltage.Visible = false;
      // 
      // groupBox_StateChange
      // 
      this.groupBox_StateChange.BackColor = System.Drawing.Color.Transparent;
      this.groupBox_StateChange.Controls.Add(this.button_NnStop);
      this.groupBox_StateChange.Controls.Add(this.button_NnStart);
      this.groupBox_StateChange.Location = new System.Drawing.Point(340, 90);
      this.groupBox_StateChange.Name = "groupBox_StateChange";
      this.groupBox_StateChange.Size = new System.Drawing.Size(125, 57);
      this.groupBox_StateChange.TabIndex = 67;
      this.groupBox_StateChange.TabStop = false;
      this.groupBox_StateChange.Text = "Смена состояний ТСЗИ";
      this.toolTip_PS.SetToolTip(this.groupBox_StateChange, "Кратковременная смена состояний выбранного ТСЗИ,\r\nпомогающая, визуально или на с" +
        "лух, \r\nидентифицировать в комплексе\r\nТСЗИ с выбранным адресом.");
      this.groupBox_StateChange.Visible = false;
      // 
      // button_NnStop
      // 
      this.button_NnStop.BackColor = System.Drawing.Color.Transparent;
      this.button_NnStop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.button_NnStop.Image = global::Kamerton.Properties.Resources.Critical;
      this.button_NnStop.Location = new System.Drawing.Point(44, 23);
      this.button_NnStop.Name = "button_NnStop";
      this.button_NnStop.Size = new System.Drawing.Size(29, 23);
      this.button_NnStop.TabIndex = 66;
      this.button_NnStop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.toolTip_PS.SetToolTip(this.button_NnStop, resources.GetString("button_NnStop.ToolTip"));
      this.button_NnStop.UseVisualStyleBackColor = false;
      this.button_NnStop.Click += new System.EventHandler(this.button_NnStop_Click);
      // 
      // button_NnStart
      // 
      this.button_NnStart.BackColor = System.Drawing.Color.Transparent;
      this.button_NnStart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.button_NnStart.Image = global::Kamerton.Properties.Resources.OK;
      this.button_NnStart.Location = new System.Drawing.Point(83, 23);
      this.button_NnStart.Name = "button_NnStart";
      this.button_NnStart.Size = new System.Drawing.Size(29, 23);
      this.button_NnStart.TabIndex = 66;
      this.button_NnStart.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.toolTip_PS.SetToolTip(this.button_NnStart, "Перейти в рабочий режим:\r\nто есть ВКЛЮЧИТЬ активную защиту ,\r\nсоздаваемую ТСЗИ с" +
        " выбранным адресом.");
      this.button_NnStart.UseVisualStyleBackColor = false;
      this.button_NnStart.Click += new System.EventHandler(this.button_NnStart_Click);
      // 
      // trackBar_Timbre250
      // 
      this.trackBar_Timbre250.AutoSize = false;
      this.trackBar_Timbre250.BackColor = System.Drawing.Color.Chocolate;
      this.trackBar_Timbre250.LargeChange = 1;
      this.trackBar_Timbre250.Location = new System.Drawing.Point(17, 352);
      this.trackBar_Timbre250.Maximum = 7;
      this.trackBar_Timbre250.Name = "trackBar_Timbre250";
      this.trackBar_Timbre250.Orientation = System.Windows.Forms.Orientation.Vertical;
      this.trackBar_Timbre250.Size = new System.Drawing.Size(30, 117);
      this.trackBar_Timbre250.TabIndex = 2;
      this.trackBar_Timbre250.Visible = false;
      this.trackBar_Timbre250.Scroll += new System.EventHandler(this.trackBar_Timbre250_Scroll);
      // 
      // label_Timbre8
      // 
      this.label_Timbre8.AutoSize = true;
      this.label_Timbre8.BackColor = System.Drawing.Color.Transparent;
      this.label_Timbre8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label_Timbre8.Location = new System.Drawing.Point(399, 331);
      this.label_Timbre8.Name = "label_Timbre8";
      this.label_Timbre8.Size = new System.Drawing.Size(55, 15);
      this.label_Timbre8.TabIndex = 59;
      this.label_Timbre8.Text = "8 000 Гц";
      // 
      // label_Timbre4
      // 
      this.label_Timbre4.AutoSize = true;
      this.label_Timbre4.BackColor = System.Drawing.Color.Transparent;
      this.label_Timbre4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label_Timbre4.Location = new System.Drawing.Point(318, 331);
      this.label_Timbre4.Name = "label_Timbre4";
      this.label_Timbre4.Size = new System.Drawing.Size(55, 15);
      this.label_Timbre4.TabIndex = 59;
      this.label_Timbre4.Text = "4 000 Гц";
      // 
      // label_Timbre2
      // 
      this.label_Timbre2.AutoSize = true;
      this.label_Timbre2.BackColor = System.Drawing.Color.Transparent;
      this.label_Timbre2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label_Timbre2.Location = new System.Drawing.Point(237, 331);
      this.label_Timbre2.Name = "label_Timbre2";
      this.label_Timbre2.Size = new System.Drawing.Size(55, 15);
      this.label_Timbre2.TabIndex = 59;
      this.label_Timbre2.Text = "2 000 Гц";
      // 
      // label_Timbre1
      // 
      this.label_Timbre1.AutoSize = true;
      this.label_Timbre1.BackColor = System.Drawing.Color.Transparent;
      this.label_Timbre1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label_Timbre1.Location = new System.Drawing.Point(156, 331);
      this.label_Timbre1.Name = "label_Timbre1";
      this.label_Timbre1.Size = new System.Drawing.Size(55, 15);
      this.label_Timbre1.TabIndex = 59;
      this.label_Timbre1.Text = "1 000 Гц";
      // 
      // label_Timbre500
      // 
      this.label_Timbre500.AutoSize = true;
      this.label_Timbre500.BackColor = System.Drawing.Color.Transparent;
      this.label_Timbre500.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label_Timbre500.Location = new System.Drawing.Point(85, 331);
      this.label_Timbre500.Name = "label_Timbre500";
      this.label_Timbre500.Size = new System.Drawing.Size(45, 15);
      this.label_Timbre500.TabIndex = 59;
      this.label_Timbre500.Text = "500 Гц";
      // 
      // label_Timbre250
      // 
      this.label_Timbre250.AutoSize = true;
      this.label_Timbre250.BackColor = System.Drawing.Color.Transparent;
      this.label_Timbre250.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label_Timbre250.Location = new System.Drawing.Point(11, 331);
      this.label_Timbre250.Name = "label_Timbre250";
      this.label_Timbre250.Size = new System.Drawing.Size(45, 15);
      this.label_Timbre250.TabIndex = 59;
      this.label_Timbre250.Text = "250 Гц";
      this.toolTip_PS.SetToolTip(this.label_Timbre250, "Центральная частота полосы пропускания");
      // 
      // label_Description
      // 
      this.label_Description.AutoSize = true;
      this.label_Description.BackColor = System.Drawing.Color.Transparent;
      this.label_Description.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label_Description.Location = new System.Drawing.Point(56, 7);
      this.label_Description.Name = "label_Description";
      this.label_Description.Size = new System.Drawing.Size(333, 15);
      this.label_Description.TabIndex = 49;
      this.label_Description.Text = "Описание настраиваемого ТСЗИ с выбранным адресом";
      // 
      // numericUpDown_TimbreR
      // 
      this.numericUpDown_TimbreR.BackColor = System.Drawing.Color.Honeydew;
      this.numericUpDown_TimbreR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.numericUpDown_TimbreR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.numericUpDown_TimbreR.ForeColor = System.Drawing.Color.Blue;
      this.numericUpDown_TimbreR.Hexadecimal = true;
      this.numericUpDown_TimbreR.Location = new System.Drawing.Point(479, 448);
      this.numericUpDown_TimbreR.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
      this.numericUpDown_TimbreR.Name = "numericUpDown_TimbreR";
      this.numericUpDown_TimbreR.Size = new System.Drawing.Size(42, 20);
      this.numericUpDown_TimbreR.TabIndex = 10;
      this.toolTip_PS.SetToolTip(this.numericUpDown_TimbreR, "Условный уровень шума \r\nв октавах с центрами выше 1 кГц.");
      this.numericUpDown_TimbreR.Visible = false;
      this.numericUpDown_TimbreR.ValueChanged += new System.EventHandler(this.numericUpDown_TimbreX_ValueChanged);
      // 
      // textBox_State
      // 
      this.textBox_State.BackColor = System.Drawing.SystemColors.Info;
      this.textBox_State.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBox_State.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.textBox_State.ForeColor = System.Drawing.Color.Green;
      this.textBox_State.Location = new System.Drawing.Point(75, 94);
      this.textBox_State.Multiline = true;
      this.textBox_State.Name = "textBox_State";
      this.textBox_State.ReadOnly = true;
      this.textBox_State.Size = new System.Drawing.Size(154, 20);
      this.textBox_State.TabIndex = 47;
      this.textBox_State.Text = "Генерация шума";
      this.toolTip_PS.SetToolTip(this.textBox_State, "Двойной щелчок по метке\r\nприведёт к обновлению\r\nнаименования состояния ТСЗИ.");
      this.textBox_State.DoubleClick += new System.EventHandler(this.textBox_OnLineState_DoubleClick);
      // 
      // button_Volume
      // 
      this.button_Volume.BackColor = System.Drawing.Color.Moccasin;
      this.button_Volume.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.button_Volume.ForeColor = System.Drawing.Color.Maroon;
      this.button_Volume.Location = new System.Drawing.Point(16, 476);
      this.button_Volume.Name = "button_Volume";
      this.button_Volume.Size = new System.Drawing.Size(432, 24);
      this.button_Volume.TabIndex = 14;
      this.button_Volume.Text = "Сохранить настройки";
      this.toolTip_PS.SetToolTip(this.button_Volume, "Сохранить заданные ниже параметры шума.");
      this.button_Volume.UseVisualStyleBackColor = false;
      this.button_Volume.Click += new System.EventHandler(this.button_Volume_Click);
      // 
      // button_ChangeAddress
      // 
      this.button_ChangeAddress.BackColor = System.Drawing.Color.Transparent;
      this.button_ChangeAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.button_ChangeAddress.ForeColor = System.Drawing.Color.Maroon;
      this.button_ChangeAddress.Location = new System.Drawing.Point(479, 405);
      this.button_ChangeAddress.Name = "button_ChangeAddress";
      this.button_ChangeAddress.Size = new System.Drawing.Size(427, 24);
      this.button_ChangeAddress.TabIndex = 16;
      this.button_ChangeAddress.Text = "Сменить текущий адрес на заданный в окошке ниже";
      this.toolTip_PS.SetToolTip(this.button_ChangeAddress, "Сменить текущий адрес устройства на новый адрес.");
      this.button_ChangeAddress.UseVisualStyleBackColor = false;
      this.button_ChangeAddress.Visible = false;
      this.button_ChangeAddress.Click += new System.EventHandler(this.button_ChangeAddress_Click);
      // 
      // button_Randomize
      // 
      this.button_Randomize.BackColor = System.Drawing.Color.Transparent;
      this.button_Randomize.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.button_Randomize.ForeColor = System.Drawing.Color.Maroon;
      this.button_Randomize.Location = new System.Drawing.Point(479, 474);
      this.button_Randomize.Name = "button_Randomize";
      this.button_Randomize.Size = new System.Drawing.Size(427, 24);
      this.button_Randomize.TabIndex = 17;
      this.button_Randomize.Text = "Сменить текущий адрес на случайный от 90 до 99";
      this.toolTip_PS.SetToolTip(this.button_Randomize, "Каждому устройству с заданным рабочим адресом \r\nсменить адрес на случайный из диа" +
        "пазона от 90 до 99.");
      this.button_Randomize.UseVisualStyleBackColor = false;
      this.button_Randomize.Visible = false;
      this.button_Randomize.Click += new System.EventHandler(this.button_Randomize_Click);
      // 
      // label_ModelTitle
      // 
      this.label_ModelTitle.AutoSize = true;
      this.label_ModelTitle.BackColor = System.Drawing.Color.Transparent;
      this.label_ModelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label_ModelTitle.Location = new System.Drawing.Point(40, 67);
      this.label_ModelTitle.Name = "label_ModelTitle";
      this.label_ModelTitle.Size = new System.Drawing.Size(29, 13);
      this.label_ModelTitle.TabIndex = 42;
      this.label_ModelTitle.Text = "Вид";
      this.toolTip_PS.SetToolTip(this.label_ModelTitle, "Вид описывает\r\nконструктивное исполнение ТСЗИ.");
      this.label_ModelTitle.Visible = false;
      // 
      // label_ForFastSelectNewAddress
      // 
      this.label_ForFastSelectNewAddress.AutoSize = true;
      this.label_ForFastSelectNewAddress.BackColor = System.Drawing.Color.Transparent;
      this.label_ForFastSelectNewAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label_ForFastSelectNewAddress.Location = new System.Drawing.Point(483, 431);
      this.label_ForFastSelectNewAddress.Name = "label_ForFastSelectNewAddress";
      this.label_ForFastSelectNewAddress.Size = new System.Drawing.Size(415, 13);
      this.label_ForFastSelectNewAddress.TabIndex = 39;
      this.label_ForFastSelectNewAddress.Text = "Новый адрес можно задать щелчком правой кнопки мыши по адресу в таблице";
      this.toolTip_PS.SetToolTip(this.label_ForFastSelectNewAddress, "Для указания нового адреса сделайте щелчок правой кнопкой над нужной ячейкой.");
      this.label_ForFastSelectNewAddress.Visible = false;
      // 
      // label_DeviceClass
      // 
      this.label_DeviceClass.AutoSize = true;
      this.label_DeviceClass.BackColor = System.Drawing.SystemColors.Info;
      this.label_DeviceClass.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.label_DeviceClass.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label_DeviceClass.ForeColor = System.Drawing.Color.DarkGreen;
      this.label_DeviceClass.Location = new System.Drawing.Point(75, 32);
      this.label_DeviceClass.Name = "label_DeviceClass";
      this.label_DeviceClass.Size = new System.Drawing.Size(251, 18);
      this.label_DeviceClass.TabIndex = 36;
      this.label_DeviceClass.Text = "По этому адресу нет устройств.";
      this.toolTip_PS.SetToolTip(this.label_DeviceClass, "Класс устройства по заданному адресу.\r\nЩелчок на тексте приведёт к появлению окна" +
        "\r\nс номером версии прошивки и\r\nвременем наработки устройства.");
      this.label_DeviceClass.Click += new System.EventHandler(this.label_DeviceClass_Click);
      // 
      // label_Model
      // 
      this.label_Model.AutoSize = true;
      this.label_Model.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.label_Model.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label_Model.ForeColor = System.Drawing.Color.DarkGreen;
      this.label_Model.Location = new System.Drawing.Point(75, 64);
      this.label_Model.Name = "label_Model";
      this.label_Model.Size = new System.Drawing.Size(18, 18);
      this.label_Model.TabIndex = 13;
      this.label_Model.Text = "?";
      this.label_Model.Visible = false;
      this.label_Model.DoubleClick += new System.EventHandler(this.label_Model_DblClick);
      // 
      // numericUpDown_NewAddress
      // 
      this.numericUpDown_NewAddress.BackColor = System.Drawing.Color.Honeydew;
      this.numericUpDown_NewAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.numericUpDown_NewAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.numericUpDown_NewAddress.ForeColor = System.Drawing.Color.Blue;
      this.numericUpDown_NewAddress.Hexadecimal = true;
      this.numericUpDown_NewAddress.Location = new System.Drawing.Point(772, 448);
      this.numericUpDown_NewAddress.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
      this.numericUpDown_NewAddress.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numericUpDown_NewAddress.Name = "numericUpDown_NewAddress";
      this.numericUpDown_NewAddress.Size = new System.Drawing.Size(42, 20);
      this.numericUpDown_NewAddress.TabIndex = 15;
      this.toolTip_PS.SetToolTip(this.numericUpDown_NewAddress, resources.GetString("numericUpDown_NewAddress.ToolTip"));
      this.numericUpDown_NewAddress.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
      this.numericUpDown_NewAddress.Visible = false;
      this.numericUpDown_NewAddress.ValueChanged += new System.EventHandler(this.numericUpDown_NewAddress_ValueChanged);
      this.numericUpDown_NewAddress.DoubleClick += new System.EventHandler(this.numericUpDown_NewAddress_DblClick);
      this.numericUpDown_NewAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDown_NewValue_KeyDown);
      // 
      // numericUpDown_OldAddress
      // 
      this.numericUpDown_OldAddress.BackColor = System.Drawing.SystemColors.Info;
      this.numericUpDown_OldAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.numericUpDown_OldAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.numericUpDown_OldAddress.Hexadecimal = true;
      this.numericUpDown_OldAddress.Location = new System.Drawing.Point(864, 2);
      this.numericUpDown_OldAddress.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
      this.numericUpDown_OldAddress.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numericUpDown_OldAddress.Name = "numericUpDown_OldAddress";
      this.numericUpDown_OldAddress.ReadOnly = true;
      this.numericUpDown_OldAddress.Size = new System.Drawing.Size(42, 20);
      this.numericUpDown_OldAddress.TabIndex = 0;
      this.numericUpDown_OldAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.toolTip_PS.SetToolTip(this.numericUpDown_OldAddress, "Введите значение адреса контролируемого ТСЗИ.\r\nДля быстрого указания  адреса сд" +
        "елайте щелчок левой кнопкой \r\nнад нужной ячейкой в таблице адресов справа.");
      this.numericUpDown_OldAddress.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numericUpDown_OldAddress.Visible = false;
      this.numericUpDown_OldAddress.ValueChanged += new System.EventHandler(this.numericUpDown_OldAddress_ValueChanged);
      // 
      // label_ClassTitle
      // 
      this.label_ClassTitle.AutoSize = true;
      this.label_ClassTitle.BackColor = System.Drawing.Color.Transparent;
      this.label_ClassTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label_ClassTitle.Location = new System.Drawing.Point(26, 34);
      this.label_ClassTitle.Name = "label_ClassTitle";
      this.label_ClassTitle.Size = new System.Drawing.Size(43, 13);
      this.label_ClassTitle.TabIndex = 19;
      this.label_ClassTitle.Text = "Класс";
      this.toolTip_PS.SetToolTip(this.label_ClassTitle, "Класс описывает \r\nфункциональность ТСЗИ.");
      // 
      // label_CurrentAddress
      // 
      this.label_CurrentAddress.AutoSize = true;
      this.label_CurrentAddress.BackColor = System.Drawing.Color.Transparent;
      this.label_CurrentAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label_CurrentAddress.Location = new System.Drawing.Point(476, 6);
      this.label_CurrentAddress.Name = "label_CurrentAddress";
      this.label_CurrentAddress.Size = new System.Drawing.Size(43, 13);
      this.label_CurrentAddress.TabIndex = 19;
      this.label_CurrentAddress.Text = "Адрес";
      this.toolTip_PS.SetToolTip(this.label_CurrentAddress, "Адрес выделяет конкретное \r\nтехническое средство защиты информации (ТСЗИ)\r\nдля ко" +
        "нтроля и настройки.");
      this.label_CurrentAddress.Visible = false;
      // 
      // label_NoSameAddress
      // 
      this.label_NoSameAddress.AutoSize = true;
      this.label_NoSameAddress.BackColor = System.Drawing.Color.Transparent;
      this.label_NoSameAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label_NoSameAddress.ForeColor = System.Drawing.Color.Maroon;
      this.label_NoSameAddress.Location = new System.Drawing.Point(466, 382);
      this.label_NoSameAddress.Name = "label_NoSameAddress";
      this.label_NoSameAddress.Size = new System.Drawing.Size(444, 15);
      this.label_NoSameAddress.TabIndex = 5;
      this.label_NoSameAddress.Text = "Не присваивайте устройствам одинаковые адреса. Это разрушит систему.";
      this.label_NoSameAddress.Visible = false;
      // 
      // label_NoUse90_99
      // 
      this.label_NoUse90_99.AutoSize = true;
      this.label_NoUse90_99.BackColor = System.Drawing.Color.Transparent;
      this.label_NoUse90_99.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label_NoUse90_99.ForeColor = System.Drawing.Color.Maroon;
      this.label_NoUse90_99.Location = new System.Drawing.Point(474, 366);
      this.label_NoUse90_99.Name = "label_NoUse90_99";
      this.label_NoUse90_99.Size = new System.Drawing.Size(409, 15);
      this.label_NoUse90_99.TabIndex = 5;
      this.label_NoUse90_99.Text = "Не присваивайте адрес из диапазона 90...9F. Это служебные адреса.";
      this.label_NoUse90_99.Visible = false;
      // 
      // dataGridView_CustAddresses
      // 
      this.dataGridView_CustAddresses.AllowUserToAddRows = false;
      this.dataGridView_CustAddresses.AllowUserToDeleteRows = false;
      this.dataGridView_CustAddresses.AllowUserToResizeColumns = false;
      this.dataGridView_CustAddresses.AllowUserToResizeRows = false;
      dataGridViewCellStyle1.BackColor = System.Drawing.Color.Honeydew;
      this.dataGridView_CustAddresses.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
      this.dataGridView_CustAddresses.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.dataGridView_CustAddresses.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
      this.dataGridView_CustAddresses.BackgroundColor = System.Drawing.SystemColors.Info;
      this.dataGridView_CustAddresses.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.dataGridView_CustAddresses.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Sunken;
      this.dataGridView_CustAddresses.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridView_CustAddresses.ColumnHeadersVisible = false;
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Info;
      dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      dataGridViewCellStyle2.ForeColor = System.Drawing.Color.MediumBlue;
      dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.dataGridView_CustAddresses.DefaultCellStyle = dataGridViewCellStyle2;
      this.dataGridView_CustAddresses.Location = new System.Drawing.Point(471, 24);
      this.dataGridView_CustAddresses.MultiSelect = false;
      this.dataGridView_CustAddresses.Name = "dataGridView_CustAddresses";
      this.dataGridView_CustAddresses.ReadOnly = true;
      this.dataGridView_CustAddresses.RowHeadersVisible = false;
      this.dataGridView_CustAddresses.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
      this.dataGridView_CustAddresses.Size = new System.Drawing.Size(442, 338);
      this.dataGridView_CustAddresses.TabIndex = 18;
      this.dataGridView_CustAddresses.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView_CustAddresses_CellFormatting);
      this.dataGridView_CustAddresses.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_CustAddresses_CellMouseMove);
      this.dataGridView_CustAddresses.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_CustAddresses_CellMouseUp);
      this.dataGridView_CustAddresses.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dataGridView_CustAddresses_KeyUp);
      this.dataGridView_CustAddresses.MouseEnter += new System.EventHandler(this.PowerSource_MouseEnter);
      // 
      // label_Separator1
      // 
      this.label_Separator1.AutoSize = true;
      this.label_Separator1.BackColor = System.Drawing.Color.Transparent;
      this.label_Separator1.Location = new System.Drawing.Point(542, 389);
      this.label_Separator1.Name = "label_Separator1";
      this.label_Separator1.Size = new System.Drawing.Size(310, 13);
      this.label_Separator1.TabIndex = 46;
      this.label_Separator1.Text = "-----------------------------------------------------------------------------------------------------";
      this.label_Separator1.Visible = false;
      // 
      // label_InWindow
      // 
      this.label_InWindow.AutoSize = true;
      this.label_InWindow.BackColor = System.Drawing.Color.Transparent;
      this.label_InWindow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label_InWindow.Location = new System.Drawing.Point(562, 450);
      this.label_InWindow.Name = "label_InWindow";
      this.label_InWindow.Size = new System.Drawing.Size(206, 13);
      this.label_InWindow.TabIndex = 39;
      this.label_InWindow.Text = "или набрать адрес в окошке справа =>";
      this.label_InWindow.Visible = false;
      // 
      // textBox_Alarm
      // 
      this.textBox_Alarm.BackColor = System.Drawing.SystemColors.Info;
      this.textBox_Alarm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBox_Alarm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.textBox_Alarm.ForeColor = System.Drawing.Color.Maroon;
      this.textBox_Alarm.Location = new System.Drawing.Point(75, 126);
      this.textBox_Alarm.Multiline = true;
      this.textBox_Alarm.Name = "textBox_Alarm";
      this.textBox_Alarm.ReadOnly = true;
      this.textBox_Alarm.Size = new System.Drawing.Size(259, 25);
      this.textBox_Alarm.TabIndex = 47;
      this.textBox_Alarm.Text = "Неисправны генератор и вентилятор, перегрев.";
      this.textBox_Alarm.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.toolTip_PS.SetToolTip(this.textBox_Alarm, "Извещение о дополнительном режиме \r\nили аварийном состоянии.");
      this.textBox_Alarm.Visible = false;
      // 
      // label_StateTitle
      // 
      this.label_StateTitle.AutoSize = true;
      this.label_StateTitle.BackColor = System.Drawing.Color.Transparent;
      this.label_StateTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label_StateTitle.Location = new System.Drawing.Point(-1, 98);
      this.label_StateTitle.Name = "label_StateTitle";
      this.label_StateTitle.Size = new System.Drawing.Size(70, 13);
      this.label_StateTitle.TabIndex = 42;
      this.label_StateTitle.Text = "Состояние";
      this.toolTip_PS.SetToolTip(this.label_StateTitle, "Состояние  описывает \r\nрежим работы ТСЗИ.");
      // 
      // trackBar_Timbre8
      // 
      this.trackBar_Timbre8.AutoSize = false;
      this.trackBar_Timbre8.BackColor = System.Drawing.Color.Chocolate;
      this.trackBar_Timbre8.LargeChange = 1;
      this.trackBar_Timbre8.Location = new System.Drawing.Point(414, 352);
      this.trackBar_Timbre8.Maximum = 7;
      this.trackBar_Timbre8.Name = "trackBar_Timbre8";
      this.trackBar_Timbre8.Orientation = System.Windows.Forms.Orientation.Vertical;
      this.trackBar_Timbre8.Size = new System.Drawing.Size(30, 117);
      this.trackBar_Timbre8.TabIndex = 7;
      this.trackBar_Timbre8.Visible = false;
      this.trackBar_Timbre8.Scroll += new System.EventHandler(this.trackBar_Timbre8_Scroll);
      // 
      // label_TitleCustomize
      // 
      this.label_TitleCustomize.AutoSize = true;
      this.label_TitleCustomize.BackColor = System.Drawing.Color.Transparent;
      this.label_TitleCustomize.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label_TitleCustomize.Location = new System.Drawing.Point(56, 178);
      this.label_TitleCustomize.Name = "label_TitleCustomize";
      this.label_TitleCustomize.Size = new System.Drawing.Size(335, 15);
      this.label_TitleCustomize.TabIndex = 49;
      this.label_TitleCustomize.Text = "Настраиваемые величины ТСЗИ  с выбранным адресом";
      // 
      // trackBar_Timbre4
      // 
      this.trackBar_Timbre4.AutoSize = false;
      this.trackBar_Timbre4.BackColor = System.Drawing.Color.Chocolate;
      this.trackBar_Timbre4.LargeChange = 1;
      this.trackBar_Timbre4.Location = new System.Drawing.Point(335, 352);
      this.trackBar_Timbre4.Maximum = 7;
      this.trackBar_Timbre4.Name = "trackBar_Timbre4";
      this.trackBar_Timbre4.Orientation = System.Windows.Forms.Orientation.Vertical;
      this.trackBar_Timbre4.Size = new System.Drawing.Size(30, 117);
      this.trackBar_Timbre4.TabIndex = 6;
      this.trackBar_Timbre4.Visible = false;
      this.trackBar_Timbre4.Scroll += new System.EventHandler(this.trackBar_Timbre4_Scroll);
      // 
      // trackBar_Timbre2
      // 
      this.trackBar_Timbre2.AutoSize = false;
      this.trackBar_Timbre2.BackColor = System.Drawing.Color.Chocolate;
      this.trackBar_Timbre2.LargeChange = 1;
      this.trackBar_Timbre2.Location = new System.Drawing.Point(255, 352);
      this.trackBar_Timbre2.Maximum = 7;
      this.trackBar_Timbre2.Name = "trackBar_Timbre2";
      this.trackBar_Timbre2.Orientation = System.Windows.Forms.Orientation.Vertical;
      this.trackBar_Timbre2.Size = new System.Drawing.Size(30, 117);
      this.trackBar_Timbre2.TabIndex = 5;
      this.trackBar_Timbre2.Visible = false;
      this.trackBar_Timbre2.Scroll += new System.EventHandler(this.trackBar_Timbre2_Scroll);
      // 
      // trackBar_Timbre1
      // 
      this.trackBar_Timbre1.AutoSize = false;
      this.trackBar_Timbre1.BackColor = System.Drawing.Color.Chocolate;
      this.trackBar_Timbre1.LargeChange = 1;
      this.trackBar_Timbre1.Location = new System.Drawing.Point(176, 352);
      this.trackBar_Timbre1.Maximum = 7;
      this.trackBar_Timbre1.Name = "trackBar_Timbre1";
      this.trackBar_Timbre1.Orientation = System.Windows.Forms.Orientation.Vertical;
      this.trackBar_Timbre1.Size = new System.Drawing.Size(30, 117);
      this.trackBar_Timbre1.TabIndex = 4;
      this.trackBar_Timbre1.Visible = false;
      this.trackBar_Timbre1.Scroll += new System.EventHandler(this.trackBar_Timbre1_Scroll);
      // 
      // trackBar_Timbre500
      // 
      this.trackBar_Timbre500.AutoSize = false;
      this.trackBar_Timbre500.BackColor = System.Drawing.Color.Chocolate;
      this.trackBar_Timbre500.LargeChange = 1;
      this.trackBar_Timbre500.Location = new System.Drawing.Point(97, 352);
      this.trackBar_Timbre500.Maximum = 7;
      this.trackBar_Timbre500.Name = "trackBar_Timbre500";
      this.trackBar_Timbre500.Orientation = System.Windows.Forms.Orientation.Vertical;
      this.trackBar_Timbre500.Size = new System.Drawing.Size(30, 117);
      this.trackBar_Timbre500.TabIndex = 3;
      this.trackBar_Timbre500.Visible = false;
      this.trackBar_Timbre500.Scroll += new System.EventHandler(this.trackBar_Timbre500_Scroll);
      // 
      // groupBox_Alarm
      // 
      this.groupBox_Alarm.BackColor = System.Drawing.Color.Transparent;
      this.groupBox_Alarm.Controls.Add(this.label2);
      this.groupBox_Alarm.Controls.Add(this.label1Chan);
      this.groupBox_Alarm.Controls.Add(this.checkBox4);
      this.groupBox_Alarm.Controls.Add(this.checkBox2);
      this.groupBox_Alarm.Controls.Add(this.checkBox1);
      this.groupBox_Alarm.Controls.Add(this.checkBox3);
      this.groupBox_Alarm.Location = new System.Drawing.Point(59, 404);
      this.groupBox_Alarm.Name = "groupBox_Alarm";
      this.groupBox_Alarm.Size = new System.Drawing.Size(330, 58);
      this.groupBox_Alarm.TabIndex = 51;
      this.groupBox_Alarm.TabStop = false;
      this.groupBox_Alarm.Text = "Отображать аварийные сообщения (при ВСЕХ настройках)";
      this.toolTip_PS.SetToolTip(this.groupBox_Alarm, resources.GetString("groupBox_Alarm.ToolTip"));
      this.groupBox_Alarm.Visible = false;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(9, 40);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(49, 13);
      this.label2.TabIndex = 1;
      this.label2.Text = "2 канал:";
      // 
      // label1Chan
      // 
      this.label1Chan.AutoSize = true;
      this.label1Chan.Location = new System.Drawing.Point(9, 20);
      this.label1Chan.Name = "label1Chan";
      this.label1Chan.Size = new System.Drawing.Size(49, 13);
      this.label1Chan.TabIndex = 1;
      this.label1Chan.Text = "1 канал:";
      // 
      // checkBox4
      // 
      this.checkBox4.AutoSize = true;
      this.checkBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.checkBox4.Location = new System.Drawing.Point(75, 37);
      this.checkBox4.Name = "checkBox4";
      this.checkBox4.Size = new System.Drawing.Size(180, 19);
      this.checkBox4.TabIndex = 0;
      this.checkBox4.Text = "Сухой контакт замкнут";
      this.toolTip_PS.SetToolTip(this.checkBox4, "На 2-ом канале \r\n\"сухой контакт\" разомкнут");
      this.checkBox4.UseVisualStyleBackColor = true;
      this.checkBox4.Click += new System.EventHandler(this.checkBox4_Click);
      // 
      // checkBox2
      // 
      this.checkBox2.AutoSize = true;
      this.checkBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.checkBox2.Location = new System.Drawing.Point(151, 17);
      this.checkBox2.Name = "checkBox2";
      this.checkBox2.Size = new System.Drawing.Size(58, 19);
      this.checkBox2.TabIndex = 0;
      this.checkBox2.Text = "I min";
      this.toolTip_PS.SetToolTip(this.checkBox2, "На 1-ом канале \r\nток в нагрузке ниже \r\nминимального значения");
      this.checkBox2.UseVisualStyleBackColor = true;
      this.checkBox2.Click += new System.EventHandler(this.checkBox1_Click);
      // 
      // checkBox1
      // 
      this.checkBox1.AutoSize = true;
      this.checkBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.checkBox1.Location = new System.Drawing.Point(74, 17);
      this.checkBox1.Name = "checkBox1";
      this.checkBox1.Size = new System.Drawing.Size(60, 19);
      this.checkBox1.TabIndex = 0;
      this.checkBox1.Text = "U out";
      this.toolTip_PS.SetToolTip(this.checkBox1, "На 1-ом канале \r\nотсутствует выходное напряжение\r\n220 В");
      this.checkBox1.UseVisualStyleBackColor = true;
      this.checkBox1.Click += new System.EventHandler(this.checkBox1_Click);
      // 
      // checkBox3
      // 
      this.checkBox3.AutoSize = true;
      this.checkBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.checkBox3.Location = new System.Drawing.Point(223, 17);
      this.checkBox3.Name = "checkBox3";
      this.checkBox3.Size = new System.Drawing.Size(61, 19);
      this.checkBox3.TabIndex = 0;
      this.checkBox3.Text = "I max";
      this.toolTip_PS.SetToolTip(this.checkBox3, "На 1-ом канале \r\nток в нагрузке выше \r\nмаксимального значения");
      this.checkBox3.UseVisualStyleBackColor = true;
      this.checkBox3.Click += new System.EventHandler(this.checkBox1_Click);
      // 
      // numericUpDown_Timbre250
      // 
      this.numericUpDown_Timbre250.BackColor = System.Drawing.Color.Honeydew;
      this.numericUpDown_Timbre250.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.numericUpDown_Timbre250.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.numericUpDown_Timbre250.ForeColor = System.Drawing.Color.Blue;
      this.numericUpDown_Timbre250.Hexadecimal = true;
      this.numericUpDown_Timbre250.Location = new System.Drawing.Point(18, 307);
      this.numericUpDown_Timbre250.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
      this.numericUpDown_Timbre250.Name = "numericUpDown_Timbre250";
      this.numericUpDown_Timbre250.Size = new System.Drawing.Size(34, 20);
      this.numericUpDown_Timbre250.TabIndex = 8;
      this.toolTip_PS.SetToolTip(this.numericUpDown_Timbre250, "Условный уровень шума \r\nв октаве с центром 250 Гц.");
      this.numericUpDown_Timbre250.Visible = false;
      this.numericUpDown_Timbre250.ValueChanged += new System.EventHandler(this.numericUpDown_TimbreX_ValueChanged);
      // 
      // numericUpDown_Timbre500
      // 
      this.numericUpDown_Timbre500.BackColor = System.Drawing.Color.Honeydew;
      this.numericUpDown_Timbre500.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.numericUpDown_Timbre500.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.numericUpDown_Timbre500.ForeColor = System.Drawing.Color.Blue;
      this.numericUpDown_Timbre500.Hexadecimal = true;
      this.numericUpDown_Timbre500.Location = new System.Drawing.Point(98, 307);
      this.numericUpDown_Timbre500.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
      this.numericUpDown_Timbre500.Name = "numericUpDown_Timbre500";
      this.numericUpDown_Timbre500.Size = new System.Drawing.Size(34, 20);
      this.numericUpDown_Timbre500.TabIndex = 9;
      this.toolTip_PS.SetToolTip(this.numericUpDown_Timbre500, "Условный уровень шума \r\nв октаве с центром 500 Гц.");
      this.numericUpDown_Timbre500.Visible = false;
      this.numericUpDown_Timbre500.ValueChanged += new System.EventHandler(this.numericUpDown_TimbreX_ValueChanged);
      // 
      // numericUpDown_Timbre1
      // 
      this.numericUpDown_Timbre1.BackColor = System.Drawing.Color.Honeydew;
      this.numericUpDown_Timbre1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.numericUpDown_Timbre1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.numericUpDown_Timbre1.ForeColor = System.Drawing.Color.Blue;
      this.numericUpDown_Timbre1.Hexadecimal = true;
      this.numericUpDown_Timbre1.Location = new System.Drawing.Point(177, 307);
      this.numericUpDown_Timbre1.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
      this.numericUpDown_Timbre1.Name = "numericUpDown_Timbre1";
      this.numericUpDown_Timbre1.Size = new System.Drawing.Size(34, 20);
      this.numericUpDown_Timbre1.TabIndex = 10;
      this.toolTip_PS.SetToolTip(this.numericUpDown_Timbre1, "Условный уровень шума \r\nв октаве с центром 1 кГц.");
      this.numericUpDown_Timbre1.Visible = false;
      this.numericUpDown_Timbre1.ValueChanged += new System.EventHandler(this.numericUpDown_TimbreX_ValueChanged);
      // 
      // numericUpDown_Timbre2
      // 
      this.numericUpDown_Timbre2.BackColor = System.Drawing.Color.Honeydew;
      this.numericUpDown_Timbre2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.numericUpDown_Timbre2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.numericUpDown_Timbre2.ForeColor = System.Drawing.Color.Blue;
      this.numericUpDown_Timbre2.Hexadecimal = true;
      this.numericUpDown_Timbre2.Location = new System.Drawing.Point(256, 307);
      this.numericUpDown_Timbre2.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
      this.numericUpDown_Timbre2.Name = "numericUpDown_Timbre2";
      this.numericUpDown_Timbre2.Size = new System.Drawing.Size(34, 20);
      this.numericUpDown_Timbre2.TabIndex = 11;
      this.toolTip_PS.SetToolTip(this.numericUpDown_Timbre2, "Условный уровень шума \r\nв октаве с центром 2 кГц.");
      this.numericUpDown_Timbre2.Visible = false;
      this.numericUpDown_Timbre2.ValueChanged += new System.EventHandler(this.numericUpDown_TimbreX_ValueChanged);
      // 
      // numericUpDown_Timbre4
      // 
      this.numericUpDown_Timbre4.BackColor = System.Drawing.Color.Honeydew;
      this.numericUpDown_Timbre4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.numericUpDown_Timbre4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.numericUpDown_Timbre4.ForeColor = System.Drawing.Color.Blue;
      this.numericUpDown_Timbre4.Hexadecimal = true;
      this.numericUpDown_Timbre4.Location = new System.Drawing.Point(335, 307);
      this.numericUpDown_Timbre4.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
      this.numericUpDown_Timbre4.Name = "numericUpDown_Timbre4";
      this.numericUpDown_Timbre4.Size = new System.Drawing.Size(34, 20);
      this.numericUpDown_Timbre4.TabIndex = 12;
      this.toolTip_PS.SetToolTip(this.numericUpDown_Timbre4, "Условный уровень шума \r\nв октаве с центром 4 кГц.");
      this.numericUpDown_Timbre4.Visible = false;
      this.numericUpDown_Timbre4.ValueChanged += new System.EventHandler(this.numericUpDown_TimbreX_ValueChanged);
      // 
      // numericUpDown_Timbre8
      // 
      this.numericUpDown_Timbre8.BackColor = System.Drawing.Color.Honeydew;
      this.numericUpDown_Timbre8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.numericUpDown_Timbre8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.numericUpDown_Timbre8.ForeColor = System.Drawing.Color.Blue;
      this.numericUpDown_Timbre8.Hexadecimal = true;
      this.numericUpDown_Timbre8.Location = new System.Drawing.Point(414, 307);
      this.numericUpDown_Timbre8.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
      this.numericUpDown_Timbre8.Name = "numericUpDown_Timbre8";
      this.numericUpDown_Timbre8.Size = new System.Drawing.Size(34, 20);
      this.numericUpDown_Timbre8.TabIndex = 13;
      this.toolTip_PS.SetToolTip(this.numericUpDown_Timbre8, "Условный уровень шума \r\nв октаве с центром 8 кГц.");
      this.numericUpDown_Timbre8.Visible = false;
      this.numericUpDown_Timbre8.ValueChanged += new System.EventHandler(this.numericUpDown_TimbreX_ValueChanged);
      // 
      // trackBar_Volume
      // 
      this.trackBar_Volume.AutoSize = false;
      this.trackBar_Volume.BackColor = System.Drawing.Color.Chocolate;
      this.trackBar_Volume.LargeChange = 1;
      this.trackBar_Volume.Location = new System.Drawing.Point(16, 231);
      this.trackBar_Volume.Maximum = 9;
      this.trackBar_Volume.Name = "trackBar_Volume";
      this.trackBar_Volume.Size = new System.Drawing.Size(385, 30);
      this.trackBar_Volume.TabIndex = 0;
      this.trackBar_Volume.Visible = false;
      this.trackBar_Volume.Scroll += new System.EventHandler(this.trackBar_Volume_Scroll);
      // 
      // groupBox_WinOpenning
      // 
      this.groupBox_WinOpenning.BackColor = System.Drawing.Color.Honeydew;
      this.groupBox_WinOpenning.Controls.Add(this.radioButton_WinOff);
      this.groupBox_WinOpenning.Controls.Add(this.radioButton_WinOn);
      this.groupBox_WinOpenning.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.groupBox_WinOpenning.Location = new System.Drawing.Point(75, 211);
      this.groupBox_WinOpenning.Name = "groupBox_WinOpenning";
      this.groupBox_WinOpenning.Size = new System.Drawing.Size(298, 41);
      this.groupBox_WinOpenning.TabIndex = 63;
      this.groupBox_WinOpenning.TabStop = false;
      this.groupBox_WinOpenning.Text = "Автоматическое закрывание окна";
      // 
      // radioButton_WinOff
      // 
      this.radioButton_WinOff.AutoSize = true;
      this.radioButton_WinOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.radioButton_WinOff.Location = new System.Drawing.Point(171, 16);
      this.radioButton_WinOff.Name = "radioButton_WinOff";
      this.radioButton_WinOff.Size = new System.Drawing.Size(122, 20);
      this.radioButton_WinOff.TabIndex = 1;
      this.radioButton_WinOff.TabStop = true;
      this.radioButton_WinOff.Text = "ОТКЛЮЧЕНО";
      this.radioButton_WinOff.UseVisualStyleBackColor = true;
      this.radioButton_WinOff.CheckedChanged += new System.EventHandler(this.radioButton_WinOnOff_CheckedChanged);
      // 
      // radioButton_WinOn
      // 
      this.radioButton_WinOn.AutoSize = true;
      this.radioButton_WinOn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.radioButton_WinOn.Location = new System.Drawing.Point(15, 16);
      this.radioButton_WinOn.Name = "radioButton_WinOn";
      this.radioButton_WinOn.Size = new System.Drawing.Size(111, 20);
      this.radioButton_WinOn.TabIndex = 0;
      this.radioButton_WinOn.TabStop = true;
      this.radioButton_WinOn.Text = "ВКЛЮЧЕНО";
      this.radioButton_WinOn.UseVisualStyleBackColor = true;
      this.radioButton_WinOn.CheckedChanged += new System.EventHandler(this.radioButton_WinOnOff_CheckedChanged);
      // 
      // groupBoxCmdOn
      // 
      this.groupBoxCmdOn.BackColor = System.Drawing.Color.Transparent;
      this.groupBoxCmdOn.Controls.Add(this.checkBoxOn2);
      this.groupBoxCmdOn.Controls.Add(this.checkBoxOn1);
      this.groupBoxCmdOn.Controls.Add(this.label5);
      this.groupBoxCmdOn.Controls.Add(this.label6);
      this.groupBoxCmdOn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.groupBoxCmdOn.Location = new System.Drawing.Point(59, 244);
      this.groupBoxCmdOn.Name = "groupBoxCmdOn";
      this.groupBoxCmdOn.Size = new System.Drawing.Size(334, 58);
      this.groupBoxCmdOn.TabIndex = 52;
      this.groupBoxCmdOn.TabStop = false;
      this.groupBoxCmdOn.Text = "В режиме активной защиты (при ВСЕХ настройках)";
      this.groupBoxCmdOn.Visible = false;
      // 
      // checkBoxOn2
      // 
      this.checkBoxOn2.AutoSize = true;
      this.checkBoxOn2.Location = new System.Drawing.Point(106, 38);
      this.checkBoxOn2.Name = "checkBoxOn2";
      this.checkBoxOn2.Size = new System.Drawing.Size(132, 17);
      this.checkBoxOn2.TabIndex = 1;
      this.checkBoxOn2.Text = "под напряжением";
      this.checkBoxOn2.UseVisualStyleBackColor = true;
      this.checkBoxOn2.CheckedChanged += new System.EventHandler(this.checkBoxOn2_CheckedChanged);
      // 
      // checkBoxOn1
      // 
      this.checkBoxOn1.AutoSize = true;
      this.checkBoxOn1.Location = new System.Drawing.Point(106, 17);
      this.checkBoxOn1.Name = "checkBoxOn1";
      this.checkBoxOn1.Size = new System.Drawing.Size(132, 17);
      this.checkBoxOn1.TabIndex = 1;
      this.checkBoxOn1.Text = "под напряжением";
      this.checkBoxOn1.UseVisualStyleBackColor = true;
      this.checkBoxOn1.CheckedChanged += new System.EventHandler(this.checkBoxOn1_CheckedChanged);
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(40, 40);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(57, 13);
      this.label5.TabIndex = 0;
      this.label5.Text = "2 канал:";
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(40, 19);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(57, 13);
      this.label6.TabIndex = 0;
      this.label6.Text = "1 канал:";
      // 
      // label_TimbreTitle
      // 
      this.label_TimbreTitle.AutoSize = true;
      this.label_TimbreTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label_TimbreTitle.Location = new System.Drawing.Point(114, 276);
      this.label_TimbreTitle.Name = "label_TimbreTitle";
      this.label_TimbreTitle.Size = new System.Drawing.Size(219, 18);
      this.label_TimbreTitle.TabIndex = 61;
      this.label_TimbreTitle.Text = "Октавные      уровни        шума";
      // 
      // groupBox_RS3
      // 
      this.groupBox_RS3.BackColor = System.Drawing.Color.Transparent;
      this.groupBox_RS3.Controls.Add(this.radioButton_RS3Off);
      this.groupBox_RS3.Controls.Add(this.radioButton_RS3On);
      this.groupBox_RS3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.groupBox_RS3.Location = new System.Drawing.Point(130, 251);
      this.groupBox_RS3.Name = "groupBox_RS3";
      this.groupBox_RS3.Size = new System.Drawing.Size(152, 79);
      this.groupBox_RS3.TabIndex = 65;
      this.groupBox_RS3.TabStop = false;
      this.groupBox_RS3.Text = "Генератор шума";
      this.groupBox_RS3.Visible = false;
      // 
      // radioButton_RS3Off
      // 
      this.radioButton_RS3Off.AutoSize = true;
      this.radioButton_RS3Off.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.radioButton_RS3Off.ForeColor = System.Drawing.Color.Red;
      this.radioButton_RS3Off.Location = new System.Drawing.Point(25, 46);
      this.radioButton_RS3Off.Name = "radioButton_RS3Off";
      this.radioButton_RS3Off.Size = new System.Drawing.Size(109, 20);
      this.radioButton_RS3Off.TabIndex = 0;
      this.radioButton_RS3Off.TabStop = true;
      this.radioButton_RS3Off.Text = "ОТКЛЮЧЁН";
      this.radioButton_RS3Off.UseVisualStyleBackColor = true;
      this.radioButton_RS3Off.CheckedChanged += new System.EventHandler(this.radioButton_RS3OnOff_CheckedChanged);
      // 
      // radioButton_RS3On
      // 
      this.radioButton_RS3On.AutoSize = true;
      this.radioButton_RS3On.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.radioButton_RS3On.ForeColor = System.Drawing.Color.Green;
      this.radioButton_RS3On.Location = new System.Drawing.Point(25, 23);
      this.radioButton_RS3On.Name = "radioButton_RS3On";
      this.radioButton_RS3On.Size = new System.Drawing.Size(98, 20);
      this.radioButton_RS3On.TabIndex = 0;
      this.radioButton_RS3On.TabStop = true;
      this.radioButton_RS3On.Text = "ВКЛЮЧЁН";
      this.radioButton_RS3On.UseVisualStyleBackColor = true;
      this.radioButton_RS3On.CheckedChanged += new System.EventHandler(this.radioButton_RS3OnOff_CheckedChanged);
      // 
      // groupBox_Connector
      // 
      this.groupBox_Connector.BackColor = System.Drawing.Color.Transparent;
      this.groupBox_Connector.Controls.Add(this.radioButton_Disconnect);
      this.groupBox_Connector.Controls.Add(this.radioButton_Connect);
      this.groupBox_Connector.Controls.Add(this.pictureBox_Close);
      this.groupBox_Connector.Controls.Add(this.pictureBox_Open);
      this.groupBox_Connector.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.groupBox_Connector.Location = new System.Drawing.Point(59, 297);
      this.groupBox_Connector.Name = "groupBox_Connector";
      this.groupBox_Connector.Size = new System.Drawing.Size(334, 49);
      this.groupBox_Connector.TabIndex = 48;
      this.groupBox_Connector.TabStop = false;
      this.groupBox_Connector.Text = "Защищаемая линия";
      this.toolTip_PS.SetToolTip(this.groupBox_Connector, "Для переключения состояния сделайте щелчок по слову.");
      this.groupBox_Connector.Visible = false;
      // 
      // radioButton_Disconnect
      // 
      this.radioButton_Disconnect.AutoSize = true;
      this.radioButton_Disconnect.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.radioButton_Disconnect.ForeColor = System.Drawing.Color.Green;
      this.radioButton_Disconnect.Location = new System.Drawing.Point(221, 20);
      this.radioButton_Disconnect.Name = "radioButton_Disconnect";
      this.radioButton_Disconnect.Size = new System.Drawing.Size(108, 20);
      this.radioButton_Disconnect.TabIndex = 1;
      this.radioButton_Disconnect.TabStop = true;
      this.radioButton_Disconnect.Text = "ЗАМКНУТА";
      this.radioButton_Disconnect.UseVisualStyleBackColor = true;
      this.radioButton_Disconnect.Click += new System.EventHandler(this.radioButton_Disconnect_Click);
      // 
      // radioButton_Connect
      // 
      this.radioButton_Connect.AutoSize = true;
      this.radioButton_Connect.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.radioButton_Connect.ForeColor = System.Drawing.Color.Red;
      this.radioButton_Connect.Location = new System.Drawing.Point(47, 20);
      this.radioButton_Connect.Name = "radioButton_Connect";
      this.radioButton_Connect.Size = new System.Drawing.Size(129, 20);
      this.radioButton_Connect.TabIndex = 0;
      this.radioButton_Connect.TabStop = true;
      this.radioButton_Connect.Text = "РАЗОМКНУТА";
      this.radioButton_Connect.UseVisualStyleBackColor = true;
      this.radioButton_Connect.Click += new System.EventHandler(this.radioButton_Connect_Click);
      // 
      // pictureBox_Close
      // 
      this.pictureBox_Close.BackgroundImage = global::Kamerton.Properties.Resources.bg1;
      this.pictureBox_Close.Image = global::Kamerton.Properties.Resources.PhoneLine;
      this.pictureBox_Close.Location = new System.Drawing.Point(184, 15);
      this.pictureBox_Close.Name = "pictureBox_Close";
      this.pictureBox_Close.Size = new System.Drawing.Size(32, 28);
      this.pictureBox_Close.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.pictureBox_Close.TabIndex = 34;
      this.pictureBox_Close.TabStop = false;
      // 
      // pictureBox_Open
      // 
      this.pictureBox_Open.BackgroundImage = global::Kamerton.Properties.Resources.bg1;
      this.pictureBox_Open.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_Open.Image")));
      this.pictureBox_Open.Location = new System.Drawing.Point(9, 15);
      this.pictureBox_Open.Name = "pictureBox_Open";
      this.pictureBox_Open.Size = new System.Drawing.Size(32, 28);
      this.pictureBox_Open.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.pictureBox_Open.TabIndex = 34;
      this.pictureBox_Open.TabStop = false;
      // 
      // textBox_WinState
      // 
      this.textBox_WinState.BackColor = System.Drawing.Color.Honeydew;
      this.textBox_WinState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.textBox_WinState.Location = new System.Drawing.Point(75, 252);
      this.textBox_WinState.Multiline = true;
      this.textBox_WinState.Name = "textBox_WinState";
      this.textBox_WinState.ReadOnly = true;
      this.textBox_WinState.Size = new System.Drawing.Size(298, 77);
      this.textBox_WinState.TabIndex = 62;
      this.textBox_WinState.Text = "ВКЛЮЧЕНО\r\nавтоматическое закрывание окна\r\nпри переходе в состояние \"Защита включ" +
    "ена\"\r\n(комплекс генерирует шум)";
      this.textBox_WinState.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.textBox_WinState.Visible = false;
      // 
      // label_MaxTimeWindowClosing
      // 
      this.label_MaxTimeWindowClosing.AutoSize = true;
      this.label_MaxTimeWindowClosing.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label_MaxTimeWindowClosing.Location = new System.Drawing.Point(37, 385);
      this.label_MaxTimeWindowClosing.Name = "label_MaxTimeWindowClosing";
      this.label_MaxTimeWindowClosing.Size = new System.Drawing.Size(292, 16);
      this.label_MaxTimeWindowClosing.TabIndex = 68;
      this.label_MaxTimeWindowClosing.Text = "Максимальное время закрывания окна, сек";
      this.toolTip_PS.SetToolTip(this.label_MaxTimeWindowClosing, "Максимальное время закрывания окна.\r\nНе менее 15 секунд, не более 240 секунд\r\nс шаг" +
        "ом по 15 секунд.");
      // 
      // numericUpDown_MaxTimeWindowClosing
      // 
      this.numericUpDown_MaxTimeWindowClosing.BackColor = System.Drawing.Color.Honeydew;
      this.numericUpDown_MaxTimeWindowClosing.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.numericUpDown_MaxTimeWindowClosing.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.numericUpDown_MaxTimeWindowClosing.ForeColor = System.Drawing.Color.Blue;
      this.numericUpDown_MaxTimeWindowClosing.Increment = new decimal(new int[] {
            15,
            0,
            0,
            0});
      this.numericUpDown_MaxTimeWindowClosing.Location = new System.Drawing.Point(340, 382);
      this.numericUpDown_MaxTimeWindowClosing.Maximum = new decimal(new int[] {
            240,
            0,
            0,
            0});
      this.numericUpDown_MaxTimeWindowClosing.Minimum = new decimal(new int[] {
            15,
            0,
            0,
            0});
      this.numericUpDown_MaxTimeWindowClosing.Name = "numericUpDown_MaxTimeWindowClosing";
      this.numericUpDown_MaxTimeWindowClosing.Size = new System.Drawing.Size(50, 20);
      this.numericUpDown_MaxTimeWindowClosing.TabIndex = 13;
      this.numericUpDown_MaxTimeWindowClosing.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
      this.numericUpDown_MaxTimeWindowClosing.Visible = false;
      this.numericUpDown_MaxTimeWindowClosing.ValueChanged += new System.EventHandler(this.numericUpDown_MaxTimeWindowClosing_ValueChanged);
      // 
      // groupBoxCmdOff
      // 
      this.groupBoxCmdOff.BackColor = System.Drawing.Color.Transparent;
      this.groupBoxCmdOff.Controls.Add(this.checkBoxOff2);
      this.groupBoxCmdOff.Controls.Add(this.checkBoxOff1);
      this.groupBoxCmdOff.Controls.Add(this.label4);
      this.groupBoxCmdOff.Controls.Add(this.label3);
      this.groupBoxCmdOff.Location = new System.Drawing.Point(59, 324);
      this.groupBoxCmdOff.Name = "groupBoxCmdOff";
      this.groupBoxCmdOff.Size = new System.Drawing.Size(330, 58);
      this.groupBoxCmdOff.TabIndex = 52;
      this.groupBoxCmdOff.TabStop = false;
      this.groupBoxCmdOff.Text = "В режиме отключения защиты (при ВСЕХ настройках)";
      this.groupBoxCmdOff.Visible = false;
      // 
      // checkBoxOff2
      // 
      this.checkBoxOff2.AutoSize = true;
      this.checkBoxOff2.Location = new System.Drawing.Point(107, 38);
      this.checkBoxOff2.Name = "checkBoxOff2";
      this.checkBoxOff2.Size = new System.Drawing.Size(117, 17);
      this.checkBoxOff2.TabIndex = 1;
      this.checkBoxOff2.Text = "под напряжением";
      this.checkBoxOff2.UseVisualStyleBackColor = true;
      this.checkBoxOff2.CheckedChanged += new System.EventHandler(this.checkBoxOff2_CheckedChanged);
      // 
      // checkBoxOff1
      // 
      this.checkBoxOff1.AutoSize = true;
      this.checkBoxOff1.Location = new System.Drawing.Point(107, 17);
      this.checkBoxOff1.Name = "checkBoxOff1";
      this.checkBoxOff1.Size = new System.Drawing.Size(117, 17);
      this.checkBoxOff1.TabIndex = 1;
      this.checkBoxOff1.Text = "под напряжением";
      this.checkBoxOff1.UseVisualStyleBackColor = true;
      this.checkBoxOff1.CheckedChanged += new System.EventHandler(this.checkBoxOff1_CheckedChanged);
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(41, 40);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(49, 13);
      this.label4.TabIndex = 0;
      this.label4.Text = "2 канал:";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(41, 19);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(49, 13);
      this.label3.TabIndex = 0;
      this.label3.Text = "1 канал:";
      // 
      // tabPage_Complex
      // 
      this.tabPage_Complex.BackgroundImage = global::Kamerton.Properties.Resources.pictorial14;
      this.tabPage_Complex.Controls.Add(this.button_ConnectionJournal);
      this.tabPage_Complex.Controls.Add(this.button_SaveFullTable);
      this.tabPage_Complex.Controls.Add(this.textBox_TimeRes);
      this.tabPage_Complex.Controls.Add(this.button_TimeRes);
      this.tabPage_Complex.Controls.Add(this.button_AddressDispersing);
      this.tabPage_Complex.Controls.Add(this.button_SetDefault);
      this.tabPage_Complex.Controls.Add(this.dataGridView_System);
      this.tabPage_Complex.Location = new System.Drawing.Point(4, 25);
      this.tabPage_Complex.Name = "tabPage_Complex";
      this.tabPage_Complex.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage_Complex.Size = new System.Drawing.Size(914, 533);
      this.tabPage_Complex.TabIndex = 1;
      this.tabPage_Complex.Text = "=== Панель настроек КОМПЛЕКСА ===";
      this.tabPage_Complex.UseVisualStyleBackColor = true;
      // 
      // button_ConnectionJournal
      // 
      this.button_ConnectionJournal.BackColor = System.Drawing.Color.Transparent;
      this.button_ConnectionJournal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.button_ConnectionJournal.Location = new System.Drawing.Point(23, 507);
      this.button_ConnectionJournal.Name = "button_ConnectionJournal";
      this.button_ConnectionJournal.Size = new System.Drawing.Size(457, 23);
      this.button_ConnectionJournal.TabIndex = 21;
      this.button_ConnectionJournal.Text = "Журнал подключений устройств управления";
      this.toolTip_PS.SetToolTip(this.button_ConnectionJournal, "Открыть для просмотра \r\nжурнал подключений устройств управления\r\n(Камертон, Полит" +
        "он, пульт управления)");
      this.button_ConnectionJournal.UseVisualStyleBackColor = false;
      this.button_ConnectionJournal.Visible = false;
      this.button_ConnectionJournal.Click += new System.EventHandler(this.button_ConnectionJournal_Click);
      // 
      // button_SaveFullTable
      // 
      this.button_SaveFullTable.Location = new System.Drawing.Point(659, 64);
      this.button_SaveFullTable.Name = "button_SaveFullTable";
      this.button_SaveFullTable.Size = new System.Drawing.Size(249, 23);
      this.button_SaveFullTable.TabIndex = 20;
      this.button_SaveFullTable.Text = "Сохранить таблицу настроек КОМПЛЕКСА";
      this.button_SaveFullTable.UseVisualStyleBackColor = true;
      this.button_SaveFullTable.Click += new System.EventHandler(this.button_SaveFullTable_Click);
      // 
      // textBox_TimeRes
      // 
      this.textBox_TimeRes.Location = new System.Drawing.Point(359, 38);
      this.textBox_TimeRes.Name = "textBox_TimeRes";
      this.textBox_TimeRes.Size = new System.Drawing.Size(549, 20);
      this.textBox_TimeRes.TabIndex = 19;
      this.textBox_TimeRes.Text = "???";
      // 
      // button_TimeRes
      // 
      this.button_TimeRes.Location = new System.Drawing.Point(6, 35);
      this.button_TimeRes.Name = "button_TimeRes";
      this.button_TimeRes.Size = new System.Drawing.Size(347, 26);
      this.button_TimeRes.TabIndex = 18;
      this.button_TimeRes.Text = "Обновить показания счётчика наработки КОМПЛЕКСА";
      this.button_TimeRes.UseVisualStyleBackColor = true;
      this.button_TimeRes.Click += new System.EventHandler(this.button_TimeRes_Click);
      // 
      // button_AddressDispersing
      // 
      this.button_AddressDispersing.BackColor = System.Drawing.Color.Transparent;
      this.button_AddressDispersing.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.button_AddressDispersing.ForeColor = System.Drawing.Color.Maroon;
      this.button_AddressDispersing.Location = new System.Drawing.Point(6, 6);
      this.button_AddressDispersing.Name = "button_AddressDispersing";
      this.button_AddressDispersing.Size = new System.Drawing.Size(493, 24);
      this.button_AddressDispersing.TabIndex = 17;
      this.button_AddressDispersing.Text = "Автоматически устранить совпадение адресов в КОМПЛЕКСЕ";
      this.button_AddressDispersing.UseVisualStyleBackColor = false;
      this.button_AddressDispersing.Click += new System.EventHandler(this.button_AddressDispersing_Click);
      // 
      // button_SetDefault
      // 
      this.button_SetDefault.BackColor = System.Drawing.Color.Transparent;
      this.button_SetDefault.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.button_SetDefault.ForeColor = System.Drawing.Color.Maroon;
      this.button_SetDefault.Location = new System.Drawing.Point(6, 64);
      this.button_SetDefault.Name = "button_SetDefault";
      this.button_SetDefault.Size = new System.Drawing.Size(493, 24);
      this.button_SetDefault.TabIndex = 17;
      this.button_SetDefault.Text = "Автоматически установить настройки КОМПЛЕКСА  по умолчанию";
      this.toolTip_PS.SetToolTip(this.button_SetDefault, "Запустить процедуру автоматической настройки ");
      this.button_SetDefault.UseVisualStyleBackColor = false;
      this.button_SetDefault.Click += new System.EventHandler(this.button_SetDefault_Click);
      // 
      // dataGridView_System
      // 
      this.dataGridView_System.AllowUserToAddRows = false;
      this.dataGridView_System.AllowUserToDeleteRows = false;
      this.dataGridView_System.AllowUserToOrderColumns = true;
      this.dataGridView_System.AutoGenerateColumns = false;
      this.dataGridView_System.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridView_System.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.deviceIDDataGridViewTextBoxColumn,
            this.addressDataGridViewTextBoxColumn,
            this.programIDDataGridViewTextBoxColumn,
            this.volumeDataGridViewTextBoxColumn,
            this.timbreDataGridViewTextBoxColumn,
            this.stateDataGridViewTextBoxColumn,
            this.alarmDataGridViewTextBoxColumn,
            this.descriptionDataGridViewTextBoxColumn,
            this.modelDataGridViewTextBoxColumn,
            this.profileDataGridViewTextBoxColumn,
            this.subStateIndexDataGridViewTextBoxColumn,
            this.receiverDataGridViewTextBoxColumn,
            this.transmitterDataGridViewTextBoxColumn});
      this.dataGridView_System.DataSource = this.systemContentBindingSource;
      this.dataGridView_System.Location = new System.Drawing.Point(6, 94);
      this.dataGridView_System.Name = "dataGridView_System";
      this.dataGridView_System.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dataGridView_System.Size = new System.Drawing.Size(905, 407);
      this.dataGridView_System.TabIndex = 0;
      // 
      // deviceIDDataGridViewTextBoxColumn
      // 
      this.deviceIDDataGridViewTextBoxColumn.DataPropertyName = "DeviceID";
      this.deviceIDDataGridViewTextBoxColumn.HeaderText = "№";
      this.deviceIDDataGridViewTextBoxColumn.Name = "deviceIDDataGridViewTextBoxColumn";
      this.deviceIDDataGridViewTextBoxColumn.ReadOnly = true;
      this.deviceIDDataGridViewTextBoxColumn.ToolTipText = "Порядковый номер ТСЗИ";
      this.deviceIDDataGridViewTextBoxColumn.Width = 20;
      // 
      // addressDataGridViewTextBoxColumn
      // 
      this.addressDataGridViewTextBoxColumn.DataPropertyName = "Address";
      this.addressDataGridViewTextBoxColumn.HeaderText = "Адрес";
      this.addressDataGridViewTextBoxColumn.Name = "addressDataGridViewTextBoxColumn";
      this.addressDataGridViewTextBoxColumn.ReadOnly = true;
      this.addressDataGridViewTextBoxColumn.Width = 24;
      // 
      // programIDDataGridViewTextBoxColumn
      // 
      this.programIDDataGridViewTextBoxColumn.DataPropertyName = "ProgramID";
      dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
      dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Maroon;
      this.programIDDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
      this.programIDDataGridViewTextBoxColumn.HeaderText = "Идентификатор ТСЗИ";
      this.programIDDataGridViewTextBoxColumn.Name = "programIDDataGridViewTextBoxColumn";
      this.programIDDataGridViewTextBoxColumn.ReadOnly = true;
      this.programIDDataGridViewTextBoxColumn.ToolTipText = "Заводской код ТСЗИ";
      this.programIDDataGridViewTextBoxColumn.Width = 44;
      // 
      // volumeDataGridViewTextBoxColumn
      // 
      this.volumeDataGridViewTextBoxColumn.DataPropertyName = "Volume";
      this.volumeDataGridViewTextBoxColumn.HeaderText = "Интенсивность";
      this.volumeDataGridViewTextBoxColumn.Name = "volumeDataGridViewTextBoxColumn";
      this.volumeDataGridViewTextBoxColumn.ReadOnly = true;
      this.volumeDataGridViewTextBoxColumn.ToolTipText = "Индекс общей интенсивности шума";
      this.volumeDataGridViewTextBoxColumn.Visible = false;
      this.volumeDataGridViewTextBoxColumn.Width = 30;
      // 
      // timbreDataGridViewTextBoxColumn
      // 
      this.timbreDataGridViewTextBoxColumn.DataPropertyName = "Timbre";
      this.timbreDataGridViewTextBoxColumn.HeaderText = "Тембр";
      this.timbreDataGridViewTextBoxColumn.Name = "timbreDataGridViewTextBoxColumn";
      this.timbreDataGridViewTextBoxColumn.ReadOnly = true;
      this.timbreDataGridViewTextBoxColumn.ToolTipText = "Код октавных уровней шума";
      this.timbreDataGridViewTextBoxColumn.Visible = false;
      this.timbreDataGridViewTextBoxColumn.Width = 60;
      // 
      // stateDataGridViewTextBoxColumn
      // 
      this.stateDataGridViewTextBoxColumn.DataPropertyName = "State";
      this.stateDataGridViewTextBoxColumn.HeaderText = "Состояние";
      this.stateDataGridViewTextBoxColumn.Name = "stateDataGridViewTextBoxColumn";
      this.stateDataGridViewTextBoxColumn.ReadOnly = true;
      this.stateDataGridViewTextBoxColumn.ToolTipText = "Код состояния";
      this.stateDataGridViewTextBoxColumn.Visible = false;
      this.stateDataGridViewTextBoxColumn.Width = 30;
      // 
      // alarmDataGridViewTextBoxColumn
      // 
      this.alarmDataGridViewTextBoxColumn.DataPropertyName = "Alarm";
      this.alarmDataGridViewTextBoxColumn.HeaderText = "Неисправность";
      this.alarmDataGridViewTextBoxColumn.Name = "alarmDataGridViewTextBoxColumn";
      this.alarmDataGridViewTextBoxColumn.ReadOnly = true;
      this.alarmDataGridViewTextBoxColumn.ToolTipText = "Код неисправности";
      this.alarmDataGridViewTextBoxColumn.Visible = false;
      this.alarmDataGridViewTextBoxColumn.Width = 30;
      // 
      // descriptionDataGridViewTextBoxColumn
      // 
      this.descriptionDataGridViewTextBoxColumn.DataPropertyName = "Description";
      this.descriptionDataGridViewTextBoxColumn.HeaderText = "Описание настроек ТСЗИ";
      this.descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
      this.descriptionDataGridViewTextBoxColumn.ReadOnly = true;
      this.descriptionDataGridViewTextBoxColumn.Width = 760;
      // 
      // modelDataGridViewTextBoxColumn
      // 
      this.modelDataGridViewTextBoxColumn.DataPropertyName = "Model";
      this.modelDataGridViewTextBoxColumn.HeaderText = "Модель";
      this.modelDataGridViewTextBoxColumn.Name = "modelDataGridViewTextBoxColumn";
      this.modelDataGridViewTextBoxColumn.ReadOnly = true;
      this.modelDataGridViewTextBoxColumn.ToolTipText = "Код модели";
      this.modelDataGridViewTextBoxColumn.Visible = false;
      this.modelDataGridViewTextBoxColumn.Width = 40;
      // 
      // profileDataGridViewTextBoxColumn
      // 
      this.profileDataGridViewTextBoxColumn.DataPropertyName = "Profile";
      this.profileDataGridViewTextBoxColumn.HeaderText = "Num-1";
      this.profileDataGridViewTextBoxColumn.Name = "profileDataGridViewTextBoxColumn";
      this.profileDataGridViewTextBoxColumn.ReadOnly = true;
      this.profileDataGridViewTextBoxColumn.ToolTipText = "Индекс, на 1 меньше номера варианта настройки.";
      this.profileDataGridViewTextBoxColumn.Visible = false;
      this.profileDataGridViewTextBoxColumn.Width = 40;
      // 
      // subStateIndexDataGridViewTextBoxColumn
      // 
      this.subStateIndexDataGridViewTextBoxColumn.DataPropertyName = "SubStateIndex";
      this.subStateIndexDataGridViewTextBoxColumn.HeaderText = "SubStateIndex";
      this.subStateIndexDataGridViewTextBoxColumn.Name = "subStateIndexDataGridViewTextBoxColumn";
      this.subStateIndexDataGridViewTextBoxColumn.Visible = false;
      // 
      // receiverDataGridViewTextBoxColumn
      // 
      this.receiverDataGridViewTextBoxColumn.DataPropertyName = "Receiver";
      this.receiverDataGridViewTextBoxColumn.HeaderText = "Receiver";
      this.receiverDataGridViewTextBoxColumn.Name = "receiverDataGridViewTextBoxColumn";
      this.receiverDataGridViewTextBoxColumn.Visible = false;
      // 
      // transmitterDataGridViewTextBoxColumn
      // 
      this.transmitterDataGridViewTextBoxColumn.DataPropertyName = "Transmitter";
      this.transmitterDataGridViewTextBoxColumn.HeaderText = "Transmitter";
      this.transmitterDataGridViewTextBoxColumn.Name = "transmitterDataGridViewTextBoxColumn";
      this.transmitterDataGridViewTextBoxColumn.Visible = false;
      // 
      // systemContentBindingSource
      // 
      this.systemContentBindingSource.DataMember = "SystemContent";
      this.systemContentBindingSource.DataSource = this.pwrSrcDataSet;
      // 
      // pwrSrcDataSet
      // 
      this.pwrSrcDataSet.DataSetName = "PwrSrcDataSet";
      this.pwrSrcDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // tabPage_UpdateDeviceList
      // 
      this.tabPage_UpdateDeviceList.Controls.Add(this.dataGridViewDevList);
      this.tabPage_UpdateDeviceList.Controls.Add(this.labelStringCount);
      this.tabPage_UpdateDeviceList.Controls.Add(this.textBox_FileName);
      this.tabPage_UpdateDeviceList.Controls.Add(this.button_FindDU43);
      this.tabPage_UpdateDeviceList.Controls.Add(this.buttonOnOffWriting);
      this.tabPage_UpdateDeviceList.Controls.Add(this.buttonSaveList);
      this.tabPage_UpdateDeviceList.Controls.Add(this.buttonStrRead);
      this.tabPage_UpdateDeviceList.Controls.Add(this.textBoxStrReaded);
      this.tabPage_UpdateDeviceList.Location = new System.Drawing.Point(4, 25);
      this.tabPage_UpdateDeviceList.Name = "tabPage_UpdateDeviceList";
      this.tabPage_UpdateDeviceList.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage_UpdateDeviceList.Size = new System.Drawing.Size(914, 533);
      this.tabPage_UpdateDeviceList.TabIndex = 2;
      this.tabPage_UpdateDeviceList.Text = "=== Панель обновления списка УСТРОЙСТВ ===";
      this.tabPage_UpdateDeviceList.UseVisualStyleBackColor = true;
      // 
      // dataGridViewDevList
      // 
      this.dataGridViewDevList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridViewDevList.Location = new System.Drawing.Point(6, 80);
      this.dataGridViewDevList.Name = "dataGridViewDevList";
      this.dataGridViewDevList.Size = new System.Drawing.Size(902, 482);
      this.dataGridViewDevList.TabIndex = 4;
      // 
      // labelStringCount
      // 
      this.labelStringCount.AutoSize = true;
      this.labelStringCount.Location = new System.Drawing.Point(3, 38);
      this.labelStringCount.Name = "labelStringCount";
      this.labelStringCount.Size = new System.Drawing.Size(367, 13);
      this.labelStringCount.TabIndex = 3;
      this.labelStringCount.Text = "Число строк, код и, возможно, дополнительное имя списка устройств";
      this.toolTip_PS.SetToolTip(this.labelStringCount, "Число строк в списке устройств (две 16-ричные цифры),\r\nкод даты и времени (10 сим" +
        "волов) в формате\r\n(yyMMddHHmm)\r\nи, возможно, имя (до 20 символов),\r\nпрочитанные из" +
        " памяти пульта.");
      // 
      // textBox_FileName
      // 
      this.textBox_FileName.Location = new System.Drawing.Point(6, 54);
      this.textBox_FileName.Name = "textBox_FileName";
      this.textBox_FileName.Size = new System.Drawing.Size(146, 20);
      this.textBox_FileName.TabIndex = 2;
      this.toolTip_PS.SetToolTip(this.textBox_FileName, "Код сохраняемого в памяти пульта списка устройств\r\nв формате \r\nyyMMddHHmm\r\n(10 с" +
        "имволов)\r\nи, возможно, дополнительное имя (от 0 до 20 символов)");
      this.textBox_FileName.TextChanged += new System.EventHandler(this.textBox_FileName_TextChanged);
      // 
      // button_FindDU43
      // 
      this.button_FindDU43.Location = new System.Drawing.Point(300, 4);
      this.button_FindDU43.Name = "button_FindDU43";
      this.button_FindDU43.Size = new System.Drawing.Size(205, 29);
      this.button_FindDU43.TabIndex = 1;
      this.button_FindDU43.Text = "ДУ-4.3 (.4) подсоединён?";
      this.toolTip_PS.SetToolTip(this.button_FindDU43, "Проверить соединение с пультом.");
      this.button_FindDU43.UseVisualStyleBackColor = true;
      this.button_FindDU43.Click += new System.EventHandler(this.button_FindDU43_Click);
      // 
      // buttonOnOffWriting
      // 
      this.buttonOnOffWriting.Location = new System.Drawing.Point(182, 4);
      this.buttonOnOffWriting.Name = "buttonOnOffWriting";
      this.buttonOnOffWriting.Size = new System.Drawing.Size(82, 29);
      this.buttonOnOffWriting.TabIndex = 1;
      this.buttonOnOffWriting.Text = "Обновить";
      this.toolTip_PS.SetToolTip(this.buttonOnOffWriting, "Обновить список устройств\r\nв памяти пульта.");
      this.buttonOnOffWriting.UseVisualStyleBackColor = true;
      this.buttonOnOffWriting.Click += new System.EventHandler(this.buttonOnOffWriting_Click);
      // 
      // buttonSaveList
      // 
      this.buttonSaveList.Location = new System.Drawing.Point(94, 4);
      this.buttonSaveList.Name = "buttonSaveList";
      this.buttonSaveList.Size = new System.Drawing.Size(82, 29);
      this.buttonSaveList.TabIndex = 1;
      this.buttonSaveList.Text = "Сохранить";
      this.toolTip_PS.SetToolTip(this.buttonSaveList, "Сохранить список устройств\r\nв памяти программы");
      this.buttonSaveList.UseVisualStyleBackColor = true;
      this.buttonSaveList.Click += new System.EventHandler(this.buttonSaveList_Click);
      // 
      // buttonStrRead
      // 
      this.buttonStrRead.Location = new System.Drawing.Point(6, 4);
      this.buttonStrRead.Name = "buttonStrRead";
      this.buttonStrRead.Size = new System.Drawing.Size(82, 29);
      this.buttonStrRead.TabIndex = 1;
      this.buttonStrRead.Text = "Прочитать";
      this.toolTip_PS.SetToolTip(this.buttonStrRead, "Прочитать список устройств\r\nиз памяти пульта\r\n(контрольное чтение)");
      this.buttonStrRead.UseVisualStyleBackColor = true;
      this.buttonStrRead.Click += new System.EventHandler(this.buttonStrRead_Click);
      // 
      // textBoxStrReaded
      // 
      this.textBoxStrReaded.AcceptsReturn = true;
      this.textBoxStrReaded.AcceptsTab = true;
      this.textBoxStrReaded.Location = new System.Drawing.Point(535, 0);
      this.textBoxStrReaded.Multiline = true;
      this.textBoxStrReaded.Name = "textBoxStrReaded";
      this.textBoxStrReaded.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.textBoxStrReaded.Size = new System.Drawing.Size(373, 74);
      this.textBoxStrReaded.TabIndex = 0;
      // 
      // menuStrip_PS
      // 
      this.menuStrip_PS.Dock = System.Windows.Forms.DockStyle.None;
      this.menuStrip_PS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_Regimes,
            this.helpToolStripMenuItem});
      this.menuStrip_PS.Location = new System.Drawing.Point(0, 25);
      this.menuStrip_PS.Name = "menuStrip_PS";
      this.menuStrip_PS.Size = new System.Drawing.Size(89, 24);
      this.menuStrip_PS.TabIndex = 1;
      this.menuStrip_PS.Text = "menuStrip1";
      this.menuStrip_PS.Visible = false;
      // 
      // toolStripMenuItem_Regimes
      // 
      this.toolStripMenuItem_Regimes.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_Diagnostic,
            this.toolStripSeparator4});
      this.toolStripMenuItem_Regimes.Name = "toolStripMenuItem_Regimes";
      this.toolStripMenuItem_Regimes.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
      this.toolStripMenuItem_Regimes.Size = new System.Drawing.Size(57, 20);
      this.toolStripMenuItem_Regimes.Text = "&Файлы";
      this.toolStripMenuItem_Regimes.ToolTipText = "&Файлы состояния и режимы работы";
      // 
      // toolStripMenuItem_Diagnostic
      // 
      this.toolStripMenuItem_Diagnostic.Image = global::Kamerton.Properties.Resources.RefreshDocView;
      this.toolStripMenuItem_Diagnostic.ImageTransparentColor = System.Drawing.Color.Fuchsia;
      this.toolStripMenuItem_Diagnostic.Name = "toolStripMenuItem_Diagnostic";
      this.toolStripMenuItem_Diagnostic.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
      this.toolStripMenuItem_Diagnostic.Size = new System.Drawing.Size(340, 22);
      this.toolStripMenuItem_Diagnostic.Text = "О&бновить конфигурационный журнал ...";
      this.toolStripMenuItem_Diagnostic.Click += new System.EventHandler(this.toolStripButton_Diagnostic_Click);
      // 
      // toolStripSeparator4
      // 
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      this.toolStripSeparator4.Size = new System.Drawing.Size(337, 6);
      // 
      // helpToolStripMenuItem
      // 
      this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_Guide,
            this.toolStripSeparator7,
            this.aboutToolStripMenuItem});
      this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
      this.helpToolStripMenuItem.Size = new System.Drawing.Size(24, 20);
      this.helpToolStripMenuItem.Text = "&?";
      // 
      // toolStripMenuItem_Guide
      // 
      this.toolStripMenuItem_Guide.Name = "toolStripMenuItem_Guide";
      this.toolStripMenuItem_Guide.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F1)));
      this.toolStripMenuItem_Guide.Size = new System.Drawing.Size(299, 22);
      this.toolStripMenuItem_Guide.Text = "&Руководство по эксплуатации...";
      this.toolStripMenuItem_Guide.Click += new System.EventHandler(this.toolStripButton_Guide_Click);
      // 
      // toolStripSeparator7
      // 
      this.toolStripSeparator7.Name = "toolStripSeparator7";
      this.toolStripSeparator7.Size = new System.Drawing.Size(296, 6);
      // 
      // aboutToolStripMenuItem
      // 
      this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
      this.aboutToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
      this.aboutToolStripMenuItem.Size = new System.Drawing.Size(299, 22);
      this.aboutToolStripMenuItem.Text = "&О программе...";
      this.aboutToolStripMenuItem.ToolTipText = "Контактная информация";
      this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
      // 
      // toolTip_PS
      // 
      this.toolTip_PS.AutoPopDelay = 9000;
      this.toolTip_PS.ForeColor = System.Drawing.Color.DarkGreen;
      this.toolTip_PS.InitialDelay = 500;
      this.toolTip_PS.IsBalloon = true;
      this.toolTip_PS.ReshowDelay = 100;
      // 
      // Kamerton
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = global::Kamerton.Properties.Resources.FORBKGRN;
      this.ClientSize = new System.Drawing.Size(928, 618);
      this.Controls.Add(this.toolStripContainer_PS);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MainMenuStrip = this.menuStrip_PS;
      this.MaximizeBox = false;
      this.MinimumSize = new System.Drawing.Size(736, 479);
      this.Name = "Kamerton";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Соната-ИП3 (арт.30301)";
      this.TransparencyKey = System.Drawing.Color.Magenta;
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Kamerton_FormClosing);
      this.Load += new System.EventHandler(this.Kamerton_Load);
      this.toolStrip_PS.ResumeLayout(false);
      this.toolStrip_PS.PerformLayout();
      this.toolStripContainer_PS.BottomToolStripPanel.ResumeLayout(false);
      this.toolStripContainer_PS.BottomToolStripPanel.PerformLayout();
      this.toolStripContainer_PS.ContentPanel.ResumeLayout(false);
      this.toolStripContainer_PS.TopToolStripPanel.ResumeLayout(false);
      this.toolStripContainer_PS.TopToolStripPanel.PerformLayout();
      this.toolStripContainer_PS.ResumeLayout(false);
      this.toolStripContainer_PS.PerformLayout();
      this.statusStrip_PS.ResumeLayout(false);
      this.statusStrip_PS.PerformLayout();
      this.tabControl_PS.ResumeLayout(false);
      this.tabPage_Customize.ResumeLayout(false);
      this.tabPage_Customize.PerformLayout();
      this.groupBox_ControlCanalN2.ResumeLayout(false);
      this.groupBox_ControlCanalN2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Volume)).EndInit();
      this.groupBox_StateChange.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.trackBar_Timbre250)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TimbreR)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NewAddress)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OldAddress)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView_CustAddresses)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBar_Timbre8)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBar_Timbre4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBar_Timbre2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBar_Timbre1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBar_Timbre500)).EndInit();
      this.groupBox_Alarm.ResumeLayout(false);
      this.groupBox_Alarm.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Timbre250)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Timbre500)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Timbre1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Timbre2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Timbre4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Timbre8)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBar_Volume)).EndInit();
      this.groupBox_WinOpenning.ResumeLayout(false);
      this.groupBox_WinOpenning.PerformLayout();
      this.groupBoxCmdOn.ResumeLayout(false);
      this.groupBoxCmdOn.PerformLayout();
      this.groupBox_RS3.ResumeLayout(false);
      this.groupBox_RS3.PerformLayout();
      this.groupBox_Connector.ResumeLayout(false);
      this.groupBox_Connector.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Close)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Open)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MaxTimeWindowClosing)).EndInit();
      this.groupBoxCmdOff.ResumeLayout(false);
      this.groupBoxCmdOff.PerformLayout();
      this.tabPage_Complex.ResumeLayout(false);
      this.tabPage_Complex.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView_System)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.systemContentBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrSrcDataSet)).EndInit();
      this.tabPage_UpdateDeviceList.ResumeLayout(false);
      this.tabPage_UpdateDeviceList.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDevList)).EndInit();
      this.menuStrip_PS.ResumeLayout(false);
      this.menuStrip_PS.PerformLayout();
      this.ResumeLayout(false);

    }

    private System.Windows.Forms.ToolStrip toolStrip_PS;
    private System.Windows.Forms.MenuStrip menuStrip_PS;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Regimes;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Diagnostic;
    private System.Windows.Forms.ToolStripButton toolStripButton_ShowHideToggle;
    private System.Windows.Forms.ToolStripButton toolStripButton_Diagnostic;
    private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Guide;
    private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
    private System.Windows.Forms.ToolStripContainer toolStripContainer_PS;
    private System.Windows.Forms.StatusStrip statusStrip_PS;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_AddressBusyCount;
    private System.Windows.Forms.TabControl tabControl_PS;
    private System.Windows.Forms.TabPage tabPage_Customize;
    private System.Windows.Forms.TabPage tabPage_Complex;
    private System.Windows.Forms.BindingSource systemContentBindingSource;
    /// <summary>
    /// Rows come from its SystemContent table through systemContentBindingSource.
    /// dataGridView_System does not generate columns, so each column finds its data by
    /// DataPropertyName. Renaming a table column leaves the matching grid column empty without any
    /// error.
    /// </summary>
    internal PwrSrcDataSet pwrSrcDataSet;
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.DataGridView dataGridView_System;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_WorkRegime;
    private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar_Loading;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_MultyRowMess;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Message;
    private System.Windows.Forms.Button button_SetDefault;
    private System.Windows.Forms.Button button_TimeRes;
    private System.Windows.Forms.Button button_AddressDispersing;
    private System.Windows.Forms.TextBox textBox_TimeRes;
    private System.Windows.Forms.Button button_SaveFullTable;
    private System.Windows.Forms.Button button_ConnectionJournal;
    private System.Windows.Forms.TabPage tabPage_UpdateDeviceList;
    private System.Windows.Forms.Button buttonStrRead;
    private System.Windows.Forms.TextBox textBoxStrReaded;
    private System.Windows.Forms.Button buttonSaveList;
    private System.Windows.Forms.Button buttonOnOffWriting;
    private System.Windows.Forms.Button button_FindDU43;
    private System.Windows.Forms.TextBox textBox_FileName;
    private System.Windows.Forms.Label labelStringCount;
    private System.Windows.Forms.ToolStripButton helpToolStripButton;
    private System.Windows.Forms.GroupBox groupBox_ControlCanalN2;
    private System.Windows.Forms.Button button_UpDateControlState;
    private System.Windows.Forms.RadioButton radioButton_Off;
    private System.Windows.Forms.RadioButton radioButton_On;
    private System.Windows.Forms.ToolStripButton toolStripButton_IP3Set;
    private System.Windows.Forms.ToolStripButton toolStripButton_AllStop;
    private System.Windows.Forms.ToolStripButton toolStripButton_AllStart;
    private System.Windows.Forms.ToolStripButton toolStripButton_ShowEthernet;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
    /// <summary>
    /// Both channel buttons start checked and hidden, and they share one CheckedChanged handler, so
    /// the handler has to tell them apart by sender.
    /// </summary>
    private System.Windows.Forms.ToolStripButton toolStripButton_Chanel1;
    private System.Windows.Forms.ToolStripButton toolStripButton_Chanel2;
    private System.Windows.Forms.ToolStripButton toolStripButton_NnStop;
    private System.Windows.Forms.ToolStripButton toolStripButton_NnStart;
    /// <summary>
    /// Holds 16 entries. A zero-based index into this list is one less than the preset number,
    /// which matches the hidden Profile column ("Num-1").
    /// </summary>
    private System.Windows.Forms.ToolStripComboBox toolStripComboBox_ProfileNum;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripButton toolStripButton_Guide;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
    private System.Windows.Forms.ToolTip toolTip_PS;
    private System.Windows.Forms.Label label_Address;
    private System.Windows.Forms.Label label_VolumeTitle;
    private System.Windows.Forms.Label label_Saving;
    /// <summary>
    /// Shown in hexadecimal with a range of 0..9, the same range as trackBar_Volume, so either
    /// control can hold any value the other takes.
    /// </summary>
    private System.Windows.Forms.NumericUpDown numericUpDown_Volume;
    private System.Windows.Forms.Button buttonCalibrate;
    private System.Windows.Forms.Label label_AV4L_N1_N2;
    private System.Windows.Forms.Label label_IP4OutVoltage;
    private System.Windows.Forms.GroupBox groupBox_StateChange;
    private System.Windows.Forms.Button button_NnStop;
    private System.Windows.Forms.Button button_NnStart;
    private System.Windows.Forms.TrackBar trackBar_Timbre250;
    /// <summary>
    /// The octave level boxes and their track bars all use a range of 0..7. numericUpDown_TimbreR
    /// and the six octave boxes share numericUpDown_TimbreX_ValueChanged.
    /// </summary>
    private System.Windows.Forms.NumericUpDown numericUpDown_Timbre250;
    private System.Windows.Forms.Label label_Timbre8;
    private System.Windows.Forms.Label label_Timbre4;
    private System.Windows.Forms.Label label_Timbre2;
    private System.Windows.Forms.Label label_Timbre1;
    private System.Windows.Forms.Label label_Timbre500;
    private System.Windows.Forms.Label label_Timbre250;
    private System.Windows.Forms.Label label_Description;
    private System.Windows.Forms.NumericUpDown numericUpDown_TimbreR;
    private System.Windows.Forms.TextBox textBox_State;
    private System.Windows.Forms.Button button_Volume;
    private System.Windows.Forms.Button button_ChangeAddress;
    private System.Windows.Forms.Button button_Randomize;
    private System.Windows.Forms.Label label_ModelTitle;
    private System.Windows.Forms.Label label_ForFastSelectNewAddress;
    private System.Windows.Forms.Label label_DeviceClass;
    private System.Windows.Forms.Label label_Model;
    /// <summary>
    /// Shown in hexadecimal with a range of 1..255 and a starting value of 2. The warning label's
    /// "90...9F" is in this hex display, which is 144..159 in decimal.
    /// </summary>
    private System.Windows.Forms.NumericUpDown numericUpDown_NewAddress;
    /// <summary>
    /// Read-only, with the same hexadecimal 1..255 range as numericUpDown_NewAddress.
    /// </summary>
    private System.Windows.Forms.NumericUpDown numericUpDown_OldAddress;
    private System.Windows.Forms.Label label_ClassTitle;
    private System.Windows.Forms.Label label_CurrentAddress;
    private System.Windows.Forms.Label label_NoSameAddress;
    private System.Windows.Forms.Label label_NoUse90_99;
    private System.Windows.Forms.DataGridView dataGridView_CustAddresses;
    private System.Windows.Forms.DataGridViewTextBoxColumn deviceIDDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn addressDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn programIDDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn volumeDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn timbreDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn stateDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn alarmDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn modelDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn profileDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn subStateIndexDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn receiverDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn transmitterDataGridViewTextBoxColumn;
    private System.Windows.Forms.Label label_Separator1;
    private System.Windows.Forms.Label label_InWindow;
    private System.Windows.Forms.TextBox textBox_Alarm;
    private System.Windows.Forms.Label label_StateTitle;
    private System.Windows.Forms.TrackBar trackBar_Timbre8;
    private System.Windows.Forms.Label label_TitleCustomize;
    private System.Windows.Forms.TrackBar trackBar_Timbre4;
    private System.Windows.Forms.TrackBar trackBar_Timbre2;
    private System.Windows.Forms.TrackBar trackBar_Timbre1;
    private System.Windows.Forms.TrackBar trackBar_Timbre500;
    private System.Windows.Forms.GroupBox groupBox_Alarm;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label1Chan;
    private System.Windows.Forms.CheckBox checkBox4;
    private System.Windows.Forms.CheckBox checkBox2;
    /// <summary>
    /// checkBox1, checkBox2 and checkBox3 all raise checkBox1_Click. Only checkBox4 has its own
    /// handler.
    /// </summary>
    private System.Windows.Forms.CheckBox checkBox1;
    private System.Windows.Forms.CheckBox checkBox3;
    private System.Windows.Forms.NumericUpDown numericUpDown_Timbre500;
    private System.Windows.Forms.NumericUpDown numericUpDown_Timbre1;
    private System.Windows.Forms.NumericUpDown numericUpDown_Timbre2;
    private System.Windows.Forms.NumericUpDown numericUpDown_Timbre4;
    private System.Windows.Forms.NumericUpDown numericUpDown_Timbre8;
    private System.Windows.Forms.TrackBar trackBar_Volume;
    private System.Windows.Forms.GroupBox groupBox_WinOpenning;
    private System.Windows.Forms.RadioButton radioButton_WinOff;
    private System.Windows.Forms.RadioButton radioButton_WinOn;
    private System.Windows.Forms.GroupBox groupBoxCmdOn;
    private System.Windows.Forms.CheckBox checkBoxOn2;
    private System.Windows.Forms.CheckBox checkBoxOn1;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label_TimbreTitle;
    private System.Windows.Forms.GroupBox groupBox_RS3;
    private System.Windows.Forms.RadioButton radioButton_RS3Off;
    private System.Windows.Forms.RadioButton radioButton_RS3On;
    private System.Windows.Forms.GroupBox groupBox_Connector;
    private System.Windows.Forms.RadioButton radioButton_Disconnect;
    private System.Windows.Forms.RadioButton radioButton_Connect;
    private System.Windows.Forms.PictureBox pictureBox_Close;
    private System.Windows.Forms.PictureBox pictureBox_Open;
    private System.Windows.Forms.TextBox textBox_WinState;
    private System.Windows.Forms.Label label_MaxTimeWindowClosing;
    /// <summary>
    /// Range 15..240. The step of 15 applies only to the arrows. A typed value such as 20 is
    /// accepted as long as it is within range.
    /// </summary>
    private System.Windows.Forms.NumericUpDown numericUpDown_MaxTimeWindowClosing;
    private System.Windows.Forms.GroupBox groupBoxCmdOff;
    private System.Windows.Forms.CheckBox checkBoxOff2;
    private System.Windows.Forms.CheckBox checkBoxOff1;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.DataGridView dataGridViewDevList;
  }
}

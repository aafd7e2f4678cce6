using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Kamerton
{
    public partial class ConnectionJournalForm : Form
    {
        private System.ComponentModel.IContainer components;

        private BindingSource connectionJournalDataTableBindingSource;
        private ConnectionJournalDataSet connectionJournalDataSet;
        internal DataGridView dataGridView_ConnJour;
        private DataGridViewTextBoxColumn yearDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn monthDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dayDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn hourDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn minuteDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn articleDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn serialDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fullDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn activeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn N;
        private Button button_SaveConnectionJournal;

        // Освобождение всех используемых ресурсов.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        // Требуемый метод для поддержки конструктора — не изменяйте 
        // содержимое этого метода с помощью редактора кода.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataGridView_ConnJour = new System.Windows.Forms.DataGridView();
            this.yearDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.monthDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dayDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hourDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.minuteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.articleDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.serialDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fullDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.activeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.connectionJournalDataTableBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.connectionJournalDataSet = new ConnectionJournalDataSet();
            this.button_SaveConnectionJournal = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ConnJour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.connectionJournalDataTableBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.connectionJournalDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView_ConnJour
            // 
            this.dataGridView_ConnJour.AllowUserToAddRows = false;
            this.dataGridView_ConnJour.AllowUserToDeleteRows = false;
            this.dataGridView_ConnJour.AllowUserToOrderColumns = true;
            this.dataGridView_ConnJour.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView_ConnJour.AutoGenerateColumns = false;
            this.dataGridView_ConnJour.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_ConnJour.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.yearDataGridViewTextBoxColumn,
            this.monthDataGridViewTextBoxColumn,
            this.dayDataGridViewTextBoxColumn,
            this.hourDataGridViewTextBoxColumn,
            this.minuteDataGridViewTextBoxColumn,
            this.articleDataGridViewTextBoxColumn,
            this.serialDataGridViewTextBoxColumn,
            this.fullDataGridViewTextBoxColumn,
            this.activeDataGridViewTextBoxColumn,
            this.N});
            this.dataGridView_ConnJour.DataSource = this.connectionJournalDataTableBindingSource;
            this.dataGridView_ConnJour.Location = new System.Drawing.Point(13, 40);
            this.dataGridView_ConnJour.Name = "dataGridView_ConnJour";
            this.dataGridView_ConnJour.ReadOnly = true;
            this.dataGridView_ConnJour.Size = new System.Drawing.Size(1082, 293);
            this.dataGridView_ConnJour.TabIndex = 0;
            // 
            // yearDataGridViewTextBoxColumn
            // 
            this.yearDataGridViewTextBoxColumn.DataPropertyName = "Year";
            this.yearDataGridViewTextBoxColumn.HeaderText = "Год";
            this.yearDataGridViewTextBoxColumn.Name = "yearDataGridViewTextBoxColumn";
            this.yearDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // monthDataGridViewTextBoxColumn
            // 
            this.monthDataGridViewTextBoxColumn.DataPropertyName = "Month";
            this.monthDataGridViewTextBoxColumn.HeaderText = "Месяц";
            this.monthDataGridViewTextBoxColumn.Name = "monthDataGridViewTextBoxColumn";
            this.monthDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // dayDataGridViewTextBoxColumn
            // 
            this.dayDataGridViewTextBoxColumn.DataPropertyName = "Day";
            this.dayDataGridViewTextBoxColumn.HeaderText = "День";
            this.dayDataGridViewTextBoxColumn.Name = "dayDataGridViewTextBoxColumn";
            this.dayDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // hourDataGridViewTextBoxColumn
            // 
            this.hourDataGridViewTextBoxColumn.DataPropertyName = "Hour";
            this.hourDataGridViewTextBoxColumn.HeaderText = "Час";
            this.hourDataGridViewTextBoxColumn.Name = "hourDataGridViewTextBoxColumn";
            this.hourDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // minuteDataGridViewTextBoxColumn
            // 
            this.minuteDataGridViewTextBoxColumn.DataPropertyName = "Minute";
            this.minuteDataGridViewTextBoxColumn.HeaderText = "Минута";
            this.minuteDataGridViewTextBoxColumn.Name = "minuteDataGridViewTextBoxColumn";
            this.minuteDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // articleDataGridViewTextBoxColumn
            // 
            this.articleDataGridViewTextBoxColumn.DataPropertyName = "Article";
            this.articleDataGridViewTextBoxColumn.HeaderText = "Артикул";
            this.articleDataGridViewTextBoxColumn.Name = "articleDataGridViewTextBoxColumn";
            this.articleDataGridViewTextBoxColumn.ReadOnly = true;
            this.articleDataGridViewTextBoxColumn.ToolTipText = "Код управляющего устройства.";
            // 
            // serialDataGridViewTextBoxColumn
            // 
            this.serialDataGridViewTextBoxColumn.DataPropertyName = "Serial";
            this.serialDataGridViewTextBoxColumn.HeaderText = "Серийный №";
            this.serialDataGridViewTextBoxColumn.Name = "serialDataGridViewTextBoxColumn";
            this.serialDataGridViewTextBoxColumn.ReadOnly = true;
            this.serialDataGridViewTextBoxColumn.ToolTipText = "Серийный № управляющего устройства.";
            // 
            // fullDataGridViewTextBoxColumn
            // 
            this.fullDataGridViewTextBoxColumn.DataPropertyName = "Full";
            this.fullDataGridViewTextBoxColumn.HeaderText = "Полное (час)";
            this.fullDataGridViewTextBoxColumn.Name = "fullDataGridViewTextBoxColumn";
            this.fullDataGridViewTextBoxColumn.ReadOnly = true;
            this.fullDataGridViewTextBoxColumn.ToolTipText = "Полное время наработки изделия.";
            // 
            // activeDataGridViewTextBoxColumn
            // 
            this.activeDataGridViewTextBoxColumn.DataPropertyName = "Active";
            this.activeDataGridViewTextBoxColumn.HeaderText = "Активное (час)";
            this.activeDataGridViewTextBoxColumn.Name = "activeDataGridViewTextBoxColumn";
            this.activeDataGridViewTextBoxColumn.ReadOnly = true;
            this.activeDataGridViewTextBoxColumn.ToolTipText = "Активное время наработки изделия.";
            this.activeDataGridViewTextBoxColumn.Width = 110;
            //
            // N
            // 
            this.N.DataPropertyName = "N";
            this.N.HeaderText = "N";
            this.N.Name = "N";
            this.N.ReadOnly = true;
            this.N.ToolTipText = "Порядковый № строки журнала.";
            // 
            // connectionJournalDataTableBindingSource
            // 
            this.connectionJournalDataTableBindingSource.DataMember = "ConnectionJournalDataTable";
            this.connectionJournalDataTableBindingSource.DataSource = this.connectionJournalDataSet;
            // 
            // connectionJournalDataSet
            // 
            this.connectionJournalDataSet.DataSetName = "ConnectionJournalDataSet";
            this.connectionJournalDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // button_SaveConnectionJournal
            // 
            this.button_SaveConnectionJournal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button_SaveConnectionJournal.Location = new System.Drawing.Point(13, 5);
            this.button_SaveConnectionJournal.Name = "button_SaveConnectionJournal";
            this.button_SaveConnectionJournal.Size = new System.Drawing.Size(268, 30);
            this.button_SaveConnectionJournal.TabIndex = 1;
            this.button_SaveConnectionJournal.Text = "Сохранить журнал подключений";
            this.button_SaveConnectionJournal.UseVisualStyleBackColor = true;
            this.button_SaveConnectionJournal.Click += new System.EventHandler(this.button_SaveConnectionJournal_Click);
            // 
            // ConnectionJournalForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1107, 345);
            this.Controls.Add(this.button_SaveConnectionJournal);
            this.Controls.Add(this.dataGridView_ConnJour);
            this.Name = "ConnectionJournalForm";
            this.Text = "Журнал подключений устройств управления";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ConnJour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.connectionJournalDataTableBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.connectionJournalDataSet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

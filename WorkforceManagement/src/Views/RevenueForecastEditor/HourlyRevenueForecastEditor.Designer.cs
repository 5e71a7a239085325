namespace WorkforceManagement.Views.RevenueForecastEditor
{
    partial class HourlyRevenueForecastEditor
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.txtHourlyAdjustedAmount = new System.Windows.Forms.TextBox();
            this.rdbHourlyAdjustPercent = new System.Windows.Forms.RadioButton();
            this.chkHourlyAdjustForecast = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cmbDerivedFrom = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dtpHourlyChosenWeek = new System.Windows.Forms.DateTimePicker();
            this.rdbHourlyLastYearAverage = new System.Windows.Forms.RadioButton();
            this.rdbHourlyLastMonthAverage = new System.Windows.Forms.RadioButton();
            this.rdbHourlyYearToDateAverage = new System.Windows.Forms.RadioButton();
            this.rdbHourlyChosenWeek = new System.Windows.Forms.RadioButton();
            this.rdbHourlyLastYearSameWeek = new System.Windows.Forms.RadioButton();
            this.rdbHourlyLastMonthSameWeek = new System.Windows.Forms.RadioButton();
            this.rdbHourlyLastWeek = new System.Windows.Forms.RadioButton();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.txtHourlyAdjustedAmount);
            this.groupBox5.Controls.Add(this.rdbHourlyAdjustPercent);
            this.groupBox5.Controls.Add(this.chkHourlyAdjustForecast);
            this.groupBox5.Location = new System.Drawing.Point(7, 195);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(435, 85);
            this.groupBox5.TabIndex = 10;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Forecast Adjustment";
            // 
            // txtHourlyAdjustedAmount
            // 
            this.txtHourlyAdjustedAmount.Enabled = false;
            this.txtHourlyAdjustedAmount.Location = new System.Drawing.Point(26, 52);
            this.txtHourlyAdjustedAmount.Name = "txtHourlyAdjustedAmount";
            this.txtHourlyAdjustedAmount.Size = new System.Drawing.Size(100, 20);
            this.txtHourlyAdjustedAmount.TabIndex = 10;
            this.txtHourlyAdjustedAmount.TextChanged += new System.EventHandler(this.txtHourlyAdjustedAmount_TextChanged);
            // 
            // rdbHourlyAdjustPercent
            // 
            this.rdbHourlyAdjustPercent.AutoSize = true;
            this.rdbHourlyAdjustPercent.Checked = true;
            this.rdbHourlyAdjustPercent.Enabled = false;
            this.rdbHourlyAdjustPercent.Location = new System.Drawing.Point(132, 53);
            this.rdbHourlyAdjustPercent.Name = "rdbHourlyAdjustPercent";
            this.rdbHourlyAdjustPercent.Size = new System.Drawing.Size(33, 17);
            this.rdbHourlyAdjustPercent.TabIndex = 2;
            this.rdbHourlyAdjustPercent.TabStop = true;
            this.rdbHourlyAdjustPercent.Text = "%";
            this.rdbHourlyAdjustPercent.UseVisualStyleBackColor = true;
            // 
            // chkHourlyAdjustForecast
            // 
            this.chkHourlyAdjustForecast.AutoSize = true;
            this.chkHourlyAdjustForecast.Location = new System.Drawing.Point(15, 29);
            this.chkHourlyAdjustForecast.Name = "chkHourlyAdjustForecast";
            this.chkHourlyAdjustForecast.Size = new System.Drawing.Size(223, 17);
            this.chkHourlyAdjustForecast.TabIndex = 0;
            this.chkHourlyAdjustForecast.Text = "Adjust the forecasted revenue amount by:";
            this.chkHourlyAdjustForecast.UseVisualStyleBackColor = true;
            this.chkHourlyAdjustForecast.CheckedChanged += new System.EventHandler(this.chkHourlyAdjustForecast_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cmbDerivedFrom);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.dtpHourlyChosenWeek);
            this.groupBox4.Controls.Add(this.rdbHourlyLastYearAverage);
            this.groupBox4.Controls.Add(this.rdbHourlyLastMonthAverage);
            this.groupBox4.Controls.Add(this.rdbHourlyYearToDateAverage);
            this.groupBox4.Controls.Add(this.rdbHourlyChosenWeek);
            this.groupBox4.Controls.Add(this.rdbHourlyLastYearSameWeek);
            this.groupBox4.Controls.Add(this.rdbHourlyLastMonthSameWeek);
            this.groupBox4.Controls.Add(this.rdbHourlyLastWeek);
            this.groupBox4.Location = new System.Drawing.Point(9, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(434, 189);
            this.groupBox4.TabIndex = 9;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Forecast Options";
            // 
            // cmbDerivedFrom
            // 
            this.cmbDerivedFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDerivedFrom.FormattingEnabled = true;
            this.cmbDerivedFrom.Items.AddRange(new object[] {
            "Forecasted revenue figures for the period",
            "Actual revenue figures for the period"});
            this.cmbDerivedFrom.Location = new System.Drawing.Point(112, 144);
            this.cmbDerivedFrom.Name = "cmbDerivedFrom";
            this.cmbDerivedFrom.Size = new System.Drawing.Size(261, 21);
            this.cmbDerivedFrom.TabIndex = 12;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(33, 147);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Derived from:";
            // 
            // dtpHourlyChosenWeek
            // 
            this.dtpHourlyChosenWeek.Enabled = false;
            this.dtpHourlyChosenWeek.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHourlyChosenWeek.Location = new System.Drawing.Point(36, 111);
            this.dtpHourlyChosenWeek.Name = "dtpHourlyChosenWeek";
            this.dtpHourlyChosenWeek.Size = new System.Drawing.Size(96, 20);
            this.dtpHourlyChosenWeek.TabIndex = 8;
            this.dtpHourlyChosenWeek.ValueChanged += new System.EventHandler(this.dtpHourlyChosenWeek_ValueChanged);
            // 
            // rdbHourlyLastYearAverage
            // 
            this.rdbHourlyLastYearAverage.AutoSize = true;
            this.rdbHourlyLastYearAverage.Location = new System.Drawing.Point(219, 65);
            this.rdbHourlyLastYearAverage.Name = "rdbHourlyLastYearAverage";
            this.rdbHourlyLastYearAverage.Size = new System.Drawing.Size(113, 17);
            this.rdbHourlyLastYearAverage.TabIndex = 6;
            this.rdbHourlyLastYearAverage.TabStop = true;
            this.rdbHourlyLastYearAverage.Text = "Last year, average";
            this.rdbHourlyLastYearAverage.UseVisualStyleBackColor = true;
            // 
            // rdbHourlyLastMonthAverage
            // 
            this.rdbHourlyLastMonthAverage.AutoSize = true;
            this.rdbHourlyLastMonthAverage.Location = new System.Drawing.Point(219, 42);
            this.rdbHourlyLastMonthAverage.Name = "rdbHourlyLastMonthAverage";
            this.rdbHourlyLastMonthAverage.Size = new System.Drawing.Size(122, 17);
            this.rdbHourlyLastMonthAverage.TabIndex = 5;
            this.rdbHourlyLastMonthAverage.TabStop = true;
            this.rdbHourlyLastMonthAverage.Text = "Last month, average";
            this.rdbHourlyLastMonthAverage.UseVisualStyleBackColor = true;
            // 
            // rdbHourlyYearToDateAverage
            // 
            this.rdbHourlyYearToDateAverage.AutoSize = true;
            this.rdbHourlyYearToDateAverage.Location = new System.Drawing.Point(219, 19);
            this.rdbHourlyYearToDateAverage.Name = "rdbHourlyYearToDateAverage";
            this.rdbHourlyYearToDateAverage.Size = new System.Drawing.Size(149, 17);
            this.rdbHourlyYearToDateAverage.TabIndex = 4;
            this.rdbHourlyYearToDateAverage.TabStop = true;
            this.rdbHourlyYearToDateAverage.Text = "This year to date, average";
            this.rdbHourlyYearToDateAverage.UseVisualStyleBackColor = true;
            // 
            // rdbHourlyChosenWeek
            // 
            this.rdbHourlyChosenWeek.AutoSize = true;
            this.rdbHourlyChosenWeek.Location = new System.Drawing.Point(16, 88);
            this.rdbHourlyChosenWeek.Name = "rdbHourlyChosenWeek";
            this.rdbHourlyChosenWeek.Size = new System.Drawing.Size(118, 17);
            this.rdbHourlyChosenWeek.TabIndex = 3;
            this.rdbHourlyChosenWeek.TabStop = true;
            this.rdbHourlyChosenWeek.Text = "This chosen week";
            this.rdbHourlyChosenWeek.UseVisualStyleBackColor = true;
            this.rdbHourlyChosenWeek.CheckedChanged += new System.EventHandler(this.rdbHourlyChosenWeek_CheckedChanged);
            // 
            // rdbHourlyLastYearSameWeek
            // 
            this.rdbHourlyLastYearSameWeek.AutoSize = true;
            this.rdbHourlyLastYearSameWeek.Location = new System.Drawing.Point(16, 65);
            this.rdbHourlyLastYearSameWeek.Name = "rdbHourlyLastYearSameWeek";
            this.rdbHourlyLastYearSameWeek.Size = new System.Drawing.Size(128, 17);
            this.rdbHourlyLastYearSameWeek.TabIndex = 2;
            this.rdbHourlyLastYearSameWeek.TabStop = true;
            this.rdbHourlyLastYearSameWeek.Text = "Last year, same week";
            this.rdbHourlyLastYearSameWeek.UseVisualStyleBackColor = true;
            // 
            // rdbHourlyLastMonthSameWeek
            // 
            this.rdbHourlyLastMonthSameWeek.AutoSize = true;
            this.rdbHourlyLastMonthSameWeek.Location = new System.Drawing.Point(16, 42);
            this.rdbHourlyLastMonthSameWeek.Name = "rdbHourlyLastMonthSameWeek";
            this.rdbHourlyLastMonthSameWeek.Size = new System.Drawing.Size(137, 17);
            this.rdbHourlyLastMonthSameWeek.TabIndex = 1;
            this.rdbHourlyLastMonthSameWeek.TabStop = true;
            this.rdbHourlyLastMonthSameWeek.Text = "Last month, same week";
            this.rdbHourlyLastMonthSameWeek.UseVisualStyleBackColor = true;
            // 
            // rdbHourlyLastWeek
            // 
            this.rdbHourlyLastWeek.AutoSize = true;
            this.rdbHourlyLastWeek.Location = new System.Drawing.Point(16, 19);
            this.rdbHourlyLastWeek.Name = "rdbHourlyLastWeek";
            this.rdbHourlyLastWeek.Size = new System.Drawing.Size(77, 17);
            this.rdbHourlyLastWeek.TabIndex = 0;
            this.rdbHourlyLastWeek.TabStop = true;
            this.rdbHourlyLastWeek.Text = "Last Week";
            this.rdbHourlyLastWeek.UseVisualStyleBackColor = true;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // HourlyRevenueForecastEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Name = "HourlyRevenueForecastEditor";
            this.Size = new System.Drawing.Size(458, 290);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox txtHourlyAdjustedAmount;
        private System.Windows.Forms.RadioButton rdbHourlyAdjustPercent;
        private System.Windows.Forms.CheckBox chkHourlyAdjustForecast;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ComboBox cmbDerivedFrom;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker dtpHourlyChosenWeek;
        private System.Windows.Forms.RadioButton rdbHourlyLastYearAverage;
        private System.Windows.Forms.RadioButton rdbHourlyLastMonthAverage;
        private System.Windows.Forms.RadioButton rdbHourlyYearToDateAverage;
        private System.Windows.Forms.RadioButton rdbHourlyChosenWeek;
        private System.Windows.Forms.RadioButton rdbHourlyLastYearSameWeek;
        private System.Windows.Forms.RadioButton rdbHourlyLastMonthSameWeek;
        private System.Windows.Forms.RadioButton rdbHourlyLastWeek;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}

namespace Workforce.Reports.EmployeePay
{
	partial class EmployeePayLocReport
	{
        #region ActiveReports Designer generated code
        private DataDynamics.ActiveReports.PageHeader pageHeader = null;
        private DataDynamics.ActiveReports.Detail detail = null;
        private DataDynamics.ActiveReports.PageFooter pageFooter = null;
        private DataDynamics.ActiveReports.Label label1;
        private DataDynamics.ActiveReports.Label lblRptTitle;
        private DataDynamics.ActiveReports.Line line1;
        private DataDynamics.ActiveReports.GroupHeader groupHeader1;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.Label label2;
        private DataDynamics.ActiveReports.Label label3;
        private DataDynamics.ActiveReports.Label label4;
        private DataDynamics.ActiveReports.Label label5;
        private DataDynamics.ActiveReports.Label label6;
        private DataDynamics.ActiveReports.Label label7;
        private DataDynamics.ActiveReports.Line line2;
        private DataDynamics.ActiveReports.GroupHeader grpAllHeader;
        private DataDynamics.ActiveReports.GroupFooter grpAllFooter;
        private DataDynamics.ActiveReports.GroupHeader grpSortDateHeader;
        private DataDynamics.ActiveReports.GroupFooter grpSortDateFooter;
        private DataDynamics.ActiveReports.GroupHeader grpDepartmentHeader;
        private DataDynamics.ActiveReports.GroupFooter grpDepartmentFooter;
        private DataDynamics.ActiveReports.GroupHeader grpLocationHeader;
        private DataDynamics.ActiveReports.GroupFooter grpLocationFooter;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox fldDepartment;
        private DataDynamics.ActiveReports.TextBox fldName;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox fldArea;
        private DataDynamics.ActiveReports.TextBox fldWageRate;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox flddrate;
        private DataDynamics.ActiveReports.TextBox flddamount;
        private DataDynamics.ActiveReports.TextBox fldworktype;
        private DataDynamics.ActiveReports.TextBox fldIsSuperGuarantee;
        private DataDynamics.ActiveReports.Label label9;
        private DataDynamics.ActiveReports.TextBox fldDeparttotal;
        private DataDynamics.ActiveReports.TextBox fldDepartDesc;
        private DataDynamics.ActiveReports.Label label8;
        private DataDynamics.ActiveReports.TextBox fldtamount;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.Line line3;
        private DataDynamics.ActiveReports.Label lblAsAt;
        private DataDynamics.ActiveReports.Label lblPage;
        private DataDynamics.ActiveReports.TextBox txtPage;
        private DataDynamics.ActiveReports.Picture picStatusFinalised;
        private DataDynamics.ActiveReports.Picture picStatusUnfinalised;

		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmployeePayLocReport));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.picStatusUnfinalised = new DataDynamics.ActiveReports.Picture();
            this.picStatusFinalised = new DataDynamics.ActiveReports.Picture();
            this.label1 = new DataDynamics.ActiveReports.Label();
            this.lblRptTitle = new DataDynamics.ActiveReports.Label();
            this.line1 = new DataDynamics.ActiveReports.Line();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.fldArea = new DataDynamics.ActiveReports.TextBox();
            this.fldWageRate = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.flddrate = new DataDynamics.ActiveReports.TextBox();
            this.flddamount = new DataDynamics.ActiveReports.TextBox();
            this.fldworktype = new DataDynamics.ActiveReports.TextBox();
            this.fldIsSuperGuarantee = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.line3 = new DataDynamics.ActiveReports.Line();
            this.lblAsAt = new DataDynamics.ActiveReports.Label();
            this.lblPage = new DataDynamics.ActiveReports.Label();
            this.txtPage = new DataDynamics.ActiveReports.TextBox();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.label2 = new DataDynamics.ActiveReports.Label();
            this.label3 = new DataDynamics.ActiveReports.Label();
            this.label4 = new DataDynamics.ActiveReports.Label();
            this.label5 = new DataDynamics.ActiveReports.Label();
            this.label6 = new DataDynamics.ActiveReports.Label();
            this.label7 = new DataDynamics.ActiveReports.Label();
            this.line2 = new DataDynamics.ActiveReports.Line();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.grpAllHeader = new DataDynamics.ActiveReports.GroupHeader();
            this.grpAllFooter = new DataDynamics.ActiveReports.GroupFooter();
            this.label9 = new DataDynamics.ActiveReports.Label();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.grpSortDateHeader = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.grpSortDateFooter = new DataDynamics.ActiveReports.GroupFooter();
            this.grpDepartmentHeader = new DataDynamics.ActiveReports.GroupHeader();
            this.fldDepartment = new DataDynamics.ActiveReports.TextBox();
            this.grpDepartmentFooter = new DataDynamics.ActiveReports.GroupFooter();
            this.fldDeparttotal = new DataDynamics.ActiveReports.TextBox();
            this.fldDepartDesc = new DataDynamics.ActiveReports.TextBox();
            this.label8 = new DataDynamics.ActiveReports.Label();
            this.grpLocationHeader = new DataDynamics.ActiveReports.GroupHeader();
            this.fldName = new DataDynamics.ActiveReports.TextBox();
            this.grpLocationFooter = new DataDynamics.ActiveReports.GroupFooter();
            this.fldtamount = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.picStatusUnfinalised)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStatusFinalised)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRptTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldWageRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flddrate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flddamount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldworktype)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldIsSuperGuarantee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAsAt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldDepartment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldDeparttotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldDepartDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldtamount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.picStatusUnfinalised,
            this.picStatusFinalised,
            this.label1,
            this.lblRptTitle,
            this.line1});
            this.pageHeader.Height = 1.395833F;
            this.pageHeader.Name = "pageHeader";
            // 
            // picStatusUnfinalised
            // 
            this.picStatusUnfinalised.Height = 0.4374999F;
            this.picStatusUnfinalised.HyperLink = null;
            this.picStatusUnfinalised.ImageData = ((System.IO.Stream)(resources.GetObject("picStatusUnfinalised.ImageData")));
            this.picStatusUnfinalised.Left = 0.2893701F;
            this.picStatusUnfinalised.Name = "picStatusUnfinalised";
            this.picStatusUnfinalised.Top = 0.7814961F;
            this.picStatusUnfinalised.Visible = false;
            this.picStatusUnfinalised.Width = 6.669685F;
            // 
            // picStatusFinalised
            // 
            this.picStatusFinalised.Height = 0.4375F;
            this.picStatusFinalised.HyperLink = null;
            this.picStatusFinalised.ImageData = ((System.IO.Stream)(resources.GetObject("picStatusFinalised.ImageData")));
            this.picStatusFinalised.Left = 0.2894907F;
            this.picStatusFinalised.Name = "picStatusFinalised";
            this.picStatusFinalised.Top = 0.7814961F;
            this.picStatusFinalised.Visible = false;
            this.picStatusFinalised.Width = 6.669685F;
            // 
            // label1
            // 
            this.label1.Height = 0.761F;
            this.label1.HyperLink = null;
            this.label1.Left = 0.113F;
            this.label1.Name = "label1";
            this.label1.Style = "font-family: Tahoma; font-size: 9.75pt; font-weight: bold; ddo-char-set: 0";
            this.label1.Text = "text";
            this.label1.Top = 0.458F;
            this.label1.Width = 5.677F;
            // 
            // lblRptTitle
            // 
            this.lblRptTitle.Height = 0.3125F;
            this.lblRptTitle.HyperLink = null;
            this.lblRptTitle.Left = 0F;
            this.lblRptTitle.Name = "lblRptTitle";
            this.lblRptTitle.Style = "font-family: Tahoma; font-size: 18pt; font-weight: bold; ddo-char-set: 0";
            this.lblRptTitle.Text = "Employee Pay";
            this.lblRptTitle.Top = 0F;
            this.lblRptTitle.Width = 5.041F;
            // 
            // line1
            // 
            this.line1.Height = 0.003999949F;
            this.line1.Left = 0.076F;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 1.271F;
            this.line1.Width = 6.958F;
            this.line1.X1 = 0.076F;
            this.line1.X2 = 7.034F;
            this.line1.Y1 = 1.275F;
            this.line1.Y2 = 1.271F;
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox4,
            this.fldArea,
            this.fldWageRate,
            this.textBox7,
            this.flddrate,
            this.flddamount,
            this.fldworktype,
            this.fldIsSuperGuarantee});
            this.detail.Height = 0.18125F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // textBox4
            // 
            this.textBox4.DataField = "SortDate";
            this.textBox4.Height = 0.2F;
            this.textBox4.Left = 0.07599998F;
            this.textBox4.Name = "textBox4";
            this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
            this.textBox4.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.textBox4.Text = "textBox4";
            this.textBox4.Top = 0F;
            this.textBox4.Width = 0.9850001F;
            // 
            // fldArea
            // 
            this.fldArea.DataField = "fullname";
            this.fldArea.Height = 0.2F;
            this.fldArea.Left = 1.061F;
            this.fldArea.Name = "fldArea";
            this.fldArea.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.fldArea.Text = "textBox4";
            this.fldArea.Top = 0F;
            this.fldArea.Width = 1.896F;
            // 
            // fldWageRate
            // 
            this.fldWageRate.DataField = "description";
            this.fldWageRate.Height = 0.2F;
            this.fldWageRate.Left = 2.957F;
            this.fldWageRate.Name = "fldWageRate";
            this.fldWageRate.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.fldWageRate.Text = "textBox4";
            this.fldWageRate.Top = 0F;
            this.fldWageRate.Width = 2.323F;
            // 
            // textBox7
            // 
            this.textBox7.DataField = "payitemunits";
            this.textBox7.Height = 0.2F;
            this.textBox7.Left = 5.28F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.textBox7.Text = "textBox4";
            this.textBox7.Top = 0F;
            this.textBox7.Width = 0.7180002F;
            // 
            // flddrate
            // 
            this.flddrate.DataField = "payitemrate";
            this.flddrate.Height = 0.2F;
            this.flddrate.Left = 5.998F;
            this.flddrate.Name = "flddrate";
            this.flddrate.OutputFormat = resources.GetString("flddrate.OutputFormat");
            this.flddrate.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.flddrate.Text = "textBox4";
            this.flddrate.Top = 0F;
            this.flddrate.Width = 0.6160003F;
            // 
            // flddamount
            // 
            this.flddamount.DataField = "payitemamount";
            this.flddamount.Height = 0.2F;
            this.flddamount.Left = 6.614F;
            this.flddamount.Name = "flddamount";
            this.flddamount.OutputFormat = resources.GetString("flddamount.OutputFormat");
            this.flddamount.Style = "font-family: Tahoma; font-size: 8.25pt; text-align: right; ddo-char-set: 0";
            this.flddamount.Text = "textBox4";
            this.flddamount.Top = 0F;
            this.flddamount.Width = 0.594F;
            // 
            // fldworktype
            // 
            this.fldworktype.DataField = "worktypeid";
            this.fldworktype.Height = 0.2F;
            this.fldworktype.Left = 0.957F;
            this.fldworktype.Name = "fldworktype";
            this.fldworktype.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.fldworktype.Text = "textBox4";
            this.fldworktype.Top = 0F;
            this.fldworktype.Visible = false;
            this.fldworktype.Width = 0.698F;
            // 
            // fldIsSuperGuarantee
            // 
            this.fldIsSuperGuarantee.DataField = "IsSuperGuarantee";
            this.fldIsSuperGuarantee.Height = 0.2F;
            this.fldIsSuperGuarantee.Left = 4.531F;
            this.fldIsSuperGuarantee.Name = "fldIsSuperGuarantee";
            this.fldIsSuperGuarantee.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.fldIsSuperGuarantee.Text = "IsSuper";
            this.fldIsSuperGuarantee.Top = 0F;
            this.fldIsSuperGuarantee.Visible = false;
            this.fldIsSuperGuarantee.Width = 0.5100002F;
            // 
            // pageFooter
            // 
            this.pageFooter.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.line3,
            this.lblAsAt,
            this.lblPage,
            this.txtPage});
            this.pageFooter.Height = 0.3333333F;
            this.pageFooter.Name = "pageFooter";
            this.pageFooter.Format += new System.EventHandler(this.pageFooter_Format);
            // 
            // line3
            // 
            this.line3.Height = 0.001000077F;
            this.line3.Left = 0F;
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.Top = 0F;
            this.line3.Width = 6.958F;
            this.line3.X1 = 0F;
            this.line3.X2 = 6.958F;
            this.line3.Y1 = 0F;
            this.line3.Y2 = 0.001000077F;
            // 
            // lblAsAt
            // 
            this.lblAsAt.Height = 0.1875F;
            this.lblAsAt.HyperLink = null;
            this.lblAsAt.Left = 0.112992F;
            this.lblAsAt.Name = "lblAsAt";
            this.lblAsAt.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
            this.lblAsAt.Text = "As at";
            this.lblAsAt.Top = 0.053F;
            this.lblAsAt.Width = 6.098819F;
            // 
            // lblPage
            // 
            this.lblPage.Height = 0.1875F;
            this.lblPage.HyperLink = null;
            this.lblPage.Left = 6.212F;
            this.lblPage.Name = "lblPage";
            this.lblPage.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
            this.lblPage.Text = "Page";
            this.lblPage.Top = 0.053F;
            this.lblPage.Width = 0.375F;
            // 
            // txtPage
            // 
            this.txtPage.DataField = "total";
            this.txtPage.Height = 0.1875F;
            this.txtPage.Left = 6.587F;
            this.txtPage.Name = "txtPage";
            this.txtPage.Style = "font-size: 8.25pt; white-space: nowrap; ddo-char-set: 0";
            this.txtPage.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtPage.SummaryType = DataDynamics.ActiveReports.SummaryType.PageCount;
            this.txtPage.Text = "pageNo";
            this.txtPage.Top = 0.053F;
            this.txtPage.Width = 0.5625F;
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label2,
            this.label3,
            this.label4,
            this.label5,
            this.label6,
            this.label7,
            this.line2});
            this.groupHeader1.Height = 0.2708333F;
            this.groupHeader1.Name = "groupHeader1";
            // 
            // label2
            // 
            this.label2.Height = 0.2F;
            this.label2.HyperLink = null;
            this.label2.Left = 0F;
            this.label2.Name = "label2";
            this.label2.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
            this.label2.Text = "Date";
            this.label2.Top = 0F;
            this.label2.Width = 1.061F;
            // 
            // label3
            // 
            this.label3.Height = 0.2F;
            this.label3.HyperLink = null;
            this.label3.Left = 1.061F;
            this.label3.Name = "label3";
            this.label3.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
            this.label3.Text = "Employee";
            this.label3.Top = 0F;
            this.label3.Width = 1.896F;
            // 
            // label4
            // 
            this.label4.Height = 0.2F;
            this.label4.HyperLink = null;
            this.label4.Left = 2.957F;
            this.label4.Name = "label4";
            this.label4.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
            this.label4.Text = "Description";
            this.label4.Top = 0F;
            this.label4.Width = 2.323F;
            // 
            // label5
            // 
            this.label5.Height = 0.2F;
            this.label5.HyperLink = null;
            this.label5.Left = 5.280002F;
            this.label5.Name = "label5";
            this.label5.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
            this.label5.Text = "Hours";
            this.label5.Top = 0F;
            this.label5.Width = 0.6669998F;
            // 
            // label6
            // 
            this.label6.Height = 0.2F;
            this.label6.HyperLink = null;
            this.label6.Left = 5.947001F;
            this.label6.Name = "label6";
            this.label6.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
            this.label6.Text = "Rate";
            this.label6.Top = 0F;
            this.label6.Width = 0.6669998F;
            // 
            // label7
            // 
            this.label7.Height = 0.2F;
            this.label7.HyperLink = null;
            this.label7.Left = 6.614F;
            this.label7.Name = "label7";
            this.label7.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
            this.label7.Text = "Amount";
            this.label7.Top = 0F;
            this.label7.Width = 0.6669998F;
            // 
            // line2
            // 
            this.line2.Height = 0F;
            this.line2.Left = 0F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0.25F;
            this.line2.Width = 7.208F;
            this.line2.X1 = 0F;
            this.line2.X2 = 7.208F;
            this.line2.Y1 = 0.25F;
            this.line2.Y2 = 0.25F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Height = 0F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // grpAllHeader
            // 
            this.grpAllHeader.Height = 0F;
            this.grpAllHeader.Name = "grpAllHeader";
            // 
            // grpAllFooter
            // 
            this.grpAllFooter.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label9,
            this.textBox9});
            this.grpAllFooter.Height = 0.2189167F;
            this.grpAllFooter.Name = "grpAllFooter";
            // 
            // label9
            // 
            this.label9.Height = 0.1979167F;
            this.label9.HyperLink = null;
            this.label9.Left = 5.42F;
            this.label9.Name = "label9";
            this.label9.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
            this.label9.Text = "Grand Total:";
            this.label9.Top = 0F;
            this.label9.Width = 0.7920003F;
            // 
            // textBox9
            // 
            this.textBox9.DataField = "payitemamount";
            this.textBox9.Height = 0.2F;
            this.textBox9.Left = 6.499F;
            this.textBox9.Name = "textBox9";
            this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
            this.textBox9.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: right; ddo-" +
                "char-set: 0";
            this.textBox9.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox9.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox9.Text = "GT";
            this.textBox9.Top = 0F;
            this.textBox9.Width = 0.7089996F;
            // 
            // grpSortDateHeader
            // 
            this.grpSortDateHeader.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox1});
            this.grpSortDateHeader.Height = 0.2395833F;
            this.grpSortDateHeader.Name = "grpSortDateHeader";
            this.grpSortDateHeader.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.DataField = "SortDate";
            this.textBox1.Height = 0.2F;
            this.textBox1.Left = 0.7820001F;
            this.textBox1.Name = "textBox1";
            this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
            this.textBox1.Style = "font-family: Tahoma; font-size: 12pt; font-weight: bold; ddo-char-set: 0";
            this.textBox1.Text = "textBox1";
            this.textBox1.Top = 0F;
            this.textBox1.Width = 2.531F;
            // 
            // grpSortDateFooter
            // 
            this.grpSortDateFooter.Height = 0F;
            this.grpSortDateFooter.Name = "grpSortDateFooter";
            this.grpSortDateFooter.Visible = false;
            // 
            // grpDepartmentHeader
            // 
            this.grpDepartmentHeader.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.fldDepartment});
            this.grpDepartmentHeader.DataField = "Department";
            this.grpDepartmentHeader.Height = 0.2291667F;
            this.grpDepartmentHeader.Name = "grpDepartmentHeader";
            // 
            // fldDepartment
            // 
            this.fldDepartment.DataField = "Department";
            this.fldDepartment.Height = 0.2F;
            this.fldDepartment.Left = 0.426F;
            this.fldDepartment.Name = "fldDepartment";
            this.fldDepartment.Style = "font-family: Tahoma; font-size: 12pt; font-weight: bold; ddo-char-set: 0";
            this.fldDepartment.Text = "textBox1";
            this.fldDepartment.Top = 0F;
            this.fldDepartment.Width = 2.531F;
            // 
            // grpDepartmentFooter
            // 
            this.grpDepartmentFooter.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.fldDeparttotal,
            this.fldDepartDesc,
            this.label8});
            this.grpDepartmentFooter.Height = 0.2229166F;
            this.grpDepartmentFooter.Name = "grpDepartmentFooter";
            // 
            // fldDeparttotal
            // 
            this.fldDeparttotal.DataField = "payitemamount";
            this.fldDeparttotal.Height = 0.2F;
            this.fldDeparttotal.Left = 6.406F;
            this.fldDeparttotal.Name = "fldDeparttotal";
            this.fldDeparttotal.OutputFormat = resources.GetString("fldDeparttotal.OutputFormat");
            this.fldDeparttotal.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: right; tex" +
                "t-decoration: underline; ddo-char-set: 0";
            this.fldDeparttotal.SummaryGroup = "grpDepartmentHeader";
            this.fldDeparttotal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.fldDeparttotal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.fldDeparttotal.Text = "textBox4";
            this.fldDeparttotal.Top = 0F;
            this.fldDeparttotal.Width = 0.8019996F;
            // 
            // fldDepartDesc
            // 
            this.fldDepartDesc.DataField = "Department";
            this.fldDepartDesc.Height = 0.2F;
            this.fldDepartDesc.Left = 5.28F;
            this.fldDepartDesc.Name = "fldDepartDesc";
            this.fldDepartDesc.OutputFormat = resources.GetString("fldDepartDesc.OutputFormat");
            this.fldDepartDesc.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
                "char-set: 0";
            this.fldDepartDesc.SummaryGroup = "grpLocationHeader";
            this.fldDepartDesc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.fldDepartDesc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.fldDepartDesc.Text = "textBox4";
            this.fldDepartDesc.Top = 0F;
            this.fldDepartDesc.Width = 1F;
            // 
            // label8
            // 
            this.label8.Height = 0.1979167F;
            this.label8.HyperLink = null;
            this.label8.Left = 4.384F;
            this.label8.Name = "label8";
            this.label8.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
            this.label8.Text = "Total For:";
            this.label8.Top = 0F;
            this.label8.Width = 0.6570001F;
            // 
            // grpLocationHeader
            // 
            this.grpLocationHeader.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.fldName});
            this.grpLocationHeader.DataField = "areadescription";
            this.grpLocationHeader.Height = 0.21875F;
            this.grpLocationHeader.Name = "grpLocationHeader";
            // 
            // fldName
            // 
            this.fldName.DataField = "areadescription";
            this.fldName.Height = 0.2F;
            this.fldName.Left = 0.113F;
            this.fldName.Name = "fldName";
            this.fldName.Style = "font-family: Tahoma; font-size: 12pt; font-weight: bold; ddo-char-set: 0";
            this.fldName.Text = "textBox1";
            this.fldName.Top = 0F;
            this.fldName.Width = 2.531F;
            // 
            // grpLocationFooter
            // 
            this.grpLocationFooter.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.fldtamount});
            this.grpLocationFooter.Height = 0.25F;
            this.grpLocationFooter.Name = "grpLocationFooter";
            // 
            // fldtamount
            // 
            this.fldtamount.DataField = "payitemamount";
            this.fldtamount.Height = 0.2F;
            this.fldtamount.Left = 6.406F;
            this.fldtamount.Name = "fldtamount";
            this.fldtamount.OutputFormat = resources.GetString("fldtamount.OutputFormat");
            this.fldtamount.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: right; tex" +
                "t-decoration: underline; ddo-char-set: 0";
            this.fldtamount.SummaryGroup = "grpLocationHeader";
            this.fldtamount.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.fldtamount.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.fldtamount.Text = "textBox4";
            this.fldtamount.Top = 0F;
            this.fldtamount.Width = 0.8019996F;
            // 
            // EmployeePayLocReport
            // 
            this.MasterReport = false;
            this.PageSettings.Margins.Left = 0.5F;
            this.PageSettings.Margins.Right = 0.5F;
            this.PageSettings.Margins.Top = 0.8F;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.248667F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.grpAllHeader);
            this.Sections.Add(this.grpSortDateHeader);
            this.Sections.Add(this.grpDepartmentHeader);
            this.Sections.Add(this.grpLocationHeader);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.grpLocationFooter);
            this.Sections.Add(this.grpDepartmentFooter);
            this.Sections.Add(this.grpSortDateFooter);
            this.Sections.Add(this.grpAllFooter);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal" +
                        "; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style:" +
                        " italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.EmployeePayLocReport_ReportStart);
            this.PageStart += new System.EventHandler(this.EmployeePayLocReport_PageStart);
            this.NoData += new System.EventHandler(this.EmployeePayLocReport_NoData);
            ((System.ComponentModel.ISupportInitialize)(this.picStatusUnfinalised)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStatusFinalised)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRptTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldWageRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flddrate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flddamount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldworktype)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldIsSuperGuarantee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAsAt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldDepartment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldDeparttotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldDepartDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldtamount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

    }
}

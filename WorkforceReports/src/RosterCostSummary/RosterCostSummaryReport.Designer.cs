namespace Workforce.Reports.RosterCostSummary
{
	partial class RosterCostSummaryReport
	{
		private DataDynamics.ActiveReports.PageHeader pageHeader;
		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.PageFooter pageFooter;
		private DataDynamics.ActiveReports.Label label1;
		private DataDynamics.ActiveReports.Label lblRptTitle;
		private DataDynamics.ActiveReports.Line line1;
		private DataDynamics.ActiveReports.Label lblArea;
		private DataDynamics.ActiveReports.Label lblRevenue;
		private DataDynamics.ActiveReports.Label lblWages;
		private DataDynamics.ActiveReports.Label lblWageCost;
		private DataDynamics.ActiveReports.Label lbltarget;
		private DataDynamics.ActiveReports.GroupHeader siteHeader;
		private DataDynamics.ActiveReports.GroupFooter siteFooter;
		private DataDynamics.ActiveReports.GroupHeader deptHeader;
		private DataDynamics.ActiveReports.GroupFooter deptFooter;
		private DataDynamics.ActiveReports.GroupHeader areaHeader;
		private DataDynamics.ActiveReports.GroupFooter areaFooter;
		private DataDynamics.ActiveReports.Line line3;
		private DataDynamics.ActiveReports.Label lblAsAt;
		private DataDynamics.ActiveReports.Label lblPage;
		private DataDynamics.ActiveReports.TextBox txtPage;
		private DataDynamics.ActiveReports.TextBox textBox1;
		private DataDynamics.ActiveReports.Label label2;
		private DataDynamics.ActiveReports.TextBox textBox2;
		private DataDynamics.ActiveReports.Label label3;
		private DataDynamics.ActiveReports.TextBox textBox3;
		private DataDynamics.ActiveReports.Label label4;
		private DataDynamics.ActiveReports.Label label5;
		private DataDynamics.ActiveReports.Label label6;
		private DataDynamics.ActiveReports.Label label7;
		private DataDynamics.ActiveReports.TextBox revActual;
		private DataDynamics.ActiveReports.TextBox revFCast;
		private DataDynamics.ActiveReports.TextBox revUO;
		private DataDynamics.ActiveReports.TextBox wageActual;
		private DataDynamics.ActiveReports.TextBox wageFCast;
		private DataDynamics.ActiveReports.TextBox wageUO;
		private DataDynamics.ActiveReports.TextBox wageCostActual;
		private DataDynamics.ActiveReports.TextBox wageCostFCast;
		private DataDynamics.ActiveReports.TextBox wageCostUO;
		private DataDynamics.ActiveReports.TextBox target;
		private DataDynamics.ActiveReports.TextBox siteRevActual;
		private DataDynamics.ActiveReports.TextBox siteRevFCast;
		private DataDynamics.ActiveReports.TextBox siteRevUO;
		private DataDynamics.ActiveReports.TextBox siteWageActual;
		private DataDynamics.ActiveReports.TextBox siteWageFCast;
		private DataDynamics.ActiveReports.TextBox siteWageUO;
		private DataDynamics.ActiveReports.TextBox siteWageCostActual;
		private DataDynamics.ActiveReports.TextBox siteWageCostFCast;
		private DataDynamics.ActiveReports.TextBox siteWageCostUO;
		private DataDynamics.ActiveReports.TextBox siteTarget;
		private DataDynamics.ActiveReports.TextBox deptRevActual;
		private DataDynamics.ActiveReports.TextBox deptRevFCast;
		private DataDynamics.ActiveReports.TextBox deptRevUO;
		private DataDynamics.ActiveReports.TextBox deptWageActual;
		private DataDynamics.ActiveReports.TextBox deptWageFCast;
		private DataDynamics.ActiveReports.TextBox deptWageUO;
		private DataDynamics.ActiveReports.TextBox deptWageCostActual;
		private DataDynamics.ActiveReports.TextBox deptWageCostFCast;
		private DataDynamics.ActiveReports.TextBox deptWageCostUO;
		private DataDynamics.ActiveReports.TextBox deptTarget;
		private DataDynamics.ActiveReports.TextBox textBox4;
		private DataDynamics.ActiveReports.Label label8;
		private DataDynamics.ActiveReports.TextBox textBox5;
		private DataDynamics.ActiveReports.Label label9;
		private DataDynamics.ActiveReports.Label label13;
		private DataDynamics.ActiveReports.Label label14;
		private DataDynamics.ActiveReports.Label label15;
		private DataDynamics.ActiveReports.Label label10;
		private DataDynamics.ActiveReports.Label label11;
		private DataDynamics.ActiveReports.Label label12;
		private DataDynamics.ActiveReports.Label label16;
		private DataDynamics.ActiveReports.TextBox wageIncCostActual;
		private DataDynamics.ActiveReports.TextBox wageIncCostFCast;
		private DataDynamics.ActiveReports.TextBox wageIncCostUO;
		private DataDynamics.ActiveReports.TextBox deptWageIncCostActual;
		private DataDynamics.ActiveReports.TextBox deptWageIncCostFCast;
		private DataDynamics.ActiveReports.TextBox deptWageIncCostUO;
		private DataDynamics.ActiveReports.TextBox siteWageIncCostActual;
		private DataDynamics.ActiveReports.TextBox siteWageIncCostFCast;
		private DataDynamics.ActiveReports.TextBox siteWageIncCostUO;

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		#region ActiveReport Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RosterCostSummaryReport));
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.label1 = new DataDynamics.ActiveReports.Label();
			this.lblRptTitle = new DataDynamics.ActiveReports.Label();
			this.line1 = new DataDynamics.ActiveReports.Line();
			this.lblArea = new DataDynamics.ActiveReports.Label();
			this.lblRevenue = new DataDynamics.ActiveReports.Label();
			this.lblWages = new DataDynamics.ActiveReports.Label();
			this.lblWageCost = new DataDynamics.ActiveReports.Label();
			this.lbltarget = new DataDynamics.ActiveReports.Label();
			this.label16 = new DataDynamics.ActiveReports.Label();
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.label5 = new DataDynamics.ActiveReports.Label();
			this.label6 = new DataDynamics.ActiveReports.Label();
			this.label7 = new DataDynamics.ActiveReports.Label();
			this.revActual = new DataDynamics.ActiveReports.TextBox();
			this.revFCast = new DataDynamics.ActiveReports.TextBox();
			this.revUO = new DataDynamics.ActiveReports.TextBox();
			this.wageActual = new DataDynamics.ActiveReports.TextBox();
			this.wageFCast = new DataDynamics.ActiveReports.TextBox();
			this.wageUO = new DataDynamics.ActiveReports.TextBox();
			this.wageCostActual = new DataDynamics.ActiveReports.TextBox();
			this.wageCostFCast = new DataDynamics.ActiveReports.TextBox();
			this.wageCostUO = new DataDynamics.ActiveReports.TextBox();
			this.target = new DataDynamics.ActiveReports.TextBox();
			this.wageIncCostActual = new DataDynamics.ActiveReports.TextBox();
			this.wageIncCostFCast = new DataDynamics.ActiveReports.TextBox();
			this.wageIncCostUO = new DataDynamics.ActiveReports.TextBox();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.line3 = new DataDynamics.ActiveReports.Line();
			this.lblAsAt = new DataDynamics.ActiveReports.Label();
			this.lblPage = new DataDynamics.ActiveReports.Label();
			this.txtPage = new DataDynamics.ActiveReports.TextBox();
			this.siteHeader = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.label2 = new DataDynamics.ActiveReports.Label();
			this.siteFooter = new DataDynamics.ActiveReports.GroupFooter();
			this.siteRevActual = new DataDynamics.ActiveReports.TextBox();
			this.siteRevFCast = new DataDynamics.ActiveReports.TextBox();
			this.siteRevUO = new DataDynamics.ActiveReports.TextBox();
			this.siteWageActual = new DataDynamics.ActiveReports.TextBox();
			this.siteWageFCast = new DataDynamics.ActiveReports.TextBox();
			this.siteWageUO = new DataDynamics.ActiveReports.TextBox();
			this.siteWageCostActual = new DataDynamics.ActiveReports.TextBox();
			this.siteWageCostFCast = new DataDynamics.ActiveReports.TextBox();
			this.siteWageCostUO = new DataDynamics.ActiveReports.TextBox();
			this.siteTarget = new DataDynamics.ActiveReports.TextBox();
			this.textBox4 = new DataDynamics.ActiveReports.TextBox();
			this.label8 = new DataDynamics.ActiveReports.Label();
			this.label13 = new DataDynamics.ActiveReports.Label();
			this.label14 = new DataDynamics.ActiveReports.Label();
			this.label15 = new DataDynamics.ActiveReports.Label();
			this.siteWageIncCostActual = new DataDynamics.ActiveReports.TextBox();
			this.siteWageIncCostFCast = new DataDynamics.ActiveReports.TextBox();
			this.siteWageIncCostUO = new DataDynamics.ActiveReports.TextBox();
			this.deptHeader = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.label3 = new DataDynamics.ActiveReports.Label();
			this.deptFooter = new DataDynamics.ActiveReports.GroupFooter();
			this.deptRevActual = new DataDynamics.ActiveReports.TextBox();
			this.deptRevFCast = new DataDynamics.ActiveReports.TextBox();
			this.deptRevUO = new DataDynamics.ActiveReports.TextBox();
			this.deptWageActual = new DataDynamics.ActiveReports.TextBox();
			this.deptWageFCast = new DataDynamics.ActiveReports.TextBox();
			this.deptWageUO = new DataDynamics.ActiveReports.TextBox();
			this.deptWageCostActual = new DataDynamics.ActiveReports.TextBox();
			this.deptWageCostFCast = new DataDynamics.ActiveReports.TextBox();
			this.deptWageCostUO = new DataDynamics.ActiveReports.TextBox();
			this.deptTarget = new DataDynamics.ActiveReports.TextBox();
			this.textBox5 = new DataDynamics.ActiveReports.TextBox();
			this.label9 = new DataDynamics.ActiveReports.Label();
			this.label10 = new DataDynamics.ActiveReports.Label();
			this.label11 = new DataDynamics.ActiveReports.Label();
			this.label12 = new DataDynamics.ActiveReports.Label();
			this.deptWageIncCostActual = new DataDynamics.ActiveReports.TextBox();
			this.deptWageIncCostFCast = new DataDynamics.ActiveReports.TextBox();
			this.deptWageIncCostUO = new DataDynamics.ActiveReports.TextBox();
			this.areaHeader = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox3 = new DataDynamics.ActiveReports.TextBox();
			this.label4 = new DataDynamics.ActiveReports.Label();
			this.areaFooter = new DataDynamics.ActiveReports.GroupFooter();
			((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblRptTitle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblArea)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblRevenue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblWages)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblWageCost)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lbltarget)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.revActual)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.revFCast)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.revUO)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.wageActual)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.wageFCast)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.wageUO)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.wageCostActual)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.wageCostFCast)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.wageCostUO)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.target)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.wageIncCostActual)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.wageIncCostFCast)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.wageIncCostUO)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAsAt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.siteRevActual)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.siteRevFCast)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.siteRevUO)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.siteWageActual)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.siteWageFCast)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.siteWageUO)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.siteWageCostActual)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.siteWageCostFCast)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.siteWageCostUO)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.siteTarget)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.siteWageIncCostActual)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.siteWageIncCostFCast)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.siteWageIncCostUO)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.deptRevActual)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.deptRevFCast)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.deptRevUO)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.deptWageActual)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.deptWageFCast)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.deptWageUO)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.deptWageCostActual)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.deptWageCostFCast)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.deptWageCostUO)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.deptTarget)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.deptWageIncCostActual)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.deptWageIncCostFCast)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.deptWageIncCostUO)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// pageHeader
			// 
			this.pageHeader.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label1,
            this.lblRptTitle,
            this.line1,
            this.lblArea,
            this.lblRevenue,
            this.lblWages,
            this.lblWageCost,
            this.lbltarget,
            this.label16});
			this.pageHeader.Height = 1.179333F;
			this.pageHeader.Name = "pageHeader";
			// 
			// label1
			// 
			this.label1.Height = 0.551F;
			this.label1.HyperLink = null;
			this.label1.Left = 0.058F;
			this.label1.Name = "label1";
			this.label1.Style = "font-family: Tahoma; font-size: 9.75pt; font-weight: bold; ddo-char-set: 0";
			this.label1.Text = "text";
			this.label1.Top = 0.312F;
			this.label1.Width = 5.677F;
			// 
			// lblRptTitle
			// 
			this.lblRptTitle.Height = 0.3125F;
			this.lblRptTitle.HyperLink = null;
			this.lblRptTitle.Left = 0.03699999F;
			this.lblRptTitle.Name = "lblRptTitle";
			this.lblRptTitle.Style = "font-family: Tahoma; font-size: 18pt; font-weight: bold; ddo-char-set: 0";
			this.lblRptTitle.Text = "Roster Cost Summary";
			this.lblRptTitle.Top = 0F;
			this.lblRptTitle.Width = 5.041F;
			// 
			// line1
			// 
			this.line1.Height = 0.001999855F;
			this.line1.Left = 0.037F;
			this.line1.LineWeight = 1F;
			this.line1.Name = "line1";
			this.line1.Top = 0.8610001F;
			this.line1.Width = 7.228F;
			this.line1.X1 = 0.037F;
			this.line1.X2 = 7.265F;
			this.line1.Y1 = 0.8610001F;
			this.line1.Y2 = 0.863F;
			// 
			// lblArea
			// 
			this.lblArea.Height = 0.2F;
			this.lblArea.HyperLink = null;
			this.lblArea.Left = 0F;
			this.lblArea.Name = "lblArea";
			this.lblArea.Style = "font-family: Tahoma; font-size: 9.75pt; font-weight: bold; ddo-char-set: 0";
			this.lblArea.Text = "Area";
			this.lblArea.Top = 0.915F;
			this.lblArea.Width = 2.073F;
			// 
			// lblRevenue
			// 
			this.lblRevenue.Height = 0.2F;
			this.lblRevenue.HyperLink = null;
			this.lblRevenue.Left = 2.073F;
			this.lblRevenue.Name = "lblRevenue";
			this.lblRevenue.Style = "font-family: Tahoma; font-size: 9.75pt; font-weight: bold; ddo-char-set: 0";
			this.lblRevenue.Text = "Revenue";
			this.lblRevenue.Top = 0.915F;
			this.lblRevenue.Width = 1.074F;
			// 
			// lblWages
			// 
			this.lblWages.Height = 0.2F;
			this.lblWages.HyperLink = null;
			this.lblWages.Left = 3.147F;
			this.lblWages.Name = "lblWages";
			this.lblWages.Style = "font-family: Tahoma; font-size: 9.75pt; font-weight: bold; ddo-char-set: 0";
			this.lblWages.Text = "Wages";
			this.lblWages.Top = 0.915F;
			this.lblWages.Width = 1.084F;
			// 
			// lblWageCost
			// 
			this.lblWageCost.Height = 0.2F;
			this.lblWageCost.HyperLink = null;
			this.lblWageCost.Left = 5.212F;
			this.lblWageCost.Name = "lblWageCost";
			this.lblWageCost.Style = "font-family: Tahoma; font-size: 9.75pt; font-weight: bold; ddo-char-set: 0";
			this.lblWageCost.Text = "Wage Cost %";
			this.lblWageCost.Top = 0.915F;
			this.lblWageCost.Width = 1.073F;
			// 
			// lbltarget
			// 
			this.lbltarget.Height = 0.2F;
			this.lbltarget.HyperLink = null;
			this.lbltarget.Left = 6.285F;
			this.lbltarget.Name = "lbltarget";
			this.lbltarget.Style = "font-family: Tahoma; font-size: 9.75pt; font-weight: bold; ddo-char-set: 0";
			this.lbltarget.Text = "Target %";
			this.lbltarget.Top = 0.915F;
			this.lbltarget.Width = 0.9799999F;
			// 
			// label16
			// 
			this.label16.Height = 0.2F;
			this.label16.HyperLink = null;
			this.label16.Left = 4.231F;
			this.label16.Name = "label16";
			this.label16.Style = "font-family: Tahoma; font-size: 9.75pt; font-weight: bold; ddo-char-set: 0";
			this.label16.Text = "Inc On Cost";
			this.label16.Top = 0.915F;
			this.label16.Width = 0.9809999F;
			// 
			// detail
			// 
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label5,
            this.label6,
            this.label7,
            this.revActual,
            this.revFCast,
            this.revUO,
            this.wageActual,
            this.wageFCast,
            this.wageUO,
            this.wageCostActual,
            this.wageCostFCast,
            this.wageCostUO,
            this.target,
            this.wageIncCostActual,
            this.wageIncCostFCast,
            this.wageIncCostUO});
			this.detail.Height = 0.625F;
			this.detail.KeepTogether = true;
			this.detail.Name = "detail";
			this.detail.Format += new System.EventHandler(this.detail_Format);
			// 
			// label5
			// 
			this.label5.Height = 0.2F;
			this.label5.HyperLink = null;
			this.label5.Left = 0F;
			this.label5.Name = "label5";
			this.label5.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.label5.Text = "Actual";
			this.label5.Top = 0F;
			this.label5.Width = 2.073F;
			// 
			// label6
			// 
			this.label6.Height = 0.2F;
			this.label6.HyperLink = null;
			this.label6.Left = 0F;
			this.label6.Name = "label6";
			this.label6.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.label6.Text = "F/Cast";
			this.label6.Top = 0.2F;
			this.label6.Width = 2.073F;
			// 
			// label7
			// 
			this.label7.Height = 0.2F;
			this.label7.HyperLink = null;
			this.label7.Left = 0F;
			this.label7.Name = "label7";
			this.label7.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.label7.Text = "Under/Over";
			this.label7.Top = 0.4F;
			this.label7.Width = 2.073F;
			// 
			// revActual
			// 
			this.revActual.DataField = "RevActual";
			this.revActual.Height = 0.2F;
			this.revActual.Left = 2.073F;
			this.revActual.Name = "revActual";
			this.revActual.OutputFormat = resources.GetString("revActual.OutputFormat");
			this.revActual.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.revActual.Text = null;
			this.revActual.Top = 0F;
			this.revActual.Width = 1.074F;
			// 
			// revFCast
			// 
			this.revFCast.DataField = "RevFCast";
			this.revFCast.Height = 0.2F;
			this.revFCast.Left = 2.073F;
			this.revFCast.Name = "revFCast";
			this.revFCast.OutputFormat = resources.GetString("revFCast.OutputFormat");
			this.revFCast.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.revFCast.Text = null;
			this.revFCast.Top = 0.2F;
			this.revFCast.Width = 1.074F;
			// 
			// revUO
			// 
			this.revUO.Height = 0.2F;
			this.revUO.Left = 2.073F;
			this.revUO.Name = "revUO";
			this.revUO.OutputFormat = resources.GetString("revUO.OutputFormat");
			this.revUO.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.revUO.Text = null;
			this.revUO.Top = 0.4F;
			this.revUO.Width = 1.074F;
			// 
			// wageActual
			// 
			this.wageActual.DataField = "wageActual";
			this.wageActual.Height = 0.2F;
			this.wageActual.Left = 3.147F;
			this.wageActual.Name = "wageActual";
			this.wageActual.OutputFormat = resources.GetString("wageActual.OutputFormat");
			this.wageActual.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.wageActual.Text = null;
			this.wageActual.Top = 0.004F;
			this.wageActual.Width = 1.084F;
			// 
			// wageFCast
			// 
			this.wageFCast.DataField = "wageFCast";
			this.wageFCast.Height = 0.2F;
			this.wageFCast.Left = 3.147F;
			this.wageFCast.Name = "wageFCast";
			this.wageFCast.OutputFormat = resources.GetString("wageFCast.OutputFormat");
			this.wageFCast.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.wageFCast.Text = null;
			this.wageFCast.Top = 0.2F;
			this.wageFCast.Width = 1.084F;
			// 
			// wageUO
			// 
			this.wageUO.Height = 0.2F;
			this.wageUO.Left = 3.147F;
			this.wageUO.Name = "wageUO";
			this.wageUO.OutputFormat = resources.GetString("wageUO.OutputFormat");
			this.wageUO.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.wageUO.Text = null;
			this.wageUO.Top = 0.4F;
			this.wageUO.Width = 1.084F;
			// 
			// wageCostActual
			// 
			this.wageCostActual.Height = 0.2F;
			this.wageCostActual.Left = 5.212F;
			this.wageCostActual.Name = "wageCostActual";
			this.wageCostActual.OutputFormat = resources.GetString("wageCostActual.OutputFormat");
			this.wageCostActual.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.wageCostActual.Text = null;
			this.wageCostActual.Top = 0.004F;
			this.wageCostActual.Width = 1.073F;
			// 
			// wageCostFCast
			// 
			this.wageCostFCast.Height = 0.2F;
			this.wageCostFCast.Left = 5.212F;
			this.wageCostFCast.Name = "wageCostFCast";
			this.wageCostFCast.OutputFormat = resources.GetString("wageCostFCast.OutputFormat");
			this.wageCostFCast.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.wageCostFCast.Text = null;
			this.wageCostFCast.Top = 0.2F;
			this.wageCostFCast.Width = 1.073F;
			// 
			// wageCostUO
			// 
			this.wageCostUO.Height = 0.2F;
			this.wageCostUO.Left = 5.212F;
			this.wageCostUO.Name = "wageCostUO";
			this.wageCostUO.OutputFormat = resources.GetString("wageCostUO.OutputFormat");
			this.wageCostUO.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.wageCostUO.Text = null;
			this.wageCostUO.Top = 0.4F;
			this.wageCostUO.Width = 1.073F;
			// 
			// target
			// 
			this.target.DataField = "targetAreaWageCostPct";
			this.target.Height = 0.2F;
			this.target.Left = 6.285F;
			this.target.Name = "target";
			this.target.OutputFormat = resources.GetString("target.OutputFormat");
			this.target.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.target.Text = null;
			this.target.Top = 0.004F;
			this.target.Width = 0.9799994F;
			// 
			// wageIncCostActual
			// 
			this.wageIncCostActual.DataField = "wageIncCostActual";
			this.wageIncCostActual.Height = 0.2F;
			this.wageIncCostActual.Left = 4.231F;
			this.wageIncCostActual.Name = "wageIncCostActual";
			this.wageIncCostActual.OutputFormat = resources.GetString("wageIncCostActual.OutputFormat");
			this.wageIncCostActual.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.wageIncCostActual.Text = null;
			this.wageIncCostActual.Top = 0F;
			this.wageIncCostActual.Width = 0.9810004F;
			// 
			// wageIncCostFCast
			// 
			this.wageIncCostFCast.DataField = "wageIncCostFCast";
			this.wageIncCostFCast.Height = 0.2F;
			this.wageIncCostFCast.Left = 4.231F;
			this.wageIncCostFCast.Name = "wageIncCostFCast";
			this.wageIncCostFCast.OutputFormat = resources.GetString("wageIncCostFCast.OutputFormat");
			this.wageIncCostFCast.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.wageIncCostFCast.Text = null;
			this.wageIncCostFCast.Top = 0.2F;
			this.wageIncCostFCast.Width = 0.9810004F;
			// 
			// wageIncCostUO
			// 
			this.wageIncCostUO.Height = 0.2F;
			this.wageIncCostUO.Left = 4.231F;
			this.wageIncCostUO.Name = "wageIncCostUO";
			this.wageIncCostUO.OutputFormat = resources.GetString("wageIncCostUO.OutputFormat");
			this.wageIncCostUO.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.wageIncCostUO.Text = null;
			this.wageIncCostUO.Top = 0.4F;
			this.wageIncCostUO.Width = 0.9809999F;
			// 
			// pageFooter
			// 
			this.pageFooter.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.line3,
            this.lblAsAt,
            this.lblPage,
            this.txtPage});
			this.pageFooter.Height = 0.2505F;
			this.pageFooter.Name = "pageFooter";
			this.pageFooter.Format += new System.EventHandler(this.pageFooter_Format);
			// 
			// line3
			// 
			this.line3.Height = 0F;
			this.line3.Left = 0F;
			this.line3.LineWeight = 1F;
			this.line3.Name = "line3";
			this.line3.Top = 0F;
			this.line3.Width = 7.265F;
			this.line3.X1 = 0F;
			this.line3.X2 = 7.265F;
			this.line3.Y1 = 0F;
			this.line3.Y2 = 0F;
			// 
			// lblAsAt
			// 
			this.lblAsAt.Height = 0.1875F;
			this.lblAsAt.HyperLink = null;
			this.lblAsAt.Left = 0.05787396F;
			this.lblAsAt.Name = "lblAsAt";
			this.lblAsAt.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.lblAsAt.Text = "As at";
			this.lblAsAt.Top = 0.053F;
			this.lblAsAt.Width = 6.035127F;
			// 
			// lblPage
			// 
			this.lblPage.Height = 0.1875F;
			this.lblPage.HyperLink = null;
			this.lblPage.Left = 6.285F;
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
			this.txtPage.Left = 6.702F;
			this.txtPage.Name = "txtPage";
			this.txtPage.Style = "font-size: 8.25pt; white-space: nowrap; ddo-char-set: 0";
			this.txtPage.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
			this.txtPage.SummaryType = DataDynamics.ActiveReports.SummaryType.PageCount;
			this.txtPage.Text = "pageNo";
			this.txtPage.Top = 0.053F;
			this.txtPage.Width = 0.5625F;
			// 
			// siteHeader
			// 
			this.siteHeader.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox1,
            this.label2});
			this.siteHeader.DataField = "siteId";
			this.siteHeader.Height = 0.2F;
			this.siteHeader.Name = "siteHeader";
			this.siteHeader.Format += new System.EventHandler(this.siteHeader_Format);
			// 
			// textBox1
			// 
			this.textBox1.DataField = "siteDesc";
			this.textBox1.Height = 0.2F;
			this.textBox1.Left = 0.7960001F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "background-color: LightGrey; font-size: 9.75pt; font-weight: bold; ddo-char-set: 0";
			this.textBox1.Text = null;
			this.textBox1.Top = 0F;
			this.textBox1.Width = 6.469F;
			// 
			// label2
			// 
			this.label2.Height = 0.2F;
			this.label2.HyperLink = null;
			this.label2.Left = 0F;
			this.label2.Name = "label2";
			this.label2.Style = "background-color: LightGrey; font-size: 9.75pt; font-weight: bold; ddo-char-set: 0";
			this.label2.Text = "Site:";
			this.label2.Top = 0F;
			this.label2.Width = 0.796F;
			// 
			// siteFooter
			// 
			this.siteFooter.BackColor = System.Drawing.Color.LightGray;
			this.siteFooter.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.siteRevActual,
            this.siteRevFCast,
            this.siteRevUO,
            this.siteWageActual,
            this.siteWageFCast,
            this.siteWageUO,
            this.siteWageCostActual,
            this.siteWageCostFCast,
            this.siteWageCostUO,
            this.siteTarget,
            this.textBox4,
            this.label8,
            this.label13,
            this.label14,
            this.label15,
            this.siteWageIncCostActual,
            this.siteWageIncCostFCast,
            this.siteWageIncCostUO});
			this.siteFooter.Height = 0.8924167F;
			this.siteFooter.Name = "siteFooter";
			this.siteFooter.NewPage = DataDynamics.ActiveReports.NewPage.After;
			this.siteFooter.Format += new System.EventHandler(this.siteFooter_Format);
			// 
			// siteRevActual
			// 
			this.siteRevActual.Height = 0.2F;
			this.siteRevActual.Left = 2.073F;
			this.siteRevActual.Name = "siteRevActual";
			this.siteRevActual.OutputFormat = resources.GetString("siteRevActual.OutputFormat");
			this.siteRevActual.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.siteRevActual.Text = null;
			this.siteRevActual.Top = 0.282F;
			this.siteRevActual.Width = 1.074F;
			// 
			// siteRevFCast
			// 
			this.siteRevFCast.Height = 0.2F;
			this.siteRevFCast.Left = 2.073F;
			this.siteRevFCast.Name = "siteRevFCast";
			this.siteRevFCast.OutputFormat = resources.GetString("siteRevFCast.OutputFormat");
			this.siteRevFCast.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.siteRevFCast.Text = null;
			this.siteRevFCast.Top = 0.482F;
			this.siteRevFCast.Width = 1.074F;
			// 
			// siteRevUO
			// 
			this.siteRevUO.Height = 0.2F;
			this.siteRevUO.Left = 2.073F;
			this.siteRevUO.Name = "siteRevUO";
			this.siteRevUO.OutputFormat = resources.GetString("siteRevUO.OutputFormat");
			this.siteRevUO.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.siteRevUO.Text = null;
			this.siteRevUO.Top = 0.682F;
			this.siteRevUO.Width = 1.074F;
			// 
			// siteWageActual
			// 
			this.siteWageActual.DataField = "wageActual";
			this.siteWageActual.Height = 0.2F;
			this.siteWageActual.Left = 3.184F;
			this.siteWageActual.Name = "siteWageActual";
			this.siteWageActual.OutputFormat = resources.GetString("siteWageActual.OutputFormat");
			this.siteWageActual.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.siteWageActual.SummaryGroup = "siteHeader";
			this.siteWageActual.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.siteWageActual.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.siteWageActual.Text = null;
			this.siteWageActual.Top = 0.282F;
			this.siteWageActual.Width = 1.047F;
			// 
			// siteWageFCast
			// 
			this.siteWageFCast.DataField = "wageFCast";
			this.siteWageFCast.Height = 0.2F;
			this.siteWageFCast.Left = 3.147F;
			this.siteWageFCast.Name = "siteWageFCast";
			this.siteWageFCast.OutputFormat = resources.GetString("siteWageFCast.OutputFormat");
			this.siteWageFCast.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.siteWageFCast.SummaryGroup = "siteHeader";
			this.siteWageFCast.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.siteWageFCast.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.siteWageFCast.Text = null;
			this.siteWageFCast.Top = 0.482F;
			this.siteWageFCast.Width = 1.084F;
			// 
			// siteWageUO
			// 
			this.siteWageUO.Height = 0.2F;
			this.siteWageUO.Left = 3.184F;
			this.siteWageUO.Name = "siteWageUO";
			this.siteWageUO.OutputFormat = resources.GetString("siteWageUO.OutputFormat");
			this.siteWageUO.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.siteWageUO.Text = null;
			this.siteWageUO.Top = 0.682F;
			this.siteWageUO.Width = 1.047F;
			// 
			// siteWageCostActual
			// 
			this.siteWageCostActual.Height = 0.2F;
			this.siteWageCostActual.Left = 5.212F;
			this.siteWageCostActual.Name = "siteWageCostActual";
			this.siteWageCostActual.OutputFormat = resources.GetString("siteWageCostActual.OutputFormat");
			this.siteWageCostActual.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.siteWageCostActual.Text = null;
			this.siteWageCostActual.Top = 0.282F;
			this.siteWageCostActual.Width = 1.073F;
			// 
			// siteWageCostFCast
			// 
			this.siteWageCostFCast.Height = 0.2F;
			this.siteWageCostFCast.Left = 5.212F;
			this.siteWageCostFCast.Name = "siteWageCostFCast";
			this.siteWageCostFCast.OutputFormat = resources.GetString("siteWageCostFCast.OutputFormat");
			this.siteWageCostFCast.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.siteWageCostFCast.Text = null;
			this.siteWageCostFCast.Top = 0.492F;
			this.siteWageCostFCast.Width = 1.073F;
			// 
			// siteWageCostUO
			// 
			this.siteWageCostUO.Height = 0.2F;
			this.siteWageCostUO.Left = 5.212F;
			this.siteWageCostUO.Name = "siteWageCostUO";
			this.siteWageCostUO.OutputFormat = resources.GetString("siteWageCostUO.OutputFormat");
			this.siteWageCostUO.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.siteWageCostUO.Text = null;
			this.siteWageCostUO.Top = 0.692F;
			this.siteWageCostUO.Width = 1.073F;
			// 
			// siteTarget
			// 
			this.siteTarget.Height = 0.2F;
			this.siteTarget.Left = 6.285F;
			this.siteTarget.Name = "siteTarget";
			this.siteTarget.OutputFormat = resources.GetString("siteTarget.OutputFormat");
			this.siteTarget.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.siteTarget.Text = null;
			this.siteTarget.Top = 0.282F;
			this.siteTarget.Width = 0.9799999F;
			// 
			// textBox4
			// 
			this.textBox4.DataField = "siteDesc";
			this.textBox4.Height = 0.2F;
			this.textBox4.Left = 0.756F;
			this.textBox4.Name = "textBox4";
			this.textBox4.Style = "background-color: LightGrey; font-size: 9.75pt; font-weight: bold; ddo-char-set: 0";
			this.textBox4.Text = null;
			this.textBox4.Top = 0F;
			this.textBox4.Width = 6.069F;
			// 
			// label8
			// 
			this.label8.Height = 0.2F;
			this.label8.HyperLink = null;
			this.label8.Left = 0F;
			this.label8.Name = "label8";
			this.label8.Style = "background-color: LightGrey; font-size: 9.75pt; font-weight: bold; ddo-char-set: 0";
			this.label8.Text = "Totals For:";
			this.label8.Top = 0F;
			this.label8.Width = 0.796F;
			// 
			// label13
			// 
			this.label13.Height = 0.2F;
			this.label13.HyperLink = null;
			this.label13.Left = 0F;
			this.label13.Name = "label13";
			this.label13.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.label13.Text = "Under/Over";
			this.label13.Top = 0.682F;
			this.label13.Width = 2.073F;
			// 
			// label14
			// 
			this.label14.Height = 0.2F;
			this.label14.HyperLink = null;
			this.label14.Left = 0F;
			this.label14.Name = "label14";
			this.label14.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.label14.Text = "F/Cast";
			this.label14.Top = 0.482F;
			this.label14.Width = 2.073F;
			// 
			// label15
			// 
			this.label15.Height = 0.2F;
			this.label15.HyperLink = null;
			this.label15.Left = 0F;
			this.label15.Name = "label15";
			this.label15.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.label15.Text = "Actual";
			this.label15.Top = 0.282F;
			this.label15.Width = 2.073F;
			// 
			// siteWageIncCostActual
			// 
			this.siteWageIncCostActual.DataField = "siteWageIncCostActual";
			this.siteWageIncCostActual.Height = 0.2F;
			this.siteWageIncCostActual.Left = 4.231F;
			this.siteWageIncCostActual.Name = "siteWageIncCostActual";
			this.siteWageIncCostActual.OutputFormat = resources.GetString("siteWageIncCostActual.OutputFormat");
			this.siteWageIncCostActual.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.siteWageIncCostActual.Text = null;
			this.siteWageIncCostActual.Top = 0.282F;
			this.siteWageIncCostActual.Width = 0.9809999F;
			// 
			// siteWageIncCostFCast
			// 
			this.siteWageIncCostFCast.DataField = "siteWageIncCostFCast";
			this.siteWageIncCostFCast.Height = 0.2F;
			this.siteWageIncCostFCast.Left = 4.231F;
			this.siteWageIncCostFCast.Name = "siteWageIncCostFCast";
			this.siteWageIncCostFCast.OutputFormat = resources.GetString("siteWageIncCostFCast.OutputFormat");
			this.siteWageIncCostFCast.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.siteWageIncCostFCast.Text = null;
			this.siteWageIncCostFCast.Top = 0.482F;
			this.siteWageIncCostFCast.Width = 0.9809999F;
			// 
			// siteWageIncCostUO
			// 
			this.siteWageIncCostUO.DataField = "deptWageIncCostUO";
			this.siteWageIncCostUO.Height = 0.2F;
			this.siteWageIncCostUO.Left = 4.231F;
			this.siteWageIncCostUO.Name = "siteWageIncCostUO";
			this.siteWageIncCostUO.OutputFormat = resources.GetString("siteWageIncCostUO.OutputFormat");
			this.siteWageIncCostUO.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.siteWageIncCostUO.Text = null;
			this.siteWageIncCostUO.Top = 0.682F;
			this.siteWageIncCostUO.Width = 0.9809999F;
			// 
			// deptHeader
			// 
			this.deptHeader.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox2,
            this.label3});
			this.deptHeader.DataField = "deptId";
			this.deptHeader.Height = 0.1770833F;
			this.deptHeader.KeepTogether = true;
			this.deptHeader.Name = "deptHeader";
			this.deptHeader.Format += new System.EventHandler(this.deptHeader_Format);
			// 
			// textBox2
			// 
			this.textBox2.DataField = "DeptDesc";
			this.textBox2.Height = 0.2F;
			this.textBox2.Left = 0.854F;
			this.textBox2.Name = "textBox2";
			this.textBox2.Style = "background-color: LightGrey; font-size: 9.75pt; font-weight: bold; ddo-char-set: 0";
			this.textBox2.Text = null;
			this.textBox2.Top = 0F;
			this.textBox2.Width = 6.41F;
			// 
			// label3
			// 
			this.label3.Height = 0.2F;
			this.label3.HyperLink = null;
			this.label3.Left = 0F;
			this.label3.Name = "label3";
			this.label3.Style = "background-color: LightGrey; font-size: 9.75pt; font-weight: bold; ddo-char-set: 0";
			this.label3.Text = "Department:";
			this.label3.Top = 0F;
			this.label3.Width = 0.854F;
			// 
			// deptFooter
			// 
			this.deptFooter.BackColor = System.Drawing.Color.LightGray;
			this.deptFooter.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.deptRevActual,
            this.deptRevFCast,
            this.deptRevUO,
            this.deptWageActual,
            this.deptWageFCast,
            this.deptWageUO,
            this.deptWageCostActual,
            this.deptWageCostFCast,
            this.deptWageCostUO,
            this.deptTarget,
            this.textBox5,
            this.label9,
            this.label10,
            this.label11,
            this.label12,
            this.deptWageIncCostActual,
            this.deptWageIncCostFCast,
            this.deptWageIncCostUO});
			this.deptFooter.Height = 0.991F;
			this.deptFooter.Name = "deptFooter";
			this.deptFooter.NewPage = DataDynamics.ActiveReports.NewPage.After;
			this.deptFooter.Format += new System.EventHandler(this.deptFooter_Format);
			// 
			// deptRevActual
			// 
			this.deptRevActual.DataField = "deptRevActual";
			this.deptRevActual.Height = 0.2F;
			this.deptRevActual.Left = 2.073F;
			this.deptRevActual.Name = "deptRevActual";
			this.deptRevActual.OutputFormat = resources.GetString("deptRevActual.OutputFormat");
			this.deptRevActual.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.deptRevActual.Text = null;
			this.deptRevActual.Top = 0.327F;
			this.deptRevActual.Width = 1.074F;
			// 
			// deptRevFCast
			// 
			this.deptRevFCast.DataField = "DeptRevFCast";
			this.deptRevFCast.Height = 0.2F;
			this.deptRevFCast.Left = 2.073F;
			this.deptRevFCast.Name = "deptRevFCast";
			this.deptRevFCast.OutputFormat = resources.GetString("deptRevFCast.OutputFormat");
			this.deptRevFCast.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.deptRevFCast.Text = null;
			this.deptRevFCast.Top = 0.527F;
			this.deptRevFCast.Width = 1.074F;
			// 
			// deptRevUO
			// 
			this.deptRevUO.Height = 0.2F;
			this.deptRevUO.Left = 2.073F;
			this.deptRevUO.Name = "deptRevUO";
			this.deptRevUO.OutputFormat = resources.GetString("deptRevUO.OutputFormat");
			this.deptRevUO.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.deptRevUO.Text = null;
			this.deptRevUO.Top = 0.7270001F;
			this.deptRevUO.Width = 1.074F;
			// 
			// deptWageActual
			// 
			this.deptWageActual.DataField = "wageActual";
			this.deptWageActual.Height = 0.2F;
			this.deptWageActual.Left = 3.147F;
			this.deptWageActual.Name = "deptWageActual";
			this.deptWageActual.OutputFormat = resources.GetString("deptWageActual.OutputFormat");
			this.deptWageActual.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.deptWageActual.SummaryGroup = "deptHeader";
			this.deptWageActual.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.deptWageActual.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.deptWageActual.Text = null;
			this.deptWageActual.Top = 0.327F;
			this.deptWageActual.Width = 1.084F;
			// 
			// deptWageFCast
			// 
			this.deptWageFCast.DataField = "wageFCast";
			this.deptWageFCast.Height = 0.2F;
			this.deptWageFCast.Left = 3.147F;
			this.deptWageFCast.Name = "deptWageFCast";
			this.deptWageFCast.OutputFormat = resources.GetString("deptWageFCast.OutputFormat");
			this.deptWageFCast.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.deptWageFCast.SummaryGroup = "deptHeader";
			this.deptWageFCast.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.deptWageFCast.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.deptWageFCast.Text = null;
			this.deptWageFCast.Top = 0.527F;
			this.deptWageFCast.Width = 1.084F;
			// 
			// deptWageUO
			// 
			this.deptWageUO.Height = 0.2F;
			this.deptWageUO.Left = 3.147F;
			this.deptWageUO.Name = "deptWageUO";
			this.deptWageUO.OutputFormat = resources.GetString("deptWageUO.OutputFormat");
			this.deptWageUO.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.deptWageUO.Text = null;
			this.deptWageUO.Top = 0.7270001F;
			this.deptWageUO.Width = 1.084F;
			// 
			// deptWageCostActual
			// 
			this.deptWageCostActual.Height = 0.2F;
			this.deptWageCostActual.Left = 5.212F;
			this.deptWageCostActual.Name = "deptWageCostActual";
			this.deptWageCostActual.OutputFormat = resources.GetString("deptWageCostActual.OutputFormat");
			this.deptWageCostActual.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.deptWageCostActual.Text = null;
			this.deptWageCostActual.Top = 0.391F;
			this.deptWageCostActual.Width = 1.073F;
			// 
			// deptWageCostFCast
			// 
			this.deptWageCostFCast.Height = 0.2F;
			this.deptWageCostFCast.Left = 5.212F;
			this.deptWageCostFCast.Name = "deptWageCostFCast";
			this.deptWageCostFCast.OutputFormat = resources.GetString("deptWageCostFCast.OutputFormat");
			this.deptWageCostFCast.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.deptWageCostFCast.Text = null;
			this.deptWageCostFCast.Top = 0.591F;
			this.deptWageCostFCast.Width = 1.073F;
			// 
			// deptWageCostUO
			// 
			this.deptWageCostUO.Height = 0.2F;
			this.deptWageCostUO.Left = 5.212F;
			this.deptWageCostUO.Name = "deptWageCostUO";
			this.deptWageCostUO.OutputFormat = resources.GetString("deptWageCostUO.OutputFormat");
			this.deptWageCostUO.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.deptWageCostUO.Text = null;
			this.deptWageCostUO.Top = 0.791F;
			this.deptWageCostUO.Width = 1.073F;
			// 
			// deptTarget
			// 
			this.deptTarget.DataField = "targetDeptWageCostPct";
			this.deptTarget.Height = 0.2F;
			this.deptTarget.Left = 6.285F;
			this.deptTarget.Name = "deptTarget";
			this.deptTarget.OutputFormat = resources.GetString("deptTarget.OutputFormat");
			this.deptTarget.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.deptTarget.Text = null;
			this.deptTarget.Top = 0.327F;
			this.deptTarget.Width = 0.9799999F;
			// 
			// textBox5
			// 
			this.textBox5.DataField = "DeptDesc";
			this.textBox5.Height = 0.2F;
			this.textBox5.Left = 0.756F;
			this.textBox5.Name = "textBox5";
			this.textBox5.Style = "background-color: LightGrey; font-size: 9.75pt; font-weight: bold; ddo-char-set: 0";
			this.textBox5.Text = null;
			this.textBox5.Top = 0F;
			this.textBox5.Width = 5.946F;
			// 
			// label9
			// 
			this.label9.Height = 0.2F;
			this.label9.HyperLink = null;
			this.label9.Left = 0F;
			this.label9.Name = "label9";
			this.label9.Style = "background-color: LightGrey; font-size: 9.75pt; font-weight: bold; ddo-char-set: 0";
			this.label9.Text = "Totals For:";
			this.label9.Top = 0F;
			this.label9.Width = 0.7960001F;
			// 
			// label10
			// 
			this.label10.Height = 0.2F;
			this.label10.HyperLink = null;
			this.label10.Left = 0F;
			this.label10.Name = "label10";
			this.label10.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.label10.Text = "Under/Over";
			this.label10.Top = 0.7270001F;
			this.label10.Width = 2.073F;
			// 
			// label11
			// 
			this.label11.Height = 0.2F;
			this.label11.HyperLink = null;
			this.label11.Left = 0F;
			this.label11.Name = "label11";
			this.label11.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.label11.Text = "F/Cast";
			this.label11.Top = 0.527F;
			this.label11.Width = 2.073F;
			// 
			// label12
			// 
			this.label12.Height = 0.2F;
			this.label12.HyperLink = null;
			this.label12.Left = 0F;
			this.label12.Name = "label12";
			this.label12.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.label12.Text = "Actual";
			this.label12.Top = 0.327F;
			this.label12.Width = 2.073F;
			// 
			// deptWageIncCostActual
			// 
			this.deptWageIncCostActual.DataField = "deptWageIncCostActual";
			this.deptWageIncCostActual.Height = 0.2F;
			this.deptWageIncCostActual.Left = 4.231F;
			this.deptWageIncCostActual.Name = "deptWageIncCostActual";
			this.deptWageIncCostActual.OutputFormat = resources.GetString("deptWageIncCostActual.OutputFormat");
			this.deptWageIncCostActual.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.deptWageIncCostActual.Text = null;
			this.deptWageIncCostActual.Top = 0.391F;
			this.deptWageIncCostActual.Width = 0.9809999F;
			// 
			// deptWageIncCostFCast
			// 
			this.deptWageIncCostFCast.DataField = "deptWageIncCostFCast";
			this.deptWageIncCostFCast.Height = 0.2F;
			this.deptWageIncCostFCast.Left = 4.231F;
			this.deptWageIncCostFCast.Name = "deptWageIncCostFCast";
			this.deptWageIncCostFCast.OutputFormat = resources.GetString("deptWageIncCostFCast.OutputFormat");
			this.deptWageIncCostFCast.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.deptWageIncCostFCast.Text = null;
			this.deptWageIncCostFCast.Top = 0.591F;
			this.deptWageIncCostFCast.Width = 0.9809999F;
			// 
			// deptWageIncCostUO
			// 
			this.deptWageIncCostUO.DataField = "deptWageIncCostUO";
			this.deptWageIncCostUO.Height = 0.2F;
			this.deptWageIncCostUO.Left = 4.231F;
			this.deptWageIncCostUO.Name = "deptWageIncCostUO";
			this.deptWageIncCostUO.OutputFormat = resources.GetString("deptWageIncCostUO.OutputFormat");
			this.deptWageIncCostUO.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.deptWageIncCostUO.Text = null;
			this.deptWageIncCostUO.Top = 0.791F;
			this.deptWageIncCostUO.Width = 0.9809999F;
			// 
			// areaHeader
			// 
			this.areaHeader.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox3,
            this.label4});
			this.areaHeader.DataField = "areaId";
			this.areaHeader.Height = 0.1562498F;
			this.areaHeader.KeepTogether = true;
			this.areaHeader.Name = "areaHeader";
			this.areaHeader.Format += new System.EventHandler(this.areaHeader_Format);
			// 
			// textBox3
			// 
			this.textBox3.DataField = "areaDesc";
			this.textBox3.Height = 0.2F;
			this.textBox3.Left = 0.854F;
			this.textBox3.Name = "textBox3";
			this.textBox3.Text = null;
			this.textBox3.Top = 0F;
			this.textBox3.Width = 6.41F;
			// 
			// label4
			// 
			this.label4.Height = 0.2F;
			this.label4.HyperLink = null;
			this.label4.Left = 0F;
			this.label4.Name = "label4";
			this.label4.Style = "font-size: 9.75pt; font-weight: bold; ddo-char-set: 0";
			this.label4.Text = "Area:";
			this.label4.Top = 0F;
			this.label4.Width = 0.854F;
			// 
			// areaFooter
			// 
			this.areaFooter.Height = 0F;
			this.areaFooter.Name = "areaFooter";
			// 
			// RosterCostSummaryReport
			// 
			this.MasterReport = false;
			this.PageSettings.Margins.Bottom = 0.8F;
			this.PageSettings.Margins.Left = 0.5F;
			this.PageSettings.Margins.Right = 0.5F;
			this.PageSettings.Margins.Top = 0.8F;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 7.220667F;
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.siteHeader);
			this.Sections.Add(this.deptHeader);
			this.Sections.Add(this.areaHeader);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.areaFooter);
			this.Sections.Add(this.deptFooter);
			this.Sections.Add(this.siteFooter);
			this.Sections.Add(this.pageFooter);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black; ddo-char-set: 186", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.RosterCostSummaryReport_FetchData);
			this.ReportStart += new System.EventHandler(this.RosterCostSummaryReport_ReportStart);
			this.PageStart += new System.EventHandler(this.RosterCostSummaryReport_PageStart);
			this.NoData += new System.EventHandler(this.RosterCostSummaryReport_NoData);
			((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblRptTitle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblArea)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblRevenue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblWages)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblWageCost)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lbltarget)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.revActual)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.revFCast)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.revUO)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.wageActual)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.wageFCast)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.wageUO)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.wageCostActual)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.wageCostFCast)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.wageCostUO)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.target)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.wageIncCostActual)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.wageIncCostFCast)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.wageIncCostUO)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAsAt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.siteRevActual)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.siteRevFCast)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.siteRevUO)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.siteWageActual)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.siteWageFCast)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.siteWageUO)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.siteWageCostActual)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.siteWageCostFCast)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.siteWageCostUO)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.siteTarget)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.siteWageIncCostActual)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.siteWageIncCostFCast)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.siteWageIncCostUO)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.deptRevActual)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.deptRevFCast)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.deptRevUO)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.deptWageActual)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.deptWageFCast)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.deptWageUO)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.deptWageCostActual)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.deptWageCostFCast)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.deptWageCostUO)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.deptTarget)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.deptWageIncCostActual)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.deptWageIncCostFCast)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.deptWageIncCostUO)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
		#endregion
	}
}

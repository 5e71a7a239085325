namespace Workforce.Reports.RosterTimesheet
{
	/// <summary>
	/// Summary description for RosterTimesheetReport.
	/// </summary>
	partial class RosterTimesheetReport
	{

		// NOTE: The following procedure is required by the ActiveReports Designer
		// It can be modified using the ActiveReports Designer.
		// Do not modify it using the code editor.
		private void InitializeComponentPart2()
		{
       
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RosterTimesheetReport));
			this.textBox4.Width = 0.4909999F;
			this.txtArea.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.txtArea.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.txtArea.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.txtArea.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.txtArea.DataField = "AreaName";
			this.txtArea.Height = 0.2F;
			this.txtArea.Left = 1.201F;
			this.txtArea.Name = "txtArea";
			this.txtArea.Style = "font-family: Tahoma; font-size: 8.25pt; white-space: nowrap; ddo-char-set: 0";
			this.txtArea.Text = null;
			this.txtArea.Top = 0F;
			this.txtArea.Width = 0.791F;
			this.textBox2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.textBox2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.textBox2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.textBox2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.textBox2.CanGrow = false;
			this.textBox2.DataField = "Fullname";
			this.textBox2.Height = 0.2F;
			this.textBox2.Left = 0F;
			this.textBox2.Name = "textBox2";
			this.textBox2.Style = "font-family: Tahoma; font-size: 8.25pt; white-space: nowrap; ddo-char-set: 0";
			this.textBox2.Text = null;
			this.textBox2.Top = 0F;
			this.textBox2.Width = 1.201F;

			this.pageFooter.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblAsAt,
            this.label159,
            this.lblPage,
            this.txtPage,
            this.line3});
			this.pageFooter.Height = 0.4166666F;
			this.pageFooter.Name = "pageFooter";
			this.pageFooter.Format += new System.EventHandler(this.pageFooter_Format);
			// 
			// lblAsAt
			// 
			this.lblAsAt.Height = 0.1875F;
			this.lblAsAt.HyperLink = null;
			this.lblAsAt.Left = 1.388189F;
			this.lblAsAt.Name = "lblAsAt";
			this.lblAsAt.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.lblAsAt.Text = "As at";
			this.lblAsAt.Top = 0.115F;
			this.lblAsAt.Width = 5.269685F;
			// 
			// label159
			// 
			this.label159.Height = 0.2F;
			this.label159.HyperLink = null;
			this.label159.Left = 0F;
			this.label159.Name = "label159";
			this.label159.Style = "font-family: Tahoma; font-size: 6.75pt; ddo-char-set: 0";
			this.label159.Text = "(End Time are subject to vary)";
			this.label159.Top = 0.115F;
			this.label159.Width = 1.388F;
			// 
			// lblPage
			// 
			this.lblPage.Height = 0.1875F;
			this.lblPage.HyperLink = null;
			this.lblPage.Left = 6.658F;
			this.lblPage.Name = "lblPage";
			this.lblPage.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.lblPage.Text = "Page";
			this.lblPage.Top = 0.128F;
			this.lblPage.Width = 0.375F;
			// 
			// txtPage
			// 
			this.txtPage.DataField = "total";
			this.txtPage.Height = 0.1875F;
			this.txtPage.Left = 7.033F;
			this.txtPage.Name = "txtPage";
			this.txtPage.Style = "font-size: 8.25pt; white-space: nowrap; ddo-char-set: 0";
			this.txtPage.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
			this.txtPage.SummaryType = DataDynamics.ActiveReports.SummaryType.PageCount;
			this.txtPage.Text = "pageNo";
			this.txtPage.Top = 0.128F;
			this.txtPage.Width = 0.5625F;
			// 
			// line3
			// 
			this.line3.Height = 1.331791E-07F;
			this.line3.Left = 0.125F;
			this.line3.LineWeight = 3F;
			this.line3.Name = "line3";
			this.line3.Top = 0F;
			this.line3.Width = 7.513F;
			this.line3.X1 = 0.125F;
			this.line3.X2 = 7.638F;
			this.line3.Y1 = 0F;
			this.line3.Y2 = 1.331791E-07F;
			// 
			// groupHeader1
			// 
			this.groupHeader1.BackColor = System.Drawing.Color.LightGray;
			this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtPubHolDesc,
            this.textBox1});
			this.groupHeader1.DataField = "rosterdetaildate";
			this.groupHeader1.Height = 0.2604167F;
			this.groupHeader1.KeepTogether = true;
			this.groupHeader1.Name = "groupHeader1";
			this.groupHeader1.Format += new System.EventHandler(this.groupHeader1_Format);
			// 
			// txtPubHolDesc
			// 
			this.txtPubHolDesc.DataField = "PubHolDesc";
			this.txtPubHolDesc.Height = 0.2F;
			this.txtPubHolDesc.Left = 2.273F;
			this.txtPubHolDesc.Name = "txtPubHolDesc";
			this.txtPubHolDesc.Text = null;
			this.txtPubHolDesc.Top = 0F;
			this.txtPubHolDesc.Width = 2.187F;
			// 
			// textBox1
			// 
			this.textBox1.DataField = "rosterdetaildate";
			this.textBox1.Height = 0.3F;
			this.textBox1.Left = 0.125F;
			this.textBox1.Name = "textBox1";
			this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
			this.textBox1.Style = "font-family: Tahoma; font-size: 12pt; font-weight: bold; white-space: nowrap";
			this.textBox1.Text = "rosterDate";
			this.textBox1.Top = 0F;
			this.textBox1.Width = 2.187F;

			this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label89,
            this.label90,
            this.label91,
            this.label92,
            this.label93,
            this.label94,
            this.label95,
            this.label96,
            this.label97,
            this.label98,
            this.label99,
            this.label100,
            this.label101,
            this.label102,
            this.label103,
            this.label104,
            this.label105,
            this.label106,
            this.label107,
            this.label108,
            this.label109,
            this.label110,
            this.label111,
            this.label112,
            this.label113,
            this.label114,
            this.label115,
            this.label116,
            this.label117,
            this.label118,
            this.label119,
            this.label120,
            this.label121,
            this.label122,
            this.label123,
            this.label124,
            this.label125,
            this.label126,
            this.label127,
            this.label128,
            this.label129,
            this.label130,
            this.label131,
            this.label132,
            this.label133,
            this.label134,
            this.label135,
            this.label136,
            this.label137,
            this.label138,
            this.label139,
            this.label140,
            this.label141,
            this.label142,
            this.label143,
            this.label144,
            this.label145,
            this.label146,
            this.label147,
            this.label148,
            this.label149,
            this.label150,
            this.label151,
            this.label152,
            this.label153,
            this.label154,
            this.label155,
            this.label156,
            this.label157,
            this.label158,
            this.label4,
            this.line2});
			this.groupFooter1.Height = 1.385876F;
			this.groupFooter1.Name = "groupFooter1";
			this.groupFooter1.Visible = false;
			// 
			// label89
			// 
			this.label89.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label89.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label89.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label89.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label89.Height = 0.1979167F;
			this.label89.HyperLink = null;
			this.label89.Left = 0F;
			this.label89.Name = "label89";
			this.label89.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label89.Text = "";
			this.label89.Top = 0F;
			this.label89.Width = 1.201F;
			// 
			// label90
			// 
			this.label90.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label90.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label90.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label90.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label90.Height = 0.1979167F;
			this.label90.HyperLink = null;
			this.label90.Left = 0F;
			this.label90.Name = "label90";
			this.label90.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label90.Text = "";
			this.label90.Top = 0.1979167F;
			this.label90.Width = 1.201F;
			// 
			// label91
			// 
			this.label91.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label91.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label91.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label91.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label91.Height = 0.1979167F;
			this.label91.HyperLink = null;
			this.label91.Left = 0F;
			this.label91.Name = "label91";
			this.label91.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label91.Text = "";
			this.label91.Top = 0.3958334F;
			this.label91.Width = 1.201F;
			// 
			// label92
			// 
			this.label92.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label92.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label92.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label92.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label92.Height = 0.1979167F;
			this.label92.HyperLink = null;
			this.label92.Left = 0F;
			this.label92.Name = "label92";
			this.label92.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label92.Text = "";
			this.label92.Top = 0.5937501F;
			this.label92.Width = 1.201F;
			// 
			// label93
			// 
			this.label93.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label93.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label93.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label93.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label93.Height = 0.1979167F;
			this.label93.HyperLink = null;
			this.label93.Left = 0F;
			this.label93.Name = "label93";
			this.label93.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label93.Text = "";
			this.label93.Top = 0.7916667F;
			this.label93.Width = 1.201F;
			// 
			// label94
			// 
			this.label94.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label94.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label94.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label94.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label94.Height = 0.1979167F;
			this.label94.HyperLink = null;
			this.label94.Left = 1.201F;
			this.label94.Name = "label94";
			this.label94.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label94.Text = "";
			this.label94.Top = 0F;
			this.label94.Width = 0.791F;
			// 
			// label95
			// 
			this.label95.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label95.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label95.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label95.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label95.Height = 0.1979167F;
			this.label95.HyperLink = null;
			this.label95.Left = 1.201F;
			this.label95.Name = "label95";
			this.label95.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label95.Text = "";
			this.label95.Top = 0.1979167F;
			this.label95.Width = 0.791F;
			// 
			// label96
			// 
			this.label96.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label96.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label96.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label96.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label96.Height = 0.1979167F;
			this.label96.HyperLink = null;
			this.label96.Left = 1.201F;
			this.label96.Name = "label96";
			this.label96.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label96.Text = "";
			this.label96.Top = 0.3958334F;
			this.label96.Width = 0.791F;
			// 
			// label97
			// 
			this.label97.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label97.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label97.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label97.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label97.Height = 0.1979167F;
			this.label97.HyperLink = null;
			this.label97.Left = 1.201F;
			this.label97.Name = "label97";
			this.label97.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label97.Text = "";
			this.label97.Top = 0.5937501F;
			this.label97.Width = 0.791F;
			// 
			// label98
			// 
			this.label98.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label98.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label98.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label98.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label98.Height = 0.1979167F;
			this.label98.HyperLink = null;
			this.label98.Left = 1.201F;
			this.label98.Name = "label98";
			this.label98.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label98.Text = "";
			this.label98.Top = 0.7916667F;
			this.label98.Width = 0.791F;
			// 
			// label99
			// 
			this.label99.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label99.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label99.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label99.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label99.Height = 0.1979167F;
			this.label99.HyperLink = null;
			this.label99.Left = 1.992F;
			this.label99.Name = "label99";
			this.label99.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label99.Text = "";
			this.label99.Top = 0F;
			this.label99.Width = 0.4909999F;
			// 
			// label100
			// 
			this.label100.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label100.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label100.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label100.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label100.Height = 0.1979167F;
			this.label100.HyperLink = null;
			this.label100.Left = 1.992F;
			this.label100.Name = "label100";
			this.label100.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label100.Text = "";
			this.label100.Top = 0.1979167F;
			this.label100.Width = 0.4909998F;
			// 
			// label101
			// 
			this.label101.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label101.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label101.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label101.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label101.Height = 0.1979167F;
			this.label101.HyperLink = null;
			this.label101.Left = 1.992F;
			this.label101.Name = "label101";
			this.label101.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label101.Text = "";
			this.label101.Top = 0.3958334F;
			this.label101.Width = 0.4909998F;
			// 
			// label102
			// 
			this.label102.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label102.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label102.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label102.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label102.Height = 0.1979167F;
			this.label102.HyperLink = null;
			this.label102.Left = 1.992F;
			this.label102.Name = "label102";
			this.label102.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label102.Text = "";
			this.label102.Top = 0.5937501F;
			this.label102.Width = 0.4909998F;
			// 
			// label103
			// 
			this.label103.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label103.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label103.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label103.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label103.Height = 0.1979167F;
			this.label103.HyperLink = null;
			this.label103.Left = 2.483F;
			this.label103.Name = "label103";
			this.label103.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label103.Text = "";
			this.label103.Top = 0F;
			this.label103.Width = 0.4910001F;
			// 
			// label104
			// 
			this.label104.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label104.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label104.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label104.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label104.Height = 0.1979167F;
			this.label104.HyperLink = null;
			this.label104.Left = 2.483F;
			this.label104.Name = "label104";
			this.label104.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label104.Text = "";
			this.label104.Top = 0.1979167F;
			this.label104.Width = 0.4909998F;
			// 
			// label105
			// 
			this.label105.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label105.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label105.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label105.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label105.Height = 0.1979167F;
			this.label105.HyperLink = null;
			this.label105.Left = 2.483F;
			this.label105.Name = "label105";
			this.label105.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label105.Text = "";
			this.label105.Top = 0.3958334F;
			this.label105.Width = 0.4909998F;
			// 
			// label106
			// 
			this.label106.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label106.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label106.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label106.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label106.Height = 0.1979167F;
			this.label106.HyperLink = null;
			this.label106.Left = 2.483F;
			this.label106.Name = "label106";
			this.label106.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label106.Text = "";
			this.label106.Top = 0.5937501F;
			this.label106.Width = 0.4909998F;
			// 
			// label107
			// 
			this.label107.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label107.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label107.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label107.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label107.Height = 0.1979167F;
			this.label107.HyperLink = null;
			this.label107.Left = 2.974F;
			this.label107.Name = "label107";
			this.label107.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label107.Text = "";
			this.label107.Top = 0F;
			this.label107.Width = 0.4479999F;
			// 
			// label108
			// 
			this.label108.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label108.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label108.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label108.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label108.Height = 0.1979167F;
			this.label108.HyperLink = null;
			this.label108.Left = 2.974F;
			this.label108.Name = "label108";
			this.label108.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label108.Text = "";
			this.label108.Top = 0.1979167F;
			this.label108.Width = 0.4479999F;
			// 
			// label109
			// 
			this.label109.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label109.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label109.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label109.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label109.Height = 0.1979167F;
			this.label109.HyperLink = null;
			this.label109.Left = 2.974F;
			this.label109.Name = "label109";
			this.label109.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label109.Text = "";
			this.label109.Top = 0.3958334F;
			this.label109.Width = 0.4479999F;
			// 
			// label110
			// 
			this.label110.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label110.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label110.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label110.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label110.Height = 0.1979167F;
			this.label110.HyperLink = null;
			this.label110.Left = 2.974F;
			this.label110.Name = "label110";
			this.label110.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label110.Text = "";
			this.label110.Top = 0.5937501F;
			this.label110.Width = 0.4479999F;
			// 
			// label111
			// 
			this.label111.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label111.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label111.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label111.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label111.Height = 0.1979167F;
			this.label111.HyperLink = null;
			this.label111.Left = 3.478F;
			this.label111.Name = "label111";
			this.label111.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label111.Text = "";
			this.label111.Top = 0F;
			this.label111.Width = 0.4909998F;
			// 
			// label112
			// 
			this.label112.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label112.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label112.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label112.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label112.Height = 0.1979167F;
			this.label112.HyperLink = null;
			this.label112.Left = 3.478F;
			this.label112.Name = "label112";
			this.label112.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label112.Text = "";
			this.label112.Top = 0.1979167F;
			this.label112.Width = 0.4909998F;
			// 
			// label113
			// 
			this.label113.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label113.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label113.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label113.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label113.Height = 0.1979167F;
			this.label113.HyperLink = null;
			this.label113.Left = 3.478F;
			this.label113.Name = "label113";
			this.label113.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label113.Text = "";
			this.label113.Top = 0.3958334F;
			this.label113.Width = 0.4909998F;
			// 
			// label114
			// 
			this.label114.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label114.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label114.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label114.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label114.Height = 0.1979167F;
			this.label114.HyperLink = null;
			this.label114.Left = 3.478F;
			this.label114.Name = "label114";
			this.label114.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label114.Text = "";
			this.label114.Top = 0.5937501F;
			this.label114.Width = 0.4909998F;
			// 
			// label115
			// 
			this.label115.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label115.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label115.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label115.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label115.Height = 0.1979167F;
			this.label115.HyperLink = null;
			this.label115.Left = 3.969001F;
			this.label115.Name = "label115";
			this.label115.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label115.Text = "";
			this.label115.Top = 0F;
			this.label115.Width = 0.4909998F;
			// 
			// label116
			// 
			this.label116.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label116.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label116.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label116.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label116.Height = 0.1979167F;
			this.label116.HyperLink = null;
			this.label116.Left = 3.969001F;
			this.label116.Name = "label116";
			this.label116.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label116.Text = "";
			this.label116.Top = 0.1979167F;
			this.label116.Width = 0.4909998F;
			// 
			// label117
			// 
			this.label117.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label117.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label117.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label117.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label117.Height = 0.1979167F;
			this.label117.HyperLink = null;
			this.label117.Left = 3.969001F;
			this.label117.Name = "label117";
			this.label117.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label117.Text = "";
			this.label117.Top = 0.3958334F;
			this.label117.Width = 0.4909998F;
			// 
			// label118
			// 
			this.label118.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label118.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label118.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label118.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label118.Height = 0.1979167F;
			this.label118.HyperLink = null;
			this.label118.Left = 3.969001F;
			this.label118.Name = "label118";
			this.label118.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label118.Text = "";
			this.label118.Top = 0.5937501F;
			this.label118.Width = 0.4909998F;
			// 
			// label119
			// 
			this.label119.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label119.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label119.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label119.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label119.Height = 0.1979167F;
			this.label119.HyperLink = null;
			this.label119.Left = 4.46F;
			this.label119.Name = "label119";
			this.label119.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label119.Text = "";
			this.label119.Top = 0F;
			this.label119.Width = 0.4909998F;
			// 
			// label120
			// 
			this.label120.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label120.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label120.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label120.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label120.Height = 0.1979167F;
			this.label120.HyperLink = null;
			this.label120.Left = 4.46F;
			this.label120.Name = "label120";
			this.label120.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label120.Text = "";
			this.label120.Top = 0.1979167F;
			this.label120.Width = 0.4909998F;
			// 
			// label121
			// 
			this.label121.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label121.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label121.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label121.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label121.Height = 0.1979167F;
			this.label121.HyperLink = null;
			this.label121.Left = 4.46F;
			this.label121.Name = "label121";
			this.label121.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label121.Text = "";
			this.label121.Top = 0.3958334F;
			this.label121.Width = 0.4909998F;
			// 
			// label122
			// 
			this.label122.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label122.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label122.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label122.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label122.Height = 0.1979167F;
			this.label122.HyperLink = null;
			this.label122.Left = 4.46F;
			this.label122.Name = "label122";
			this.label122.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label122.Text = "";
			this.label122.Top = 0.5937501F;
			this.label122.Width = 0.4909998F;
			// 
			// label123
			// 
			this.label123.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label123.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label123.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label123.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label123.Height = 0.1979167F;
			this.label123.HyperLink = null;
			this.label123.Left = 4.951F;
			this.label123.Name = "label123";
			this.label123.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label123.Text = "";
			this.label123.Top = 0F;
			this.label123.Width = 0.4909998F;
			// 
			// label124
			// 
			this.label124.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label124.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label124.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label124.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label124.Height = 0.1979167F;
			this.label124.HyperLink = null;
			this.label124.Left = 4.951F;
			this.label124.Name = "label124";
			this.label124.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label124.Text = "";
			this.label124.Top = 0.1979167F;
			this.label124.Width = 0.4909998F;
			// 
			// label125
			// 
			this.label125.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label125.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label125.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label125.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label125.Height = 0.1979167F;
			this.label125.HyperLink = null;
			this.label125.Left = 4.951F;
			this.label125.Name = "label125";
			this.label125.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label125.Text = "";
			this.label125.Top = 0.3958334F;
			this.label125.Width = 0.4909998F;
			// 
			// label126
			// 
			this.label126.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label126.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label126.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label126.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label126.Height = 0.1979167F;
			this.label126.HyperLink = null;
			this.label126.Left = 4.951F;
			this.label126.Name = "label126";
			this.label126.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label126.Text = "";
			this.label126.Top = 0.5937501F;
			this.label126.Width = 0.4909998F;
			// 
			// label127
			// 
			this.label127.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label127.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label127.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label127.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label127.Height = 0.1979167F;
			this.label127.HyperLink = null;
			this.label127.Left = 5.442F;
			this.label127.Name = "label127";
			this.label127.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label127.Text = "";
			this.label127.Top = 0F;
			this.label127.Width = 0.4909998F;
			// 
			// label128
			// 
			this.label128.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label128.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label128.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label128.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label128.Height = 0.1979167F;
			this.label128.HyperLink = null;
			this.label128.Left = 5.442F;
			this.label128.Name = "label128";
			this.label128.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label128.Text = "";
			this.label128.Top = 0.1979167F;
			this.label128.Width = 0.4909998F;
			// 
			// label129
			// 
			this.label129.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label129.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label129.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label129.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label129.Height = 0.1979167F;
			this.label129.HyperLink = null;
			this.label129.Left = 5.442F;
			this.label129.Name = "label129";
			this.label129.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label129.Text = "";
			this.label129.Top = 0.3958334F;
			this.label129.Width = 0.4909998F;
			// 
			// label130
			// 
			this.label130.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label130.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label130.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label130.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label130.Height = 0.1979167F;
			this.label130.HyperLink = null;
			this.label130.Left = 5.442F;
			this.label130.Name = "label130";
			this.label130.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label130.Text = "";
			this.label130.Top = 0.5937501F;
			this.label130.Width = 0.4909998F;
			// 
			// label131
			// 
			this.label131.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label131.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label131.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label131.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label131.Height = 0.1979167F;
			this.label131.HyperLink = null;
			this.label131.Left = 5.933001F;
			this.label131.Name = "label131";
			this.label131.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label131.Text = "";
			this.label131.Top = 0F;
			this.label131.Width = 0.4909998F;
			// 
			// label132
			// 
			this.label132.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label132.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label132.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label132.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label132.Height = 0.1979167F;
			this.label132.HyperLink = null;
			this.label132.Left = 5.933001F;
			this.label132.Name = "label132";
			this.label132.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label132.Text = "";
			this.label132.Top = 0.1979167F;
			this.label132.Width = 0.4909998F;
			// 
			// label133
			// 
			this.label133.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label133.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label133.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label133.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label133.Height = 0.1979167F;
			this.label133.HyperLink = null;
			this.label133.Left = 5.933001F;
			this.label133.Name = "label133";
			this.label133.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label133.Text = "";
			this.label133.Top = 0.3958334F;
			this.label133.Width = 0.4909998F;
			// 
			// label134
			// 
			this.label134.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label134.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label134.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label134.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label134.Height = 0.1979167F;
			this.label134.HyperLink = null;
			this.label134.Left = 5.933001F;
			this.label134.Name = "label134";
			this.label134.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label134.Text = "";
			this.label134.Top = 0.5937501F;
			this.label134.Width = 0.4909998F;
			// 
			// label135
			// 
			this.label135.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label135.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label135.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label135.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label135.Height = 0.1979167F;
			this.label135.HyperLink = null;
			this.label135.Left = 6.424003F;
			this.label135.Name = "label135";
			this.label135.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label135.Text = "";
			this.label135.Top = 0F;
			this.label135.Width = 0.4909998F;
			// 
			// label136
			// 
			this.label136.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label136.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label136.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label136.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label136.Height = 0.1979167F;
			this.label136.HyperLink = null;
			this.label136.Left = 6.424003F;
			this.label136.Name = "label136";
			this.label136.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label136.Text = "";
			this.label136.Top = 0.1979167F;
			this.label136.Width = 0.4909998F;
			// 
			// label137
			// 
			this.label137.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label137.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
        }
        
        
	}
}

/*
 * Lays out empty bordered Tahoma cells, a bold "Total Hours:" label with a thick rule, and
 * AreaName grouping with a hidden header.
 */
using System.Windows.Forms;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using Workforce.Reports.DataSets;
using DataDynamics.ActiveReports.Toc;
using RENDALOR.Configuration;
using RENDALOR.Security;
using RENDALOR.Database.Core;




namespace Workforce.Reports.RosterTimesheet
{
	public partial class RosterTimesheetReport : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// Rows sit 0.1979167 apart, equal to cell height, so neighbouring borders meet and form a
		/// grid.
		/// </summary>
		private void InitializeComponentPart3()
		{
			this.label137.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label137.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label137.Height = 0.1979167F;
			this.label137.HyperLink = null;
			this.label137.Left = 6.424003F;
			this.label137.Name = "label137";
			this.label137.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label137.Text = "";
			this.label137.Top = 0.3958334F;
			this.label137.Width = 0.4909998F;
			this.label138.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label138.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label138.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label138.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label138.Height = 0.1979167F;
			this.label138.HyperLink = null;
			this.label138.Left = 6.424003F;
			this.label138.Name = "label138";
			this.label138.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label138.Text = "";
			this.label138.Top = 0.5937501F;
			this.label138.Width = 0.4909998F;
			this.label139.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label139.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label139.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label139.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label139.Height = 0.1979167F;
			this.label139.HyperLink = null;
			this.label139.Left = 6.915001F;
			this.label139.Name = "label139";
			this.label139.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label139.Text = "";
			this.label139.Top = 0F;
			this.label139.Width = 0.4062592F;
			this.label140.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label140.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label140.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label140.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label140.Height = 0.1979167F;
			this.label140.HyperLink = null;
			this.label140.Left = 6.915001F;
			this.label140.Name = "label140";
			this.label140.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label140.Text = "";
			this.label140.Top = 0.1979167F;
			this.label140.Width = 0.4062592F;
			this.label141.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label141.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label141.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label141.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label141.Height = 0.1979167F;
			this.label141.HyperLink = null;
			this.label141.Left = 6.915001F;
			this.label141.Name = "label141";
			this.label141.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label141.Text = "";
			this.label141.Top = 0.3958334F;
			this.label141.Width = 0.4062592F;
			this.label142.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label142.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label142.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label142.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label142.Height = 0.1979167F;
			this.label142.HyperLink = null;
			this.label142.Left = 6.915001F;
			this.label142.Name = "label142";
			this.label142.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label142.Text = "";
			this.label142.Top = 0.5937501F;
			this.label142.Width = 0.4062592F;
			this.label143.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label143.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label143.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label143.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label143.Height = 0.1979167F;
			this.label143.HyperLink = null;
			this.label143.Left = 7.32126F;
			this.label143.Name = "label143";
			this.label143.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label143.Text = "";
			this.label143.Top = 0F;
			this.label143.Width = 0.4480315F;
			this.label144.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label144.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label144.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label144.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label144.Height = 0.1979167F;
			this.label144.HyperLink = null;
			this.label144.Left = 7.32126F;
			this.label144.Name = "label144";
			this.label144.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label144.Text = "";
			this.label144.Top = 0.1980315F;
			this.label144.Width = 0.4480315F;
			this.label145.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label145.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label145.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label145.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label145.Height = 0.1979167F;
			this.label145.HyperLink = null;
			this.label145.Left = 7.32126F;
			this.label145.Name = "label145";
			this.label145.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label145.Text = "";
			this.label145.Top = 0.396063F;
			this.label145.Width = 0.4480315F;
			this.label146.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label146.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label146.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label146.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label146.Height = 0.1979167F;
			this.label146.HyperLink = null;
			this.label146.Left = 7.32126F;
			this.label146.Name = "label146";
			this.label146.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label146.Text = "";
			this.label146.Top = 0.5937008F;
			this.label146.Width = 0.4480315F;
			this.label147.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label147.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label147.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label147.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label147.Height = 0.1979167F;
			this.label147.HyperLink = null;
			this.label147.Left = 1.992F;
			this.label147.Name = "label147";
			this.label147.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label147.Text = "";
			this.label147.Top = 0.792F;
			this.label147.Width = 0.4909998F;
			this.label148.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label148.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label148.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label148.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label148.Height = 0.1979167F;
			this.label148.HyperLink = null;
			this.label148.Left = 2.483F;
			this.label148.Name = "label148";
			this.label148.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label148.Text = "";
			this.label148.Top = 0.792F;
			this.label148.Width = 0.4909998F;
			this.label149.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label149.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label149.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label149.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label149.Height = 0.1979167F;
			this.label149.HyperLink = null;
			this.label149.Left = 2.974F;
			this.label149.Name = "label149";
			this.label149.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label149.Text = "";
			this.label149.Top = 0.792F;
			this.label149.Width = 0.4479999F;
			this.label150.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label150.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label150.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label150.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label150.Height = 0.1979167F;
			this.label150.HyperLink = null;
			this.label150.Left = 3.478F;
			this.label150.Name = "label150";
			this.label150.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label150.Text = "";
			this.label150.Top = 0.792F;
			this.label150.Width = 0.4909998F;
			this.label151.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label151.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label151.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label151.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label151.Height = 0.1979167F;
			this.label151.HyperLink = null;
			this.label151.Left = 3.969001F;
			this.label151.Name = "label151";
			this.label151.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label151.Text = "";
			this.label151.Top = 0.792F;
			this.label151.Width = 0.4909998F;
			this.label152.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label152.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label152.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label152.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label152.Height = 0.1979167F;
			this.label152.HyperLink = null;
			this.label152.Left = 4.46F;
			this.label152.Name = "label152";
			this.label152.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label152.Text = "";
			this.label152.Top = 0.792F;
			this.label152.Width = 0.4909998F;
			this.label153.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label153.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label153.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label153.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label153.Height = 0.1979167F;
			this.label153.HyperLink = null;
			this.label153.Left = 4.951F;
			this.label153.Name = "label153";
			this.label153.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label153.Text = "";
			this.label153.Top = 0.792F;
			this.label153.Width = 0.4909998F;
			this.label154.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label154.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label154.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label154.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label154.Height = 0.1979167F;
			this.label154.HyperLink = null;
			this.label154.Left = 5.442F;
			this.label154.Name = "label154";
			this.label154.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label154.Text = "";
			this.label154.Top = 0.792F;
			this.label154.Width = 0.4909998F;
			this.label155.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label155.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label155.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label155.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label155.Height = 0.1979167F;
			this.label155.HyperLink = null;
			this.label155.Left = 5.933001F;
			this.label155.Name = "label155";
			this.label155.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label155.Text = "";
			this.label155.Top = 0.792F;
			this.label155.Width = 0.4909998F;
			this.label156.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label156.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label156.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label156.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label156.Height = 0.1979167F;
			this.label156.HyperLink = null;
			this.label156.Left = 6.424003F;
			this.label156.Name = "label156";
			this.label156.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label156.Text = "";
			this.label156.Top = 0.792F;
			this.label156.Width = 0.4909998F;
			this.label157.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label157.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label157.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label157.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label157.Height = 0.1979167F;
			this.label157.HyperLink = null;
			this.label157.Left = 6.915001F;
			this.label157.Name = "label157";
			this.label157.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label157.Text = "";
			this.label157.Top = 0.792F;
			this.label157.Width = 0.4062592F;
			this.label158.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label158.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label158.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label158.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label158.Height = 0.1979167F;
			this.label158.HyperLink = null;
			this.label158.Left = 7.32126F;
			this.label158.Name = "label158";
			this.label158.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label158.Text = "";
			this.label158.Top = 0.792126F;
			this.label158.Width = 0.4480315F;
			this.label4.Height = 0.1979167F;
			this.label4.HyperLink = null;
			this.label4.Left = 5.5F;
			this.label4.Name = "label4";
			this.label4.Style = "font-size: 9.75pt; font-weight: bold; ddo-char-set: 0";
			this.label4.Text = "Total Hours:";
			this.label4.Top = 1.104331F;
			this.label4.Width = 1F;
			this.line2.Height = 0.0001639128F;
			this.line2.Left = 6.57126F;
			this.line2.LineWeight = 3F;
			this.line2.Name = "line2";
			this.line2.Top = 1.302198F;
			this.line2.Width = 1.197917F;
			this.line2.X1 = 6.57126F;
			this.line2.X2 = 7.769177F;
			this.line2.Y1 = 1.302362F;
			this.line2.Y2 = 1.302198F;
			this.groupHeader2.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
																																 this.txtAreaName});
			this.groupHeader2.DataField = "AreaName";
			this.groupHeader2.GroupKeepTogether = DataDynamics.ActiveReports.GroupKeepTogether.All;
			this.groupHeader2.Height = 0.3020833F;
			this.groupHeader2.Name = "groupHeader2";
			this.groupHeader2.Visible = false;
			this.txtAreaName.DataField = "AreaName";
			this.txtAreaName.Height = 0.2165039F;
			this.txtAreaName.Left = 0.125F;
			this.txtAreaName.Name = "txtAreaName";
			this.txtAreaName.Style = "font-family: Tahoma; font-size: 9.75pt; font-weight: bold; ddo-char-set: 0";
			this.txtAreaName.Text = "areaName";
			this.txtAreaName.Top = 0.052F;
			this.txtAreaName.Width = 4.330905F;
			this.groupFooter2.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
																																 this.label2,
																																 this.label3,
																																 this.label6,
																																 this.label10,
																																 this.label23,
																																 this.label24,
																																 this.label25,
																																 this.label26,
																																 this.label27,
																																 this.label28,
																																 this.label29,
																																 this.label30,
																																 this.label31,
																																 this.label32,
																																 this.label33,
																																 this.label34,
																																 this.label35,
																																 this.label36,
																																 this.label37,
																																 this.label38,
																																 this.label39,
																																 this.label40,
																																 this.label41,
																																 this.label42,
																																 this.label43,
																																 this.label44,
																																 this.label45,
																																 this.label46,
																																 this.label47,
																																 this.label48,
																																 this.label49,
																																 this.label50,
																																 this.label51,
																																 this.label52,
																																 this.label53,
																																 this.label54,
																																 this.label55,
																																 this.label56,
																																 this.label57,
																																 this.label58,
																																 this.label59,
																																 this.label60,
																																 this.label61,
																																 this.label62,
																																 this.label63,
																																 this.label64,
																																 this.label65,
																																 this.label66,
																																 this.label67,
																																 this.label68,
																																 this.label69,
																																 this.label70,
																																 this.label71,
																																 this.label72,
																																 this.label73,
																																 this.label74,
																																 this.label75,
																																 this.label76,
																																 this.label77,
																																 this.label78,
																																 this.label79,
																																 this.label80,
																																 this.label81,
																																 this.label82,
																																 this.label83,
																																 this.label84,
																																 this.label85,
																																 this.label86,
																																 this.label87,
																																 this.label88});
			this.groupFooter2.Height = 1.042126F;
			this.groupFooter2.Name = "groupFooter2";
			this.label2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label2.Height = 0.1979167F;
			this.label2.HyperLink = null;
			this.label2.Left = 0F;
			this.label2.Name = "label2";
			this.label2.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label2.Text = "";
			this.label2.Top = 0F;
			this.label2.Width = 1.201F;
			this.label3.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label3.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label3.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label3.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label3.Height = 0.1979167F;
			this.label3.HyperLink = null;
			this.label3.Left = 0F;
			this.label3.Name = "label3";
			this.label3.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label3.Text = "";
			this.label3.Top = 0.1979167F;
			this.label3.Width = 1.201F;
			this.label6.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label6.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label6.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label6.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label6.Height = 0.1979167F;
			this.label6.HyperLink = null;
			this.label6.Left = 0F;
			this.label6.Name = "label6";
			this.label6.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label6.Text = "";
			this.label6.Top = 0.3958334F;
			this.label6.Width = 1.201F;
			this.label10.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label10.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label10.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label10.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label10.Height = 0.1979167F;
			this.label10.HyperLink = null;
			this.label10.Left = 0F;
			this.label10.Name = "label10";
			this.label10.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label10.Text = "";
			this.label10.Top = 0.5937501F;
			this.label10.Width = 1.201F;
			this.label23.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label23.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label23.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label23.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label23.Height = 0.1979167F;
			this.label23.HyperLink = null;
			this.label23.Left = 0F;
			this.label23.Name = "label23";
			this.label23.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label23.Text = "";
			this.label23.Top = 0.7916667F;
			this.label23.Width = 1.201F;
			this.label24.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label24.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label24.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label24.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label24.Height = 0.1979167F;
			this.label24.HyperLink = null;
			this.label24.Left = 1.201F;
			this.label24.Name = "label24";
			this.label24.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label24.Text = "";
			this.label24.Top = 0F;
			this.label24.Width = 0.791F;
			this.label25.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label25.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label25.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label25.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label25.Height = 0.1979167F;
			this.label25.HyperLink = null;
			this.label25.Left = 1.201F;
			this.label25.Name = "label25";
			this.label25.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label25.Text = "";
			this.label25.Top = 0.1979167F;
			this.label25.Width = 0.791F;
			this.label26.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label26.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label26.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label26.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label26.Height = 0.1979167F;
			this.label26.HyperLink = null;
			this.label26.Left = 1.201F;
			this.label26.Name = "label26";
			this.label26.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label26.Text = "";
			this.label26.Top = 0.3958334F;
			this.label26.Width = 0.791F;
			this.label27.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label27.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label27.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label27.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label27.Height = 0.1979167F;
			this.label27.HyperLink = null;
			this.label27.Left = 1.201F;
			this.label27.Name = "label27";
			this.label27.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label27.Text = "";
			this.label27.Top = 0.5937501F;
			this.label27.Width = 0.791F;
			this.label28.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label28.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label28.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label28.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label28.Height = 0.1979167F;
			this.label28.HyperLink = null;
			this.label28.Left = 1.201F;
			this.label28.Name = "label28";
			this.label28.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label28.Text = "";
			this.label28.Top = 0.7916667F;
			this.label28.Width = 0.791F;
			this.label29.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label29.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label29.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label29.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label29.Height = 0.1979167F;
			this.label29.HyperLink = null;
			this.label29.Left = 1.992F;
			this.label29.Name = "label29";
			this.label29.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label29.Text = "";
			this.label29.Top = 0F;
			this.label29.Width = 0.4909999F;
			this.label30.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label30.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label30.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label30.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label30.Height = 0.1979167F;
			this.label30.HyperLink = null;
			this.label30.Left = 1.992F;
			this.label30.Name = "label30";
			this.label30.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label30.Text = "";
			this.label30.Top = 0.1979167F;
			this.label30.Width = 0.4909998F;
			this.label31.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label31.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label31.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label31.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label31.Height = 0.1979167F;
			this.label31.HyperLink = null;
			this.label31.Left = 1.992F;
			this.label31.Name = "label31";
			this.label31.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label31.Text = "";
			this.label31.Top = 0.3958334F;
			this.label31.Width = 0.4909998F;
			this.label32.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label32.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label32.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label32.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label32.Height = 0.1979167F;
			this.label32.HyperLink = null;
			this.label32.Left = 1.992F;
			this.label32.Name = "label32";
			this.label32.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label32.Text = "";
			this.label32.Top = 0.5937501F;
			this.label32.Width = 0.4909998F;
			this.label33.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label33.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label33.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label33.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label33.Height = 0.1979167F;
			this.label33.HyperLink = null;
			this.label33.Left = 2.483F;
			this.label33.Name = "label33";
			this.label33.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label33.Text = "";
			this.label33.Top = 0F;
			this.label33.Width = 0.4910001F;
			this.label34.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label34.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label34.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label34.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label34.Height = 0.1979167F;
			this.label34.HyperLink = null;
			this.label34.Left = 2.483F;
			this.label34.Name = "label34";
			this.label34.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label34.Text = "";
			this.label34.Top = 0.1979167F;
			this.label34.Width = 0.4909998F;
			this.label35.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label35.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label35.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label35.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label35.Height = 0.1979167F;
			this.label35.HyperLink = null;
			this.label35.Left = 2.483F;
			this.label35.Name = "label35";
			this.label35.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label35.Text = "";
			this.label35.Top = 0.3958334F;
			this.label35.Width = 0.4909998F;
			this.label36.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label36.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label36.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label36.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label36.Height = 0.1979167F;
			this.label36.HyperLink = null;
			this.label36.Left = 2.483F;
			this.label36.Name = "label36";
			this.label36.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label36.Text = "";
			this.label36.Top = 0.5937501F;
			this.label36.Width = 0.4909998F;
			this.label37.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label37.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label37.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label37.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label37.Height = 0.1979167F;
			this.label37.HyperLink = null;
			this.label37.Left = 2.974F;
			this.label37.Name = "label37";
			this.label37.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label37.Text = "";
			this.label37.Top = 0F;
			this.label37.Width = 0.4479999F;
			this.label38.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label38.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label38.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label38.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label38.Height = 0.1979167F;
			this.label38.HyperLink = null;
			this.label38.Left = 2.974F;
			this.label38.Name = "label38";
			this.label38.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label38.Text = "";
			this.label38.Top = 0.1979167F;
			this.label38.Width = 0.4479999F;
			this.label39.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label39.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label39.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label39.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label39.Height = 0.1979167F;
			this.label39.HyperLink = null;
			this.label39.Left = 2.974F;
			this.label39.Name = "label39";
			this.label39.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label39.Text = "";
			this.label39.Top = 0.3958334F;
			this.label39.Width = 0.4479999F;
			this.label40.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label40.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label40.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label40.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label40.Height = 0.1979167F;
			this.label40.HyperLink = null;
			this.label40.Left = 2.974F;
			this.label40.Name = "label40";
			this.label40.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label40.Text = "";
			this.label40.Top = 0.5937501F;
			this.label40.Width = 0.4479999F;
			this.label41.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label41.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label41.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label41.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label41.Height = 0.1979167F;
			this.label41.HyperLink = null;
			this.label41.Left = 3.478F;
			this.label41.Name = "label41";
			this.label41.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label41.Text = "";
			this.label41.Top = 0F;
			this.label41.Width = 0.4909998F;
			this.label42.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label42.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label42.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label42.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label42.Height = 0.1979167F;
			this.label42.HyperLink = null;
			this.label42.Left = 3.478F;
			this.label42.Name = "label42";
			this.label42.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label42.Text = "";
			this.label42.Top = 0.1979167F;
			this.label42.Width = 0.4909998F;
			this.label43.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label43.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label43.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label43.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label43.Height = 0.1979167F;
			this.label43.HyperLink = null;
			this.label43.Left = 3.478F;
			this.label43.Name = "label43";
			this.label43.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label43.Text = "";
			this.label43.Top = 0.3958334F;
			this.label43.Width = 0.4909998F;
			this.label44.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label44.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label44.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label44.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label44.Height = 0.1979167F;
			this.label44.HyperLink = null;
			this.label44.Left = 3.478F;
			this.label44.Name = "label44";
			this.label44.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label44.Text = "";
			this.label44.Top = 0.5937501F;
			this.label44.Width = 0.4909998F;
			this.label45.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label45.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label45.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label45.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label45.Height = 0.1979167F;
			this.label45.HyperLink = null;
			this.label45.Left = 3.969001F;
			this.label45.Name = "label45";
			this.label45.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label45.Text = "";
			this.label45.Top = 0F;
			this.label45.Width = 0.4909998F;
			this.label46.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label46.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label46.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label46.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label46.Height = 0.1979167F;
			this.label46.HyperLink = null;
			this.label46.Left = 3.969001F;
			this.label46.Name = "label46";
			this.label46.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label46.Text = "";
			this.label46.Top = 0.1979167F;
			this.label46.Width = 0.4909998F;
			this.label47.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label47.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label47.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label47.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label47.Height = 0.1979167F;
			this.label47.HyperLink = null;
			this.label47.Left = 3.969001F;
			this.label47.Name = "label47";
			this.label47.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label47.Text = "";
			this.label47.Top = 0.3958334F;
			this.label47.Width = 0.4909998F;
			this.label48.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label48.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label48.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label48.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label48.Height = 0.1979167F;
			this.label48.HyperLink = null;
			this.label48.Left = 3.969001F;
			this.label48.Name = "label48";
			this.label48.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label48.Text = "";
			this.label48.Top = 0.5937501F;
			this.label48.Width = 0.4909998F;
			this.label49.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label49.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label49.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label49.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label49.Height = 0.1979167F;
			this.label49.HyperLink = null;
			this.label49.Left = 4.46F;
			this.label49.Name = "label49";
			this.label49.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label49.Text = "";
			this.label49.Top = 0F;
			this.label49.Width = 0.4909998F;
			this.label50.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label50.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label50.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label50.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label50.Height = 0.1979167F;
			this.label50.HyperLink = null;
			this.label50.Left = 4.46F;
			this.label50.Name = "label50";
			this.label50.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label50.Text = "";
			this.label50.Top = 0.1979167F;
			this.label50.Width = 0.4909998F;
			this.label51.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label51.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
		}
	}
}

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
		/// The hidden AreaName header still splits groups; footer boxes stack in 0.1979167-inch
		/// rows.
		/// </summary>
		private void InitializeComponentPart3()
		{
			((DataDynamics.ActiveReports.ARControl)this.label137).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label137).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label137).Height = 0.1979167F;
			this.label137.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label137).Left = 6.424003F;
			((DataDynamics.ActiveReports.ARControl)this.label137).Name = "label137";
			this.label137.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label137.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label137).Top = 0.3958334F;
			((DataDynamics.ActiveReports.ARControl)this.label137).Width = 0.4909998F;
			((DataDynamics.ActiveReports.ARControl)this.label138).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label138).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label138).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label138).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label138).Height = 0.1979167F;
			this.label138.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label138).Left = 6.424003F;
			((DataDynamics.ActiveReports.ARControl)this.label138).Name = "label138";
			this.label138.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label138.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label138).Top = 0.5937501F;
			((DataDynamics.ActiveReports.ARControl)this.label138).Width = 0.4909998F;
			((DataDynamics.ActiveReports.ARControl)this.label139).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label139).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label139).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label139).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label139).Height = 0.1979167F;
			this.label139.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label139).Left = 6.915001F;
			((DataDynamics.ActiveReports.ARControl)this.label139).Name = "label139";
			this.label139.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label139.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label139).Top = 0F;
			((DataDynamics.ActiveReports.ARControl)this.label139).Width = 0.4062592F;
			((DataDynamics.ActiveReports.ARControl)this.label140).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label140).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label140).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label140).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label140).Height = 0.1979167F;
			this.label140.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label140).Left = 6.915001F;
			((DataDynamics.ActiveReports.ARControl)this.label140).Name = "label140";
			this.label140.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label140.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label140).Top = 0.1979167F;
			((DataDynamics.ActiveReports.ARControl)this.label140).Width = 0.4062592F;
			((DataDynamics.ActiveReports.ARControl)this.label141).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label141).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label141).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label141).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label141).Height = 0.1979167F;
			this.label141.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label141).Left = 6.915001F;
			((DataDynamics.ActiveReports.ARControl)this.label141).Name = "label141";
			this.label141.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label141.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label141).Top = 0.3958334F;
			((DataDynamics.ActiveReports.ARControl)this.label141).Width = 0.4062592F;
			((DataDynamics.ActiveReports.ARControl)this.label142).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label142).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label142).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label142).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label142).Height = 0.1979167F;
			this.label142.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label142).Left = 6.915001F;
			((DataDynamics.ActiveReports.ARControl)this.label142).Name = "label142";
			this.label142.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label142.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label142).Top = 0.5937501F;
			((DataDynamics.ActiveReports.ARControl)this.label142).Width = 0.4062592F;
			((DataDynamics.ActiveReports.ARControl)this.label143).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label143).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label143).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label143).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label143).Height = 0.1979167F;
			this.label143.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label143).Left = 7.32126F;
			((DataDynamics.ActiveReports.ARControl)this.label143).Name = "label143";
			this.label143.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label143.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label143).Top = 0F;
			((DataDynamics.ActiveReports.ARControl)this.label143).Width = 0.4480315F;
			((DataDynamics.ActiveReports.ARControl)this.label144).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label144).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label144).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label144).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label144).Height = 0.1979167F;
			this.label144.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label144).Left = 7.32126F;
			((DataDynamics.ActiveReports.ARControl)this.label144).Name = "label144";
			this.label144.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label144.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label144).Top = 0.1980315F;
			((DataDynamics.ActiveReports.ARControl)this.label144).Width = 0.4480315F;
			((DataDynamics.ActiveReports.ARControl)this.label145).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label145).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label145).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label145).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label145).Height = 0.1979167F;
			this.label145.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label145).Left = 7.32126F;
			((DataDynamics.ActiveReports.ARControl)this.label145).Name = "label145";
			this.label145.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label145.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label145).Top = 0.396063F;
			((DataDynamics.ActiveReports.ARControl)this.label145).Width = 0.4480315F;
			((DataDynamics.ActiveReports.ARControl)this.label146).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label146).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label146).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label146).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label146).Height = 0.1979167F;
			this.label146.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label146).Left = 7.32126F;
			((DataDynamics.ActiveReports.ARControl)this.label146).Name = "label146";
			this.label146.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label146.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label146).Top = 0.5937008F;
			((DataDynamics.ActiveReports.ARControl)this.label146).Width = 0.4480315F;
			((DataDynamics.ActiveReports.ARControl)this.label147).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label147).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label147).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label147).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label147).Height = 0.1979167F;
			this.label147.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label147).Left = 1.992F;
			((DataDynamics.ActiveReports.ARControl)this.label147).Name = "label147";
			this.label147.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label147.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label147).Top = 0.792F;
			((DataDynamics.ActiveReports.ARControl)this.label147).Width = 0.4909998F;
			((DataDynamics.ActiveReports.ARControl)this.label148).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label148).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label148).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label148).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label148).Height = 0.1979167F;
			this.label148.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label148).Left = 2.483F;
			((DataDynamics.ActiveReports.ARControl)this.label148).Name = "label148";
			this.label148.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label148.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label148).Top = 0.792F;
			((DataDynamics.ActiveReports.ARControl)this.label148).Width = 0.4909998F;
			((DataDynamics.ActiveReports.ARControl)this.label149).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label149).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label149).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label149).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label149).Height = 0.1979167F;
			this.label149.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label149).Left = 2.974F;
			((DataDynamics.ActiveReports.ARControl)this.label149).Name = "label149";
			this.label149.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label149.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label149).Top = 0.792F;
			((DataDynamics.ActiveReports.ARControl)this.label149).Width = 0.4479999F;
			((DataDynamics.ActiveReports.ARControl)this.label150).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label150).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label150).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label150).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label150).Height = 0.1979167F;
			this.label150.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label150).Left = 3.478F;
			((DataDynamics.ActiveReports.ARControl)this.label150).Name = "label150";
			this.label150.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label150.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label150).Top = 0.792F;
			((DataDynamics.ActiveReports.ARControl)this.label150).Width = 0.4909998F;
			((DataDynamics.ActiveReports.ARControl)this.label151).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label151).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label151).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label151).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label151).Height = 0.1979167F;
			this.label151.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label151).Left = 3.969001F;
			((DataDynamics.ActiveReports.ARControl)this.label151).Name = "label151";
			this.label151.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label151.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label151).Top = 0.792F;
			((DataDynamics.ActiveReports.ARControl)this.label151).Width = 0.4909998F;
			((DataDynamics.ActiveReports.ARControl)this.label152).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label152).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label152).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label152).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label152).Height = 0.1979167F;
			this.label152.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label152).Left = 4.46F;
			((DataDynamics.ActiveReports.ARControl)this.label152).Name = "label152";
			this.label152.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label152.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label152).Top = 0.792F;
			((DataDynamics.ActiveReports.ARControl)this.label152).Width = 0.4909998F;
			((DataDynamics.ActiveReports.ARControl)this.label153).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label153).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label153).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label153).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label153).Height = 0.1979167F;
			this.label153.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label153).Left = 4.951F;
			((DataDynamics.ActiveReports.ARControl)this.label153).Name = "label153";
			this.label153.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label153.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label153).Top = 0.792F;
			((DataDynamics.ActiveReports.ARControl)this.label153).Width = 0.4909998F;
			((DataDynamics.ActiveReports.ARControl)this.label154).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label154).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label154).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label154).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label154).Height = 0.1979167F;
			this.label154.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label154).Left = 5.442F;
			((DataDynamics.ActiveReports.ARControl)this.label154).Name = "label154";
			this.label154.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label154.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label154).Top = 0.792F;
			((DataDynamics.ActiveReports.ARControl)this.label154).Width = 0.4909998F;
			((DataDynamics.ActiveReports.ARControl)this.label155).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label155).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label155).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label155).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label155).Height = 0.1979167F;
			this.label155.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label155).Left = 5.933001F;
			((DataDynamics.ActiveReports.ARControl)this.label155).Name = "label155";
			this.label155.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label155.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label155).Top = 0.792F;
			((DataDynamics.ActiveReports.ARControl)this.label155).Width = 0.4909998F;
			((DataDynamics.ActiveReports.ARControl)this.label156).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label156).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label156).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label156).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label156).Height = 0.1979167F;
			this.label156.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label156).Left = 6.424003F;
			((DataDynamics.ActiveReports.ARControl)this.label156).Name = "label156";
			this.label156.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label156.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label156).Top = 0.792F;
			((DataDynamics.ActiveReports.ARControl)this.label156).Width = 0.4909998F;
			((DataDynamics.ActiveReports.ARControl)this.label157).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label157).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label157).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label157).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label157).Height = 0.1979167F;
			this.label157.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label157).Left = 6.915001F;
			((DataDynamics.ActiveReports.ARControl)this.label157).Name = "label157";
			this.label157.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label157.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label157).Top = 0.792F;
			((DataDynamics.ActiveReports.ARControl)this.label157).Width = 0.4062592F;
			((DataDynamics.ActiveReports.ARControl)this.label158).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label158).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label158).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label158).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label158).Height = 0.1979167F;
			this.label158.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label158).Left = 7.32126F;
			((DataDynamics.ActiveReports.ARControl)this.label158).Name = "label158";
			this.label158.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label158.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label158).Top = 0.792126F;
			((DataDynamics.ActiveReports.ARControl)this.label158).Width = 0.4480315F;
			((DataDynamics.ActiveReports.ARControl)this.label4).Height = 0.1979167F;
			this.label4.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label4).Left = 5.5F;
			((DataDynamics.ActiveReports.ARControl)this.label4).Name = "label4";
			this.label4.Style = "font-size: 9.75pt; font-weight: bold; ddo-char-set: 0";
			this.label4.Text = "Total Hours:";
			((DataDynamics.ActiveReports.ARControl)this.label4).Top = 1.104331F;
			((DataDynamics.ActiveReports.ARControl)this.label4).Width = 1F;
			((DataDynamics.ActiveReports.ARControl)this.line2).Height = 0.0001639128F;
			((DataDynamics.ActiveReports.ARControl)this.line2).Left = 6.57126F;
			this.line2.LineWeight = 3F;
			((DataDynamics.ActiveReports.ARControl)this.line2).Name = "line2";
			((DataDynamics.ActiveReports.ARControl)this.line2).Top = 1.302198F;
			((DataDynamics.ActiveReports.ARControl)this.line2).Width = 1.197917F;
			this.line2.X1 = 6.57126F;
			this.line2.X2 = 7.769177F;
			this.line2.Y1 = 1.302362F;
			this.line2.Y2 = 1.302198F;
			((DataDynamics.ActiveReports.Section)this.groupHeader2).Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
																																 this.txtAreaName});
			this.groupHeader2.DataField = "AreaName";
			this.groupHeader2.GroupKeepTogether = DataDynamics.ActiveReports.GroupKeepTogether.All;
			((DataDynamics.ActiveReports.Section)this.groupHeader2).Height = 0.3020833F;
			((DataDynamics.ActiveReports.Section)this.groupHeader2).Name = "groupHeader2";
			((DataDynamics.ActiveReports.Section)this.groupHeader2).Visible = false;
			((DataDynamics.ActiveReports.ARControl)this.txtAreaName).DataField = "AreaName";
			((DataDynamics.ActiveReports.ARControl)this.txtAreaName).Height = 0.2165039F;
			((DataDynamics.ActiveReports.ARControl)this.txtAreaName).Left = 0.125F;
			((DataDynamics.ActiveReports.ARControl)this.txtAreaName).Name = "txtAreaName";
			this.txtAreaName.Style = "font-family: Tahoma; font-size: 9.75pt; font-weight: bold; ddo-char-set: 0";
			this.txtAreaName.Text = "areaName";
			((DataDynamics.ActiveReports.ARControl)this.txtAreaName).Top = 0.052F;
			((DataDynamics.ActiveReports.ARControl)this.txtAreaName).Width = 4.330905F;
			((DataDynamics.ActiveReports.Section)this.groupFooter2).Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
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
			((DataDynamics.ActiveReports.Section)this.groupFooter2).Height = 1.042126F;
			((DataDynamics.ActiveReports.Section)this.groupFooter2).Name = "groupFooter2";
			((DataDynamics.ActiveReports.ARControl)this.label2).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label2).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label2).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label2).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label2).Height = 0.1979167F;
			this.label2.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label2).Left = 0F;
			((DataDynamics.ActiveReports.ARControl)this.label2).Name = "label2";
			this.label2.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label2.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label2).Top = 0F;
			((DataDynamics.ActiveReports.ARControl)this.label2).Width = 1.201F;
			((DataDynamics.ActiveReports.ARControl)this.label3).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label3).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label3).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label3).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label3).Height = 0.1979167F;
			this.label3.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label3).Left = 0F;
			((DataDynamics.ActiveReports.ARControl)this.label3).Name = "label3";
			this.label3.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label3.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label3).Top = 0.1979167F;
			((DataDynamics.ActiveReports.ARControl)this.label3).Width = 1.201F;
			((DataDynamics.ActiveReports.ARControl)this.label6).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label6).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label6).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label6).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label6).Height = 0.1979167F;
			this.label6.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label6).Left = 0F;
			((DataDynamics.ActiveReports.ARControl)this.label6).Name = "label6";
			this.label6.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label6.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label6).Top = 0.3958334F;
			((DataDynamics.ActiveReports.ARControl)this.label6).Width = 1.201F;
			((DataDynamics.ActiveReports.ARControl)this.label10).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label10).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label10).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label10).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label10).Height = 0.1979167F;
			this.label10.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label10).Left = 0F;
			((DataDynamics.ActiveReports.ARControl)this.label10).Name = "label10";
			this.label10.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label10.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label10).Top = 0.5937501F;
			((DataDynamics.ActiveReports.ARControl)this.label10).Width = 1.201F;
			((DataDynamics.ActiveReports.ARControl)this.label23).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label23).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label23).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label23).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label23).Height = 0.1979167F;
			this.label23.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label23).Left = 0F;
			((DataDynamics.ActiveReports.ARControl)this.label23).Name = "label23";
			this.label23.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label23.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label23).Top = 0.7916667F;
			((DataDynamics.ActiveReports.ARControl)this.label23).Width = 1.201F;
			((DataDynamics.ActiveReports.ARControl)this.label24).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label24).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label24).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label24).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label24).Height = 0.1979167F;
			this.label24.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label24).Left = 1.201F;
			((DataDynamics.ActiveReports.ARControl)this.label24).Name = "label24";
			this.label24.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label24.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label24).Top = 0F;
			((DataDynamics.ActiveReports.ARControl)this.label24).Width = 0.791F;
			((DataDynamics.ActiveReports.ARControl)this.label25).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label25).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label25).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label25).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label25).Height = 0.1979167F;
			this.label25.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label25).Left = 1.201F;
			((DataDynamics.ActiveReports.ARControl)this.label25).Name = "label25";
			this.label25.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label25.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label25).Top = 0.1979167F;
			((DataDynamics.ActiveReports.ARControl)this.label25).Width = 0.791F;
			((DataDynamics.ActiveReports.ARControl)this.label26).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label26).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label26).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label26).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label26).Height = 0.1979167F;
			this.label26.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label26).Left = 1.201F;
			((DataDynamics.ActiveReports.ARControl)this.label26).Name = "label26";
			this.label26.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label26.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label26).Top = 0.3958334F;
			((DataDynamics.ActiveReports.ARControl)this.label26).Width = 0.791F;
			((DataDynamics.ActiveReports.ARControl)this.label27).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label27).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label27).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label27).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label27).Height = 0.1979167F;
			this.label27.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label27).Left = 1.201F;
			((DataDynamics.ActiveReports.ARControl)this.label27).Name = "label27";
			this.label27.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label27.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label27).Top = 0.5937501F;
			((DataDynamics.ActiveReports.ARControl)this.label27).Width = 0.791F;
			((DataDynamics.ActiveReports.ARControl)this.label28).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label28).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label28).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label28).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label28).Height = 0.1979167F;
			this.label28.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label28).Left = 1.201F;
			((DataDynamics.ActiveReports.ARControl)this.label28).Name = "label28";
			this.label28.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label28.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label28).Top = 0.7916667F;
			((DataDynamics.ActiveReports.ARControl)this.label28).Width = 0.791F;
			((DataDynamics.ActiveReports.ARControl)this.label29).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label29).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label29).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label29).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label29).Height = 0.1979167F;
			this.label29.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label29).Left = 1.992F;
			((DataDynamics.ActiveReports.ARControl)this.label29).Name = "label29";
			this.label29.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label29.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label29).Top = 0F;
			((DataDynamics.ActiveReports.ARControl)this.label29).Width = 0.4909999F;
			((DataDynamics.ActiveReports.ARControl)this.label30).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label30).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label30).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label30).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label30).Height = 0.1979167F;
			this.label30.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label30).Left = 1.992F;
			((DataDynamics.ActiveReports.ARControl)this.label30).Name = "label30";
			this.label30.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label30.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label30).Top = 0.1979167F;
			((DataDynamics.ActiveReports.ARControl)this.label30).Width = 0.4909998F;
			((DataDynamics.ActiveReports.ARControl)this.label31).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label31).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label31).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label31).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label31).Height = 0.1979167F;
			this.label31.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label31).Left = 1.992F;
			((DataDynamics.ActiveReports.ARControl)this.label31).Name = "label31";
			this.label31.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label31.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label31).Top = 0.3958334F;
			((DataDynamics.ActiveReports.ARControl)this.label31).Width = 0.4909998F;
			((DataDynamics.ActiveReports.ARControl)this.label32).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label32).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label32).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label32).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label32).Height = 0.1979167F;
			this.label32.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label32).Left = 1.992F;
			((DataDynamics.ActiveReports.ARControl)this.label32).Name = "label32";
			this.label32.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label32.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label32).Top = 0.5937501F;
			((DataDynamics.ActiveReports.ARControl)this.label32).Width = 0.4909998F;
			((DataDynamics.ActiveReports.ARControl)this.label33).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label33).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label33).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label33).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label33).Height = 0.1979167F;
			this.label33.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label33).Left = 2.483F;
			((DataDynamics.ActiveReports.ARControl)this.label33).Name = "label33";
			this.label33.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label33.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label33).Top = 0F;
			((DataDynamics.ActiveReports.ARControl)this.label33).Width = 0.4910001F;
			((DataDynamics.ActiveReports.ARControl)this.label34).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label34).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label34).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label34).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label34).Height = 0.1979167F;
			this.label34.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label34).Left = 2.483F;
			((DataDynamics.ActiveReports.ARControl)this.label34).Name = "label34";
			this.label34.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label34.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label34).Top = 0.1979167F;
			((DataDynamics.ActiveReports.ARControl)this.label34).Width = 0.4909998F;
			((DataDynamics.ActiveReports.ARControl)this.label35).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label35).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label35).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label35).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label35).Height = 0.1979167F;
			this.label35.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label35).Left = 2.483F;
			((DataDynamics.ActiveReports.ARControl)this.label35).Name = "label35";
			this.label35.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label35.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label35).Top = 0.3958334F;
			((DataDynamics.ActiveReports.ARControl)this.label35).Width = 0.4909998F;
			((DataDynamics.ActiveReports.ARControl)this.label36).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label36).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label36).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label36).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label36).Height = 0.1979167F;
			this.label36.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label36).Left = 2.483F;
			((DataDynamics.ActiveReports.ARControl)this.label36).Name = "label36";
			this.label36.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label36.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label36).Top = 0.5937501F;
			((DataDynamics.ActiveReports.ARControl)this.label36).Width = 0.4909998F;
			((DataDynamics.ActiveReports.ARControl)this.label37).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label37).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label37).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label37).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label37).Height = 0.1979167F;
			this.label37.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label37).Left = 2.974F;
			((DataDynamics.ActiveReports.ARControl)this.label37).Name = "label37";
			this.label37.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label37.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label37).Top = 0F;
			((DataDynamics.ActiveReports.ARControl)this.label37).Width = 0.4479999F;
			((DataDynamics.ActiveReports.ARControl)this.label38).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label38).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label38).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label38).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label38).Height = 0.1979167F;
			this.label38.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label38).Left = 2.974F;
			((DataDynamics.ActiveReports.ARControl)this.label38).Name = "label38";
			this.label38.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label38.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label38).Top = 0.1979167F;
			((DataDynamics.ActiveReports.ARControl)this.label38).Width = 0.4479999F;
			((DataDynamics.ActiveReports.ARControl)this.label39).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label39).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label39).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label39).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label39).Height = 0.1979167F;
			this.label39.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label39).Left = 2.974F;
			((DataDynamics.ActiveReports.ARControl)this.label39).Name = "label39";
			this.label39.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label39.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label39).Top = 0.3958334F;
			((DataDynamics.ActiveReports.ARControl)this.label39).Width = 0.4479999F;
			((DataDynamics.ActiveReports.ARControl)this.label40).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label40).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label40).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label40).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label40).Height = 0.1979167F;
			this.label40.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label40).Left = 2.974F;
			((DataDynamics.ActiveReports.ARControl)this.label40).Name = "label40";
			this.label40.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label40.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label40).Top = 0.5937501F;
			((DataDynamics.ActiveReports.ARControl)this.label40).Width = 0.4479999F;
			((DataDynamics.ActiveReports.ARControl)this.label41).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label41).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label41).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label41).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label41).Height = 0.1979167F;
			this.label41.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label41).Left = 3.478F;
			((DataDynamics.ActiveReports.ARControl)this.label41).Name = "label41";
			this.label41.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label41.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label41).Top = 0F;
			((DataDynamics.ActiveReports.ARControl)this.label41).Width = 0.4909998F;
			((DataDynamics.ActiveReports.ARControl)this.label42).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label42).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label42).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label42).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label42).Height = 0.1979167F;
			this.label42.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label42).Left = 3.478F;
			((DataDynamics.ActiveReports.ARControl)this.label42).Name = "label42";
			this.label42.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label42.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label42).Top = 0.1979167F;
			((DataDynamics.ActiveReports.ARControl)this.label42).Width = 0.4909998F;
			((DataDynamics.ActiveReports.ARControl)this.label43).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label43).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label43).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label43).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label43).Height = 0.1979167F;
			this.label43.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label43).Left = 3.478F;
			((DataDynamics.ActiveReports.ARControl)this.label43).Name = "label43";
			this.label43.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label43.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label43).Top = 0.3958334F;
			((DataDynamics.ActiveReports.ARControl)this.label43).Width = 0.4909998F;
			((DataDynamics.ActiveReports.ARControl)this.label44).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label44).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label44).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label44).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label44).Height = 0.1979167F;
			this.label44.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label44).Left = 3.478F;
			((DataDynamics.ActiveReports.ARControl)this.label44).Name = "label44";
			this.label44.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label44.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label44).Top = 0.5937501F;
			((DataDynamics.ActiveReports.ARControl)this.label44).Width = 0.4909998F;
			((DataDynamics.ActiveReports.ARControl)this.label45).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label45).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label45).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label45).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label45).Height = 0.1979167F;
			this.label45.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label45).Left = 3.969001F;
			((DataDynamics.ActiveReports.ARControl)this.label45).Name = "label45";
			this.label45.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label45.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label45).Top = 0F;
			((DataDynamics.ActiveReports.ARControl)this.label45).Width = 0.4909998F;
			((DataDynamics.ActiveReports.ARControl)this.label46).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label46).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label46).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label46).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label46).Height = 0.1979167F;
			this.label46.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label46).Left = 3.969001F;
			((DataDynamics.ActiveReports.ARControl)this.label46).Name = "label46";
			this.label46.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label46.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label46).Top = 0.1979167F;
			((DataDynamics.ActiveReports.ARControl)this.label46).Width = 0.4909998F;
			((DataDynamics.ActiveReports.ARControl)this.label47).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label47).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label47).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label47).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label47).Height = 0.1979167F;
			this.label47.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label47).Left = 3.969001F;
			((DataDynamics.ActiveReports.ARControl)this.label47).Name = "label47";
			this.label47.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label47.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label47).Top = 0.3958334F;
			((DataDynamics.ActiveReports.ARControl)this.label47).Width = 0.4909998F;
			((DataDynamics.ActiveReports.ARControl)this.label48).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label48).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label48).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label48).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label48).Height = 0.1979167F;
			this.label48.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label48).Left = 3.969001F;
			((DataDynamics.ActiveReports.ARControl)this.label48).Name = "label48";
			this.label48.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label48.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label48).Top = 0.5937501F;
			((DataDynamics.ActiveReports.ARControl)this.label48).Width = 0.4909998F;
			((DataDynamics.ActiveReports.ARControl)this.label49).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label49).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label49).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label49).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label49).Height = 0.1979167F;
			this.label49.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label49).Left = 4.46F;
			((DataDynamics.ActiveReports.ARControl)this.label49).Name = "label49";
			this.label49.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label49.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label49).Top = 0F;
			((DataDynamics.ActiveReports.ARControl)this.label49).Width = 0.4909998F;
			((DataDynamics.ActiveReports.ARControl)this.label50).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label50).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label50).Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label50).Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label50).Height = 0.1979167F;
			this.label50.HyperLink = null;
			((DataDynamics.ActiveReports.ARControl)this.label50).Left = 4.46F;
			((DataDynamics.ActiveReports.ARControl)this.label50).Name = "label50";
			this.label50.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.label50.Text = "";
			((DataDynamics.ActiveReports.ARControl)this.label50).Top = 0.1979167F;
			((DataDynamics.ActiveReports.ARControl)this.label50).Width = 0.4909998F;
			((DataDynamics.ActiveReports.ARControl)this.label51).Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			((DataDynamics.ActiveReports.ARControl)this.label51).Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
		}
	}
}

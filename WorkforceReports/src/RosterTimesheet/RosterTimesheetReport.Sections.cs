/*
 * Finishes the report layout: lays out empty bordered cells in a grid, sets a letter-size page,
 * orders seven sections, wires three event handlers and ends initialization.
 */
#region <Using Directives>

using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

using System;
using System.Windows.Forms;

#endregion <Using Directives>

namespace Workforce.Reports.RosterTimesheet
{
    /// <summary>
    /// Summary description for RosterTimesheetReport.
    /// </summary>
    public partial class RosterTimesheetReport : DataDynamics.ActiveReports.ActiveReport
    {
        #region Initialize Component

        /// <summary>
        /// Cells stack at multiples of their 0.1979167-inch height, so Top 0.3958334 is the third
        /// row; the closing EndInit calls end setup for each listed control, then the report.
        /// </summary>
        private void InitializeComponentPart4()
        {
            this.label51.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label51.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label51.Height = 0.1979167F;
            this.label51.HyperLink = null;
            this.label51.Left = 4.46F;
            this.label51.Name = "label51";
            this.label51.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.label51.Text = "";
            this.label51.Top = 0.3958334F;
            this.label51.Width = 0.4909998F;
            // 
            // label52
            // 
            this.label52.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label52.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label52.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label52.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label52.Height = 0.1979167F;
            this.label52.HyperLink = null;
            this.label52.Left = 4.46F;
            this.label52.Name = "label52";
            this.label52.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.label52.Text = "";
            this.label52.Top = 0.5937501F;
            this.label52.Width = 0.4909998F;
            // 
            // label53
            // 
            this.label53.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label53.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label53.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label53.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label53.Height = 0.1979167F;
            this.label53.HyperLink = null;
            this.label53.Left = 4.951F;
            this.label53.Name = "label53";
            this.label53.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.label53.Text = "";
            this.label53.Top = 0F;
            this.label53.Width = 0.4909998F;
            // 
            // label54
            // 
            this.label54.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label54.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label54.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label54.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label54.Height = 0.1979167F;
            this.label54.HyperLink = null;
            this.label54.Left = 4.951F;
            this.label54.Name = "label54";
            this.label54.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.label54.Text = "";
            this.label54.Top = 0.1979167F;
            this.label54.Width = 0.4909998F;
            // 
            // label55
            // 
            this.label55.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label55.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label55.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label55.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label55.Height = 0.1979167F;
            this.label55.HyperLink = null;
            this.label55.Left = 4.951F;
            this.label55.Name = "label55";
            this.label55.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.label55.Text = "";
            this.label55.Top = 0.3958334F;
            this.label55.Width = 0.4909998F;
            // 
            // label56
            // 
            this.label56.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label56.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label56.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label56.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label56.Height = 0.1979167F;
            this.label56.HyperLink = null;
            this.label56.Left = 4.951F;
            this.label56.Name = "label56";
            this.label56.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.label56.Text = "";
            this.label56.Top = 0.5937501F;
            this.label56.Width = 0.4909998F;
            // 
            // label57
            // 
            this.label57.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label57.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label57.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label57.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label57.Height = 0.1979167F;
            this.label57.HyperLink = null;
            this.label57.Left = 5.442F;
            this.label57.Name = "label57";
            this.label57.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.label57.Text = "";
            this.label57.Top = 0F;
            this.label57.Width = 0.4909998F;
            // 
            // label58
            // 
            this.label58.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label58.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label58.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label58.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label58.Height = 0.1979167F;
            this.label58.HyperLink = null;
            this.label58.Left = 5.442F;
            this.label58.Name = "label58";
            this.label58.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.label58.Text = "";
            this.label58.Top = 0.1979167F;
            this.label58.Width = 0.4909998F;
            // 
            // label59
            // 
            this.label59.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label59.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label59.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label59.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label59.Height = 0.1979167F;
            this.label59.HyperLink = null;
            this.label59.Left = 5.442F;
            this.label59.Name = "label59";
            this.label59.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.label59.Text = "";
            this.label59.Top = 0.3958334F;
            this.label59.Width = 0.4909998F;
            // 
            // label60
            // 
            this.label60.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label60.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label60.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label60.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label60.Height = 0.1979167F;
            this.label60.HyperLink = null;
            this.label60.Left = 5.442F;
            this.label60.Name = "label60";
            this.label60.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.label60.Text = "";
            this.label60.Top = 0.5937501F;
            this.label60.Width = 0.4909998F;
            // 
            // label61
            // 
            this.label61.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label61.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label61.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label61.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label61.Height = 0.1979167F;
            this.label61.HyperLink = null;
            this.label61.Left = 5.933001F;
            this.label61.Name = "label61";
            this.label61.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.label61.Text = "";
            this.label61.Top = 0F;
            this.label61.Width = 0.4909998F;
            // 
            // label62
            // 
            this.label62.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label62.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label62.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label62.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label62.Height = 0.1979167F;
            this.label62.HyperLink = null;
            this.label62.Left = 5.933001F;
            this.label62.Name = "label62";
            this.label62.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.label62.Text = "";
            this.label62.Top = 0.1979167F;
            this.label62.Width = 0.4909998F;
            // 
            // label63
            // 
            this.label63.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label63.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label63.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label63.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label63.Height = 0.1979167F;
            this.label63.HyperLink = null;
            this.label63.Left = 5.933001F;
            this.label63.Name = "label63";
            this.label63.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.label63.Text = "";
            this.label63.Top = 0.3958334F;
            this.label63.Width = 0.4909998F;
            // 
            // label64
            // 
            this.label64.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label64.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label64.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label64.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label64.Height = 0.1979167F;
            this.label64.HyperLink = null;
            this.label64.Left = 5.933001F;
            this.label64.Name = "label64";
            this.label64.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.label64.Text = "";
            this.label64.Top = 0.5937501F;
            this.label64.Width = 0.4909998F;
            // 
            // label65
            // 
            this.label65.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label65.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label65.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label65.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label65.Height = 0.1979167F;
            this.label65.HyperLink = null;
            this.label65.Left = 6.424003F;
            this.label65.Name = "label65";
            this.label65.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.label65.Text = "";
            this.label65.Top = 0F;
            this.label65.Width = 0.4909998F;
            // 
            // label66
            // 
            this.label66.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label66.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label66.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label66.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label66.Height = 0.1979167F;
            this.label66.HyperLink = null;
            this.label66.Left = 6.424003F;
            this.label66.Name = "label66";
            this.label66.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.label66.Text = "";
            this.label66.Top = 0.1979167F;
            this.label66.Width = 0.4909998F;
            // 
            // label67
            // 
            this.label67.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label67.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label67.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label67.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label67.Height = 0.1979167F;
            this.label67.HyperLink = null;
            this.label67.Left = 6.424003F;
            this.label67.Name = "label67";
            this.label67.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.label67.Text = "";
            this.label67.Top = 0.3958334F;
            this.label67.Width = 0.4909998F;
            // 
            // label68
            // 
            this.label68.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label68.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label68.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label68.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label68.Height = 0.1979167F;
            this.label68.HyperLink = null;
            this.label68.Left = 6.424003F;
            this.label68.Name = "label68";
            this.label68.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.label68.Text = "";
            this.label68.Top = 0.5937501F;
            this.label68.Width = 0.4909998F;
            // 
            // label69
            // 
            this.label69.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label69.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label69.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label69.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label69.Height = 0.1979167F;
            this.label69.HyperLink = null;
            this.label69.Left = 6.915001F;
            this.label69.Name = "label69";
            this.label69.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.label69.Text = "";
            this.label69.Top = 0F;
            this.label69.Width = 0.4062592F;
            // 
            // label70
            // 
            this.label70.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label70.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label70.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label70.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label70.Height = 0.1979167F;
            this.label70.HyperLink = null;
            this.label70.Left = 6.915001F;
            this.label70.Name = "label70";
            this.label70.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.label70.Text = "";
            this.label70.Top = 0.1979167F;
            this.label70.Width = 0.4062592F;
            // 
            // label71
            // 
            this.label71.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label71.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label71.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label71.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label71.Height = 0.1979167F;
            this.label71.HyperLink = null;
            this.label71.Left = 6.915001F;
            this.label71.Name = "label71";
            this.label71.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.label71.Text = "";
            this.label71.Top = 0.3958334F;
            this.label71.Width = 0.4062592F;
            // 
            // label72
            // 
            this.label72.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label72.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label72.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label72.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label72.Height = 0.1979167F;
            this.label72.HyperLink = null;
            this.label72.Left = 6.915001F;
            this.label72.Name = "label72";
            this.label72.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.label72.Text = "";
            this.label72.Top = 0.5937501F;
            this.label72.Width = 0.4062592F;
            // 
            // label73
            // 
            this.label73.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label73.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label73.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label73.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label73.Height = 0.1979167F;
            this.label73.HyperLink = null;
            this.label73.Left = 7.32126F;
            this.label73.Name = "label73";
            this.label73.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.label73.Text = "";
            this.label73.Top = 0F;
            this.label73.Width = 0.4480315F;
            // 
            // label74
            // 
            this.label74.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label74.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label74.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label74.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label74.Height = 0.1979167F;
            this.label74.HyperLink = null;
            this.label74.Left = 7.32126F;
            this.label74.Name = "label74";
            this.label74.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.label74.Text = "";
            this.label74.Top = 0.1980315F;
            this.label74.Width = 0.4480315F;
            // 
            // label75
            // 
            this.label75.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label75.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label75.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label75.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label75.Height = 0.1979167F;
            this.label75.HyperLink = null;
            this.label75.Left = 7.32126F;
            this.label75.Name = "label75";
            this.label75.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.label75.Text = "";
            this.label75.Top = 0.3956693F;
            this.label75.Width = 0.4480315F;
            // 
            // label76
            // 
            this.label76.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label76.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label76.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label76.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label76.Height = 0.1979167F;
            this.label76.HyperLink = null;
            this.label76.Left = 7.32126F;
            this.label76.Name = "label76";
            this.label76.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.label76.Text = "";
            this.label76.Top = 0.5937008F;
            this.label76.Width = 0.4480315F;
            // 
            // label77
            // 
            this.label77.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label77.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label77.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label77.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label77.Height = 0.1979167F;
            this.label77.HyperLink = null;
            this.label77.Left = 1.992F;
            this.label77.Name = "label77";
            this.label77.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.label77.Text = "";
            this.label77.Top = 0.792F;
            this.label77.Width = 0.4909998F;
            // 
            // label78
            // 
            this.label78.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label78.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label78.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label78.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label78.Height = 0.1979167F;
            this.label78.HyperLink = null;
            this.label78.Left = 2.483F;
            this.label78.Name = "label78";
            this.label78.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.label78.Text = "";
            this.label78.Top = 0.792F;
            this.label78.Width = 0.4909998F;
            // 
            // label79
            // 
            this.label79.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label79.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label79.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label79.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label79.Height = 0.1979167F;
            this.label79.HyperLink = null;
            this.label79.Left = 2.974F;
            this.label79.Name = "label79";
            this.label79.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.label79.Text = "";
            this.label79.Top = 0.792F;
            this.label79.Width = 0.4479999F;
            // 
            // label80
            // 
            this.label80.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label80.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label80.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label80.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label80.Height = 0.1979167F;
            this.label80.HyperLink = null;
            this.label80.Left = 3.478F;
            this.label80.Name = "label80";
            this.label80.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.label80.Text = "";
            this.label80.Top = 0.792F;
            this.label80.Width = 0.4909998F;
            // 
            // label81
            // 
            this.label81.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label81.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label81.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label81.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label81.Height = 0.1979167F;
            this.label81.HyperLink = null;
            this.label81.Left = 3.969001F;
            this.label81.Name = "label81";
            this.label81.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.label81.Text = "";
            this.label81.Top = 0.792F;
            this.label81.Width = 0.4909998F;
            // 
            // label82
            // 
            this.label82.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label82.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label82.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label82.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label82.Height = 0.1979167F;
            this.label82.HyperLink = null;
            this.label82.Left = 4.46F;
            this.label82.Name = "label82";
            this.label82.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.label82.Text = "";
            this.label82.Top = 0.792F;
            this.label82.Width = 0.4909998F;
            // 
            // label83
            // 
            this.label83.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label83.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label83.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label83.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label83.Height = 0.1979167F;
            this.label83.HyperLink = null;
            this.label83.Left = 4.951F;
            this.label83.Name = "label83";
            this.label83.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.label83.Text = "";
            this.label83.Top = 0.792F;
            this.label83.Width = 0.4909998F;
            // 
            // label84
            // 
            this.label84.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label84.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label84.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label84.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label84.Height = 0.1979167F;
            this.label84.HyperLink = null;
            this.label84.Left = 5.442F;
            this.label84.Name = "label84";
            this.label84.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.label84.Text = "";
            this.label84.Top = 0.792F;
            this.label84.Width = 0.4909998F;
            // 
            // label85
            // 
            this.label85.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label85.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label85.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label85.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label85.Height = 0.1979167F;
            this.label85.HyperLink = null;
            this.label85.Left = 5.933001F;
            this.label85.Name = "label85";
            this.label85.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.label85.Text = "";
            this.label85.Top = 0.792F;
            this.label85.Width = 0.4909998F;
            // 
            // label86
            // 
            this.label86.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label86.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label86.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label86.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label86.Height = 0.1979167F;
            this.label86.HyperLink = null;
            this.label86.Left = 6.424003F;
            this.label86.Name = "label86";
            this.label86.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.label86.Text = "";
            this.label86.Top = 0.792F;
            this.label86.Width = 0.4909998F;
            // 
            // label87
            // 
            this.label87.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label87.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label87.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label87.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label87.Height = 0.1979167F;
            this.label87.HyperLink = null;
            this.label87.Left = 6.915001F;
            this.label87.Name = "label87";
            this.label87.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.label87.Text = "";
            this.label87.Top = 0.792F;
            this.label87.Width = 0.4062592F;
            // 
            // label88
            // 
            this.label88.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label88.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label88.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label88.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label88.Height = 0.1979167F;
            this.label88.HyperLink = null;
            this.label88.Left = 7.32126F;
            this.label88.Name = "label88";
            this.label88.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.label88.Text = "";
            this.label88.Top = 0.792126F;
            this.label88.Width = 0.4480315F;
            // 
            // RosterTimesheetReport
            // 
            this.MasterReport = false;
            this.PageSettings.Margins.Left = 0.2F;
            this.PageSettings.Margins.Right = 0.1F;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.846666F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.groupHeader2);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter2);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.RosterTimesheetReport_ReportStart);
            this.PageStart += new System.EventHandler(this.RosterTimesheetReport_PageStart);
            this.NoData += new System.EventHandler(this.RosterTimesheetReport_NoData);
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRptTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLeave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAsAt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label159)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPubHolDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label89)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label90)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label91)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label92)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label93)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label94)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label95)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label96)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label97)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label98)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label99)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label100)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label101)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label102)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label103)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label104)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label105)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label106)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label107)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label108)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label109)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label110)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label111)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label112)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label113)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label114)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label115)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label116)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label117)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label118)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label119)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label120)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label121)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label122)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label123)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label124)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label125)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label126)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label127)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label128)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label129)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label130)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label131)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label132)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label133)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label134)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label135)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label136)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label137)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label138)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label139)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label140)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label141)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label142)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label143)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label144)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label145)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label146)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label147)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label148)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label149)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label150)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label151)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label152)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label153)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label154)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label155)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label156)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label157)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label158)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAreaName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label51)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label53)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label54)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label55)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label56)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label57)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label58)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label59)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label60)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label61)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label62)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label63)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label64)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label65)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label66)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label67)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label68)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label69)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label70)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label71)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label72)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label73)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label74)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label75)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label76)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label77)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label78)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label79)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label80)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label81)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label82)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label83)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label84)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label85)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label86)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label87)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label88)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion Initialize Component
    }
}

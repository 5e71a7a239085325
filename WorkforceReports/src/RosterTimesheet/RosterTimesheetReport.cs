/*
 * Lays out the timesheet report's header labels and detail fields bound to roster times, then
 * continues setup in further parts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

namespace Workforce.Reports.RosterTimesheet
{
    /// <summary>
    /// Summary description for RosterTimesheetReport.
    /// </summary>
    public partial class RosterTimesheetReport : DataDynamics.ActiveReports.ActiveReport
    {
        #region Private Methods

        /// <summary>
        /// Setup continues in InitializeComponentPart2 to Part4, called at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RosterTimesheetReport));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.label1 = new DataDynamics.ActiveReports.Label();
            this.line1 = new DataDynamics.ActiveReports.Line();
            this.lblRptTitle = new DataDynamics.ActiveReports.Label();
            this.lblLeave = new DataDynamics.ActiveReports.Label();
            this.lblArea = new DataDynamics.ActiveReports.Label();
            this.label5 = new DataDynamics.ActiveReports.Label();
            this.label7 = new DataDynamics.ActiveReports.Label();
            this.label8 = new DataDynamics.ActiveReports.Label();
            this.label9 = new DataDynamics.ActiveReports.Label();
            this.label11 = new DataDynamics.ActiveReports.Label();
            this.label12 = new DataDynamics.ActiveReports.Label();
            this.label13 = new DataDynamics.ActiveReports.Label();
            this.label14 = new DataDynamics.ActiveReports.Label();
            this.label15 = new DataDynamics.ActiveReports.Label();
            this.label16 = new DataDynamics.ActiveReports.Label();
            this.label17 = new DataDynamics.ActiveReports.Label();
            this.label18 = new DataDynamics.ActiveReports.Label();
            this.label19 = new DataDynamics.ActiveReports.Label();
            this.label20 = new DataDynamics.ActiveReports.Label();
            this.label21 = new DataDynamics.ActiveReports.Label();
            this.label22 = new DataDynamics.ActiveReports.Label();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.txtArea = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.lblAsAt = new DataDynamics.ActiveReports.Label();
            this.label159 = new DataDynamics.ActiveReports.Label();
            this.lblPage = new DataDynamics.ActiveReports.Label();
            this.txtPage = new DataDynamics.ActiveReports.TextBox();
            this.line3 = new DataDynamics.ActiveReports.Line();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.txtPubHolDesc = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.label89 = new DataDynamics.ActiveReports.Label();
            this.label90 = new DataDynamics.ActiveReports.Label();
            this.label91 = new DataDynamics.ActiveReports.Label();
            this.label92 = new DataDynamics.ActiveReports.Label();
            this.label93 = new DataDynamics.ActiveReports.Label();
            this.label94 = new DataDynamics.ActiveReports.Label();
            this.label95 = new DataDynamics.ActiveReports.Label();
            this.label96 = new DataDynamics.ActiveReports.Label();
            this.label97 = new DataDynamics.ActiveReports.Label();
            this.label98 = new DataDynamics.ActiveReports.Label();
            this.label99 = new DataDynamics.ActiveReports.Label();
            this.label100 = new DataDynamics.ActiveReports.Label();
            this.label101 = new DataDynamics.ActiveReports.Label();
            this.label102 = new DataDynamics.ActiveReports.Label();
            this.label103 = new DataDynamics.ActiveReports.Label();
            this.label104 = new DataDynamics.ActiveReports.Label();
            this.label105 = new DataDynamics.ActiveReports.Label();
            this.label106 = new DataDynamics.ActiveReports.Label();
            this.label107 = new DataDynamics.ActiveReports.Label();
            this.label108 = new DataDynamics.ActiveReports.Label();
            this.label109 = new DataDynamics.ActiveReports.Label();
            this.label110 = new DataDynamics.ActiveReports.Label();
            this.label111 = new DataDynamics.ActiveReports.Label();
            this.label112 = new DataDynamics.ActiveReports.Label();
            this.label113 = new DataDynamics.ActiveReports.Label();
            this.label114 = new DataDynamics.ActiveReports.Label();
            this.label115 = new DataDynamics.ActiveReports.Label();
            this.label116 = new DataDynamics.ActiveReports.Label();
            this.label117 = new DataDynamics.ActiveReports.Label();
            this.label118 = new DataDynamics.ActiveReports.Label();
            this.label119 = new DataDynamics.ActiveReports.Label();
            this.label120 = new DataDynamics.ActiveReports.Label();
            this.label121 = new DataDynamics.ActiveReports.Label();
            this.label122 = new DataDynamics.ActiveReports.Label();
            this.label123 = new DataDynamics.ActiveReports.Label();
            this.label124 = new DataDynamics.ActiveReports.Label();
            this.label125 = new DataDynamics.ActiveReports.Label();
            this.label126 = new DataDynamics.ActiveReports.Label();
            this.label127 = new DataDynamics.ActiveReports.Label();
            this.label128 = new DataDynamics.ActiveReports.Label();
            this.label129 = new DataDynamics.ActiveReports.Label();
            this.label130 = new DataDynamics.ActiveReports.Label();
            this.label131 = new DataDynamics.ActiveReports.Label();
            this.label132 = new DataDynamics.ActiveReports.Label();
            this.label133 = new DataDynamics.ActiveReports.Label();
            this.label134 = new DataDynamics.ActiveReports.Label();
            this.label135 = new DataDynamics.ActiveReports.Label();
            this.label136 = new DataDynamics.ActiveReports.Label();
            this.label137 = new DataDynamics.ActiveReports.Label();
            this.label138 = new DataDynamics.ActiveReports.Label();
            this.label139 = new DataDynamics.ActiveReports.Label();
            this.label140 = new DataDynamics.ActiveReports.Label();
            this.label141 = new DataDynamics.ActiveReports.Label();
            this.label142 = new DataDynamics.ActiveReports.Label();
            this.label143 = new DataDynamics.ActiveReports.Label();
            this.label144 = new DataDynamics.ActiveReports.Label();
            this.label145 = new DataDynamics.ActiveReports.Label();
            this.label146 = new DataDynamics.ActiveReports.Label();
            this.label147 = new DataDynamics.ActiveReports.Label();
            this.label148 = new DataDynamics.ActiveReports.Label();
            this.label149 = new DataDynamics.ActiveReports.Label();
            this.label150 = new DataDynamics.ActiveReports.Label();
            this.label151 = new DataDynamics.ActiveReports.Label();
            this.label152 = new DataDynamics.ActiveReports.Label();
            this.label153 = new DataDynamics.ActiveReports.Label();
            this.label154 = new DataDynamics.ActiveReports.Label();
            this.label155 = new DataDynamics.ActiveReports.Label();
            this.label156 = new DataDynamics.ActiveReports.Label();
            this.label157 = new DataDynamics.ActiveReports.Label();
            this.label158 = new DataDynamics.ActiveReports.Label();
            this.label4 = new DataDynamics.ActiveReports.Label();
            this.line2 = new DataDynamics.ActiveReports.Line();
            this.groupHeader2 = new DataDynamics.ActiveReports.GroupHeader();
            this.txtAreaName = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter2 = new DataDynamics.ActiveReports.GroupFooter();
            this.label2 = new DataDynamics.ActiveReports.Label();
            this.label3 = new DataDynamics.ActiveReports.Label();
            this.label6 = new DataDynamics.ActiveReports.Label();
            this.label10 = new DataDynamics.ActiveReports.Label();
            this.label23 = new DataDynamics.ActiveReports.Label();
            this.label24 = new DataDynamics.ActiveReports.Label();
            this.label25 = new DataDynamics.ActiveReports.Label();
            this.label26 = new DataDynamics.ActiveReports.Label();
            this.label27 = new DataDynamics.ActiveReports.Label();
            this.label28 = new DataDynamics.ActiveReports.Label();
            this.label29 = new DataDynamics.ActiveReports.Label();
            this.label30 = new DataDynamics.ActiveReports.Label();
            this.label31 = new DataDynamics.ActiveReports.Label();
            this.label32 = new DataDynamics.ActiveReports.Label();
            this.label33 = new DataDynamics.ActiveReports.Label();
            this.label34 = new DataDynamics.ActiveReports.Label();
            this.label35 = new DataDynamics.ActiveReports.Label();
            this.label36 = new DataDynamics.ActiveReports.Label();
            this.label37 = new DataDynamics.ActiveReports.Label();
            this.label38 = new DataDynamics.ActiveReports.Label();
            this.label39 = new DataDynamics.ActiveReports.Label();
            this.label40 = new DataDynamics.ActiveReports.Label();
            this.label41 = new DataDynamics.ActiveReports.Label();
            this.label42 = new DataDynamics.ActiveReports.Label();
            this.label43 = new DataDynamics.ActiveReports.Label();
            this.label44 = new DataDynamics.ActiveReports.Label();
            this.label45 = new DataDynamics.ActiveReports.Label();
            this.label46 = new DataDynamics.ActiveReports.Label();
            this.label47 = new DataDynamics.ActiveReports.Label();
            this.label48 = new DataDynamics.ActiveReports.Label();
            this.label49 = new DataDynamics.ActiveReports.Label();
            this.label50 = new DataDynamics.ActiveReports.Label();
            this.label51 = new DataDynamics.ActiveReports.Label();
            this.label52 = new DataDynamics.ActiveReports.Label();
            this.label53 = new DataDynamics.ActiveReports.Label();
            this.label54 = new DataDynamics.ActiveReports.Label();
            this.label55 = new DataDynamics.ActiveReports.Label();
            this.label56 = new DataDynamics.ActiveReports.Label();
            this.label57 = new DataDynamics.ActiveReports.Label();
            this.label58 = new DataDynamics.ActiveReports.Label();
            this.label59 = new DataDynamics.ActiveReports.Label();
            this.label60 = new DataDynamics.ActiveReports.Label();
            this.label61 = new DataDynamics.ActiveReports.Label();
            this.label62 = new DataDynamics.ActiveReports.Label();
            this.label63 = new DataDynamics.ActiveReports.Label();
            this.label64 = new DataDynamics.ActiveReports.Label();
            this.label65 = new DataDynamics.ActiveReports.Label();
            this.label66 = new DataDynamics.ActiveReports.Label();
            this.label67 = new DataDynamics.ActiveReports.Label();
            this.label68 = new DataDynamics.ActiveReports.Label();
            this.label69 = new DataDynamics.ActiveReports.Label();
            this.label70 = new DataDynamics.ActiveReports.Label();
            this.label71 = new DataDynamics.ActiveReports.Label();
            this.label72 = new DataDynamics.ActiveReports.Label();
            this.label73 = new DataDynamics.ActiveReports.Label();
            this.label74 = new DataDynamics.ActiveReports.Label();
            this.label75 = new DataDynamics.ActiveReports.Label();
            this.label76 = new DataDynamics.ActiveReports.Label();
            this.label77 = new DataDynamics.ActiveReports.Label();
            this.label78 = new DataDynamics.ActiveReports.Label();
            this.label79 = new DataDynamics.ActiveReports.Label();
            this.label80 = new DataDynamics.ActiveReports.Label();
            this.label81 = new DataDynamics.ActiveReports.Label();
            this.label82 = new DataDynamics.ActiveReports.Label();
            this.label83 = new DataDynamics.ActiveReports.Label();
            this.label84 = new DataDynamics.ActiveReports.Label();
            this.label85 = new DataDynamics.ActiveReports.Label();
            this.label86 = new DataDynamics.ActiveReports.Label();
            this.label87 = new DataDynamics.ActiveReports.Label();
            this.label88 = new DataDynamics.ActiveReports.Label();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRptTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLeave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAsAt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label159)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPubHolDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label89)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label90)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label91)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label92)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label93)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label94)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label95)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label96)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label97)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label98)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label99)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label100)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label101)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label102)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label103)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label104)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label105)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label106)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label107)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label108)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label109)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label110)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label111)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label112)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label113)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label114)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label115)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label116)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label117)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label118)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label119)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label120)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label121)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label122)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label123)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label124)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label125)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label126)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label127)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label128)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label129)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label130)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label131)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label132)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label133)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label134)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label135)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label136)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label137)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label138)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label139)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label140)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label141)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label142)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label143)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label144)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label145)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label146)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label147)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label148)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label149)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label150)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label151)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label152)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label153)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label154)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label155)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label156)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label157)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label158)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAreaName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label56)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label57)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label58)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label59)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label60)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label61)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label62)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label63)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label64)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label65)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label66)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label67)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label68)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label69)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label70)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label71)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label72)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label73)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label74)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label75)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label76)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label77)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label78)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label79)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label80)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label81)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label82)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label83)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label84)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label85)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label86)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label87)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label88)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label1,
            this.line1,
            this.lblRptTitle,
            this.lblLeave,
            this.lblArea,
            this.label5,
            this.label7,
            this.label8,
            this.label9,
            this.label11,
            this.label12,
            this.label13,
            this.label14,
            this.label15,
            this.label16,
            this.label17,
            this.label18,
            this.label19,
            this.label20,
            this.label21,
            this.label22});
            this.pageHeader.Height = 1.843608F;
            this.pageHeader.Name = "pageHeader";
            this.pageHeader.Format += new System.EventHandler(this.pageHeader_Format);
            // 
            // label1
            // 
            this.label1.Height = 0.496321F;
            this.label1.HyperLink = null;
            this.label1.Left = 0.228F;
            this.label1.Name = "label1";
            this.label1.Style = "font-family: Tahoma; font-size: 9.75pt; font-weight: bold; ddo-char-set: 0";
            this.label1.Text = "text";
            this.label1.Top = 0.427F;
            this.label1.Width = 4.312945F;
            // 
            // line1
            // 
            this.line1.Height = 0.0007050037F;
            this.line1.Left = 0F;
            this.line1.LineWeight = 3F;
            this.line1.Name = "line1";
            this.line1.Top = 1.177165F;
            this.line1.Width = 7.595669F;
            this.line1.X1 = 0F;
            this.line1.X2 = 7.595669F;
            this.line1.Y1 = 1.17787F;
            this.line1.Y2 = 1.177165F;
            // 
            // lblRptTitle
            // 
            this.lblRptTitle.Height = 0.295139F;
            this.lblRptTitle.HyperLink = null;
            this.lblRptTitle.Left = 1.490116E-08F;
            this.lblRptTitle.Name = "lblRptTitle";
            this.lblRptTitle.Style = "font-family: Tahoma; font-size: 18pt; font-weight: bold; ddo-char-set: 0";
            this.lblRptTitle.Text = "Roster Timesheet";
            this.lblRptTitle.Top = 0F;
            this.lblRptTitle.Width = 4.540945F;
            // 
            // lblLeave
            // 
            this.lblLeave.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.lblLeave.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.lblLeave.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.lblLeave.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.lblLeave.Height = 1.072693F;
            this.lblLeave.HyperLink = null;
            this.lblLeave.Left = 5.097638F;
            this.lblLeave.Name = "lblLeave";
            this.lblLeave.Style = "font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
            this.lblLeave.Text = "____________Date Leave taken__________";
            this.lblLeave.Top = 0F;
            this.lblLeave.Width = 2.498F;
            // 
            // lblArea
            // 
            this.lblArea.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.lblArea.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.lblArea.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.lblArea.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.lblArea.Height = 0.3749999F;
            this.lblArea.HyperLink = null;
            this.lblArea.Left = 1.201F;
            this.lblArea.Name = "lblArea";
            this.lblArea.Style = "font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.lblArea.Text = "Area";
            this.lblArea.Top = 1.43937F;
            this.lblArea.Width = 0.791F;
            // 
            // label5
            // 
            this.label5.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label5.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label5.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label5.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label5.Height = 0.375F;
            this.label5.HyperLink = null;
            this.label5.Left = 0F;
            this.label5.Name = "label5";
            this.label5.Style = "font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.label5.Text = "Employee";
            this.label5.Top = 1.43937F;
            this.label5.Width = 1.201F;
            // 
            // label7
            // 
            this.label7.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label7.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label7.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label7.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label7.Height = 0.375F;
            this.label7.HyperLink = null;
            this.label7.Left = 1.992F;
            this.label7.Name = "label7";
            this.label7.Style = "font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.label7.Text = "Start";
            this.label7.Top = 1.43837F;
            this.label7.Width = 0.4909999F;
            // 
            // label8
            // 
            this.label8.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label8.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label8.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label8.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label8.Height = 0.375F;
            this.label8.HyperLink = null;
            this.label8.Left = 2.483F;
            this.label8.Name = "label8";
            this.label8.Style = "font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.label8.Text = "Finish";
            this.label8.Top = 1.43937F;
            this.label8.Width = 0.491F;
            // 
            // label9
            // 
            this.label9.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label9.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label9.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label9.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label9.Height = 0.375F;
            this.label9.HyperLink = null;
            this.label9.Left = 2.974F;
            this.label9.Name = "label9";
            this.label9.Style = "font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.label9.Text = "Break(mins)";
            this.label9.Top = 1.43937F;
            this.label9.Width = 0.4480001F;
            // 
            // label11
            // 
            this.label11.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label11.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label11.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label11.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label11.Height = 0.375F;
            this.label11.HyperLink = null;
            this.label11.Left = 3.478F;
            this.label11.Name = "label11";
            this.label11.Style = "font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.label11.Text = "Start";
            this.label11.Top = 1.43837F;
            this.label11.Width = 0.491F;
            // 
            // label12
            // 
            this.label12.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label12.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label12.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label12.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label12.Height = 0.375F;
            this.label12.HyperLink = null;
            this.label12.Left = 3.969F;
            this.label12.Name = "label12";
            this.label12.Style = "font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.label12.Text = "Finish";
            this.label12.Top = 1.43737F;
            this.label12.Width = 0.491F;
            // 
            // label13
            // 
            this.label13.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label13.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label13.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label13.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label13.Height = 0.375F;
            this.label13.HyperLink = null;
            this.label13.Left = 4.46F;
            this.label13.Name = "label13";
            this.label13.Style = "font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.label13.Text = "Break1 Start";
            this.label13.Top = 1.43737F;
            this.label13.Width = 0.4911807F;
            // 
            // label14
            // 
            this.label14.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label14.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label14.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label14.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label14.Height = 0.375F;
            this.label14.HyperLink = null;
            this.label14.Left = 4.951F;
            this.label14.Name = "label14";
            this.label14.Style = "font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.label14.Text = "Break1 Finish";
            this.label14.Top = 1.43737F;
            this.label14.Width = 0.491F;
            // 
            // label15
            // 
            this.label15.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label15.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label15.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label15.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label15.Height = 0.375F;
            this.label15.HyperLink = null;
            this.label15.Left = 5.442F;
            this.label15.Name = "label15";
            this.label15.Style = "font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.label15.Text = "Break2 Start";
            this.label15.Top = 1.43937F;
            this.label15.Width = 0.491F;
            // 
            // label16
            // 
            this.label16.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label16.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label16.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label16.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label16.Height = 0.375F;
            this.label16.HyperLink = null;
            this.label16.Left = 5.933001F;
            this.label16.Name = "label16";
            this.label16.Style = "font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.label16.Text = "Break2 Finish";
            this.label16.Top = 1.43937F;
            this.label16.Width = 0.491F;
            // 
            // label17
            // 
            this.label17.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label17.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label17.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label17.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label17.Height = 0.375F;
            this.label17.HyperLink = null;
            this.label17.Left = 6.424F;
            this.label17.Name = "label17";
            this.label17.Style = "font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.label17.Text = "(hours)";
            this.label17.Top = 1.43737F;
            this.label17.Width = 0.491F;
            // 
            // label18
            // 
            this.label18.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label18.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label18.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label18.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label18.Height = 0.375F;
            this.label18.HyperLink = null;
            this.label18.Left = 6.915F;
            this.label18.Name = "label18";
            this.label18.Style = "font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.label18.Text = "Emp Init";
            this.label18.Top = 1.43937F;
            this.label18.Width = 0.4062601F;
            // 
            // label19
            // 
            this.label19.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label19.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label19.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label19.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label19.Height = 0.375F;
            this.label19.HyperLink = null;
            this.label19.Left = 7.32126F;
            this.label19.Name = "label19";
            this.label19.Style = "font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.label19.Text = "S/Visor Init";
            this.label19.Top = 1.43937F;
            this.label19.Width = 0.4480315F;
            // 
            // label20
            // 
            this.label20.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label20.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label20.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label20.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label20.Height = 0.198F;
            this.label20.HyperLink = null;
            this.label20.Left = 1.992F;
            this.label20.Name = "label20";
            this.label20.Style = "font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.label20.Text = "Scheduled Hours";
            this.label20.Top = 1.24037F;
            this.label20.Width = 1.43F;
            // 
            // label21
            // 
            this.label21.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label21.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label21.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label21.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label21.Height = 0.1980001F;
            this.label21.HyperLink = null;
            this.label21.Left = 3.478F;
            this.label21.Name = "label21";
            this.label21.Style = "font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.label21.Text = "Actual Hours";
            this.label21.Top = 1.24037F;
            this.label21.Width = 2.946F;
            // 
            // label22
            // 
            this.label22.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label22.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label22.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label22.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label22.Height = 0.1980001F;
            this.label22.HyperLink = null;
            this.label22.Left = 6.424F;
            this.label22.Name = "label22";
            this.label22.Style = "font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.label22.Text = "Total";
            this.label22.Top = 1.24137F;
            this.label22.Width = 0.4910001F;
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox15,
            this.textBox14,
            this.textBox13,
            this.textBox12,
            this.textBox11,
            this.textBox10,
            this.textBox9,
            this.textBox8,
            this.textBox7,
            this.textBox6,
            this.textBox5,
            this.textBox4,
            this.txtArea,
            this.textBox2});
            this.detail.Height = 0.208333F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // textBox15
            // 
            this.textBox15.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox15.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox15.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox15.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox15.Height = 0.2F;
            this.textBox15.Left = 7.32126F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.textBox15.Text = null;
            this.textBox15.Top = 0F;
            this.textBox15.Width = 0.4480315F;
            // 
            // textBox14
            // 
            this.textBox14.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox14.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox14.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox14.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox14.Height = 0.2F;
            this.textBox14.Left = 6.911F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.textBox14.Text = null;
            this.textBox14.Top = 0F;
            this.textBox14.Width = 0.4102603F;
            // 
            // textBox13
            // 
            this.textBox13.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox13.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox13.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox13.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox13.Height = 0.2F;
            this.textBox13.Left = 6.420001F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.textBox13.Text = null;
            this.textBox13.Top = 0F;
            this.textBox13.Width = 0.4909998F;
            // 
            // textBox12
            // 
            this.textBox12.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox12.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox12.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox12.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox12.Height = 0.2F;
            this.textBox12.Left = 5.929F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.textBox12.Text = null;
            this.textBox12.Top = 0F;
            this.textBox12.Width = 0.4909998F;
            // 
            // textBox11
            // 
            this.textBox11.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox11.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox11.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox11.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox11.Height = 0.2F;
            this.textBox11.Left = 5.438F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.textBox11.Text = null;
            this.textBox11.Top = 0F;
            this.textBox11.Width = 0.4909998F;
            // 
            // textBox10
            // 
            this.textBox10.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox10.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox10.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox10.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox10.Height = 0.2F;
            this.textBox10.Left = 4.947F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.textBox10.Text = null;
            this.textBox10.Top = 0F;
            this.textBox10.Width = 0.4909998F;
            // 
            // textBox9
            // 
            this.textBox9.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox9.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox9.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox9.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox9.Height = 0.2F;
            this.textBox9.Left = 4.456F;
            this.textBox9.Name = "textBox9";
            this.textBox9.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.textBox9.Text = null;
            this.textBox9.Top = 0F;
            this.textBox9.Width = 0.4909998F;
            // 
            // textBox8
            // 
            this.textBox8.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox8.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox8.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox8.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox8.Height = 0.2F;
            this.textBox8.Left = 3.965F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.textBox8.Text = null;
            this.textBox8.Top = 0F;
            this.textBox8.Width = 0.4909998F;
            // 
            // textBox7
            // 
            this.textBox7.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox7.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox7.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox7.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox7.Height = 0.2F;
            this.textBox7.Left = 3.474F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.textBox7.Text = null;
            this.textBox7.Top = 0F;
            this.textBox7.Width = 0.4909999F;
            // 
            // textBox6
            // 
            this.textBox6.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox6.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox6.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox6.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox6.DataField = "SchedBreakMinutes";
            this.textBox6.Height = 0.2F;
            this.textBox6.Left = 2.974F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Tahoma; font-size: 8.25pt; white-space: nowrap; ddo-char-set: 0";
            this.textBox6.Text = null;
            this.textBox6.Top = 0F;
            this.textBox6.Width = 0.4479999F;
            // 
            // textBox5
            // 
            this.textBox5.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox5.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox5.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox5.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox5.DataField = "EndTime";
            this.textBox5.Height = 0.2F;
            this.textBox5.Left = 2.483F;
            this.textBox5.Name = "textBox5";
            this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
            this.textBox5.Style = "font-family: Tahoma; font-size: 8.25pt; white-space: nowrap; ddo-char-set: 0";
            this.textBox5.Text = null;
            this.textBox5.Top = 0F;
            this.textBox5.Width = 0.4910001F;
            // 
            // textBox4
            // 
            this.textBox4.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox4.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox4.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox4.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox4.DataField = "StartTime";
            this.textBox4.Height = 0.2F;
            this.textBox4.Left = 1.992F;
            this.textBox4.Name = "textBox4";
            this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
            this.textBox4.Style = "font-family: Tahoma; font-size: 8.25pt; white-space: nowrap; ddo-char-set: 0";
            this.textBox4.Text = null;
            this.textBox4.Top = 0F;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
        }

        #endregion
    }
}

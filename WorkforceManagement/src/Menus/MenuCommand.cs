/*
 * Describes each main menu entry and builds its command. Each command class is looked up by its
 * full name in this assembly. MainForm walks All in order, lists every entry under its top menu,
 * and enables it when the class exists and the user holds one of its rights. It calls Create on a
 * click. All is static and built once, so the same entries and resolved types serve every window.
 * The rights numbers are passed through as given to the security manager.
 */
using System;
using RENDALOR.Security;
using Workforce.LorlaTor.Services;
using Workforce.LorlaTor.Services.Commands;

namespace WorkforceManagement.Menus
{
    /// <summary>
    /// One item of the main menu: a command class, named so that a command whose class is not in
    /// this build is still listed (as not available), and the access rights of its screen.
    /// </summary>
    public class MenuCommand
    {
        /// <summary>
        /// menu is the top-level menu text, matched exactly by MainForm; a caption may use
        /// &amp;&amp; to show a single ampersand.
        /// </summary>
        public MenuCommand(string menu, string caption, string commandTypeName, params int[] rights)
        {
            Menu = menu;
            Caption = caption;
            // Assembly.GetType returns null rather than throwing for a name it does not find, and
            // IsAvailable reports that.
            CommandType = typeof(MenuCommand).Assembly.GetType(commandTypeName);
            // With no rights passed, params gives an empty array, never null.
            Rights = rights;
        }

        /// <summary>
        /// The top menu text this entry is filed under.
        /// </summary>
        public string Menu { get; private set; }
        /// <summary>
        /// The item's text; MainForm adds a not-available suffix when the class is missing.
        /// </summary>
        public string Caption { get; private set; }
        /// <summary>Null when the command's class is not in this build.</summary>
        public Type CommandType { get; private set; }
        /// <summary>Bits of WorkforcePermissionDictionary; any one of them opens the screen. None: always open.</summary>
        public int[] Rights { get; private set; }

        /// <summary>
        /// True once the command class was found when the entry was built.
        /// </summary>
        public bool IsAvailable { get { return CommandType != null; } }

        public bool IsEnabled(SecurityManager security)
        {
            // For example, "Select Area..." lists no rights, so it is enabled for every user once
            // its class exists. An entry listing several rights is enabled by holding any one of
            // them.
            return IsAvailable && (Rights.Length == 0 || security.HasAccessToAny(Rights));
        }

        /// <summary>A new command, its presenter and managers given by the container.</summary>
        public Command Create()
        {
            // Resolved on each call, so every click gets a new command. MainForm disables entries
            // whose class is missing, and a disabled menu item raises no click, so CommandType is
            // set when this runs from the menu.
            return (Command)IoC.Configure.Instance().Resolve(CommandType, null);
        }

        /// <summary>Every command of the program, by menu.</summary>
        public static readonly MenuCommand[] All =
        {
            new MenuCommand("Rostering", "Create Roster...", "WorkforceManagement.Views.RosterCreateWizard.RosterCreateCommand", 5, 6, 7),
            new MenuCommand("Rostering", "Employee Availability", "WorkforceManagement.Views.EmployeeAvailablityList.EmployeeAvailabilityListCommand", 27, 28),
            new MenuCommand("Rostering", "Weekly Financials", "WorkforceManagement.Views.WeeklyFinancials.WeeklyFinancialCommand", 43, 44),
            new MenuCommand("Rostering", "Revenue Forecast", "WorkforceManagement.Views.RevenueForecastEditor.RevenueEditorForecastCommand", 210, 211, 213),
            new MenuCommand("Rostering", "Select Area...", "WorkforceManagement.Commands.PromptForArea"),
            new MenuCommand("Rostering", "Select Employee...", "WorkforceManagement.Commands.PromptForEmployee"),
            new MenuCommand("Employees", "Leave Planner", "WorkforceManagement.Views.LeavePlanner.LeavePlannerCommand", 158, 159),
            new MenuCommand("Employees", "Leave Requests", "WorkforceManagement.Views.LeaveRequestApprovalForm.LeaveRequestCommand", 158, 159),
            new MenuCommand("Employees", "Entitlements", "WorkforceManagement.Views.EmployeeEntitlements.EmployeeEntitlementEditorCommand", 21, 22),
            new MenuCommand("Employees", "Recurring Allowances && Deductions", "WorkforceManagement.Views.RecurringAllowancesDeduction.RecurringAllowancesDeductionsCommand", 85, 86, 87, 88),
            new MenuCommand("Employees", "Employee Import", "WorkforceManagement.Views.DataImport.DataImportCommand", 176),
            new MenuCommand("Payroll", "ADP Export", "WorkforceManagement.Views.AdpPayrollExport.AdpPayrollExportCommand", 46),
            new MenuCommand("Payroll", "MYOB PowerPay Export", "WorkforceManagement.Views.MyobPowerPayExport.MyobPowerPayExportCommand", 46),
            new MenuCommand("Payroll", "WageEasy Export", "WorkforceManagement.Views.WageEasyExport.WageEasyExportCommand", 46),
            new MenuCommand("Payroll", "Xero Payroll Import", "WorkforceManagement.Views.XeroPayrollExport.XeroPayrollImportCommand", 46),
            new MenuCommand("Payroll", "Xero Link Employees", "WorkforceManagement.Views.XeroPayrollExport.XeroPayrollLinkEmployeeCommand", 46),
            new MenuCommand("Payroll", "Payroll Item Codes", "WorkforceManagement.Views.ItemCodeEditor.ItemCodeEditorCommand", 194, 195, 196, 197),
            new MenuCommand("Payroll", "Wage Categories", "WorkforceManagement.Views.WageCategoryEditor.WageCategoryListCommand", 161, 162, 163, 164),
            new MenuCommand("Setup", "Leave Settings", "WorkforceManagement.Views.LeaveSettingEditor.LeaveSettingsEditorCommand", 75, 76, 77, 78),
            new MenuCommand("Setup", "Security", "WorkforceManagement.Commands.SystemSecurityCommand", 90, 91, 92, 93),
            new MenuCommand("Setup", "Report Batches", "WorkforceManagement.Views.ReportBatchEditor.ReportBatchEditorCommand"),
            new MenuCommand("Setup", "Database Upgrade", "WorkforceManagement.Views.DatabaseUpgrade.DatabaseUpgradeCommand", 100),
            new MenuCommand("Setup", "Registration", "WorkforceManagement.Views.RegistrationForm.RegistrationCommand", 101, 102),
        };
    }
}

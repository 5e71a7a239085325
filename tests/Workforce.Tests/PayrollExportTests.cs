/*
 * Drives the payroll screens end to end against a freshly installed database. Each test calls
 * Install to seed one group with two employees' costed shifts in a processed week. It then opens a
 * screen through a menu caption or a resolved presenter and fills it in from a timer callback.
 * Finally it checks the written file, the local payroll server's data file or the database. Run
 * drives each modal screen with two WinForms timers and rethrows any failure once the screen's
 * call returns, and Answer shares the static answering field with Run so a nested dialog is not
 * closed under its own steps.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services;
using Workforce.LorlaTor.Services.Database;
using Workforce.LorlaTor.Services.PayrollInterfaces;
using Workforce.Tests.Helpers;
using Workforce.Views.InfoTelPayrollExport;
using Workforce.Views.Presenters;
using Workforce.Views.XeroPayrollExport;
using WorkforceManagement;
using WorkforceManagement.Menus;
using WorkforceManagement.Views.WageCategoryEditor;
using WorkforceUpgrade.DLL;
using Xunit;

namespace Workforce.Tests
{
    /// <summary>
    /// The Payroll menu's exports, run from the menu on a processed week of two employees'
    /// costed shifts (Ann: 7.5 ordinary hours at $20; Bob: 9.5 at $20 and 1.5 overtime at $10),
    /// item code 1 on the award's ordinary hours and 2 on overtime.
    /// </summary>
    public class PayrollExportTests
    {
        /// <summary>
        /// Weekending shared by the Roster and WeeklyStatus rows that Install writes and by the
        /// presenter test; the expected files show it as their period-ending column.
        /// </summary>
        private static readonly DateTime Weekending = new DateTime(2024, 3, 10);

        /// <summary>
        /// Runs three exports over the same week: the first must refuse an empty file name, and the
        /// later two show that an export hides the week until sent weeks are asked for.
        /// </summary>
        [Fact]
        public void EachExportWritesTheWeeksPayrollInItsLayoutAndMarksTheWeekSent()
        {
            // Each test installs its own database, so status changes made here reach no other
            // test.
            string cs = Install();
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".wtc");
            // Index 0 of listBox1 picks the payroll export; index 1, used in later tests, picks
            // the employees export.
            Run("WageEasy Export", view =>
            {
                ((ListBox)Find(view, "listBox1")).SelectedIndex = 0;
                ((CheckBox)Find(view, "chkExportPayRates")).Checked = true;
                // Refused (no file): the screen stays open with what was entered.
                Find(view, "txtExportFilename").Text = "";
                ((Button)Find(view, "btnOk")).PerformClick();
                // DialogResult stays None because OK was refused, leaving the form open so the
                // same steps can enter a file name and retry.
                Assert.Equal(DialogResult.None, view.DialogResult);
                Find(view, "txtExportFilename").Text = file;
                ((Button)Find(view, "btnOk")).PerformClick();
            });
            // One line per costed activity, in payroll-number order: number, weekending, shift
            // date, item code, units, rate. The overtime line carries code 2 because Install
            // linked that code to the overtime penalty, while ordinary hours get code 1 through
            // the award.
            Assert.Equal(new[] { "101,10/03/2024,06/03/2024,1,7.50,20.00", "102,10/03/2024,07/03/2024,1,9.50,20.00", "102,10/03/2024,07/03/2024,2,1.50,10.00" }, File.ReadAllLines(file));
            // 5 is the status the export leaves on the week; Install wrote 2.
            Assert.Equal(5, Convert.ToInt32(Scalar(cs, "SELECT WeeklyStatusCode FROM WeeklyStatus")));

            // Put the week back to the processed state so the next export offers it again.
            Scalar(cs, "UPDATE WeeklyStatus SET WeeklyStatusCode=2");
            file = Path.ChangeExtension(file, ".csv");
            Run("ADP Export", view =>
            {
                ((ComboBox)Find(view, "cmbPayCycle")).SelectedItem = PayrollCycle.Weekly;
                // The company code is written as the first column of every row.
                Find(view, "txtCompanyCode").Text = "XYZ";
                Find(view, "txtFileName").Text = file;
                ((Button)Find(view, "btnOk")).PerformClick();
            });
            // Header, then one row per activity: ordinary rows fill Reg Hours only, while the
            // overtime row leaves hours empty and puts code 2 and its amount, 1.5 × 10 = 15.00, in
            // the Earnings 3 columns.
            Assert.Equal(new[] { "Co Code,Batch ID,File #,Reg Hours,Earnings 3 Code,Earnings 3 Amount", "XYZ,1,101,7.50,,", "XYZ,1,102,9.50,,", "XYZ,1,102,,2,15.00" }, File.ReadAllLines(file));

            // Sent weeks are offered again only when asked for.
            Run("MYOB PowerPay Export", view =>
            {
                // The previous export set the week to 5, so with sent weeks excluded there is no
                // period to choose.
                Assert.Equal(0, ((ComboBox)Find(view, "cmbPeriodEnding")).Items.Count);
                ((CheckBox)Find(view, "chkIncludeSent")).Checked = true;
                ((ComboBox)Find(view, "cmbPayCycle")).SelectedItem = PayrollCycle.Weekly;
                Find(view, "txtFileName").Text = file;
                ((Button)Find(view, "btnOk")).PerformClick();
            });
            // Each row carries a payroll number, a letter and the units. Ordinary rows have W with
            // item code 1 in the fourth column, and the overtime row has A with code 2 in the
            // fifth. Every row ends with the rate to four decimals and the activity's description.
            Assert.Equal(new[] { "101,W,7.50,1,0,0,0.00,0,20.0000,Ordinary hours", "102,W,9.50,1,0,0,0.00,0,20.0000,Ordinary hours", "102,A,1.50,0,2,0,0.00,0,10.0000,Overtime" }, File.ReadAllLines(file));
        }

        /// <summary>
        /// Drives the export through its presenter without showing a screen, so the refusals are
        /// read from the returned messages.
        /// </summary>
        [Fact]
        public void ExportRefusesAWeekNotProcessedAndLinesWithoutCodes()
        {
            string cs = Install();
            // Resolved from the container that Install configured.
            var presenter = (AdpPayrollExportPresenter)IoC.Configure.Instance().Resolve(typeof(AdpPayrollExportPresenter), null);
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            ((WorkforceManagement.Views.AdpPayrollExport.AdpPayrollExportView)typeof(AdpPayrollExportPresenter).GetField("m_view", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(presenter)).ExportFileName = file;
            presenter.CompanyCode = "XYZ";
            // Only Weekending is filled in; it names the week the presenter exports.
            presenter.SetWeeklyStatus(new WeeklyStatus { Weekending = Weekending });
            presenter.SetPaycycle(PayrollCycle.Weekly);

            // Status 1 is not the processed state 2, so the whole week must be refused.
            Scalar(cs, "UPDATE WeeklyStatus SET WeeklyStatusCode=1");
            var messages = new Collection<PayrollMessage>();
            // Export returns false and adds its reasons to the collection passed by ref.
            Assert.False(presenter.Export(ref messages));
            Assert.Equal("The week ending 03/10/2024 has not been processed, or was already sent to payroll.", messages.Single().Message);

            // One batch: the week goes back to processed, the first employee loses the payroll
            // number, and item code 2 loses its links so the overtime activity has no code.
            Scalar(cs, "UPDATE WeeklyStatus SET WeeklyStatusCode=2; UPDATE Employee SET PayrollReportingId=NULL WHERE FirstName='Ann'; DELETE FROM ItemCodeLink WHERE ItemCodeId IN (SELECT Id FROM ItemCode WHERE Code='2')");
            messages.Clear();
            // Both faults come back in one pass, one message per employee and problem.
            Assert.False(presenter.Export(ref messages));
            Assert.Equal(new[] { "Ann Lee: The employee has no payroll number.", "Bob Moss: \"Overtime\" has no payroll item code." }, messages.Select(o => o.Employee + ": " + o.Message));
            // A refused export writes no file and leaves the status at 2.
            Assert.False(File.Exists(file));
            Assert.Equal(2, Convert.ToInt32(Scalar(cs, "SELECT WeeklyStatusCode FROM WeeklyStatus")));
        }

        /// <summary>
        /// Edits item codes and wage categories through their screens and reads the saved rows back
        /// with SQL.
        /// </summary>
        [Fact]
        public void ItemCodesAndWageCategoriesAreSaved()
        {
            string cs = Install();
            Run("Payroll Item Codes", view =>
            {
                // toolNew starts a blank code that the fields below fill in.
                Click(view, "toolNew");
                Find(view, "txtCode").Text = "3";
                Find(view, "txtDescription").Text = "Weekend";
                CheckedListBox payItems = (CheckedListBox)Find(view, "lstPayItems");
                // Finds the Overtime entry among the ICode items by description and ticks it.
                payItems.SetItemChecked(payItems.Items.Cast<ICode>().ToList().FindIndex(o => o.Description == "Overtime"), true);
                Click(view, "toolSave");
                // Closing from the steps ends the modal screen so Run returns.
                view.Close();
            });
            // Overtime is paid by the new code alone now.
            Assert.Equal("1:Ordinary|2:|3:Weekend:Overtime", string.Join("|", new ItemCodeDbManager(cs).RetrieveList((Guid)Scalar(cs, "SELECT GroupId FROM ItemCode WHERE Code='1'"))
                .Select(o => o.Code + ":" + (o.Code == "3" ? o.Description + ":" : "") + string.Join(",", o.Links.Select(l => Scalar(cs, "SELECT Description FROM Penalty WHERE Id=@Id UNION SELECT 'Ordinary' FROM WageRate WHERE ID=@Id", "@Id", l)))).ToArray()));

            // The editor opens modally from toolNew, so Answer fills it in while Run's closing
            // timer leaves it alone.
            Run("Wage Categories", view =>
            {
                Answer<WageCategoryEditorView>(() => Click(view, "toolNew"), editor =>
                {
                    Find(editor, "txtDescription").Text = "Junior";
                    ((ComboBox)Find(editor, "cmbMethod")).SelectedItem = WageRateDerivationMethod.BaseWageRate;
                    ((ComboBox)Find(editor, "cmbBaseRate")).SelectedIndex = 0;
                    ((NumericUpDown)Find(editor, "numLoading")).Value = -20;
                    // Classifications is set on the editor directly, not through a control.
                    editor.Classifications = new[] { new WageClassification { Description = "Level 1", Category = 1, Rate = 16 } };
                    ((Button)Find(editor, "btnOk")).PerformClick();
                });
                // The award seeded by Install plus the new category.
                Assert.Equal(2, ((ListBox)Find(view, "lstCategories")).Items.Count);
                view.Close();
            });
            // Reads back one joined row: description, base wage rate description, loading, then
            // the single classification and its rate.
            Assert.Equal("Junior,Award,-20,Level 1,16", Scalar(cs, "SELECT w.Description || ',' || b.Description || ',' || w.DerivedBaseLevelLoading || ',' || d.Description || ',' || d.Rate FROM WageRate w " +
                "INNER JOIN WageRate b ON b.ID=w.BaseWageRateId INNER JOIN WageRateDetail d ON d.WageRateID=w.ID"));
        }

        /// <summary>
        /// Runs the link and import screens against a local payroll server that serves a JSON data
        /// file and records what is posted to it.
        /// </summary>
        [Fact]
        public void XeroEmployeesAreLinkedAndItemCodesAndPayrollImportedThroughTheService()
        {
            string cs = Install();
            // Registers the support user instance as SecurityUser in the container.
            IoC.Configure.RegisterInstance<SecurityUser>(SecurityUser.SupportUser);
            string data = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
            // Seed data for the server: two remote employees and three pay items, of which code 9
            // has no local item code yet.
            File.WriteAllText(data, "{\"Employees\":[{\"EmployeeID\":\"X-ANN\",\"FirstName\":\"Ann\",\"LastName\":\"Lee\"},{\"EmployeeID\":\"X-BOB\",\"FirstName\":\"Robert\",\"LastName\":\"Moss\"}]," +
                "\"PayItems\":[{\"Code\":\"1\",\"Name\":\"Ordinary Hours\"},{\"Code\":\"2\",\"Name\":\"Overtime\"},{\"Code\":\"9\",\"Name\":\"Sick leave\"}]}");
            // The server is disposed at the end of the block, after which the data file holds what
            // was posted.
            using (new XeroPayroll.XeroPayrollServer("http://127.0.0.1:8790/", data))
            {
                Run("Xero Link Employees", view =>
                {
                    ListView employees = (ListView)Find(view, "lstEmployees");
                    ListBox xero = (ListBox)Find(view, "lstXero");
                    // Links row i of the local list to row i of the remote list, so the pairs
                    // match by position; the second remote employee's differing first name plays
                    // no part.
                    for (int i = 0; i < 2; i++)
                    {
                        employees.Items[i].Selected = true;
                        xero.SelectedIndex = i;
                        Click(view, "toolLink");
                    }
                    Click(view, "toolSave");
                    view.Close();
                });
                // Reads each employee's remote id back through the XeroEmployee link table.
                Assert.Equal("Ann:X-ANN|Bob:X-BOB", string.Join("|", new[] { "Ann", "Bob" }.Select(n => n + ":" + Scalar(cs, "SELECT XeroEmployeeId FROM XeroEmployee x INNER JOIN Employee e ON e.ID=x.EmployeeId WHERE e.FirstName=@Name", "@Name", n))));

                // Import type 0 brings the service's pay items in as item codes.
                Run("Xero Payroll Import", view =>
                {
                    ((ListBox)Find(view, "lbxImportType")).SelectedIndex = 0;
                    ((Button)Find(view, "btnOk")).PerformClick();
                });
                // Code 9 was created with the service's name as its description.
                Assert.Equal("Sick leave", Scalar(cs, "SELECT Description FROM ItemCode WHERE Code='9'"));

                // Import type 1 posts the weekly pay frequency's payroll to the service.
                Run("Xero Payroll Import", view =>
                {
                    ((ListBox)Find(view, "lbxImportType")).SelectedIndex = 1;
                    ((ComboBox)Find(view, "cmbPayFrequency")).SelectedItem = PayrollCycle.Weekly;
                    ((Button)Find(view, "btnOk")).PerformClick();
                });
            }
            // Read after the server is disposed, when the posted timesheets are in the data file.
            string timesheets = File.ReadAllText(data);
            // One timesheet per linked employee, each line a pay item code, shift date and units
            // to four decimals; overtime goes as code 2 with 1.5 units.
            Assert.Contains("\"Timesheets\":[{\"EmployeeID\":\"X-ANN\",\"PeriodEndDate\":\"2024-03-10\",\"Lines\":[{\"PayItemCode\":\"1\",\"Date\":\"2024-03-06\",\"Units\":7.5000}]}," +
                "{\"EmployeeID\":\"X-BOB\",\"PeriodEndDate\":\"2024-03-10\",\"Lines\":[{\"PayItemCode\":\"1\",\"Date\":\"2024-03-07\",\"Units\":9.5000},{\"PayItemCode\":\"2\",\"Date\":\"2024-03-07\",\"Units\":1.5000}]}]", timesheets);
            Assert.Equal(5, Convert.ToInt32(Scalar(cs, "SELECT WeeklyStatusCode FROM WeeklyStatus")));
        }

        // No menu item opens these two (PayrollInterfaceConfigurator is out of the build): their presenters are resolved as it would.
        [Fact]
        public void ClublineAndInfoTelExportsWriteTheWeeksPayroll()
        {
            string cs = Install();
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            // Resolved by type and shown with Display; Run then drives the view that Display
            // opens.
            Run(() => ((ClublineExportPresenter)IoC.Configure.Instance().Resolve(typeof(ClublineExportPresenter), null)).Display(), view =>
            {
                ((ListBox)Find(view, "lbxExportType")).SelectedIndex = 0;
                ((ComboBox)Find(view, "cmbPayFrequency")).SelectedItem = PayrollCycle.Weekly;
                Find(view, "txtExportFilename").Text = file;
                ((Button)Find(view, "btnOK")).PerformClick();
            });
            // Header, then one row per activity with amount = units × rate: 7.5 × 20 = 150.00, 9.5
            // × 20 = 190.00, 1.5 × 10 = 15.00.
            Assert.Equal(new[] { "Employee Number,Employee Name,Period Ending,Date,Item Code,Description,Units,Rate,Amount", "101,Ann Lee,10/03/2024,06/03/2024,1,Ordinary hours,7.50,20.00,150.00",
                "102,Bob Moss,10/03/2024,07/03/2024,1,Ordinary hours,9.50,20.00,190.00", "102,Bob Moss,10/03/2024,07/03/2024,2,Overtime,1.50,10.00,15.00" }, File.ReadAllLines(file));
            Assert.Equal(5, Convert.ToInt32(Scalar(cs, "SELECT WeeklyStatusCode FROM WeeklyStatus")));

            // The week is sent: InfoTel offers it again when asked, with the pay cycle chosen before.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            // chkDisplayAll lists the already sent week again.
            Run(() => ((InfoTelPayrollExportPresenter)IoC.Configure.Instance().Resolve(typeof(InfoTelPayrollExportPresenter), null)).Display(), view =>
            {
                ((ListBox)Find(view, "lbxExportType")).SelectedIndex = 0;
                ((ComboBox)Find(view, "cmbPayFrequency")).SelectedItem = PayrollCycle.Weekly;
                ((CheckBox)Find(view, "chkDisplayAll")).Checked = true;
                // A folder, not a file: the export writes InfoTelPayroll.csv inside it.
                Find(view, "txtExportFilename").Text = folder;
                ((Button)Find(view, "btnOk")).PerformClick();
            });
            // The same figures without names, shift dates or descriptions: payroll number,
            // weekending, item code, units, rate, amount.
            Assert.Equal(new[] { "101,10/03/2024,1,7.50,20.00,150.00", "102,10/03/2024,1,9.50,20.00,190.00", "102,10/03/2024,2,1.50,10.00,15.00" }, File.ReadAllLines(Path.Combine(folder, "InfoTelPayroll.csv")));
        }

        [Fact]
        public void MeridianExportWritesTheWeekAsHoursByRate()
        {
            string cs = Install();
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".mif");
            // Kept in a local so the steps can set Filename on the presenter directly.
            var presenter = (MeridianExportPresenter)IoC.Configure.Instance().Resolve(typeof(MeridianExportPresenter), null);
            Run(() => presenter.Display(), view =>
            {
                ((ComboBox)Find(view, "cmbPayFrequency")).SelectedItem = PayrollCycle.Weekly;
                presenter.Filename = file;
                ((Button)Find(view, "btnOk")).PerformClick();
            });
            // Each row holds the payroll number, TH, item code, hours and the rate to four
            // decimals.
            Assert.Equal(new[] { "101,TH,1,7.50,20.0000", "102,TH,1,9.50,20.0000", "102,TH,2,1.50,10.0000" }, File.ReadAllLines(file));
            Assert.Equal(5, Convert.ToInt32(Scalar(cs, "SELECT WeeklyStatusCode FROM WeeklyStatus")));
        }

        [Fact]
        public void WageEasyExportsLeaveWithThePayrollAndEmployeesWithoutTheTerminated()
        {
            string cs = Install();
            // Adds paid leave day type 901 and a full leave day of 7.6 hours inside the week for
            // the first employee. It also ends the second employee's employment the day before the
            // weekending.
            Scalar(cs, "INSERT INTO DayType (ID, Description, IsAvailable, InPlanningList, InHistoricalList, IsLeave, IsLeavePaid, TypeIndicator, Active) VALUES (901, 'Annual leave', 0, 1, 1, 1, 1, 1, 1); " +
                "INSERT INTO CalendarEmployee (Id, CalendarDate, EmployeeId, DayTypeID, NAFullDay, NAPaid, Status, IsRequested, IsCancelled, LeaveHours) SELECT NEWID(), '2024-03-08', ID, 901, 1, 1, 0, 0, 0, 7.6 FROM Employee WHERE FirstName='Ann'; " +
                "UPDATE Employee SET TerminationDate='2024-03-09' WHERE FirstName='Bob'");
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".wtc");
            Run("WageEasy Export", view =>
            {
                ((ListBox)Find(view, "listBox1")).SelectedIndex = 0;
                // Raises the box's Click through the protected OnClick, as a mouse click would;
                // setting Checked alone does not raise Click.
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(Find(view, "chkExportLeave"), new object[] { EventArgs.Empty });
                Find(view, "txtExportFilename").Text = file;
                ((Button)Find(view, "btnOk")).PerformClick();
            });
            // The leave is the last line, with day type 901 as its item code, 7.6 hours and an
            // empty rate.
            Assert.Equal("101,10/03/2024,08/03/2024,901,7.60,", File.ReadAllLines(file).Last());

            Run("WageEasy Export", view =>
            {
                ((ListBox)Find(view, "listBox1")).SelectedIndex = 1;
                Find(view, "txtExportFilename").Text = file;
                ((Button)Find(view, "btnOk")).PerformClick();
            });
            // Only the employee still employed is written: payroll number, last name, first name
            // and the group's description.
            Assert.Equal(new[] { "101,Lee,Ann,,,Group," }, File.ReadAllLines(file));
        }

        [Fact]
        public void WageEasyEmployeesExportKeepsTheTerminatedWhenTheBoxWasTickedUnderPayroll()
        {
            string cs = Install();
            Scalar(cs, "UPDATE Employee SET TerminationDate='2024-03-09' WHERE FirstName='Bob'");
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".wtc");
            Run("WageEasy Export", view =>
            {
                ListBox types = (ListBox)Find(view, "listBox1");
                types.SelectedIndex = 0;
                ((CheckBox)Find(view, "chkIncludeSentToPayroll")).Checked = true;
                // The box is ticked under the payroll type, and switching to employees afterwards
                // keeps its effect on who is exported.
                types.SelectedIndex = 1;
                Find(view, "txtExportFilename").Text = file;
                ((Button)Find(view, "btnOk")).PerformClick();
            });
            Assert.Contains(File.ReadAllLines(file), o => o.Contains("Bob"));
        }

        [Fact]
        public void XeroExportAddsEmployeesAndPostsTheWeeksTimesheetsToTheService()
        {
            string cs = Install();
            string data = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
            // Only the first employee exists on the service at the start.
            File.WriteAllText(data, "{\"Employees\":[{\"EmployeeID\":\"X-ANN\",\"FirstName\":\"Ann\",\"LastName\":\"Lee\"}],\"PayItems\":[{\"Code\":\"1\",\"Name\":\"Ordinary Hours\"},{\"Code\":\"2\",\"Name\":\"Overtime\"}]}");
            Guid group = (Guid)Scalar(cs, "SELECT GroupId FROM Employee WHERE FirstName='Ann'");
            // Links the first employee to its remote id straight in the database, so the export
            // finds it already linked.
            new XeroEmployeeDbManager(cs).SaveLinks(group, new System.Collections.Generic.Dictionary<Guid, string> { { (Guid)Scalar(cs, "SELECT ID FROM Employee WHERE FirstName='Ann'"), "X-ANN" } });
            // The same presenter instance serves both runs below.
            var presenter = (XeroPayrollExportPresenter)IoC.Configure.Instance().Resolve(typeof(XeroPayrollExportPresenter), null);
            using (new XeroPayroll.XeroPayrollServer("http://127.0.0.1:8790/", data))
            {
                // Ann is linked already and not updated; Bob is added to Xero and linked.
                Run(() => presenter.Display(), view =>
                {
                    ((ListBox)Find(view, "lbxExportType")).SelectedIndex = 0;
                    ((Button)Find(view, "btnOk")).PerformClick();
                });
                // The id the service assigned to the second employee, which the export stored in
                // the link table.
                string bob = (string)Scalar(cs, "SELECT XeroEmployeeId FROM XeroEmployee x INNER JOIN Employee e ON e.ID=x.EmployeeId WHERE e.FirstName='Bob'");
                // The new employee record as the server saved it, carrying that id.
                Assert.Contains("{\"FirstName\":\"Bob\",\"LastName\":\"Moss\",\"EmployeeID\":\"" + bob + "\"}", File.ReadAllText(data));

                Run(() => presenter.Display(), view =>
                {
                    ((ListBox)Find(view, "lbxExportType")).SelectedIndex = 1;
                    ((ComboBox)Find(view, "cmbPayFrequency")).SelectedItem = PayrollCycle.Weekly;
                    ((Button)Find(view, "btnOk")).PerformClick();
                });
                // Timesheets go to both employees' remote ids, the newly added one included.
                Assert.Contains("\"Timesheets\":[{\"EmployeeID\":\"X-ANN\",\"PeriodEndDate\":\"2024-03-10\",\"Lines\":[{\"PayItemCode\":\"1\",\"Date\":\"2024-03-06\",\"Units\":7.5000}]}," +
                    "{\"EmployeeID\":\"" + bob + "\",\"PeriodEndDate\":\"2024-03-10\",\"Lines\":[{\"PayItemCode\":\"1\",\"Date\":\"2024-03-07\",\"Units\":9.5000},{\"PayItemCode\":\"2\",\"Date\":\"2024-03-07\",\"Units\":1.5000}]}]", File.ReadAllText(data));
            }
            Assert.Equal(5, Convert.ToInt32(Scalar(cs, "SELECT WeeklyStatusCode FROM WeeklyStatus")));
        }

        private static void Click(Form view, string button)
        {
            // Presses a ToolStrip button by item name; the form must hold exactly one ToolStrip,
            // and an unknown name yields a null item and throws.
            view.Controls.OfType<ToolStrip>().Single().Items[button].PerformClick();
        }

        /// <summary>Runs the menu command; once its screen is shown, the steps run on it.</summary>
        private static void Run(string caption, Action<Form> steps)
        {
            // Executes a new instance of the only menu command with that caption; Single throws
            // when none or several match.
            Run(() => MenuCommand.All.Single(c => c.Caption == caption).Create().Execute(), steps);
        }

        /// <summary>Opens a screen; once it is shown, the steps run on it.</summary>
        private static void Run(Action open, Action<Form> steps)
        {
            Exception error = null;
            bool done = false;
            // Once the steps have run, a screen still open with its OK button is an export that failed.
            Timer close = new Timer { Interval = 50 };
            // Every 50 ms after the steps start, closes the newest open form so that open() can
            // return even when a screen is left up.
            close.Tick += delegate
            {
                Form open = Application.OpenForms.Cast<Form>().LastOrDefault();
                // Skips a tick when no form is open, or when the form on top is the dialog Answer
                // is driving, so its steps are not cut short.
                if (open == null || open.GetType() == answering) return;
                // Keeps only the first fault: a step's exception wins over the stayed-open error.
                if (done && error == null && open.Controls.Find("btnOk", true).Any()) error = new Exception("The screen stayed open: " + open.Text);
                open.Close();
            };
            // Waits for the screen that open() shows; its ticks run on the UI thread inside the
            // screen's message loop.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form view = Application.OpenForms.Cast<Form>().LastOrDefault();
                // A form that is not yet visible is picked up on a later tick.
                if (view == null || !view.Visible) return;
                // Disposed first so the steps run only once. The close timer starts before them so
                // it can still end the screen if the steps open further modal loops.
                timer.Dispose();
                close.Start();
                // A failing step is stored so it can be rethrown after open() returns, on the
                // test's own call.
                try { steps(view); }
                catch (Exception e) { error = e; }
                // Set even on failure, so the close timer can tell that the steps are over.
                done = true;
            };
            // The timer must be running before open() shows the screen and waits on it.
            timer.Start();
            open();
            close.Dispose();
            if (error != null) throw error;
        }

        /// <summary>
        /// Type of the dialog Answer is driving, or null; Run's close timer leaves a form of this
        /// type alone.
        /// </summary>
        private static Type answering;

        /// <summary>Runs the steps on the dialog of type T that the action opens.</summary>
        private static void Answer<T>(Action open, Action<T> steps) where T : Form
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // Takes the first open form of type T.
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (dialog == null || !dialog.Visible) return;
                timer.Dispose();
                steps(dialog);
                // Cleared after the steps so the close timer handles later forms again.
                answering = null;
            };
            // Set before open(), which waits while the dialog is up.
            answering = typeof(T);
            timer.Start();
            open();
        }

        private static Control Find(Form view, string name)
        {
            // Searches nested containers too; Single fails the test when a name is missing or
            // repeated.
            return view.Controls.Find(name, true).Single();
        }

        // A database installed by WorkforceUpgradeDLL with the group, two employees' costed shifts in a processed
        // week, the item codes, the program's connection, container and site settings.
        private static string Install()
        {
            // A new database per test, its name made unique with eight hex characters of a new
            // Guid.
            string cs = SqlStandIn.InstallWorkforce("Payroll" + Guid.NewGuid().ToString("N").Substring(0, 8));
            // The group id also keys the area, salutation code, tax scale and working hours rows
            // that every employee points at.
            Guid group = Guid.NewGuid(), award = Guid.NewGuid(), level1 = Guid.NewGuid(), overtime = Guid.NewGuid(), roster = Guid.NewGuid();
            Scalar(cs, "INSERT INTO Area (ID, SuperAreaId, Description, SiteId, GroupId) VALUES (@Group, NULL, 'Group', NULL, @Group); " +
                "INSERT INTO Code (ID, Description) VALUES (@Group, 'Ms'); INSERT INTO TaxScales (TaxId, Description) VALUES (@Group, 'Tax'); INSERT INTO WorkingHours (WorkingHoursId) VALUES (@Group); " +
                "INSERT INTO WageRate (ID, Description) VALUES (@Award, 'Award'); INSERT INTO WageRateDetail (ID, WageRateID, Description, Rate) VALUES (@Level1, @Award, 'Level 1', 20); " +
                "INSERT INTO PenaltyType (Id, Description, Classification) VALUES (@Overtime, 'Overtime', 1); INSERT INTO Penalty (Id, PenaltyTypeId, Description) VALUES (@Overtime, @Overtime, 'Overtime'); " +
                "INSERT INTO Roster (Id, AreaId, WeekendingDate) VALUES (@Roster, @Group, @Weekending); INSERT INTO WeeklyStatus (WeekendingDate, GroupId, WeeklyStatusCode) VALUES (@Weekending, @Group, 2)",
                "@Group", group, "@Award", award, "@Level1", level1, "@Overtime", overtime, "@Roster", roster, "@Weekending", Weekending);
            // Ann's and Bob's shifts as RosterCalculator costs them (PayrollActivity, scheduled).
            foreach (var shift in new[] { Tuple.Create("Ann", "Lee", 101, "2024-03-06", 7.5m), Tuple.Create("Bob", "Moss", 102, "2024-03-07", 9.5m) })
            {
                Guid employee = Guid.NewGuid(), detail = Guid.NewGuid();
                DateTime date = DateTime.Parse(shift.Item4);
                // Each employee points its salutation, state, area, tax and working hours at the
                // group id and its calendar at the single Calendar row, and gets a payroll number.
                // Its activity amount is hours × 20, e.g. 9.5 × 20 = 190.
                Scalar(cs, "INSERT INTO Employee (ID, GroupId, SalutationCodeID, FirstName, LastName, Address1, State, EmployStatusCodeID, DefaultAreaId, TaxId, WorkingHoursId, CalendarId, PayrollReportingId) " +
                    "VALUES (@Id, @Group, @Group, @First, @Last, '1 Main St', @Group, 2, @Group, @Group, @Group, (SELECT Id FROM Calendar), @Number); " +
                    "INSERT INTO RosterDetail (Id, RosterId, EmployeeId, RosterDetailDate, SchedClassificationCodeId) VALUES (@Detail, @Roster, @Id, @Date, @Level1); " +
                    "INSERT INTO PayrollActivity (Id, RosterDetailId, EmployeeId, Description, ApplicableFrom, ApplicableTo, PayItemUnits, PayItemRate, PayItemAmount) VALUES (NEWID(), @Detail, @Id, 'Ordinary hours', @Date, @Date, @Hours, 20, @Hours * 20)",
                    "@Id", employee, "@Group", group, "@First", shift.Item1, "@Last", shift.Item2, "@Number", shift.Item3, "@Detail", detail, "@Roster", roster, "@Date", date, "@Level1", level1, "@Hours", shift.Item5);
                // Only the second employee gets the overtime activity, tied to the overtime
                // penalty: 1.5 units at 10 = 15.
                if (shift.Item1 == "Bob")
                    Scalar(cs, "INSERT INTO PayrollActivity (Id, RosterDetailId, EmployeeId, PenaltyId, Description, ApplicableFrom, ApplicableTo, PayItemUnits, PayItemRate, PayItemAmount) VALUES (NEWID(), @Detail, @Id, @Overtime, 'Overtime', @Date, @Date, 1.5, 10, 15)",
                        "@Detail", detail, "@Id", employee, "@Overtime", overtime, "@Date", date);
            }
            // The database managers get the connection string before the container and site
            // settings are set up.
            BaseDBManager.GlobalConnectionString = cs;
            Program.ConfigureContainer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WorkforceManagement.unity.config"));
            Program.RegisterSiteSettings();
            // Code 1 is linked to the award wage rate and code 2 to the overtime penalty; the
            // exports take their item codes from these links.
            ItemCode ordinary = new ItemCode { Code = "1", Description = "Ordinary" }, loading = new ItemCode { Code = "2", Description = "Overtime" };
            ordinary.Links.Add(award);
            loading.Links.Add(overtime);
            new ItemCodeDbManager(cs).Save(group, new[] { ordinary, loading });
            return cs;
        }

        /// <summary>
        /// Runs a statement batch and returns ExecuteScalar's result: the first column of the first
        /// row, or null when nothing is selected.
        /// </summary>
        private static object Scalar(string cs, string sql, params object[] values)
        {
            using (SqlConnection connection = new SqlConnection(cs))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                // values holds name/value pairs, names at even indexes and values at odd ones; an
                // odd count throws on the last name.
                for (int i = 0; i < values.Length; i += 2)
                    command.Parameters.AddWithValue((string)values[i], values[i + 1]);
                connection.Open();
                return command.ExecuteScalar();
            }
        }
    }
}

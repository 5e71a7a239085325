/*
 * Drives the application's setup and employee screens through their menu commands, one freshly
 * installed database per test. Results are checked with SQL or with the application's own data
 * managers. Run executes a menu command while On arms a 50 ms WinForms timer, which polls
 * Application.OpenForms until a form of the wanted type is visible and then runs the test's steps
 * on it. Such timers fire only while a message loop pumps, so the steps run inside the loop of the
 * shown screen. Answer works the same way and must be armed before the click that opens its box.
 * Install must come first: it sets the global connection string, container, site settings and
 * full-rights token the screens read.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using RENDALOR.Configuration;
using RENDALOR.Database.Core;
using RENDALOR.Security;
using RENDALOR.Security.WinForms.Controls;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Core.Penalties;
using Workforce.LorlaTor.Services;
using Workforce.LorlaTor.Services.Database;
using Workforce.LorlaTor.Services.PayrollInterfaces;
using Workforce.Tests.Helpers;
using WorkforceManagement;
using WorkforceManagement.Menus;
using WorkforceManagement.Views.DataImport;
using WorkforceManagement.Views.RecurringAllowancesDeduction;
using WorkforceManagement.Views.RegistrationForm;
using WorkforceManagement.Views.SystemSecurity;
using WorkforceUpgrade.DLL;
using Xunit;

namespace Workforce.Tests
{
    /// <summary>
    /// Setup > Security and Registration, Employees > Employee Import and Recurring Allowances &amp;
    /// Deductions, each run from its menu item and driven while its screen is shown.
    /// </summary>
    public class SetupScreenTests
    {
        [Fact]
        public void GroupRightsAndUserSavedAreWhatTheLogOnGives()
        {
            string cs = Install();
            Run<SystemSecurityView>("Security", view =>
            {
                Click(view, "toolNewGroup");
                Find<TextBox>(view, "txtGroup").Text = "Clerks";
                // The rights grid is the only C1FlexGrid inside the PermissionsGrid in
                // pnlPermissions; Single throws if that nesting changes.
                C1FlexGrid rights = Find<Panel>(view, "pnlPermissions").Controls.OfType<PermissionsGrid>().Single().Controls.OfType<C1FlexGrid>().Single();
                Tick(rights, "Security", 3);
                Tick(rights, "Database Upgrade", 5);
                // The user is created after the group, so it is saved under Clerks, as the final
                // query checks.
                Click(view, "toolNewUser");
                Find<TextBox>(view, "txtUserName").Text = "clerk";
                Find<TextBox>(view, "txtPassword").Text = "secret";
                Click(view, "toolSave");
                Click(view, "toolClose");
            });
            Login login = new Login(cs);
            // A wrong password gives null and the right one a non-null result.
            Assert.Null(login.LogOn("clerk", "wrong"));
            Assert.NotNull(login.LogOn("clerk", "secret"));
            // The SecurityManager resolved after a successful LogOn reports clerk's rights.
            SecurityManager security = IoC.Resolve<SecurityManager>();
            Assert.True(security.HasAccessTo(93) && security.HasAccessTo(100));
            // HasAccessToAny is false only if none of the listed ids was granted.
            Assert.False(security.HasAccessToAny(new[] { 90, 91, 92, 5, 158 }));
            Assert.Equal("Clerks", Scalar(cs, "SELECT g.Description FROM SecUserGroup g JOIN SecUser u ON u.SecUserGroupId = g.Id WHERE u.UserName = 'clerk'"));
        }

        [Fact]
        public void RegistrationShowsTheServersRefusal()
        {
            Install();
            int port = FreePort();
            string shown = null;
            // The server is disposed when the using block ends, after the screen has closed, so it
            // answers the single register request.
            using (new RegistrationServer.RegistrationServer("http://127.0.0.1:" + port + "/register/"))
            {
                // Points the application's registration URL at the local server before the screen
                // reads it.
                IoC.Resolve<IConfiguration>().SetProperty(SiteSettingConfigSwitches.RegistrationUrl, "http://127.0.0.1:" + port + "/register/");
                Run<RegistrationView>("Registration", view =>
                {
                    Find<Button>(view, "btnRegister").PerformClick();
                    // The result box text is captured before Close so it can be asserted after the
                    // screen is gone.
                    shown = Find<TextBox>(view, "txtResult").Text;
                    view.Close();
                });
            }
            Assert.Contains(RegistrationServer.RegistrationServer.Refusal, shown);
            Assert.Contains("403", shown);
        }

        [Fact]
        public void CsvImportSavesTheEmployeesWithoutErrors()
        {
            string cs = Install();
            // Casual at a rate of 25 is the only employee type and rate that the CSV rows can
            // match.
            Scalar(cs, "INSERT INTO WageRate (ID, Description) VALUES ('" + Guid.Empty + "', 'Award'); INSERT INTO WageRateDetail (ID, WageRateID, Description, Rate) VALUES ('" + Guid.NewGuid() + "', '" + Guid.Empty + "', 'Level 1', 25); " +
                "INSERT INTO EmployeeType (ID, Description, WageRateID) VALUES ('" + Guid.NewGuid() + "', 'Casual', '" + Guid.Empty + "')");
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            // With the header skipped, the rows give these styles in order. Ann is complete
            // (Normal). Nobody has no given name and ends after the email (Error). Bea has a
            // quoted name containing a comma and a start date in 2099 (Pending). The last four
            // rows are Error.
            File.WriteAllLines(file, new[]
            {
                "Payroll Code,Salutation,Given Name,Last Name,Date of Birth,Start Date,Address Line 1,State,Email,Employee Type,Wage Rates,Payroll Cycle",
                "1001,Ms,Ann,Lee,01/02/1990,01/01/2020,1 Road,WA,ann@example.com,Casual,25.00,Fortnightly",
                "2,Ms,,Nobody,01/02/1991,01/01/2020,2 Road,WA,",
                "3,Ms,Bea,\"Smith, Jr\",03/04/1985,01/01/2099,3 Road,WA,",
                // An unknown type, rate and cycle and a payroll code that is not a number.
                "4,Ms,Cy,Lee,01/02/1990,01/01/2020,1 Road,WA,,Temp,25.00,Weekly",
                "5,Ms,Di,Lee,01/02/1990,01/01/2020,1 Road,WA,,Casual,30.00,Weekly",
                "6,Ms,Em,Lee,01/02/1990,01/01/2020,1 Road,WA,,Casual,25.00,Daily",
                "A7,Ms,Fi,Lee,01/02/1990,01/01/2020,1 Road,WA,,Casual,25.00,Weekly"
            });
            string[] styles = null;
            Run<DataImportView>("Employee Import", view =>
            {
                Find<TextBox>(view, "edtFilename").Text = file;
                view.Controls.OfType<ToolStrip>().Single().Items["toolLoad"].PerformClick();
                C1FlexGrid grid = Find<Panel>(view, "pnlGrid").Controls.OfType<C1FlexGrid>().Single();
                // Row 0 of the grid is the header, so rows 1 to Count-1 give one style per CSV
                // data row.
                styles = Enumerable.Range(1, grid.Rows.Count - 1).Select(r => grid.Rows[r].Style.Name).ToArray();
                // Armed before the save, because the save shows a box that waits for OK.
                Answer("OK");
                view.Controls.OfType<ToolStrip>().Single().Items["toolSave"].PerformClick();
                view.Close();
            });
            Assert.Equal(new[] { "Normal", "Error", "Pending", "Error", "Error", "Error", "Error" }, styles);
            // Two rows, Ann (Normal) and Bea (Pending), end up as employees; the Error rows are
            // not saved.
            Assert.Equal(2, Convert.ToInt32(Scalar(cs, "SELECT COUNT(*) FROM Employee")));
            Assert.Equal("Lee", Scalar(cs, "SELECT LastName FROM Employee WHERE FirstName = 'Ann' AND Email = 'ann@example.com'"));
            // Ann's type and rate as the roster editor reads them, her payroll number and cycle as the exports do.
            PayrollEmployee ann = new PayrollExportDbManager(cs).RetrieveEmployees((Guid)Scalar(cs, "SELECT GroupId FROM Area"), false).Single(e => e.FirstName == "Ann");
            EmployeeTypeClassification type = new EmployeeTypeDbManager(cs).RetrieveEmployeeClassifications(new Employee { Id = ann.EmployeeId }).Single();
            // Joining the four values into one string lets one assert show them all: type Casual,
            // rate 25.00, IsFirst True and payroll number 1001 from the CSV's payroll code.
            Assert.Equal("Casual 25.00 True 1001", type.EmployeeType.Description + " " + type.WageClassification.Rate.ToString("0.00") + " " + type.IsFirst + " " + ann.PayrollNumber);
            // The cycle is stored as the PayrollCycle enum's int value.
            Assert.Equal((int)PayrollCycle.Fortnightly, Convert.ToInt32(Scalar(cs, "SELECT PayrollCycleId FROM Employee WHERE FirstName = 'Ann'")));
            Assert.Equal("Smith, Jr", Scalar(cs, "SELECT LastName FROM Employee WHERE FirstName = 'Bea'"));
        }

        [Fact]
        public void DirectDatabaseImportSavesTheEmployeesOfTheTypedSql()
        {
            string cs = Install();
            string[] styles = null;
            Run<DataImportView>("Employee Import", view =>
            {
                ComboBox types = Find<ComboBox>(view, "cbxImportType");
                // Picks the import type whose text contains "Direct Database"; edtFilename then
                // holds a connection string, not a path.
                types.SelectedItem = types.Items.Cast<object>().Single(i => i.ToString().Contains("Direct Database"));
                Find<TextBox>(view, "edtFilename").Text = cs;
                Exception error = null;
                // Armed before btnBrowse opens the SQL screen. A failure there is stored and
                // rethrown after the click returns, so it fails this test rather than being lost
                // inside the timer tick.
                On<DirectDataImportSQLView>(sql =>
                {
                    // Two rows: Cat Doe is complete, and the second has a NULL given name, giving
                    // the Normal and Error styles asserted below.
                    Find<RichTextBox>(sql, "rtbSQL").Text = "SELECT 'Ms' AS Salutation, 'Cat' AS GivenName, 'Doe' AS LastName, 'WA' AS State UNION ALL SELECT 'Ms', NULL, 'Nobody', 'WA'";
                    foreach (string item in new[] { "toolSave", "toolClose" })
                        if (sql.Controls.OfType<ToolStrip>().Single().Items[item].Enabled) Click(sql, item);
                }, e => error = e);
                Find<Button>(view, "btnBrowse").PerformClick();
                if (error != null) throw error;
                // Armed before Load, because Load shows a box that needs OK.
                Answer("OK");
                Click(view, "toolLoad");
                C1FlexGrid grid = Find<Panel>(view, "pnlGrid").Controls.OfType<C1FlexGrid>().Single();
                styles = Enumerable.Range(1, grid.Rows.Count - 1).Select(r => grid.Rows[r].Style.Name).ToArray();
                // Only Cat's Normal row is saved, so one employee exists afterwards.
                if (view.Controls.OfType<ToolStrip>().Single().Items["toolSave"].Enabled) Click(view, "toolSave");
                view.Close();
            });
            Assert.Equal(new[] { "Normal", "Error" }, styles);
            Assert.Equal("Doe", Scalar(cs, "SELECT LastName FROM Employee WHERE FirstName = 'Cat'"));
            Assert.Equal(1, Convert.ToInt32(Scalar(cs, "SELECT COUNT(*) FROM Employee")));
        }

        [Fact]
        public void RecurringAllowancesAreSavedAndTotalledByPenalty()
        {
            string cs = Install();
            // Both employees are inserted directly with the Ms and WA codes Install created, and
            // the one Area group and Calendar.
            foreach (string name in new[] { "Ann", "Bea" })
                Scalar(cs, "INSERT INTO Employee (ID, GroupId, SalutationCodeID, FirstName, LastName, Address1, State, EmployStatusCodeID, CalendarId) " +
                    "VALUES ('" + Guid.NewGuid() + "', (SELECT GroupId FROM Area), (SELECT ID FROM Code WHERE Description = 'Ms'), '" + name + "', 'Lee', '1 Road', (SELECT ID FROM Code WHERE Description = 'WA'), 2, (SELECT ID FROM Calendar))");
            Guid type = Guid.NewGuid();
            Scalar(cs, "INSERT INTO PenaltyType (Id, Description) VALUES ('" + type + "', 'Allowances')");
            // F2 holds each penalty's amount. Tool allowance is 25 and Meal allowance is 15.5, so
            // the traced total is 25+25, then 25+30 after the edit, then 15.5+30 = 45.5.
            Scalar(cs, "INSERT INTO Penalty (Id, PenaltyTypeId, Description, F2) VALUES ('" + Guid.NewGuid() + "', '" + type + "', 'Tool allowance', 25), ('" + Guid.NewGuid() + "', '" + type + "', 'Meal allowance', 15.5)");
            decimal total = 0;
            Run<RecurringAllowancesDeductionsView>("Recurring Allowances && Deductions", view =>
            {
                ComboBox employees = Find<ComboBox>(view, "cboEmployee"), penalties = Find<ComboBox>(view, "cboPenalty");
                C1FlexGrid grid = Find<Panel>(view, "panel5").Controls.OfType<C1FlexGrid>().Single();
                Func<ComboBox, string, object> penalty = (list, name) => list.Items.OfType<Penalty>().Single(p => p.Description == name);
                penalties.SelectedItem = penalty(penalties, "Tool allowance");
                // Setting SelectedItem in code does not raise SelectionChangeCommitted, so the
                // protected handler is invoked by reflection to apply the pick as a user would.
                typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(penalties, new object[] { EventArgs.Empty });
                // Indexes 1 and 2 each get a Tool allowance row; the final count of distinct
                // employees is 2.
                foreach (int employee in new[] { 1, 2 })
                {
                    employees.SelectedIndex = employee;
                    Find<Button>(view, "btnAdd").PerformClick();
                }
                // Column 2 of the last row is the amount; selecting column 0 afterwards moves off
                // the cell and commits the 30.
                grid.StartEditing(grid.Rows.Count - 1, 2);
                grid.Editor.Text = "30";
                grid.Select(grid.Rows.Count - 1, 0);
                // The first row's penalty picked in its cell: its amount becomes 15.5, the total moves by the change.
                grid.StartEditing(1, 1);
                ((ComboBox)grid.Editor).SelectedItem = penalty((ComboBox)grid.Editor, "Meal allowance");
                grid.Select(1, 0);
                // The total is read before saving, so it reflects the grid and not a reload.
                total = view.PenaltyTypeTotal;
                Find<Button>(view, "btnSave").PerformClick();
                view.Close();
            });
            Assert.Equal(45.5m, total);
            Assert.Equal(45.5m, Convert.ToDecimal(Scalar(cs, "SELECT SUM(Amount) FROM EmployeePenalty")));
            Assert.Equal(2, Convert.ToInt32(Scalar(cs, "SELECT COUNT(DISTINCT EmployeeId) FROM EmployeePenalty")));
        }

        [Fact]
        public void RecurringAllowanceRowWithoutAPenaltyTakesAnAmountAndAFailedSaveOnCloseAsksAgain()
        {
            string cs = Install();
            Scalar(cs, "INSERT INTO Employee (ID, GroupId, SalutationCodeID, FirstName, LastName, Address1, State, EmployStatusCodeID, CalendarId) " +
                "VALUES ('" + Guid.NewGuid() + "', (SELECT GroupId FROM Area), (SELECT ID FROM Code WHERE Description = 'Ms'), 'Ann', 'Lee', '1 Road', (SELECT ID FROM Code WHERE Description = 'WA'), 2, (SELECT ID FROM Calendar))");
            Guid type = Guid.NewGuid();
            Scalar(cs, "INSERT INTO PenaltyType (Id, Description) VALUES ('" + type + "', 'Allowances')");
            Scalar(cs, "INSERT INTO Penalty (Id, PenaltyTypeId, Description, F2) VALUES ('" + Guid.NewGuid() + "', '" + type + "', 'Tool allowance', 25)");
            // Starting at -1 means the 0 asserted later proves the total was read.
            decimal total = -1;
            bool keptOpen = false;
            Run<RecurringAllowancesDeductionsView>("Recurring Allowances && Deductions", view =>
            {
                ComboBox penalties = Find<ComboBox>(view, "cboPenalty");
                C1FlexGrid grid = Find<Panel>(view, "panel5").Controls.OfType<C1FlexGrid>().Single();
                // Added under <All Penalties>, so the row has no penalty yet.
                Find<ComboBox>(view, "cboEmployee").SelectedIndex = 1;
                Find<Button>(view, "btnAdd").PerformClick();
                grid.StartEditing(grid.Rows.Count - 1, 2);
                grid.Editor.Text = "30";
                grid.Select(grid.Rows.Count - 1, 0);
                // With the filter moved to index 1, the new row has no penalty and is not counted,
                // so the total stays 0 despite its 30.
                penalties.SelectedIndex = 1;
                typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(penalties, new object[] { EventArgs.Empty });
                total = view.PenaltyTypeTotal;
                // Close, Yes to saving; the save fails on the row without a penalty.
                Answer("Yes");
                Answer("OK");
                Find<Button>(view, "btnClose").PerformClick();
                // Cancel on the next prompt keeps the screen open, which keptOpen records.
                Answer("Cancel");
                view.Close();
                keptOpen = view.Visible;
                // No on the last prompt closes the screen without saving.
                Answer("No");
                view.Close();
            });
            Assert.Equal(0m, total);
            Assert.True(keptOpen);
        }

        /// <summary>Runs the menu command; once its screen is shown, the steps run on it.</summary>
        private static void Run<T>(string caption, Action<T> steps) where T : Form
        {
            Exception error = null;
            On(steps, e => error = e);
            // The caption must match exactly once; a WinForms caption writes an ampersand as "&&".
            // Execute returns only after the screen is gone.
            MenuCommand.All.Single(c => c.Caption == caption).Create().Execute();
            // A failure caught in the timer is rethrown here, on the test's own stack.
            if (error != null) throw error;
        }

        /// <summary>Once a screen of the type is shown, the steps run on it; a failure closes it.</summary>
        private static void On<T>(Action<T> steps, Action<Exception> failed) where T : Form
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                T view = Application.OpenForms.OfType<T>().FirstOrDefault();
                // A form can be open but not yet shown, so the tick waits until it is visible.
                if (view == null || !view.Visible) return;
                // The timer is disposed before the steps run, so a nested message loop in the
                // steps cannot fire it again.
                timer.Dispose();
                try { steps(view); }
                catch (Exception e) { failed(e); view.Dispose(); }
            };
            timer.Start();
        }

        /// <summary>Presses the button of the next message box shown.</summary>
        private static void Answer(string button)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // Only the top-level buttons of forms with a non-empty caption are searched. The
                // first button whose text matches is pressed, and each armed Answer presses one
                // button at most.
                Button found = Application.OpenForms.Cast<Form>().SelectMany(f => f.Controls.OfType<Button>()).FirstOrDefault(b => b.Text == button && b.FindForm().Text != "");
                if (found == null) return;
                timer.Dispose();
                found.PerformClick();
            };
            timer.Start();
        }

        private static T Find<T>(Form view, string name) where T : Control
        {
            // Nested controls are searched too; Single throws unless exactly one control has the
            // name, and the cast throws on a different type.
            return (T)view.Controls.Find(name, true).Single();
        }

        private static void Click(Form view, string item)
        {
            view.Controls.OfType<ToolStrip>().Single().Items[item].PerformClick();
        }

        /// <summary>Ticks the column of the rights grid's row of the item.</summary>
        private static void Tick(C1FlexGrid grid, string item, int col)
        {
            // The row is found by its PermissionItem's Description, skipping header row 0;
            // starting an edit on the cell is how the test ticks it.
            int row = Enumerable.Range(1, grid.Rows.Count - 1).Single(r => grid.Rows[r].UserData is PermissionItem && ((PermissionItem)grid.Rows[r].UserData).Description == item);
            grid.StartEditing(row, col);
        }

        private static int FreePort()
        {
            // Port 0 makes the OS pick a free loopback port, which is released so the caller's
            // server can bind it.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        // A database installed by WorkforceUpgradeDLL with its group, the codes an employee needs, the program's
        // container and site settings, and a user holding every right.
        private static string Install()
        {
            // Eight hex digits of a new GUID give each test its own database name.
            string cs = SqlStandIn.InstallWorkforce("Setup" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Scalar(cs, "INSERT INTO Area (ID, Description, GroupId) VALUES ('" + Guid.NewGuid() + "', 'Group', '00000000-0000-0000-0000-000000000000')");
            // The Area row becomes its own group; the tests read this one value through SELECT
            // GroupId FROM Area.
            Scalar(cs, "UPDATE Area SET GroupId = ID");
            Scalar(cs, "INSERT INTO Code (ID, Description) VALUES ('" + Guid.NewGuid() + "', 'Ms'); INSERT INTO Code (ID, Description) VALUES ('" + Guid.NewGuid() + "', 'WA')");
            // The connection string is set before the container is configured and the site
            // settings are registered.
            BaseDBManager.GlobalConnectionString = cs;
            Program.ConfigureContainer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WorkforceManagement.unity.config"));
            Program.RegisterSiteSettings();
            // The support user and a token holding its group's access key let every screen open
            // with full rights.
            IoC.Configure.RegisterInstance<SecurityUser>(SecurityUser.SupportUser);
            IoC.Resolve<SecurityManager>().SetUserToken(new UserToken(SecurityUser.SupportUser.Group.AccessKey));
            return cs;
        }

        private static object Scalar(string cs, string sql)
        {
            using (SqlConnection connection = new SqlConnection(cs))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                connection.Open();
                // ExecuteScalar returns the first column of the first row, or null when there is
                // none; insert and update batches are run through it too, and their result is
                // ignored.
                return command.ExecuteScalar();
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RENDALOR.Database.Core;
using RENDALOR.Security;
using RENDALOR.Select;
using ReportModel;
using log4net;
using log4net.Repository.Hierarchy;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services;
using Workforce.LorlaTor.Services.Commands;
using Workforce.Reports.Core;
using Workforce.Reports.Reports.RosterCostStatus;
using Workforce.Tests.Helpers;
using Workforce.Views.Presenters;
using WorkforceManagement;
using WorkforceManagement.Menus;
using WorkforceManagement.Reports.Core;
using WorkforceManagement.Views.DatabaseUpgrade;
using WorkforceManagement.Views.ReportViewer;
using WorkforceUpgrade.DLL;
using Xunit;

namespace Workforce.Tests
{
    /// <summary>
    /// Menu commands run as the program joins them, their screens driven from a timer while they
    /// are shown modally, as a user would.
    /// </summary>
    public class ManagementCommandTests
    {
        [Fact]
        public void SelectFormSearchesTheTableSortsANumberColumnAndReturnsTheTickedRecord()
        {
            string cs = SqlStandIn.ConnectionString("Select" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Execute(cs, "CREATE TABLE Fruit (Id int NOT NULL, Name nvarchar(50) NOT NULL, Stock int NULL)");
            Execute(cs, "INSERT INTO Fruit (Id, Name, Stock) VALUES (1, 'Apple', 5), (2, 'Banana', NULL), (3, 'Mango', 2)");
            Program.ConfigureContainer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WorkforceManagement.unity.config"));
            RENDALORSelect model = new RENDALORSelect { Connection = new SqlConnection(cs), PrimaryTable = "Fruit", AllowMultiSelect = true };
            model.Fields.Add(new SQLFilterField { Description = "Name", DbTable = "Fruit", DbField = "Name", FixedLength = 20 });
            model.Fields.Add(new SQLFilterField { Description = "Stock", DbTable = "Fruit", DbField = "Stock", FixedLength = 8, FieldType = DbType.Int32, SortType = SQLSortType.Integer });
            model.Fields.Add(new SQLFilterField { Name = "FruitId", DbTable = "Fruit", DbField = "Id", Visible = false, IsDefaultField = true, FieldType = DbType.Int32 });
            RENDALORSelectPresenter presenter = IoC.Resolve<RENDALORSelectPresenter>();
            presenter.AttachModel(model);
            string[] found = null, sorted = null;
            Exception error = null;

            Steps(() => Click<HALSelectView>("btnSearch", f => Find<TextBox>(f, "txtSearch").Text = "an"),
                () =>
                {
                    ListView list = Find<ListView>(Open<HALSelectView>(), "lvRecords");
                    found = list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                    // A click on the Stock header sorts it, descending first; Banana's empty cell counts as 0.
                    try { typeof(ListView).GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { new ColumnClickEventArgs(1) }); }
                    catch (TargetInvocationException e) { error = e.InnerException; }
                    sorted = list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                    list.Items.Cast<ListViewItem>().Single(i => i.Text == "Mango").Checked = true;
                    return Click<HALSelectView>("btnOK");
                });

            Assert.True(presenter.Display());
            Assert.Equal(new[] { "Banana", "Mango" }, found);
            Assert.Null(error);
            Assert.Equal(new[] { "Mango", "Banana" }, sorted);
            Assert.Equal(3, model.SelectedRecords.Single().FieldByName("FruitId").Value);
        }

        [Fact]
        public void PickersListWhatTheUserMaySeeAndThePickedOnesAreHandedOnAsCurrent()
        {
            string cs = Install();
            Guid group = (Guid)Scalar(cs, "SELECT ID FROM Area"), user = Guid.NewGuid(), site = Guid.NewGuid(), otherSite = Guid.NewGuid();
            Guid department = Guid.NewGuid(), otherDepartment = Guid.NewGuid(), farDepartment = Guid.NewGuid();
            Guid bar = Guid.NewGuid(), kitchen = Guid.NewGuid(), cellar = Guid.NewGuid(), lounge = Guid.NewGuid(), e1 = Guid.NewGuid();
            Action<Guid, string, Guid, Guid> area = (id, name, siteId, parent) => Execute(cs, "INSERT INTO Area (ID, Description, SiteId, SuperAreaId, GroupId) VALUES ('" + id + "', '" + name + "', '" + siteId + "', '" + parent + "', '" + group + "')");
            area(site, "Site", site, group);
            area(otherSite, "Other Site", otherSite, group);
            area(department, "Dept", site, site);
            area(otherDepartment, "Other Dept", site, site);
            area(farDepartment, "Far Dept", otherSite, otherSite);
            area(bar, "Bar", site, department);
            area(kitchen, "Kitchen", site, department);
            area(cellar, "Cellar", site, otherDepartment);
            area(lounge, "Lounge", otherSite, farDepartment);
            Execute(cs, "INSERT INTO Code (ID, Description) VALUES ('" + group + "', 'Mx'); INSERT INTO TaxScales (TaxId, Description) VALUES ('" + group + "', 'Tax'); INSERT INTO WorkingHours (WorkingHoursId) VALUES ('" + group + "')");
            Action<Guid, string, Guid, int> employee = (id, name, defaultArea, status) => Execute(cs, "INSERT INTO Employee (ID, GroupId, SalutationCodeID, FirstName, LastName, Address1, State, EmployStatusCodeID, TaxId, WorkingHoursId, CalendarId, DefaultAreaId) " +
                "VALUES ('" + id + "', '" + group + "', '" + group + "', '" + name + "', 'Smith', '', NEWID(), " + status + ", '" + group + "', '" + group + "', (SELECT Id FROM Calendar), '" + defaultArea + "')");
            employee(e1, "Ann", bar, 2);
            employee(Guid.NewGuid(), "Bob", kitchen, 2);
            employee(Guid.NewGuid(), "Cid", cellar, 2);
            employee(Guid.NewGuid(), "Dee", lounge, 2);
            employee(Guid.NewGuid(), "Eve", kitchen, 1);
            Execute(cs, "INSERT INTO EmployeeAreas (EmployeeId, AreaId) VALUES ('" + e1 + "', '" + bar + "'), ('" + e1 + "', '" + cellar + "')");
            // A user with area security in two departments.
            Execute(cs, "INSERT INTO SecUserGroup (Id, Description) VALUES ('" + group + "', 'Managers')");
            Execute(cs, "INSERT INTO SecUser (Id, SecUserGroupId, UserName, AreaSecurity) VALUES ('" + user + "', '" + group + "', 'manager', 1)");
            Execute(cs, "INSERT INTO SecUserDepartment (SecUserId, AreaId) VALUES ('" + user + "', '" + department + "'), ('" + user + "', '" + farDepartment + "')");
            var securityUser = new SecurityUser { Id = user, UserName = "manager" };
            IoC.Configure.RegisterInstance<SecurityUser>(securityUser);
            SecurityManager security = IoC.Resolve<SecurityManager>();
            security.SetUserToken(new UserToken(new byte[128]) { Id = user });
            MainForm main = new MainForm(securityUser, security, IoC.Resolve<RENDALOR.Configuration.IConfiguration>());
            ToolStripItemCollection rostering = ((ToolStripMenuItem)main.MainMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "Rostering")).DropDownItems;
            List<string[]> listed = new List<string[]>();
            List<int> widths = new List<int>();
            string picked = null;
            // The lists come in no set order: the record to click is named.
            Func<int, string, Func<bool>> pick = (column, text) => () =>
            {
                HALSelectView view = Open<HALSelectView>();
                ListView list = view == null ? null : Find<ListView>(view, "lvRecords");
                if (list == null || list.Items.Count == 0) return false;
                listed.Add(list.Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).OrderBy(t => t).ToArray());
                widths.Add(list.Columns[0].Width);
                list.Items.Cast<ListViewItem>().First(i => i.SubItems[column].Text == text).Selected = true;
                picked = view.Text;
                return Click<HALSelectView>("btnOK");
            };

            // The area, then an employee of its site, then the area again from all the user may see.
            Func<bool> closed = () => Open<HALSelectView>()?.Text != picked;
            Steps(() => Click<HALSelectView>("btnSearch"), pick(1, "Bar"), closed, () => Click<HALSelectView>("btnSearch"), pick(0, "Ann"), closed, () => Click<HALSelectView>("btnSearch"), pick(1, "Bar"));
            rostering.Cast<ToolStripItem>().Single(i => i.Text == "Select Area...").PerformClick();
            rostering.Cast<ToolStripItem>().Single(i => i.Text == "Select Employee...").PerformClick();
            rostering.Cast<ToolStripItem>().Single(i => i.Text == "Select Area...").PerformClick();

            Assert.Equal(new[] { "Bar", "Kitchen", "Lounge" }, listed[0]);
            Assert.Equal(new[] { "Ann", "Bob" }, listed[1]);
            Assert.Equal(listed[0], listed[2]);
            Assert.True(widths[0] > 0);
            Assert.Contains(main.Controls.OfType<StatusStrip>().Single().Items.Cast<ToolStripItem>(), i => i.Text == "Area Bar Employee Ann Smith");
        }

        [Fact]
        public void RosterCostStatusRunsOnAFreshSitesSettings()
        {
            string cs = Install();
            Guid group = (Guid)Scalar(cs, "SELECT ID FROM Area"), site = Guid.NewGuid();
            Execute(cs, "INSERT INTO Area (ID, Description, SiteId, SuperAreaId, GroupId) VALUES ('" + site + "', 'Site', '" + site + "', '" + group + "', '" + group + "')");
            RosterCostStatusView view = new RosterCostStatusView();
            ReportViewerView viewer = new ReportViewerView();
            foreach (Form form in new Form[] { view, viewer }) form.Shown += delegate { form.Close(); };
            IoC.Configure.RegisterInstance(view);
            Report report = new RosterCostStatusReportModel();
            report.ReportParameters.SetParameter(DefaultParameters.GroupId, group);
            report.ReportParameters.SetParameter(DefaultParameters.SiteId, site);
            report.ReportParameters.SetParameter(DefaultParameters.Weekending, new DateTime(2024, 3, 10));

            new ReportViewerPresenter(viewer).Display(report);

            Assert.Contains(view.Grid.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells[0].Value == "Wage Cost % (actual)");
        }

        [Fact]
        public void DatabaseUpgradeCommandBringsTheDatabaseToTheSchema()
        {
            string cs = Install();
            // As a database before 7.5.0.11.
            Execute(cs, "ALTER TABLE CalendarEmployee DROP COLUMN CloudLeaveRequestId");
            string log = null;
            ((Hierarchy)LogManager.GetRepository()).Configured = true;
            Steps(() => Click<DatabaseUpgradeView>("btnStart"), () => Answer("No"),
                () =>
                {
                    DatabaseUpgradeView view = Open<DatabaseUpgradeView>();
                    if (!Find<Button>(view, "btnStart").Enabled) return false;
                    log = Find<RichTextBox>(view, "rtbLogMessages").Text;
                    view.Close();
                    return true;
                });

            MenuCommand.All.Single(c => c.Caption == "Database Upgrade").Create().Execute();

            Assert.Contains("Database upgrade completed", log);
            Assert.Equal(1, Convert.ToInt32(Scalar(cs, "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'CalendarEmployee' AND COLUMN_NAME = 'CloudLeaveRequestId'")));
        }

        [Fact]
        public void DatabaseUpgradeShowsTheErrorAndEnablesStartAgainWhenTheServerIsUnreachable()
        {
            Install();
            DatabaseUpgradePresenter presenter = IoC.Resolve<DatabaseUpgradePresenter>();
            BaseDBManager.GlobalConnectionString = "Data Source=127.0.0.1,1;Initial Catalog=Workforce;User ID=sa;Password=any;Connect Timeout=2";
            bool errorShown = false;
            Steps(() => { presenter.Start(); return true; }, () => errorShown = Answer("OK"),
                () => Find<Button>(Open<DatabaseUpgradeView>(), "btnStart").Enabled && Close<DatabaseUpgradeView>());

            presenter.UpdateExistingDatabase(null, new WorkforceDbSchema(), WorkforceDbSchema.TemplateVersion);

            Assert.True(errorShown);
        }

        // A database installed by WorkforceUpgradeDLL with its group, the program's connection, container and site settings.
        private static string Install()
        {
            string cs = SqlStandIn.InstallWorkforce("Commands" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Execute(cs, "INSERT INTO Area (ID, Description, GroupId) VALUES ('" + Guid.NewGuid() + "', 'Group', '00000000-0000-0000-0000-000000000000')");
            Execute(cs, "UPDATE Area SET GroupId = ID");
            BaseDBManager.GlobalConnectionString = cs;
            Program.ConfigureContainer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WorkforceManagement.unity.config"));
            IoC.Configure.RegisterInstance<SecurityUser>(SecurityUser.SupportUser);
            IoC.Resolve<SecurityManager>().SetUserToken(new UserToken(new byte[128]) { Id = SecurityUser.SupportUser.Id });
            Program.RegisterSiteSettings();
            return cs;
        }

        /// <summary>Runs each step on the UI thread, every 50 ms, until it returns true; then the next.</summary>
        private static void Steps(params Func<bool>[] steps)
        {
            Queue<Func<bool>> queue = new Queue<Func<bool>>(steps);
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                if (queue.Count == 0) timer.Dispose();
                else if (queue.Peek()()) queue.Dequeue();
            };
            timer.Start();
        }

        private static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().FirstOrDefault();
        }

        private static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>Clicks the open form's button after the timer's tick, so that a dialog it opens doesn't stop the steps.</summary>
        private static bool Click<T>(string button, Action<T> before = null) where T : Form
        {
            T form = Open<T>();
            if (form == null || !form.Visible) return false;
            before?.Invoke(form);
            form.BeginInvoke((MethodInvoker)delegate { Find<Button>(form, button).PerformClick(); });
            return true;
        }

        private static bool Close<T>() where T : Form
        {
            Open<T>().Close();
            return true;
        }

        /// <summary>Clicks the button of an open message box.</summary>
        private static bool Answer(string button)
        {
            Button answer = Application.OpenForms.Cast<Form>().Where(f => !(f is HALSelectView) && !(f is DatabaseUpgradeView))
                .SelectMany(f => f.Controls.OfType<Button>()).FirstOrDefault(b => b.Text == button);
            if (answer == null) return false;
            answer.PerformClick();
            return true;
        }

        private static void Execute(string connectionString, string sql)
        {
            Scalar(connectionString, sql);
        }

        private static object Scalar(string connectionString, string sql)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                connection.Open();
                return command.ExecuteScalar();
            }
        }
    }
}

// Runs one of WorkforceReports's report models by name through ReportModel's ReportViewerPresenter, with the management
// program's container (unity.config) and site settings, and prints what each dialog the run opens
// shows (the viewer's pages; a presenter report's grid or list), closing it. Run from the repository
// root after the build, with the SQL Server stand-in started and the database installed (README):
//   REPORT=EmployeeGrossNetReportModel REPORT_PARAMETERS="Weekending=2024-03-10;ReportType=0" MONO_IOMAP=all \
//     xvfb-run -a csharp -r:System.Data -r:System.Configuration -r:System.Windows.Forms run-report.csx
// REPORT is the model's class name; REPORT_PARAMETERS are Name=value pairs (a Guid, a yyyy-MM-dd date,
// true/false or text); GroupId (the database's group) and UserId (the support user) are filled in.
// WORKFORCE_CONNECTION is the database (default: the program's connection string).
foreach (string assembly in new[] { "WorkforceManagement.exe", "ReportModel.dll", "WorkforceReports.dll", "RENDALOR.Database.Core.dll", "RENDALOR.Security.dll",
    "RENDALORConfiguration.dll", "Workforce.LorlaTor.Core.dll", "Workforce.LorlaTor.Services.dll" })
    LoadAssembly("bin/WorkforceManagement/" + assembly);
using System.Windows.Forms;
using RENDALOR.Database.Core;
using RENDALOR.Security;
using ReportModel;
using RENDALOR.Configuration;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services;
using WorkforceManagement;

string folder = System.IO.Path.GetFullPath("bin/WorkforceManagement");
var program = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.IO.Path.Combine(folder, "WorkforceManagement.exe"));
BaseDBManager.GlobalConnectionString = Environment.GetEnvironmentVariable("WORKFORCE_CONNECTION") ?? program.ConnectionStrings.ConnectionStrings["Workforce"].ConnectionString;
Program.ConfigureContainer(System.IO.Path.Combine(folder, "unity.config"));
IConfiguration settings = Program.RegisterSiteSettings();
IoC.Configure.RegisterInstance<SecurityUser>(SecurityUser.SupportUser);
IoC.Resolve<SecurityManager>().SetUserToken(new UserToken(SecurityUser.SupportUser.Group.AccessKey));

Type model = typeof(Workforce.Reports.Core.DefaultParameters).Assembly.GetTypes().Single(t => t.Name == Environment.GetEnvironmentVariable("REPORT"));
Report report = (Report)Activator.CreateInstance(model);
report.ReportParameters.SetParameter("GroupId", settings.GetValue<Guid>(SiteSettingConfigSwitches.GroupId));
report.ReportParameters.SetParameter("UserId", SecurityUser.SupportUser.Id);
foreach (string pair in (Environment.GetEnvironmentVariable("REPORT_PARAMETERS") ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
{
    string name = pair.Substring(0, pair.IndexOf('=')), text = pair.Substring(pair.IndexOf('=') + 1);
    Guid guid; DateTime date; bool flag;
    object value = text;
    if (Guid.TryParse(text, out guid)) value = guid;
    else if (DateTime.TryParseExact(text, "yyyy-MM-dd", null, System.Globalization.DateTimeStyles.None, out date)) value = date;
    else if (bool.TryParse(text, out flag)) value = flag;
    report.ReportParameters.SetParameter(name, value);
}

// Prints the texts, grids and lists of a control and its children.
Action<Control> Print = null;
Print = control =>
{
    if (control is TextBox && ((TextBox)control).Multiline || control is Label && control.Visible) Console.WriteLine(control.Text);
    var grid = control as DataGridView;
    if (grid != null)
        foreach (DataGridViewRow row in grid.Rows)
            Console.WriteLine(string.Join(" | ", row.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value))));
    var list = control as ListView;
    if (list != null)
        foreach (ListViewItem item in list.Items)
            Console.WriteLine(string.Join(" | ", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)));
    foreach (Control child in control.Controls) Print(child);
};
Timer timer = new Timer { Interval = 300 };
timer.Tick += (sender, e) =>
{
    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
    {
        Console.WriteLine("== " + form.Text);
        foreach (TabPage page in form.Controls.OfType<TabControl>().SelectMany(t => t.TabPages.Cast<TabPage>()))
        {
            Console.WriteLine("-- " + page.Text);
            Print(page);
        }
        foreach (Control control in form.Controls.Cast<Control>().Where(c => !(c is TabControl))) Print(control);
        form.Close();
    }
};
timer.Start();
using (ReportViewerPresenter viewer = IoC.Resolve<ReportViewerPresenter>())
    viewer.Display(report);
timer.Stop();

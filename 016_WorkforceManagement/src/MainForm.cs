using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using log4net;
using RENDALOR.Configuration;
using RENDALOR.Database.Core;
using RENDALOR.Security;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services;
using Workforce.LorlaTor.Services.Commands;
using WorkforceManagement.Core;
using WorkforceManagement.Menus;
using WorkforceManagement.Views;
using WorkforceManagement.Views.Controller;

namespace WorkforceManagement
{
    /// <summary>
    /// The main window: a menu of every command, the week-ending date the commands work on, and a
    /// status bar with the user, the database and the date.
    /// </summary>
    public class MainForm : Form, IMainFormView
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(MainForm));
        private readonly MenuStrip menu = new MenuStrip();
        private readonly DateController dateController = new DateController();
        private readonly ToolStripStatusLabel lblDate = new ToolStripStatusLabel();
        private readonly ToolStripStatusLabel lblCurrent = new ToolStripStatusLabel();
        private Area currentArea;
        private Employee currentEmployee;

        public MainForm(SecurityUser user, SecurityManager security, IConfiguration configuration)
        {
            Text = "Workforce Management";
            Font = FontHelper.Default;
            Icon = IconHandler.ExtractSmallIconFromLibrary(Application.ExecutablePath);
            ClientSize = new System.Drawing.Size(800, 500);

            ToolStripMenuItem file = new ToolStripMenuItem("&File");
            file.DropDownItems.Add("E&xit", null, delegate { Close(); });
            menu.Items.Add(file);
            foreach (MenuCommand command in MenuCommand.All)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(command.IsAvailable ? command.Caption : command.Caption + " (not available)");
                item.Enabled = command.IsEnabled(security);
                MenuCommand run = command;
                item.Click += delegate { Execute(run); };
                TopMenu(command.Menu).DropDownItems.Add(item);
            }

            dateController.Dock = DockStyle.Top;
            dateController.StartDayOfWeek = configuration.GetValue<DayOfWeek>(SiteSettingConfigSwitches.StartDayOfWeek);
            dateController.RosterCycle = (RosterCycle)configuration.GetInt(SiteSettingConfigSwitches.RosterCycleId, 0);
            dateController.RosterCycleStartDate = configuration.GetValue<DateTime>(SiteSettingConfigSwitches.RosterCycleStartDate);
            dateController.OnDateChanged += delegate(object source, DateTime newDate) { DateChanged(newDate); };
            IoC.Configure.RegisterInstance<DateController>(dateController);

            SqlConnectionStringBuilder database = new SqlConnectionStringBuilder(BaseDBManager.GlobalConnectionString);
            StatusStrip status = new StatusStrip();
            status.Items.Add(new ToolStripStatusLabel(user.UserName));
            status.Items.Add(new ToolStripStatusLabel(database.DataSource + " / " + database.InitialCatalog));
            status.Items.Add(lblDate);
            status.Items.Add(lblCurrent);

            Controls.Add(dateController);
            Controls.Add(menu);
            Controls.Add(status);
            MainMenuStrip = menu;
            dateController.Current = DateTime.Now;
        }

        public void DateChanged(DateTime current)
        {
            lblDate.Text = "Week ending " + current.ToString("dd/MM/yyyy");
        }

        private ToolStripMenuItem TopMenu(string text)
        {
            foreach (ToolStripMenuItem item in menu.Items)
                if (item.Text == text) return item;
            ToolStripMenuItem top = new ToolStripMenuItem(text);
            menu.Items.Add(top);
            return top;
        }

        private void Execute(MenuCommand command)
        {
            try
            {
                // The picked area and employee are current: handed to the commands that take or read them.
                Command run = command.Create();
                if (currentArea != null) { run.SetParameter("AreaId", currentArea.Id); run.SetParameter("SiteId", currentArea.SiteId); }
                if (currentEmployee != null) run.SetParameter("EmployeeId", currentEmployee.Id);
                object picked = run.ExecuteWithResult().Value;
                if (picked is Area) IoC.Configure.RegisterInstance<Area>(currentArea = (Area)picked);
                if (picked is Employee) currentEmployee = (Employee)picked;
                lblCurrent.Text = (currentArea == null ? "" : "Area " + currentArea.Description + " ") + (currentEmployee == null ? "" : "Employee " + currentEmployee.FirstName + " " + currentEmployee.LastName);
            }
            catch (Exception e)
            {
                log.Error(command.Caption, e);
                MessageBox.Show(this, e.Message, command.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}

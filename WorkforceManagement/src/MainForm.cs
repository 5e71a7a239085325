/*
 * Builds the main window and carries the program's current context to each command: the week from
 * the date bar, the current area (also registered in the container) and the employee last picked.
 * Menu items are made from MenuCommand.All and run through Execute. Execute passes that context to
 * the command as parameters and takes an Employee or Area that the command returns as the new
 * context. The status bar shows the user, the server and database, the week, and the current area
 * and employee.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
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
        private Employee currentEmployee;
        private Area pickedArea;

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
                // A command whose class is missing is still listed, captioned as not available;
                // IsEnabled is false for it, so the item is disabled.
                ToolStripMenuItem item = new ToolStripMenuItem(command.IsAvailable ? command.Caption : command.Caption + " (not available)");
                item.Enabled = command.IsEnabled(security);
                // Copied so each handler keeps its own command.
                MenuCommand run = command;
                item.Click += delegate { Execute(run); };
                // Top menus are made on first use, so their order after File follows
                // MenuCommand.All.
                TopMenu(command.Menu).DropDownItems.Add(item);
            }

            dateController.Dock = DockStyle.Top;
            dateController.StartDayOfWeek = configuration.GetValue<DayOfWeek>(SiteSettingConfigSwitches.StartDayOfWeek);
            dateController.RosterCycle = (RosterCycle)configuration.GetInt(SiteSettingConfigSwitches.RosterCycleId, 0);
            dateController.RosterCycleStartDate = configuration.GetValue<DateTime>(SiteSettingConfigSwitches.RosterCycleStartDate);
            dateController.OnDateChanged += delegate(object source, DateTime newDate) { DateChanged(newDate); };
            // Registered so that the container hands out this same date bar instance.
            IoC.Configure.RegisterInstance<DateController>(dateController);
            // The area the commands work on: the group's first site until Select Area picks another.
            Area site = IoC.Resolve<Workforce.LorlaTor.Services.Interfaces.IAreaManager>().RetrieveSiteList(configuration.GetValue<Guid>(SiteSettingConfigSwitches.GroupId)).FirstOrDefault();
            // With no site, m_area stays null and commands get no GroupId or AreaId.
            if (site != null) SetArea(site);

            SqlConnectionStringBuilder database = new SqlConnectionStringBuilder(BaseDBManager.GlobalConnectionString);
            StatusStrip status = new StatusStrip();
            status.Items.Add(new ToolStripStatusLabel(user.UserName));
            status.Items.Add(new ToolStripStatusLabel(database.DataSource + " / " + database.InitialCatalog));
            status.Items.Add(lblDate);
            status.Items.Add(lblCurrent);

            // Added after the date bar, the menu docks above it; the status strip docks at the
            // bottom.
            Controls.Add(dateController);
            Controls.Add(menu);
            Controls.Add(status);
            MainMenuStrip = menu;
            // Set last, once the handler is attached, so a change it raises reaches DateChanged
            // and fills the week label.
            dateController.Current = DateTime.Now;
        }

        public void DateChanged(DateTime current)
        {
            lblDate.Text = "Week ending " + current.ToString("dd/MM/yyyy");
        }

        private Area m_area;

        /// <summary>The area the commands work on (the container's Area), shown in the status bar.</summary>
        public void SetArea(Area area)
        {
            m_area = area;
            IoC.Configure.RegisterInstance<Area>(area);
            ShowCurrent();
        }

        private void ShowCurrent()
        {
            // For example, an area and an employee give "Area <description> Employee <first>
            // <last>"; either part is left out when it is unset.
            lblCurrent.Text = (m_area == null ? "" : "Area " + m_area.Description + " ") + (currentEmployee == null ? "" : "Employee " + currentEmployee.FirstName + " " + currentEmployee.LastName);
        }

        private ToolStripMenuItem TopMenu(string text)
        {
            // Matched by exact text, ampersands included.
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
                // The current area (the group's first site until Select Area picks another), the
                // picked area's site and the picked employee are handed to the commands that read them;
                // Select Area gets neither, so it offers every area again.
                Workforce.LorlaTor.Services.Commands.Command run = command.Create();
                bool areaPicker = run is WorkforceManagement.Commands.PromptForArea;
                if (m_area != null) { run.SetParameter("GroupId", m_area.GroupId); run.SetParameter("AreaId", m_area.Id); }
                // pickedArea is set only by an Area that a command returned, so SiteId is not
                // passed while the first-site default is in use.
                if (pickedArea != null && !areaPicker) run.SetParameter("SiteId", pickedArea.SiteId);
                if (currentEmployee != null && !areaPicker) run.SetParameter("EmployeeId", currentEmployee.Id);
                run.SetParameter("RosterDate", dateController.Current);
                // A command that returns neither an Employee nor an Area leaves the context as it
                // is; the status label is still refreshed.
                object picked = run.ExecuteWithResult().Value;
                if (picked is Employee) currentEmployee = (Employee)picked;
                if (picked is Area) SetArea(pickedArea = (Area)picked); else ShowCurrent();
            }
            catch (Exception e)
            {
                // The failing command is logged and shown. The context is unchanged because
                // nothing after the failing call ran.
                log.Error(command.Caption, e);
                MessageBox.Show(this, e.Message, command.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}

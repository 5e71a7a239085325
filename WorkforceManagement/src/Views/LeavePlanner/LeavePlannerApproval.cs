/*
 * Shows one employee's leave records for an approver to accept or reject, beside a grid of leave
 * balances that is recalculated whenever approval ticks change. SetDates loads the main grid with
 * one row per record, stores the record in the row's UserData, starts every tick as true, and then
 * builds the balances. Clicking the tick column, Approve All and Deny All change the ticks and
 * then call SetupBalances again. The Day Type column is the only editable one, and a pick writes
 * the DayType straight onto the selected record. AcceptedRecords, RejectedRecords and Comment
 * expose the outcome, and the window size and state are saved to the registry on closing.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using RENDALOR.Configuration;
using Microsoft.Win32;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.LorlaTor.Services.PayrollEngine;
using Workforce.Services.Helpers;
using WorkforceManagement.Core;
using WorkforceManagement.Properties;

namespace WorkforceManagement.Views.LeavePlanner
{
    public partial class LeavePlannerApproval : Form
    {
        /// <summary>
        /// Per-user registry settings, read in the constructor for window size and state and
        /// written back in FormClosing.
        /// </summary>
        private IConfiguration formSettings;
        C1FlexGrid grid;
        C1FlexGrid leaveBalanceGrid;
        /// <summary>
        /// Cleared in FormClosing, so SetupBalances must not run after the form closes.
        /// </summary>
        private Employee mEmployee;
        /// <summary>
        /// Filled by SetDates. SetupBalances reads it, so SetDates has to run before any balance
        /// refresh.
        /// </summary>
        IEnumerable<CalendarEmployee> mDates;
        /// <summary>
        /// One combo box is shared as the editor for every row of the Day Type column.
        /// </summary>
        ComboBox dayTypePicker = new ComboBox();

        /// <summary>
        /// These indexes follow the header order in SetupGrid: 4 is "Day Type" and 6 is "Approve?".
        /// Reordering the headers means changing these too.
        /// </summary>
        private static int DayTypeColumn = 4;
        private static int TickColumn = 6;

        public LeavePlannerApproval(Employee employee)
        {
            Font = WorkforceManagement.Core.FontHelper.Default;
            InitializeComponent();
            Icon = IconHandler.ExtractSmallIconFromLibrary(Application.ExecutablePath);
            mEmployee = employee;

            formSettings = new RegistryConfiguration(Registry.CurrentUser, RegistryDefault.DefaultViewStorage("LeavePlannerApproval"));

            // The defaults apply when nothing is stored. WindowState 0 casts to
            // FormWindowState.Normal.
            Width = formSettings.GetInt("Width", 800);
            Height = formSettings.GetInt("Height", 487);
            WindowState = (FormWindowState)formSettings.GetInt("WindowState", 0);

            grid = new C1FlexGrid();
            grid.Dock = DockStyle.Fill;
            grid.Parent = pnlGrid;
            grid.AllowSorting = AllowSortingEnum.None;
            grid.Click += new EventHandler(grid_Click);
            grid.BeforeEdit += new RowColEventHandler(grid_BeforeEdit);
            grid.OwnerDrawCell += new OwnerDrawCellEventHandler(grid_OwnerDrawCell);
            // Owner drawing lets grid_OwnerDrawCell show the tick column's bool as an image.
            // Editing is enabled for the grid, but SetupGrid narrows it to one column.
            grid.DrawMode = DrawModeEnum.OwnerDraw;
            grid.AllowEditing = true;

            leaveBalanceGrid = new C1FlexGrid();
            leaveBalanceGrid.Dock = DockStyle.Fill;
            leaveBalanceGrid.Parent = pnlLeaveBalanceGrid;
            leaveBalanceGrid.AllowSorting = AllowSortingEnum.None;

            SetupGrid();

            dayTypePicker.DropDownStyle = ComboBoxStyle.DropDownList;
            dayTypePicker.SelectedValueChanged += new EventHandler(dayTypePicker_SelectedValueChanged);
            // The items are DayType objects themselves, so SelectedItem can be cast straight back
            // in the change handler.
            Collection<DayType> dayTypeList = IoC.Resolve<IDayTypeManager>().RetrieveActiveList();
            foreach (DayType dayType in dayTypeList)
            {
                dayTypePicker.Items.Add(dayType);
            }
        }

        private void dayTypePicker_SelectedValueChanged(object sender, EventArgs e)
        {
            // Writes the chosen DayType onto the record of the selected row. The balances only
            // reflect the change the next time SetupBalances runs.
            DayType daytype = (DayType)dayTypePicker.SelectedItem;
            CalendarEmployee dateRecord = grid.Rows[grid.RowSel].UserData as CalendarEmployee;
            dateRecord.NotAvailable.DayType = daytype;
        }

        void grid_BeforeEdit(object sender, RowColEventArgs e)
        {
            if (e.Col == DayTypeColumn)
            {
                // The combo is reassigned as the column editor each time an edit starts in that
                // column.
                grid.Cols[e.Col].Editor = dayTypePicker;
            }
        }

        void grid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            // Row 0 is the fixed header. Data-row tick cells must hold a bool, which SetDates,
            // SetApprovalState and grid_Click all store.
            if (e.Row > 0 && e.Col == TickColumn)
            {
                if (!(bool)grid[e.Row, e.Col])
                {
                    // The icon is 16x16, drawn 6 px from the cell's left edge and 1 px from its
                    // top.
                    e.Graphics.DrawImage(Resources.Cross, new Rectangle(e.Bounds.Left + 6, e.Bounds.Y + 1, 16, 16));
                    e.Image = Resources.Cross;
                }
                else
                {
                    e.Graphics.DrawImage(Resources.Tick, new Rectangle(e.Bounds.Left + 6, e.Bounds.Y + 1, 16, 16));
                    e.Image = Resources.Tick;
                }
                // Only the border is drawn after the image. Setting Handled stops the default
                // drawing, so the True/False text never appears.
                e.DrawCell(DrawCellFlags.Border);
                e.Handled = true;
            }
        }

        void grid_Click(object sender, EventArgs e)
        {
            // The handler uses the cell under the pointer and skips the header row. It recomputes
            // the balances because requested hours count only ticked rows.
            if (grid.MouseRow > 0 && grid.MouseCol == TickColumn)
            {
                bool state = (bool)grid[grid.MouseRow, TickColumn];
                grid[grid.MouseRow, grid.MouseCol] = !state;
                SetupBalances();
            }
        }

        private void SetupGrid()
        {
            // Setting both counts to zero drops old rows and columns before the seven columns are
            // created. The header text is added as an ordinary row and then marked fixed.
            grid.Rows.Count = 0;
            grid.Cols.Count = 0;
            grid.Cols.Count = 7;
            grid.AddItem(new string[] { "Type", "Start Time", "End Time", "Request Comment", "Day Type", "Hours", "Approve?" });
            grid.Rows.Fixed = 1;
            grid.Cols[0].Width = 150;
            grid.Cols[1].Width = 125;
            grid.Cols[2].Width = 125;
            grid.Cols[3].Width = 300;
            grid.Cols[4].Width = 125;
            grid.ExtendLastCol = true;

            for (int i = 0; i < grid.Cols.Count; i++)
            {
                // Only Day Type is editable. The tick column changes through grid_Click, not
                // through a cell edit.
                grid.Cols[i].AllowEditing = (i == DayTypeColumn);
            }
        }

        private void SetupBalanceGrid()
        {
            // The balance grid is rebuilt from scratch on each SetupBalances call, so its rows
            // never pile up.
            leaveBalanceGrid.Clear(ClearFlags.All);
            leaveBalanceGrid.Rows.Count = 0;
            leaveBalanceGrid.Cols.Count = 0;
            leaveBalanceGrid.Cols.Count = 6;
            leaveBalanceGrid.AddItem(new string[] { "Description", "Accrued", "Forecast", "Planned", "Requested", "Balance" });
            leaveBalanceGrid.Rows.Fixed = 1;
            leaveBalanceGrid.ExtendLastCol = false;
        }

        public IEnumerable<CalendarEmployee> AcceptedRecords
        {
            get
            {
                List<CalendarEmployee> result = new List<CalendarEmployee>();
                // The loop starts at 1 to skip the header. Each data row's UserData is the record
                // that SetDates attached.
                for (int i = 1; i < grid.Rows.Count; i++)
                {
                    if ((bool)grid[i, LeavePlannerApproval.TickColumn])
                    {
                        result.Add(grid.Rows[i].UserData as CalendarEmployee);
                    }
                }
                return result;
            }
        }

        public IEnumerable<CalendarEmployee> RejectedRecords
        {
            get
            {
                List<CalendarEmployee> result = new List<CalendarEmployee>();
                for (int i = 1; i < grid.Rows.Count; i++)
                {
                    // This is the complement of AcceptedRecords, so each data row lands in exactly
                    // one of the two lists.
                    if (!(bool)grid[i, LeavePlannerApproval.TickColumn])
                    {
                        result.Add(grid.Rows[i].UserData as CalendarEmployee);
                    }
                }
                return result;
            }
        }

        public void SetDates(IEnumerable<CalendarEmployee> dates)
        {
            // A list copy is kept for SetupBalances, which reads it on every refresh.
            mDates = new List<CalendarEmployee>(dates);

            grid.Clear(ClearFlags.All);
            SetupGrid();
            foreach (CalendarEmployee date in dates)
            {
                DateTime start = DateUtilities.EncodeTime(date.CalendarDate, date.NotAvailable.StartTime);
                DateTime end = DateUtilities.EncodeTime(date.CalendarDate, date.NotAvailable.EndTime);

                // Full-day records show only the start date and a blank End Time. Partial days
                // show the date plus a 12-hour time. The final true means every record starts
                // approved.
                Row r = grid.AddItem(new object[]
                                                 {
                                                     date.IsCancelled ? "Cancellation" : "Approval",
                                                     date.NotAvailable.IsFullDay
                                                         ? start.ToShortDateString()
                                                         : (start.ToShortDateString() + " " + start.ToString("hh:mm tt")),
                                                     (date.NotAvailable.IsFullDay
                                                         ? string.Empty
                                                         : end.ToShortDateString() + " " + end.ToString("hh:mm tt")),
                                                     (date.UserComments),
                                                     (date.NotAvailable.DayType.Description),
                                                     (date.LeaveHours.ToString("f")),
                                                     (true)
                                                 }
                                     );
                r.UserData = date;
            }

            SetupBalances();
        }

        private bool IsApproved(CalendarEmployee employee)
        {
            // Rows are matched by Id rather than by reference. The header row has null UserData
            // and is skipped. If no row matches, the method returns false.
            foreach (Row row in grid.Rows)
            {
                if (row.UserData != null && (row.UserData as CalendarEmployee).Id == employee.Id)
                {
                    return (bool)this.grid[row.Index, LeavePlannerApproval.TickColumn];
                }
            }
            return false;
        }

        private void SetupBalances()
        {
            // Only Accrual-type entitlements are kept, and they drive the accrued forecast.
            IEnumerable<EmployeeLeaveEntitlement> allEntitlements = IoC.Resolve<ILeaveEntitlementManager>().RetrieveLeaveEntitlements(mEmployee).Where(o => o.Entitlement.RuleType == LeaveEntitlementRuleType.Accrual);

            SetupBalanceGrid();
            IEmployeeManager employeeManager = IoC.Resolve<IEmployeeManager>();
            IEnumerable<EmployeeLeaveBalance> balancesList = employeeManager.RetrieveLeaveBalances(mEmployee.Id);
            bool found = false;

            // The last finalised date for the employee's default area group is where accrual
            // counting begins.
            DateTime lastStatusFinalised = IoC.Resolve<IWeeklyStatusManager>().RetrieveLastFinalised(mEmployee.DefaultArea.GroupId) ;
            if (balancesList.Any())
            {
                // The panel is shown here and then hidden at the end if no balance row was added.
                pnlLeaveBalanceGrid.Visible = true;
                foreach (EmployeeLeaveBalance balance in balancesList)
                {
                    // This takes the first accrual entitlement for the balance's day type. Without
                    // one, accrued stays 0.
                    var leaveEntitlement = allEntitlements.Where(o => o.Entitlement.DayType.Id == balance.DayType.Id).FirstOrDefault();
                    decimal accrued = 0;
                    if (leaveEntitlement != null && mDates.Any())
                    {
                        // The start is the later of the last finalised date and the entitlement
                        // start. For example, if the entitlement starts after the last
                        // finalisation, it starts at the entitlement start.
                        DateTime start = lastStatusFinalised;
                        if (lastStatusFinalised < leaveEntitlement.StartDate)
                        {
                            start = leaveEntitlement.StartDate;
                        }
                        // The end date is the CalendarDate of the last record in the order
                        // SetDates received them.
                        accrued = LeaveBalanceCalculator.CalculateLeave(start, mDates.Last().CalendarDate, leaveEntitlement.Entitlement.RuleAmount);
                    }
                    // Balances whose day type has no record in this request get no row. The found
                    // flag tracks whether at least one row was added.
                    if (mDates.Where(o => o.NotAvailable.DayType.Id == balance.DayType.Id).Any())
                    {
                        found = true;
                        decimal requested = 0;
                        foreach (CalendarEmployee date in mDates.Where(o => balance.DayType.Id == o.NotAvailable.DayType.Id))
                        {
                            // Only ticked records count toward requested hours, which is why every
                            // tick change recomputes the balances.
                            if (IsApproved(date))
                            {
                                requested += date.LeaveHours;
                            }
                        }

                        decimal planned = employeeManager.RetrieveLeavePlannedHours(mEmployee, balance.DayType);
                        // Worked example: Balance 40 + accrued 8 − planned 16 − requested
                        // 7.5 = 24.5. The Planned column and this sum both use the value from
                        // RetrieveLeavePlannedHours.
                        decimal finalBalance = ((balance.Balance + accrued) - planned) - requested;
                        Row r = leaveBalanceGrid.AddItem(new object[]
                                                             {
                                                                 balance.DayType.Description,
                                                                 balance.Balance.ToString("f"), 
                                                                 accrued.ToString("f"),
                                                                 planned.ToString("f"),
                                                                 requested.ToString("f"),
                                                                 finalBalance.ToString("f"),
                        });

                        // The row keeps its balance object in UserData.
                        r.UserData = balance;
                    }
                }
            }

            if (!found)
            {
                pnlLeaveBalanceGrid.Visible = false;
            }
   
       }

        public string Comment
        {
            // Limited to 100 characters by the designer's MaxLength on rtbComment.
            get { return rtbComment.Text; }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown modally.
            DialogResult = DialogResult.Cancel;
        }

        private void SetApprovalState(bool isApproved)
        {
            // The loop starts at 1 to skip the header. Balances are not refreshed here; ApproveAll
            // and DenyAll follow with SetupBalances.
            for (int i = 1; i < grid.Rows.Count; i++)
            {
                grid[i, LeavePlannerApproval.TickColumn] = isApproved;
            }
        }

        private void ApproveAll()
        {
            SetApprovalState(true);
            SetupBalances();
        }

        private void DenyAll()
        {
            SetApprovalState(false);
            SetupBalances();
        }

        private void btnApproveAll_Click(object sender, EventArgs e)
        {
            ApproveAll();
        }

        private void btnDenyAll_Click(object sender, EventArgs e)
        {
            DenyAll();
        }

        private void LeavePlannerApproval_KeyDown(object sender, KeyEventArgs e)
        {
            // This handler sees Escape because KeyPreview is on in the designer.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        private void LeavePlannerApproval_FormClosing(object sender, FormClosingEventArgs e)
        {
            // These values are the ones the constructor reads back as Height, Width and
            // WindowState.
            formSettings.SetProperty("Height", Size.Height);
            formSettings.SetProperty("Width", Size.Width);
            formSettings.SetProperty("WindowState", (int)this.WindowState);

            mEmployee = null;
        }

        /// <summary>
        /// Closing with OK comes from btnOK's DialogResult set in the designer, not from this
        /// handler.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {

        }
    }
}

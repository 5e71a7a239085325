/*
 * Shows a modal leave planner: a grid with one row per employee of the chosen site and 42 day
 * columns, where each cell holds the integer text of a CellType that owner-draw turns into an icon
 * or fill and mouse-over turns into a tooltip. Changing the date or site calls Refresh, which
 * rebuilds the headers in SetupGrid, reloads calendar, roster note, public holiday and
 * blocked-range data in DisplayEmployees, then applies the area filter. mStartDate anchors every
 * column-to-date mapping (column j is mStartDate plus j-1 days), so SelectedDates, tooltips and
 * drawing all depend on it matching the loaded data. Toolbar actions read the selection through
 * SelectedDates and SelectedEmployees, write through ICalendarManager inside a TransactionScope,
 * and finish with Refresh.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Transactions;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using RENDALOR.Configuration;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.Google;
using Workforce.Views.Core;
using Workforce.Views.Interfaces;
using Workforce.Views.Presenters;
using WorkforceManagement.Core;
using WorkforceManagement.Views.EmployeeLeaveAuditLog;

namespace WorkforceManagement.Views.LeavePlanner
{
    public partial class LeavePlannerView : Form, ILeavePlannerView
    {
        /// <summary>
        /// Days added to mStartDate to reach the first week-ending header, so the first label names
        /// the seventh column, the last day of the first seven-column block.
        /// </summary>
        private const int NumberOfWeekending = 6;

        /// <summary>
        /// Shared tooltip reused by grid_MouseEnterCell; its text is reset on every cell entry so
        /// text from the previous cell never carries over.
        /// </summary>
        private readonly ToolTip tt = new ToolTip();

        /// <summary>
        /// Calendar rows for the displayed window, loaded by DisplayEmployees and read by
        /// grid_MouseEnterCell to describe the leave under the pointer.
        /// </summary>
        private IEnumerable<CalendarEmployee> mCurrentCalendar;
        /// <summary>
        /// First displayed day: column j shows mStartDate plus j-1 days. It stays MinValue until
        /// dateController1_OnDateChanged or GotoDate sets it.
        /// </summary>
        DateTime mStartDate = DateTime.MinValue;
        /// <summary>
        /// End of the loaded window, mStartDate plus 42 days, which is one day past column 42 (that
        /// column shows mStartDate plus 41).
        /// </summary>
        DateTime mEndDate = DateTime.MinValue;
        /// <summary>
        /// Left edge of a header-click column selection, or -1 when none is anchored;
        /// grid_MouseDown keeps it at the leftmost column clicked and Refresh resets it.
        /// </summary>
        int mFirstCol = -1;

        /// <summary>
        /// Per-user registry store that keeps the window size and state between sessions.
        /// </summary>
        private IConfiguration formSettings;

        /// <summary>
        /// Created in code rather than by the designer, and docked into pnlGrid by the constructor.
        /// </summary>
        private C1FlexGrid grid;

        /// <summary>
        /// Weekday of the first displayed column, set by DisplayEmployees; used as the week start
        /// when computing week-endings for payroll checks, new calendar rows and GotoDate.
        /// </summary>
        DayOfWeek mStartDayOfWeek;

        /// <summary>
        /// Areas to filter
        /// </summary>
        List<Area> mFilter = new List<Area>();

        /// <summary>
        /// Restores size and window state from the registry, then builds a read-only, owner-drawn
        /// grid whose one custom style, Highlight, marks the selected employee's name cell. Font is
        /// assigned before InitializeComponent, which sets AutoScaleMode to Font. No data is loaded
        /// here; Display and the date controller drive the first Refresh.
        /// </summary>
        public LeavePlannerView()
        {
            Font = FontHelper.Default; 
            InitializeComponent();
            this.Icon = IconHandler.ExtractSmallIconFromLibrary(Application.ExecutablePath);
            this.formSettings = new RegistryConfiguration(Microsoft.Win32.Registry.CurrentUser, RegistryDefault.DefaultViewStorage("LeavePlannerView"));
            this.Width = formSettings.GetInt("Width", 800);
            this.Height = formSettings.GetInt("Height", 487);

            // FormClosing stores WindowState as its integer value, so it is cast back here,
            // defaulting to Normal.
            this.WindowState = (FormWindowState)formSettings.GetInt("WindowState", (int)FormWindowState.Normal);

            grid = new C1FlexGrid();

            grid.Parent = pnlGrid;
            grid.Dock = DockStyle.Fill;
            grid.SelectionMode = SelectionModeEnum.CellRange;
            // Custom merging means only the ranges added to MergedRanges are merged, which
            // SetupGrid uses for the week-ending header row.
            grid.AllowMerging = AllowMergingEnum.Custom;

            grid.FocusRect = FocusRectEnum.None;
            grid.AllowSorting = AllowSortingEnum.None;
            grid.AllowResizing = AllowResizingEnum.None;
            grid.AllowEditing = false;
            grid.AllowDragging = AllowDraggingEnum.None;
            grid.AllowAddNew = false;
            // Owner-draw lets grid_OwnerDrawCell replace the numeric cell text with icons and
            // fills.
            grid.DrawMode = DrawModeEnum.OwnerDraw;


            grid.OwnerDrawCell += new OwnerDrawCellEventHandler(grid_OwnerDrawCell);
            grid.MouseDown += new MouseEventHandler(grid_MouseDown);
            grid.MouseEnterCell += new RowColEventHandler(grid_MouseEnterCell);
            // AfterSelChange collapses ordinary selections to one row, BeforeSelChange moves the
            // name highlight, and MouseDown builds whole-column selections.
            grid.AfterSelChange += new RangeEventHandler(grid_AfterSelChange);
            grid.BeforeSelChange += new RangeEventHandler(grid_BeforeSelChange);

            //Styles
            CellStyle h = grid.Styles.Add("Highlight");
            h.BackColor = SystemColors.Highlight;
            h.ForeColor = SystemColors.HighlightText;

            // The editing buttons start visible; callers can hide them through CanEdit.
            CanEdit = true;
        }

        /// <summary>
        /// Shows or hides the approve, add and remove buttons with their separators; Block, Unblock
        /// and Audit Log stay visible either way. The getter reports toolApprove's visibility, and
        /// SetMultiRowSelection only toggles the buttons while this is true.
        /// </summary>
        public bool CanEdit
        {
            get
            {
                return toolApprove.Visible;
            }

            set
            {
                toolApprove.Visible = value;
                toolAddLeave.Visible = value;
                toolRemoveLeave.Visible = value;
                toolStripSeparator2.Visible = value;
                toolStripSeparator3.Visible = value;
            }
        }

        /// <summary>
        /// Moves the Highlight style on column 0 from the previously selected row to the new one.
        /// Skipped when the new range lies wholly in row 0 or above, and does nothing when the top
        /// row hasn't changed; IsValid guards against old or new rows that aren't in the grid.
        /// </summary>
        private void grid_BeforeSelChange(object sender, RangeEventArgs e)
        {
            if (e.NewRange.r1 <= 0 && e.NewRange.r2 <= 0)
                return;

            if (e.NewRange.r1 != e.OldRange.r1)
            {
                CellRange cellNew = grid.GetCellRange(e.NewRange.r1, 0, e.NewRange.r1, 0);

                if (cellNew.IsValid)
                {
                    cellNew.Style = grid.Styles["Highlight"];
                }

                CellRange cellOld = grid.GetCellRange(e.OldRange.r1, 0, e.OldRange.r1, 0);

                if (cellOld.IsValid)
                {
                    cellOld.Clear(ClearFlags.Style);
                }
            }
        }

        /// <summary>
        /// Forces every ordinary selection down to one row, the new bottom row, keeping its column
        /// span. Example: dragging from row 5 to row 8 across columns 3 to 6 gives OldRange.r1 5
        /// and NewRange.r2 8, so the selection becomes row 8, columns 3 to 6. mColSection is true
        /// while grid_MouseDown selects whole columns, which leaves that multi-row selection
        /// intact.
        /// </summary>
        private void grid_AfterSelChange(object sender, RangeEventArgs e)
        {
            if (mColSection)
                return;

            //Single row selection
            if (e.OldRange.r1 != e.NewRange.r2)
            {
                grid.Select(e.NewRange.r2, e.NewRange.c1, e.NewRange.r2, e.NewRange.c2);
            }
        }

        /// <summary>
        /// Sets the tooltip from the cell's CellType; for leave cells it looks up the employee's
        /// calendar record for that column's date to name the day type.
        /// </summary>
        void grid_MouseEnterCell(object sender, RowColEventArgs e)
        {
            tt.SetToolTip(grid, string.Empty);

            CellType ct = GetCellType(grid[e.Row, e.Col].ToString());

            switch (ct)
            {
                case CellType.Blocked:
                    tt.SetToolTip(grid, "Blocked");
                    break;
                case CellType.Cancelled:
                    tt.SetToolTip(grid, "Cancelled");
                    break;
                case CellType.Denied:
                    tt.SetToolTip(grid, "Denied");
                    break;
                case CellType.None:
                    tt.SetToolTip(grid, string.Empty);
                    break;
                case CellType.Rostered:
                    tt.SetToolTip(grid, "Rostered");
                    break;
                case CellType.PublicHoliday:
                    tt.SetToolTip(grid, "Public Holiday");
                    break;
                default:
                    // Types without fixed text (full and partial approvals, pending requests,
                    // blocked public holidays) reach here; the column-to-date mapping matches
                    // DisplayEmployees.
                    DateTime cellDate = mStartDate.AddDays(e.Col - 1);

                    Employee employee = grid.Rows[e.Row].UserData as Employee;

                    // Header rows carry no Employee in UserData, so hovering them stops here.
                    if (employee == null)
                        return;

                    CalendarEmployee rcEmployee = mCurrentCalendar
                        .Where(o => o.Employee.Id == employee.Id)
                        .FirstOrDefault(o => o.CalendarDate == cellDate);

                    // With no record the tooltip stays empty from the reset at the top.
                    if (rcEmployee == null)
                        break;

                    if (ct == CellType.FullDayApproval)
                    {
                        tt.SetToolTip(grid, string.Format("Full Day {0} Approved", rcEmployee.NotAvailable.DayType.Description));
                    }
                    else if (ct == CellType.PartialDayApproval)
                    {
                        tt.SetToolTip(grid, string.Format("Partial Day {0} Approved", rcEmployee.NotAvailable.DayType.Description));
                    }
                    else if (ct == CellType.Unapproved)
                    {
                        tt.SetToolTip(grid, string.Format("Pending Approval - {0}", rcEmployee.NotAvailable.DayType.Description));
                    }
                    break;
            }
        }

        /// <summary>
        /// Disables approve, add and remove while a header-driven column selection spans all rows,
        /// and re-enables them otherwise; has no effect when CanEdit is false.
        /// </summary>
        void SetMultiRowSelection(bool isTrue)
        {
            if (CanEdit)
            {
                toolApprove.Enabled = !isTrue;
                toolAddLeave.Enabled = !isTrue;
                toolRemoveLeave.Enabled = !isTrue;
            }
        }

        /// <summary>
        /// True only while grid_MouseDown runs so grid_AfterSelChange doesn't collapse the column
        /// selection it makes; the finally block clears it even if selecting throws.
        /// </summary>
        bool mColSection = false;
        /// <summary>
        /// Clicking header row 1 or 2 (day name or day number) selects every employee row from
        /// mFirstCol to the clicked column, with mFirstCol held at the leftmost column clicked.
        /// Example: clicks on column 5 then column 9 select columns 5 to 9; a later click on column
        /// 3 moves the anchor there and selects column 3 alone. A click on any other row, including
        /// the week-ending row 0, clears the anchor.
        /// </summary>
        void grid_MouseDown(object sender, MouseEventArgs e)
        {
            mColSection = true;

            try
            {
                int m = grid.MouseCol;

                if (grid.MouseRow == 1 || grid.MouseRow == 2) //Select Column
                {
                    if (mFirstCol == -1)
                    {
                        mFirstCol = m;
                    }
                    else if (m < mFirstCol)
                    {
                        mFirstCol = m;
                    }

                    //Select multiple rows
                    CellRange c = grid.GetCellRange(grid.Rows.Fixed, mFirstCol,
                              grid.Rows.Count - 1, m);
              
                    grid.Select(c);
                   
                    SetMultiRowSelection(true);
                }
                else
                {
                    SetMultiRowSelection(false);
                    mFirstCol = -1;
                }
            }
            finally
            {
                mColSection = false;
            }
        }

        /// <summary>
        /// Draws each data cell in turn: a red 4-pixel line at the right edge of the week-ending
        /// columns, a yellow fill for today, then the icon or fill for the cell's CellType. Fixed
        /// header rows keep default drawing. The steps don't return after setting Handled, so a
        /// later step can paint over the same cell after an earlier one.
        /// </summary>
        void grid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            if (e.Row < grid.Rows.Fixed)
                return;

            // Columns 7, 14, 21, 28 and 35 qualify; column 0 (names) and the last column are
            // excluded.
            if (e.Col != 0 && e.Col != grid.Cols.Count -1 && e.Col % 7 == 0)
            {
                using (var pen = new Pen(Color.Red, 4))
                {
                    e.DrawCell(DrawCellFlags.Background | DrawCellFlags.Border);

                    e.Graphics.DrawLine(pen, new Point(e.Bounds.Right - 4, 0), new Point(e.Bounds.Right - 4, e.Bounds.Bottom));
                    e.Handled = true;
                }
            }

            var o = grid[e.Row, e.Col];
            // A null cell value ends drawing here, after any week line.
            if (o == null)
                return;

            // Same column-to-date mapping as DisplayEmployees: column 1 is mStartDate.
            DateTime cellDate = mStartDate.AddDays(e.Col - 1);

            if (cellDate.Date == DateTime.Today.Date)
            {
                using (var b = new SolidBrush(Color.Yellow))
                {
                    e.Graphics.FillRectangle(b, e.Bounds);
                    DrawCellFlags flags = DrawCellFlags.Border;
                    e.DrawCell(flags);
                    e.Handled = true;
                }
            }
       
            CellType cellType = GetCellType(o.ToString());
            Image i = null;
            // Horizontal offset of the 16x16 icon from the cell's left edge; the roster indicator
            // uses 13 instead of 6.
            int imageOffset = 6;
            switch (cellType)
            {
                // Image indices follow the key names set on imgGrid: 3 Lock, 4 LedYellowCross, 1
                // Cross, 5 LedRed, 7 LedSplit, 6 roster_indicator, 2 LedYellow.
                case CellType.Blocked:
                    i = imgGrid.Images[3];
                    break;
                case CellType.Cancelled:
                    i = imgGrid.Images[4];
                    break;
                case CellType.Denied:
                    i = imgGrid.Images[1];
                    break;
                case CellType.FullDayApproval:
                    i = imgGrid.Images[5];
                    break;
                case CellType.PartialDayApproval:
                    i = imgGrid.Images[7];
                    break;
                case CellType.Rostered:
                    i = imgGrid.Images[6];
                    imageOffset = 13;
                    break;
                case CellType.Unapproved:
                    i = imgGrid.Images[2];
                    break;
                // Public holidays get the configured holiday brush with no icon;
                // mPublicHolidayBrush is created in Display, so these cells are drawn only after
                // Display has run.
                case CellType.PublicHoliday:
                    i = null;
                    e.Graphics.FillRectangle(mPublicHolidayBrush, e.Bounds);
                    e.DrawCell(DrawCellFlags.Border);
                    e.Handled = true;
                    break;
                // A blocked public holiday gets the holiday fill and then the Lock icon from the
                // step below.
                case CellType.BlockedPublicHoliday:
                    i = imgGrid.Images[3];
                    e.Graphics.FillRectangle(mPublicHolidayBrush, e.Bounds);
                    e.DrawCell(DrawCellFlags.Border);
                    e.Handled = true;
                    break;
            }
       
            // Icon cells redraw background and border first, then paint the icon at the top of the
            // cell.
            if(i != null)
            {
                e.DrawCell(DrawCellFlags.Background | DrawCellFlags.Border);
                e.Graphics.DrawImage(i, new Rectangle(e.Bounds.Left + imageOffset, e.Bounds.Y, 16, 16));
                e.Handled = true;
            }
        }

        /// <summary>
        /// Rebuilds the three fixed header rows for the window starting at mStartDate: row 0 holds
        /// week-ending labels merged over each seven columns, row 1 day names, row 2 day numbers
        /// with ordinal suffixes. It ends with exactly three rows, so DisplayEmployees appends
        /// employees from row 3.
        /// </summary>
        void SetupGrid()
        {
            //Styles
            CellStyle approvedStyle = grid.Styles.Add("Approved");
            approvedStyle.BackColor = Color.Green;

            CellStyle borderless = grid.Styles.Add("BorderLess");
            borderless.Border.Direction = BorderDirEnum.Horizontal;


            grid.Rows.Count = 0;
            grid.Cols.Count = 0;

            List<string> list = Weekendings();
            list.Insert(0, string.Empty);

            // One name column plus 42 day columns, six weeks of seven days; Weekendings also
            // yields 42 entries, so with the leading blank the header row fills all 43 columns.
            grid.Cols.Count = 43;
            grid.Cols.Fixed = 1;
            grid.AddItem(list.ToArray());

            DateTime sd = mStartDate;
            List<string> dow = new List<string>();
            dow.Add(string.Empty);
            for (int i = 1; i < grid.Cols.Count; i++)
            {
                dow.Add(Abbreviate(sd.AddDays(i - 1).DayOfWeek));
            }
            grid.AddItem(dow.ToArray());

            dow.Clear();
            dow.Add(string.Empty);
            for (int i = 1; i < grid.Cols.Count; i++)
            {
                dow.Add(MonthName(sd.AddDays(i - 1).Day));
            }
            grid.AddItem(dow.ToArray());

            // Marking the three header rows fixed keeps them out of the data range;
            // IsFullColumnSelection and grid_MouseDown treat Rows.Fixed as the first employee row.
            grid.Rows.Fixed = 3;
            grid.Rows.Count = 3;

            // Merges columns 1 to 7, 8 to 14, and so on up to 36 to 42 in row 0, so each
            // week-ending label spans its week.
            for (int i = 1; i < grid.Cols.Count; i += 7)
            {
                CellRange crM0 = grid.GetCellRange(0, i, 0, i + 6);
                grid.MergedRanges.Add(crM0);
            }

            //Set Sizes
            grid.AutoResize = true;
            grid.Cols[0].Width = 200;

            // Every day column gets the same 35-pixel width and right-aligned header text.
            for (int i = 1; i < grid.Cols.Count; i++)
            {
                grid.Cols[i].Width = 35;
                grid.Cols[i].TextAlignFixed = TextAlignEnum.RightCenter;
            }
        }

        /// <summary>
        /// Rebuilds the grid from scratch for the current window and site: clears it, lays out
        /// headers, loads employee rows, then hides rows outside mFilter. BeginInit and EndInit in
        /// try/finally suspend grid updates until the rebuild ends, even if loading throws.
        /// Resetting mFirstCol drops any half-built column selection, since the columns are
        /// rebuilt.
        /// </summary>
        void Refresh()
        {
            grid.BeginInit();
            try
            {
                mFirstCol = -1;

                grid.Clear(ClearFlags.All);

                SetupGrid();
                DisplayEmployees(mStartDate, mEndDate);

                GridExtensions.FilterRowUserData(grid, IsRowVisible);
            }
            finally
            {
                grid.EndInit();
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal form and ends ShowDialog in Display.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Group id read from configuration in Display and used for every calendar, employee and
        /// weekly status lookup.
        /// </summary>
        Guid mGroupId;
        /// <summary>
        /// Fill for public holiday cells, built from the configured colour in Display.
        /// </summary>
        Brush mPublicHolidayBrush;

        /// <summary>
        /// Loads configuration, fills the site list and then shows the form modally, returning only
        /// after it closes. The site matching forSiteId is selected; with Guid.Empty the first site
        /// is selected, and with an id that matches no site none is, so DisplayEmployees shows
        /// headers only. The SelectedIndexChanged handler is attached after the initial selection
        /// so filling the list doesn't trigger Refresh.
        /// </summary>
        public void Display(Guid forSiteId)
        {
            IConfiguration configuration = IoC.Resolve<IConfiguration>();

            mGroupId = configuration.GetValue<Guid>(SiteSettingConfigSwitches.GroupId);
            // HolidayColour is read as a packed ARGB integer for Color.FromArgb.
            mPublicHolidayBrush = new SolidBrush(Color.FromArgb(configuration.GetValue<int>(SiteSettingConfigSwitches.HolidayColour)));
         
            dateController1.StartDayOfWeek = configuration.GetValue<DayOfWeek>(SiteSettingConfigSwitches.StartDayOfWeek);

            IAreaManager areaManager = IoC.Resolve<IAreaManager>();

            Collection<Area> list = areaManager.RetrieveSiteList(mGroupId);

            foreach (Area area in list)
            {
                toolComboSites.Items.Add(area);
                if (area.Id == forSiteId)
                {
                    toolComboSites.SelectedItem = area;
                }
            }

            if (forSiteId == Guid.Empty && toolComboSites.Items.Count > 0)
            {
                toolComboSites.SelectedIndex = 0;
            }
          
            toolComboSites.SelectedIndexChanged += new EventHandler(toolComboSites_SelectedIndexChanged);

            // The grid window itself comes from dateController1_OnDateChanged, which sets
            // mStartDate and calls Refresh.
            dateController1.Current = DateTime.Now;
            ShowDialog();
        }

        /// <summary>
        /// Cells store a CellType as its integer text; GetCellType reverses this.
        /// </summary>
        static string GetCellTypeString(CellType type)
        {
            return ((int)type).ToString();
        }

        /// <summary>
        /// Empty strings and text that isn't an integer map to None; any integer is cast as it is,
        /// so a value with no named member matches no case in the draw and tooltip switches.
        /// </summary>
        static CellType GetCellType(string type)
        {
            if (string.IsNullOrEmpty(type))
                return CellType.None;

            int i = 0;
            if (int.TryParse(type, out i))
            {
                return (CellType)i;
            }
            return CellType.None;
        }

        /// <summary>
        /// Loads one row per employee of the selected site and fills each day column with a
        /// CellType string. Calendar rows, this site's blocked ranges, roster notes and
        /// per-calendar public holidays are fetched once up front, then each cell is decided in
        /// memory. Also records mStartDayOfWeek and mEndDate; returns without adding rows when no
        /// site is selected.
        /// </summary>
        void DisplayEmployees(DateTime start, DateTime end)
        {
            ICalendarManager calendarManager = IoC.Resolve<ICalendarManager>();
            Area site = toolComboSites.SelectedItem as Area;
            if (site == null)
                return;

            mStartDayOfWeek = start.DayOfWeek;
            mEndDate = end;

            // Kept in mCurrentCalendar so tooltips can later find the record behind a cell.
            mCurrentCalendar = calendarManager.RetrieveEmployeeCalendars(mGroupId, start, mEndDate);
            List<CalendarBlockedRange> currentRange = calendarManager.RetrieveBlockedDates(mGroupId, start, mEndDate)
                .Where(o => o.Site.Id == site.Id).ToList();

            IRosterDetailManager rosterDetailManager = IoC.Resolve<IRosterDetailManager>();

            EmployeeRosterNoteCollection rosterNotes = rosterDetailManager.RetrieveRosterNotes(start, mEndDate);

            // Public holidays are keyed by calendar id because each employee carries their own
            // CalendarId; only Holiday and BlockedHoliday day types are kept.
            IEnumerable<Calendar> calendars = calendarManager.RetrieveCalendarList();
            Dictionary<Guid, IEnumerable<CalendarPublic>> pubLookup = new Dictionary<Guid, IEnumerable<CalendarPublic>>();
            foreach (Calendar cal in calendars)
            {
                var cp = calendarManager.RetrievePublicCalendar(cal, mStartDate, mEndDate)
                            .Where(o => o.DayTypeCode == PublicDayType.Holiday || o.DayTypeCode == PublicDayType.BlockedHoliday);

                pubLookup.Add(cal.Id, cp);

            }

            IEmployeeManager employeeManager = IoC.Resolve<IEmployeeManager>();
            // Summary list for the current user, narrowed to employees whose default area belongs
            // to the selected site.
            List<Employee> employees = employeeManager.RetrieveSummaryList(mGroupId, IoC.Resolve<SecurityUser>().Id, false)
                .Where(o => o.DefaultArea.SiteId == site.Id).ToList();

            for (int i = 0; i < employees.Count; i++)
            {
                List<string> row = new List<string>();
                row.Add(employees[i].ToString());

                var calRows = mCurrentCalendar.Where(o => o.Employee.Id == employees[i].Id).ToList();

                EmployeeRosterNote rosterNote  = rosterNotes.Retreive(employees[i].Id);

                List<CalendarPublic> pubDays = new List<CalendarPublic>();

                // An employee whose calendar has no loaded entry gets an empty holiday list.
                if (pubLookup.ContainsKey(employees[i].CalendarId))
                {
                    pubDays = new List<CalendarPublic>(pubLookup[employees[i].CalendarId]);
                }
                
                //have to process column by column
                for (int j = 1; j < grid.Cols.Count; j++)
                {
                    // Column j maps to start plus j-1 days, matching SelectedDates and the drawing
                    // code.
                    DateTime gridDay = start.AddDays(j - 1);

                    var calCell = calRows.FirstOrDefault(o => o.CalendarDate == gridDay);

                    // A record counts as leave when it is a request or its day type is leave.
                    // Precedence then runs: cancelled flag or Cancelled status, Denied, None or
                    // Unapproved as pending, and Approved split by full or partial day.
                    if (calCell != null && (calCell.IsRequested || calCell.NotAvailable.DayType.IsLeave))
                    {
                            if (calCell.IsCancelled)
                            {
                                row.Add(GetCellTypeString(CellType.Cancelled));
                            }
                            else if (calCell.Status == EmployeeLeaveRequestApprovalStatus.Cancelled)
                            {
                                row.Add(GetCellTypeString(CellType.Cancelled));
                            }
                            else if (calCell.Status == EmployeeLeaveRequestApprovalStatus.Denied)
                            {
                                row.Add(GetCellTypeString(CellType.Denied));
                            }
                            else if (calCell.Status == EmployeeLeaveRequestApprovalStatus.None || calCell.Status == EmployeeLeaveRequestApprovalStatus.Unapproved)
                            {
                                row.Add(GetCellTypeString(CellType.Unapproved));
                            }
                            else if (calCell.Status == EmployeeLeaveRequestApprovalStatus.Approved)
                            {
                                if (calCell.NotAvailable.IsFullDay)
                                {
                                    row.Add(GetCellTypeString(CellType.FullDayApproval));
                                }
                                else
                                {
                                    row.Add(GetCellTypeString(CellType.PartialDayApproval));

                                }
                            }
                    }
                    else
                    {                     
                        // Days without leave take the first match of: a roster note for the day
                        // (Rostered), a public holiday (blocked when a blocked range covers it), a
                        // blocked range, otherwise an empty cell.
                        IEnumerable<RosterNoteDetail> noteRows = rosterNote.RetrieveNotes(gridDay);

                        if (noteRows.Any())
                        {
                            row.Add(GetCellTypeString(CellType.Rostered));
                        }
                        else if (pubDays.Any(o => o.CalendarDate == gridDay))
                        {
                            // A one-day span tests whether any of the site's blocked ranges covers
                            // this day.
                            CalendarBlockedRange bcell = currentRange
                                    .FirstOrDefault(o => new RosterTimeSpan(o.StartDate, o.EndDate)
                                        .Overlaps(new RosterTimeSpan(gridDay, gridDay)));

                            if (bcell != null)
                            {
                                //Blocked PH
                                row.Add(GetCellTypeString(CellType.BlockedPublicHoliday));
                            }
                            else
                                row.Add(GetCellTypeString(CellType.PublicHoliday));

                        }
                        else
                        {
                            var bcell = currentRange
                                        .FirstOrDefault(o => new RosterTimeSpan(o.StartDate, o.EndDate)
                                            .Overlaps(new RosterTimeSpan(gridDay, gridDay)));

                            if (bcell != null)
                            {
                                row.Add(GetCellTypeString(CellType.Blocked));
                            }
                            else
                                row.Add(string.Empty);
                        }
                    }
                }
                // The Employee goes into UserData; SelectedEmployees, IsRowVisible, tooltips and
                // SelectEmployeeRow read it back.
                Row r = grid.AddItem(row.ToArray());
                r.UserData = employees[i];
            }

            // Applies the style named Border to every seventh column in all rows, header rows
            // included.
            for (int row = 0; row < grid.Rows.Count; row++)
            {
                for (int col = 7; col < grid.Cols.Count; col += 7)
                {
                    grid.SetCellStyle(row, col, grid.Styles["Border"]);
                }   
            }
        }

        static string Abbreviate(DayOfWeek dayOfWeek)
        {
            switch (dayOfWeek)
            {
                case DayOfWeek.Friday:
                    return "Fri";
                case DayOfWeek.Monday:
                    return "Mon";
                case DayOfWeek.Saturday:
                    return "Sat";
                case DayOfWeek.Sunday:
                    return "Sun";
                case DayOfWeek.Thursday:
                    return "Thu";
                case DayOfWeek.Tuesday:
                    return "Tue";
                case DayOfWeek.Wednesday:
                    return "Wed";
            }

            return string.Empty;
        }

        /// <summary>
        /// Called with a day of the month and returns it with an English ordinal suffix. Example: 1
        /// gives 1st, 11 gives 11th, 22 gives 22nd, 13 gives 13th and 23 gives 23rd.
        /// </summary>
        static string MonthName(int month)
        {
            return string.Format("{0}{1}", month, (month % 10 == 1 && month != 11) ? "st" :
                ((month % 10 == 2 && month != 12) ? "nd" :
                ((month % 10 == 3 && month != 13) ? "rd" : "th")));
        }

        /// <summary>
        /// Builds row 0's 42 header cells: six week-ending labels, each followed by six blanks so
        /// it lines up with its seven-column merge. Labels start at mStartDate plus
        /// NumberOfWeekending, step by seven days and use the dd-MM-yyyy format.
        /// </summary>
        List<string> Weekendings()
        {
            List<string> list = new List<string>();

            DateTime sd = mStartDate.AddDays(NumberOfWeekending);

            for (int i = 0; i < 6; i++)
            {
                list.Add("WE " + sd.ToString("dd-MM-yyyy"));
                list.Add(string.Empty);
                list.Add(string.Empty);
                list.Add(string.Empty);
                list.Add(string.Empty);
                list.Add(string.Empty);
                list.Add(string.Empty);
                sd = sd.AddDays(7);
            }

            return list;
        }

        /// <summary>
        /// Saves size and window state under the registry keys the constructor reads back.
        /// </summary>
        void LeavePlannerView_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.formSettings.SetProperty("Height", this.Height);
            this.formSettings.SetProperty("Width", this.Width);
            this.formSettings.SetProperty("WindowState", (int)this.WindowState);


        }

        /// <summary>
        /// Removes the selected dates from every blocked range that touches them, keeping the rest
        /// of each range. Needs a full-column selection. Each affected range is deleted and its
        /// unselected days are recreated as new ranges in one transaction, then the grid reloads.
        /// </summary>
        private void toolUnblock_Click(object sender, EventArgs e)
        {
            if (IsFullColumnSelection)
            {
                Guid siteId = (toolComboSites.SelectedItem as Area).Id;
                Guid groupId = IoC.Resolve<IConfiguration>().GetValue<Guid>(SiteSettingConfigSwitches.GroupId);

                ICalendarManager calendarManager = IoC.Resolve<ICalendarManager>();

                //find all dates for blocks with one or 
                //more columns selected
                List<CalendarBlockedRange> ranges = new List<CalendarBlockedRange>();

                // RetrieveBlockedRange is asked once per selected date; a range covering several
                // selected dates is kept once, by id.
                foreach(DateTime sd in SelectedDates)
                {
                    CalendarBlockedRange range = calendarManager.RetrieveBlockedRange(siteId, sd);
                    if(range != null && !ranges.Any(o=>o.Id == range.Id))
                    {
                        ranges.Add(range);
                    }
                }

                // Collects each day of the affected ranges that isn't selected; these days must
                // stay blocked.
                List<DateTime> remainderDates = new List<DateTime>();
                foreach (CalendarBlockedRange range in ranges)
                {
                    for (DateTime dateTime = range.StartDate; dateTime <= range.EndDate; dateTime = dateTime.AddDays(1))
                    {
                        if (!SelectedDates.Contains(dateTime))
                        {
                            remainderDates.Add(dateTime);
                        }
                    }
                }

                // Splits the remaining days into consecutive runs: subtracting each day's list
                // position gives the same key for every day in an unbroken run. Example: range 1
                // to 10 with 4 to 6 selected leaves 1,2,3,7,8,9,10 at positions 0 to 6; keys come
                // out 1,1,1 and 4,4,4,4, giving new ranges 1 to 3 and 7 to 10. Runs follow list
                // order, and the query is lazy, running in the loop inside the transaction.
                var mergedList = remainderDates
                   .Select((s, i) => new { sample = s, index = i })
                   .GroupBy(si => si.sample.AddDays(-si.index))
                   .Select(g => new CalendarBlockedRange { StartDate = g.Min(s => s.sample), EndDate = g.Max(s => s.sample) });

                // Deleting the old ranges and creating the split ones share one transaction, so a
                // failure leaves the original blocks in place.
                using (TransactionScope ts = TransactionScopeBuilder.CreateDefault())
                {
                    foreach (CalendarBlockedRange range in ranges)
                    {
                        calendarManager.DeleteBlockedDateRange(range.Id);
                    }

                    foreach (var v in mergedList)
                    {
                        // The new ranges carry only dates from the query, so the site id is set
                        // before each is created.
                        v.Site.Id = siteId;
                        calendarManager.CreateBlockedDateRange(v);
                    }
                    ts.Complete();
                }

                Refresh();
            }
        }

        /// <summary>
        /// True when the selection runs from the first employee row to the last, as a header click
        /// in grid_MouseDown produces; block and unblock require it.
        /// </summary>
        bool IsFullColumnSelection
        {
            get
            {
                CellRange sel = grid.Selection;
                return sel.TopRow == grid.Rows.Fixed &&
                    sel.BottomRow == grid.Rows.Count - 1;
            }
        }
        
        /// <summary>
        /// Blocks the selected columns for the current site as one range from the first to the last
        /// selected date. Needs a full-column selection and at least one date.
        /// </summary>
        private void toolAddBlockRange_Click(object sender, EventArgs e)
        {
            if (IsFullColumnSelection)
            {
                Guid groupId = IoC.Resolve<IConfiguration>().GetValue<Guid>(SiteSettingConfigSwitches.GroupId);

                IEnumerable<DateTime> sd = SelectedDates;

                if (sd.Any())
                {
                    // SelectedDates runs left to right over a contiguous column span, so these are
                    // the leftmost and rightmost selected days.
                    DateTime startDate = sd.FirstOrDefault();
                    DateTime endDate = sd.LastOrDefault();

                    CalendarBlockedRange blockRange = new CalendarBlockedRange();
                    blockRange.StartDate = startDate;
                    blockRange.EndDate = endDate;
                    blockRange.Site = toolComboSites.SelectedItem as Area;

                    ICalendarManager calendarManager = IoC.Resolve<ICalendarManager>();
                    calendarManager.CreateBlockedDateRange(blockRange);

                    Refresh();

                    mFirstCol = -1;

                }
            }
        }

        /// <summary>
        /// Maps each selected column to its date, mStartDate plus the column minus one, in
        /// left-to-right order. Returns an empty list when the selection has no valid column, and
        /// builds a new list on each read.
        /// </summary>
        public IEnumerable<DateTime> SelectedDates
        {
            get
            {
                List<DateTime> list = new List<DateTime>();

                CellRange sel = grid.Selection;
                if (sel.c1 >= 0)
                {
                    DateTime sd = mStartDate;
                    for (int col = sel.LeftCol; col <= sel.RightCol; col++)
                    {
                        list.Add(sd.AddDays(col - 1));
                    }
                }

                return list;
            }
        }

        /// <summary>
        /// Collects the Employee stored in UserData of each selected row; header rows carry none
        /// and are skipped, and a selection starting at row 0 yields nothing.
        /// </summary>
        IEnumerable<Employee> SelectedEmployees
        {
            get
            {
                List<Employee> list = new List<Employee>();

                CellRange sel = grid.Selection;
                if (sel.r1 > 0)
                {
                    for (int row = sel.r1; row <= sel.r2; row++)
                    {
                        Employee employee = grid.Rows[row].UserData as Employee;

                        if (employee != null)
                        {
                            list.Add(employee);
                        }
                    }
                }

                return list;
            }
        }

        /// <summary>
        /// Finds the week-ending for the date using mStartDayOfWeek and reports whether that week's
        /// status for the group is Finalised or SentToPayroll; a week with no status record counts
        /// as open.
        /// </summary>
        bool IsWeekFinalisedOrSentToPayroll(DateTime dateTime)
        {
            DateTime we = DateUtilities.Weekending(dateTime, mStartDayOfWeek);
            IWeeklyStatusManager manager = IoC.Resolve<IWeeklyStatusManager>();
            WeeklyStatus status = manager.Retrieve(we, mGroupId);

            if (status == null)
            {
                return false;
            }

            return (status.WeeklyStatusCode == WeeklyStatusCode.Finalised ||
                status.WeeklyStatusCode == WeeklyStatusCode.SentToPayroll);
        }

        /// <summary>
        /// Builds one calendar row for a single day of a leave request. Start and end time both 0
        /// mark a full day; otherwise the times are copied. Pay requires a nonzero work type id and
        /// a paid day type. For Casual and AlwaysOnCall employees the category comes from the
        /// standard-week record for that day, whose week number is derived from the configured
        /// roster cycle start and standard week count.
        /// </summary>
        private CalendarEmployee ConvertToCalendarEmployee(EmployeeLeaveRequest request, DateTime calendarDate)
        {
            CalendarEmployee calendarEmployee = new CalendarEmployee();

            Guid employeeId = request.Employee.Id;
            int workType = request.Employee.WorkType.Id;

            calendarEmployee.CalendarDate = calendarDate;
            calendarEmployee.Employee.Id = employeeId;
            calendarEmployee.UserComments = request.RequestReason;
            calendarEmployee.NotAvailable.DayType = request.DayType;
            calendarEmployee.NotAvailable.IsPaid = workType != 0 && request.DayType.IsLeavePaid;
            calendarEmployee.NotAvailable.Area = (Area)request.Employee.DefaultArea.Clone();

            if (request.StartTime == 0 && request.EndTime == 0)
            {
                calendarEmployee.NotAvailable.IsFullDay = true;
            }
            else
            {
                calendarEmployee.NotAvailable.IsFullDay = false;
                calendarEmployee.NotAvailable.StartTime = request.StartTime;
                calendarEmployee.NotAvailable.EndTime = request.EndTime;
            }

            if (workType == (int)EmployeeWorkType.Casual || workType == (int)EmployeeWorkType.AlwaysOnCall)
            {
                ICalendarManager calendarManager = IoC.Resolve<ICalendarManager>();
                IConfiguration configuration = IoC.Resolve<IConfiguration>();

                DateTime startDate = Convert.ToDateTime(configuration.GetProperty(SiteSettingConfigSwitches.RosterCycleStartDate));
                int numWeeks = configuration.GetInt(SiteSettingConfigSwitches.StandardWorkingWeekCount);

                int standardWeek = DateUtilities.StandardWeekNumber(calendarEmployee.CalendarDate,
                      startDate, numWeeks, mStartDayOfWeek);

                EmployeeStandardWeek standardWeekRecord = calendarManager.RetrieveEmployeeStandardWeek(
                    employeeId, calendarEmployee.CalendarDate, standardWeek);

                //Set the employee to the category chosen 
                calendarEmployee.Category = standardWeekRecord.Category;
            }

            // Records the week-ending the day is processed in, with the grid's first-column
            // weekday as week start.
            calendarEmployee.ProcessedInWeekending = DateUtilities.Weekending(calendarEmployee.CalendarDate, mStartDayOfWeek);
            return calendarEmployee;
        }

        /// <summary>
        /// Converts every day from FromDateTime to ToDateTime inclusive into a calendar row,
        /// building all rows before any is written, then upserts each.
        /// </summary>
        void AddToEmployeeCalendar(EmployeeLeaveRequest request)
        {
            ICalendarManager calendarManager = IoC.Resolve<ICalendarManager>();

            List<CalendarEmployee> rows = new List<CalendarEmployee>();

            for (DateTime dt = request.FromDateTime; dt <= request.ToDateTime; dt = dt.AddDays(1))
            {
                rows.Add(ConvertToCalendarEmployee(request, dt));
            }

            foreach (CalendarEmployee ce in rows)
            {
                calendarManager.UpdateInsertEmployeeCalendar(ce);
            }
        }

        /// <summary>
        /// Clears leave from the selected employees' calendar rows on the selected dates, asking
        /// once per employee that has leave there. Records are read fresh from the manager rather
        /// than from mCurrentCalendar. Each confirmed employee is handled in its own transaction:
        /// audit first, then reset, then email. The grid reloads at the end whether or not anything
        /// was removed.
        /// </summary>
        private void toolRemoveLeave_Click(object sender, EventArgs e)
        {
            ICalendarManager manager = IoC.Resolve<ICalendarManager>();
            IEnumerable<CalendarEmployee> calendar = manager.RetrieveEmployeeCalendars(mGroupId, mStartDate, mEndDate);

            var dates = SelectedDates;
            var employees = SelectedEmployees;

            foreach (Employee employee in employees)
            {
                //calendar records containing the leave.
                List<CalendarEmployee> removionMarkers = new List<CalendarEmployee>();

                //calendar records for the selected employee that has leave
                List<CalendarEmployee> leaveRecords = 
                    calendar.Where(o => o.NotAvailable.DayType.IsLeave && o.Employee.Id == employee.Id).ToList();

                foreach (DateTime date in dates)
                {
                    CalendarEmployee rc = leaveRecords.FirstOrDefault(o => o.CalendarDate == date);

                    if (rc != null)
                    {
                        removionMarkers.Add(rc);
                    }
                }

                if (removionMarkers.Any())
                {
                    if (MessageBox.Show(string.Format("Are you sure you wish to remove {0} calendar records for employee {1}?",
                        removionMarkers.Count, employee), "Are you sure?",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        Cursor.Current = Cursors.WaitCursor;

                        try
                        {

                            using (TransactionScope ts = TransactionScopeBuilder.CreateDefault())
                            {
                                // Audit entries are built before the loop below resets the
                                // records, while they still carry the leave.
                                var auditLog = CalendarEmployee.ToAuditLog(removionMarkers);
                                foreach (var v in auditLog)
                                {
                                    v.RequestedDateTime = DateTime.Now;
                                    v.Employee.Id = employee.Id;
                                    v.AuditRequestType = LeaveRequestAuditType.Removed;
                                    v.User = IoC.Resolve<SecurityUser>();
                                    manager.CreateLeaveAudit(mGroupId, v);
                                }

                                foreach (CalendarEmployee rm in removionMarkers)
                                {
                                    // Clears the leave and the request, cancel and status state
                                    // that DisplayEmployees reads to choose a leave cell.
                                    rm.NotAvailable = new Leave();
                                    rm.Status = EmployeeLeaveRequestApprovalStatus.None;
                                    rm.IsRequested = false;
                                    rm.IsCancelled = false;

                                    manager.UpdateInsertEmployeeCalendar(rm);

                                    CalendarHelper.RemoveCalendar(
                                        IoC.Resolve<IConfiguration>(),
                                        IoC.Resolve<SecurityUser>(),
                                        rm);
                                }

                                // Sent before ts.Complete, so an exception from sending leaves the
                                // scope uncompleted and the removal rolls back.
                                CalendarEmailHelper.SendEmail("Leave Removed",
                                    CalendarEmailHelper.GenerateLeaveEmail(employee, auditLog));

                                ts.Complete();

                            }
                        }
                        finally
                        {
                            Cursor.Current = Cursors.Default;
                        }
                    }
                }
            }

            Refresh();
        }

        /// <summary>
        /// Runs the approval dialog for each selected employee that has requested records on the
        /// selected dates. Accepted records become Approved with leave hours calculated, or are
        /// cleared when the request was a cancellation; rejected records become Denied with the
        /// leave cleared, or return to Approved when a cancellation is rejected. Each employee's
        /// changes and audit rows commit in one transaction, and emails go out after it.
        /// </summary>
        private void ProcessLeaveRequests()
        {
            SecurityUser user = IoC.Resolve<SecurityUser>();
            IConfiguration configuration = IoC.Resolve<IConfiguration>();

            ICalendarManager manager = IoC.Resolve<ICalendarManager>();

            var dates = SelectedDates;
            var employees = SelectedEmployees;

            List<EmailDocument> emails = new List<EmailDocument>();

            foreach (Employee employee in employees)
            {
                List<CalendarEmployee> requestedLeaveRecords = new List<CalendarEmployee>();

                foreach (DateTime date in dates)
                {
                    // Each day is read fresh from the manager; only rows still flagged IsRequested
                    // are offered for approval.
                    CalendarEmployee calendarRow = manager.RetrieveEmployeeCalendar(employee.Id, date);
                    if (calendarRow != null && calendarRow.IsRequested)
                    {
                        requestedLeaveRecords.Add(calendarRow);
                    }
                }

                if (requestedLeaveRecords.Any())
                {
                    // The approval form receives this employee's requested rows and splits them
                    // into accepted and rejected; nothing is saved unless it closes with OK.
                    using (LeavePlannerApproval approval = new LeavePlannerApproval(employee))
                    {
                        approval.SetDates(requestedLeaveRecords);
                        if (approval.ShowDialog() == DialogResult.OK)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            try
                            {
                                using (TransactionScope ts = TransactionScopeBuilder.CreateDefault())
                                {
                                    IEnumerable<CalendarEmployee> accepted = approval.AcceptedRecords;
                                    // Created before the loop below changes the accepted records.
                                    var acceptedAudit = CalendarEmployee.ToAuditLog(accepted);
                                    foreach (CalendarEmployee calendarEmployee in accepted)
                                    {
                                        // Accepting a cancellation clears the leave entirely.
                                        if (calendarEmployee.IsCancelled)
                                        {
                                            calendarEmployee.NotAvailable = new Leave();
                                            calendarEmployee.IsCancelled = false;
                                            calendarEmployee.IsRequested = false;
                                            calendarEmployee.Status = EmployeeLeaveRequestApprovalStatus.None;
                                        }
                                        else
                                        {
                                            calendarEmployee.Status = EmployeeLeaveRequestApprovalStatus.Approved;
                                            // Leave hours are derived from the employee's standard
                                            // hours for that day.
                                            calendarEmployee.CalculateLeaveHours(manager.RetrieveStandardHours(employee.Id, calendarEmployee.CalendarDate, configuration));
                                        }
                                        calendarEmployee.ApprovedBy = user;
                                        calendarEmployee.ApprovedDate = DateTime.Now;

                                        manager.UpdateInsertEmployeeCalendar(calendarEmployee);

                                        // External calendar sync happens only when the Google
                                        // Calendar switch is on.
                                        if (configuration.GetBoolean(SiteSettingConfigSwitches.GoogleCalendarApiEnabled))
                                        {
                                            CalendarHelper.SendCalendar(
                                                configuration,
                                                IoC.Resolve<SecurityUser>(),
                                                calendarEmployee, 1);
                                        }
                                    }

                                    foreach(var v in acceptedAudit)
                                    {
                                        v.RequestedDateTime = DateTime.Now;
                                        // Each audit row gets its own clone of the approving user.
                                        v.User = (SecurityUser)user.Clone();
                                        v.GroupId = mGroupId;
                                        v.Employee.Id = employee.Id;
                                        v.AuditRequestType = LeaveRequestAuditType.Accepted;
                                        v.Comment = approval.Comment;
                                        manager.CreateLeaveAudit(mGroupId, v);
                                    }

                                    // Mail is prepared only for employees who accept email and
                                    // have an address.
                                    if (employee.CanReceiveEmail && !string.IsNullOrEmpty(employee.Email))
                                    {
                                        emails.AddRange(CalendarEmailHelper.GenerateEmails(
                                            "Approved.",
                                            employee,
                                            acceptedAudit));
                                    }


                                    IEnumerable<CalendarEmployee> rejected = approval.RejectedRecords;
                                    var rejectedAudit = CalendarEmployee.ToAuditLog(rejected);
                                    foreach (var v in rejectedAudit)
                                    {
                                        v.RequestedDateTime = DateTime.Now;
                                        v.User = (SecurityUser)user.Clone();
                                        v.GroupId = mGroupId;
                                        v.Employee.Id = employee.Id;
                                        v.AuditRequestType = LeaveRequestAuditType.Rejected;
                                        v.Comment = approval.Comment;
                                        manager.CreateLeaveAudit(mGroupId, v);
                                    }

                                    foreach (CalendarEmployee calendarEmployee in rejected)
                                    {
                                        // Rejecting a normal request clears the leave and marks it
                                        // Denied; rejecting a cancellation keeps the leave and
                                        // restores Approved.
                                        if (!calendarEmployee.IsCancelled)
                                        {
                                            calendarEmployee.NotAvailable = new Leave();
                                            calendarEmployee.Status = EmployeeLeaveRequestApprovalStatus.Denied;
                                        }
                                        else
                                        {

                                            calendarEmployee.Status = EmployeeLeaveRequestApprovalStatus.Approved;
                                        }
                                        calendarEmployee.IsCancelled = false;
                                        calendarEmployee.IsRequested = false;
                                        calendarEmployee.ApprovedBy = user;
                                        calendarEmployee.ApprovedDate = DateTime.Now;

                                        manager.UpdateInsertEmployeeCalendar(calendarEmployee);

                                        if (configuration.GetBoolean(SiteSettingConfigSwitches.GoogleCalendarApiEnabled))
                                        {
                                            CalendarHelper.RemoveCalendar(
                                                configuration,
                                                IoC.Resolve<SecurityUser>(),
                                                calendarEmployee);
                                        }
                                    }
                                    
                                    if (employee.CanReceiveEmail && !string.IsNullOrEmpty(employee.Email))
                                    {
                                        emails.AddRange(CalendarEmailHelper.GenerateEmails(
                                            "Denied.",
                                            employee,
                                            rejectedAudit));
                                    }
                                   
                                    ts.Complete();
                                }
                                // Reached only after the scope completed without throwing, so mail
                                // follows committed changes.
                                CalendarEmailHelper.SendEmail("Leave Approval", emails);
                            }
                            finally
                            {
                                Cursor.Current = Cursors.Default;
                            }
                        }
                    }
                }
                else
                {
                    // Shown per employee, so selecting several employees without requests shows it
                    // once for each.
                    MessageBox.Show("No leave requests selected to manage", "Select Leave Request Records", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            Refresh();
        }

        private void toolApprove_Click(object sender, EventArgs e)
        {
            ProcessLeaveRequests();
        }

        /// <summary>
        /// Runs the leave wizard for one employee and the given dates, turns the chosen Leave into
        /// calendar rows and changed roster details through LeaveListProcessor, and saves them in
        /// one transaction: calendar rows with external calendar entries, Added audit rows, cleared
        /// actuals with adjustment log entries, then the email. When the processor yields no
        /// calendar rows nothing is written and the grid isn't refreshed.
        /// </summary>
        void DoLeave(Employee employee, IEnumerable<DateTime> dates)
        {
            using (LeaveWizardPresenter lwp = IoC.Resolve<LeaveWizardPresenter>())
            {
                // Edit starts from an empty Leave and returns the leave set up for these dates.
                Leave leave = lwp.Edit(dates, new Leave(), employee);

                var rowProcessor = IoC.Resolve<LeaveListProcessor>();
                rowProcessor.ProcessLeave(employee, leave, mStartDayOfWeek, dates);

                if (rowProcessor.CalendarRecords.Any())
                {
                    ICalendarManager cManager = IoC.Resolve<ICalendarManager>();
                    IRosterDetailManager rManager = IoC.Resolve<IRosterDetailManager>();
                    IConfiguration configuration = IoC.Resolve<IConfiguration>();
                    ITimeAttendanceAdjustmentManager taManager = IoC.Resolve<ITimeAttendanceAdjustmentManager>();
                    SecurityUser user = IoC.Resolve<SecurityUser>();
                   
                    Cursor.Current = Cursors.WaitCursor;
                    try
                    {
                        using (TransactionScope ts = TransactionScopeBuilder.CreateDefault())
                        { 
                            foreach (CalendarEmployee ce in rowProcessor.CalendarRecords)
                            {
                                cManager.UpdateInsertEmployeeCalendar(ce);

                                CalendarHelper.SendCalendar(
                                    configuration,
                                    IoC.Resolve<SecurityUser>(),
                                    ce, 1);
                            }

                            var auditEntries = CalendarEmployee.ToAuditLog(rowProcessor.CalendarRecords);
                            foreach (var ale in auditEntries)
                            {
                                ale.User = IoC.Resolve<SecurityUser>();
                                ale.Employee.Id = employee.Id;
                                ale.GroupId = employee.GroupId;
                                ale.RequestedDateTime = DateTime.Now;
                                ale.AuditRequestType = LeaveRequestAuditType.Added;
                                cManager.CreateLeaveAudit(ale.GroupId, ale);
                            }


                            TimeAttendanceAdjustmentLog log = new TimeAttendanceAdjustmentLog();
                            // Adjustment logging is on only when ActualAuditEnabled is set,
                            // defaulting to off.
                            log.IsEnabled = configuration.GetBoolean(SiteSettingConfigSwitches.ActualAuditEnabled, false);

                            TimeAttendanceAdjustment timeAttendanceAdjustment;
                            foreach (RosterDetail rd in rowProcessor.ModifiedRosterDetailRecords)
                            {
                                // StartAdjustment before and FinaliseAdjustment after clearing the
                                // actuals let the log hold the roster detail's state on both sides
                                // of the change.
                                timeAttendanceAdjustment = log.StartAdjustment(rd,
                                      TimeAttendanceAdjustmentType.AddedWithLeave,
                                      null,
                                      user.Id,
                                      TimeAttendanceAdjustmentSource.EmployeeLeaveAddRemove);

                                // Leave replaces the recorded actuals, so they are reset to an
                                // empty RosterDateTime before saving.
                                rd.Actual = new RosterDateTime();
                                rManager.UpdateActuals(rd.Id, rd);

                                log.FinaliseAdjustment(rd, timeAttendanceAdjustment);

                            }

                            foreach (TimeAttendanceAdjustment ta in log.RetrieveAdjustments().ToList())
                            {
                                timeAttendanceAdjustment = ta;
                                taManager.WriteAdjustment(timeAttendanceAdjustment);
                            }

                            // Sent inside the scope before Complete, so a failure while sending
                            // rolls back the added leave.
                            CalendarEmailHelper.SendEmail("Leave Added",
                                    CalendarEmailHelper.GenerateLeaveEmail(employee, auditEntries));

                            ts.Complete();
                        }
                    }
                    finally
                    {
                        Cursor.Current = Cursors.Default;
                    }

                    Refresh();
                }
            }
        }

        /// <summary>
        /// Runs DoLeave for each selected employee with the same dates, unless any selected date
        /// falls in a week that is finalised or sent to payroll, in which case one message is shown
        /// and nothing runs. Needs at least one employee and one date.
        /// </summary>
        void LeaveWizard()
        {
            IEnumerable<DateTime> selectedDates = SelectedDates;

            IEnumerable<Employee> employees = SelectedEmployees;

            if (employees.Any() && selectedDates.Any())
            {
                bool breakOut = false;
                foreach (DateTime dt in selectedDates)
                {
                    if (IsWeekFinalisedOrSentToPayroll(dt))
                    {
                        MessageBox.Show("Calendar cannot be modified because Payroll is in progress or has been completed for this week.",
                            "Please note...", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        breakOut = true;
                        break;
                    }
                }

                if (!breakOut)
                {
                    foreach (Employee employee in employees)
                    {
                        DoLeave(employee, selectedDates);
                    }
                }
            
            }
        }

        private void toolAddLeave_Click(object sender, EventArgs e)
        {
            this.LeaveWizard();
        }

        private void btnAuditLog_Click(object sender, EventArgs e)
        {
            // Only the first selected employee's audit log is opened.
            IEnumerable<Employee> emp = SelectedEmployees;

            if (emp.Any())
            {
                using (EmployeeLeaveAuditLogView view = new EmployeeLeaveAuditLogView())
                {
                    view.Display(emp.First());
                    view.ShowDialog();
                }
            }
        }

        /// <summary>
        /// KeyPreview is on, so Escape closes the form even while the grid has focus.
        /// </summary>
        void LeavePlannerView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.DialogResult = DialogResult.OK;
        }

        void toolComboSites_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Clear the filter mask if the site has changed
            mFilter.Clear();
            // The area filter was chosen for the old site, so it is emptied before reloading.
            Refresh();
        }

        /// <summary>
        /// Starts the window six days before the controller's date, so that date falls in column 7
        /// and is named by the first week-ending label. Example: if Current is a Sunday, column 1
        /// is the Monday before it. The handler reads dateController1.Current rather than newDate.
        /// </summary>
        void dateController1_OnDateChanged(object source, DateTime newDate)
        {
            mStartDate = dateController1.Current.Date.AddDays(-6);
            mEndDate = mStartDate.AddDays(42);
            Refresh();
        }

        /// <summary>
        /// Selects column 1 of the row holding the employee and scrolls it to the top; does nothing
        /// when no row holds that employee, for example one outside the selected site.
        /// </summary>
        void SelectEmployeeRow(Guid employeeId)
        {
            for (int row = 0; row < grid.Rows.Count; row++)
            {
                Employee o = grid.Rows[row].UserData as Employee;
                if (o != null)
                {
                    if (o.Id == employeeId)
                    {
                        grid.Select(row, 1);
                        grid.TopRow = row;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Aligns the window to the week containing date: its week-ending lands in column 7, and
        /// the controller moves to the same week-ending. Uses mStartDayOfWeek from the last load,
        /// so a prior Refresh is needed.
        /// </summary>
        void GotoDate(DateTime date)
        {
            mStartDate = DateUtilities.Weekending(date, mStartDayOfWeek).AddDays(-6);

            mEndDate = mStartDate.AddDays(42);

            dateController1.Current = DateUtilities.Weekending(date, mStartDayOfWeek);

            Refresh();
        }

        /// <summary>
        /// Lists pending leave for the current user and site; picking one moves the grid to that
        /// leave's week and selects the employee.
        /// </summary>
        private void toolUnapproved_Click(object sender, EventArgs e)
        {
            ICalendarManager calendar = IoC.Resolve<ICalendarManager>();

            var list = calendar.RetrievePendingLeave(IoC.Resolve<SecurityUser>().Id,
                (toolComboSites.SelectedItem as Area).Id);

            using (LeavePlannerUpcoming upcoming = new LeavePlannerUpcoming())
            {
                upcoming.SetItems(list);
                if (upcoming.ShowDialog() == DialogResult.OK)
                {
                    var log = upcoming.Selected;
                    if (log != null)
                    {
                        // GotoDate runs first because its Refresh rebuilds the rows
                        // SelectEmployeeRow searches.
                        GotoDate(log.FromDateTime);
                        SelectEmployeeRow(log.Employee.Id);
                    }
                }
            }
        }

        /// <summary>
        /// Passed to FilterRowUserData to decide each row's visibility. An empty filter shows
        /// everything; otherwise an employee row shows when any filter area matches its default
        /// area, that area's super area or its site. Rows without an Employee return false.
        /// </summary>
        bool IsRowVisible(Row r)
        {
            if (!mFilter.Any())
                return true;

            Employee employee = r.UserData as Employee;

            if (employee != null)
            {
                return mFilter.Any(o => o.Id == employee.DefaultArea.Id ||
                                        o.Id == employee.DefaultArea.SuperAreaId ||
                                        o.Id == employee.DefaultArea.SiteId);
            }
            return false;
        }

        /// <summary>
        /// Lets the user pick areas within the current site, replacing mFilter, and reapplies
        /// visibility to the existing rows without reloading data.
        /// </summary>
        private void btnFilterArea_Click(object sender, EventArgs e)
        {
            Area area = toolComboSites.SelectedItem as Area;

            using (AreaTreeSelectPresenter ap = IoC.Resolve<AreaTreeSelectPresenter>())
            {
                ap.IsEditEnabled = true;
                ap.IsSiteChangeEnabled = false;
                mFilter = new List<Area>(ap.Display(area.Id, mFilter));
                GridExtensions.FilterRowUserData(grid, IsRowVisible);
            }
        }
    }
}

/*
 * Runs the roster editing form. On the left of a split container is a C1FlexGrid whose rows carry
 * PayrollDetail objects in UserData, with employee, type, wage, duty and warning columns. On the
 * right, a KeyboardGridView draws a layered time grid through a KeyboardGridPresenter. The form
 * implements IRosterEditorView, so a RosterEditorPresenter drives its toolbar state, overlay
 * layer, prompts and cursor through the members here. Grid and picker events feed back into that
 * presenter; for example, a chosen classification goes to SelectClassification. Window size and
 * state are read from a per-user registry store, and the overlay choice is written to it.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using RENDALOR.Configuration;
using Microsoft.Win32;
using WorkforceManagement.Controls;
using WorkforceManagement.Controls.Grid;
using WorkforceManagement.Core;
using WorkforceManagement.Views.PayrollSundries;
using Resource = global::WorkforceManagement.Properties.Resources;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Core.Interfaces;
using Workforce.LorlaTor.Core.Legacy;
using Workforce.LorlaTor.Services;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.LorlaTor.Services.PayrollEngine;
using Workforce.LorlaTor.Services.Services;
using Workforce.LorlaTor.Services.Utility;
using Workforce.Views.Presenters;
using Workforce.Views.Interfaces;
using RENDALOR.Security;
using Workforce.Views;

#endregion

namespace WorkforceManagement.Views.RosterEditor
{
    public partial class RosterEditorView : Form, IRosterEditorView
    {
        #region Fields

        // The grid's columns, as SetupGrid's header rows name them.
        private const int RowSelectionColumn = 0;
        /// <summary>
        /// Column indices into flexGrid, used by the cell handlers below to decide which editor or
        /// tooltip applies. BeforeEdit and the picker handlers write to EmployeeTypeColumn,
        /// WageRateColumn, ClassificationColumn and PerHourColumn by these numbers, so reordering
        /// the header rows means updating these constants too.
        /// </summary>
        private const int EmployeeColumn = 1;
        private const int EmployeeTypeColumn = 2;
        private const int WageRateColumn = 3;
        private const int ClassificationColumn = 4;
        private const int PerHourColumn = 5;
        private const int DutyColumn = 6;
        private const int WarningColumn = 7;
        private const int PayBreakdownColumn = 8;
        private const int HourBreakdownColumn = 9;
        /// <summary>
        /// Text for a duty cell that has no duty code.
        /// </summary>
        private const string DutyCodeNotSpecified = "(No Duty)";
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(RosterEditorView));

        /// <summary>
        /// One width slot for each column index from RowSelectionColumn (0) to HourBreakdownColumn
        /// (9), hence the length of 10.
        /// </summary>
        private int[] m_colWidths = new int[10];

        private int m_firstRow;

        private int m_lastRow;
        private bool m_dragEntireDay;
        private bool m_pasteEnabled;
        private C1FlexGrid flexGrid;
        private KeyboardGrid keyGrid;
        private KeyboardGridPresenter grid_presenter;
        private RosterEditorPresenter m_presenter;
        private KeyboardGridView view;
        private bool m_updating;
        private int m_snapTo;
        /// <summary>
        /// Per-user registry store for this view. The constructor reads Height, Width and
        /// WindowState from it, and IsOverlayLayerEnabled writes OverlayEnabled to it.
        /// </summary>
        private IConfiguration formStorage;
        private PayrollDetail m_replacedShift;
        /// <summary>
        /// Three ILayer fields: overlayLayer and baseLayer are both children of compositeLayer.
        /// Only the overlay's IsVisible is toggled at run time, by IsOverlayLayerEnabled.
        /// </summary>
        private ILayer overlayLayer;
        private ILayer baseLayer;
        private ILayer compositeLayer;
        private SecurityManager securityManager;
        private IAreaManager m_areaManager;
        /// <summary>
        /// Rather than a long if/elseif block, use an array mapping the day to a button
        /// </summary>
        private Button[] buttons = new Button[7];
        /// <summary>
        /// DateTime.MinValue serves as "no time set" here, the same sentinel view_MouseUp checks on
        /// PayrollDetail start and end times.
        /// </summary>
        private DateTime m_startTime = DateTime.MinValue;
        private DateTime m_endTime = DateTime.MinValue;
        private string m_workingHours = string.Empty;
        /// <summary>
        /// Starts as Created until SetRosterStatus is called. flexGrid_BeforeEdit only attaches
        /// pickers while this holds Template.
        /// </summary>
        private RosterStatus m_status = RosterStatus.Created;
        /// <summary>
        /// Shared editors for the employee type and classification columns. The constructor makes
        /// both DropDownList, so a user can only pick a listed item and cannot type free text.
        /// </summary>
        private ComboBox employeeTypePicker = new ComboBox();
        private ComboBox classificationPicker = new ComboBox();
        private bool m_viewFinancials = false;
        /// <summary>
        /// Single tooltip reused for every cell hover. flexGrid_MouseEnterCell overwrites its text
        /// each time the mouse enters a cell.
        /// </summary>
        private ToolTip tt = new ToolTip();
        #endregion

        #region Designer Fields

        private System.ComponentModel.IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton toolExit;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolSave;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton toolDeactivateRoster;
        private ToolStripButton toolCompleteRoster;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton toolPublicCalendar;
        private ToolStripButton toolCalendarEmployee;
        private ToolStripButton toolFindRoster;
        private ToolStrip toolStrip2;
        private ToolStripButton toolAddRow;
        private ToolStripButton toolDeleteRow;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton toolCopyDay;
        private ToolStripButton toolPaste;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton toolSpecifyAsWorked;
        private ToolStripButton toolSpecifyAsBreak;
        private ToolStripButton toolClearSelection;
        private ToolStripButton toolClearDay;
        private ToolStripButton toolMoveWorkTimeOut;
        private ToolStripButton toolMoveBreakOut;
        private ToolStripButton toolMoveStartTimeIn;
        private ToolStripButton toolMoveBreakTimeIn;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripButton toolNotWorked;
        private ToolStripSeparator sepNotAvail;
        private ToolStripButton toolWageAdjustments;
        private ToolStripSeparator sepWageAdjustment;
        private ToolStripButton toolUnderlaySchedule;
        private ToolStripSeparator sepOverlay;
        private ToolStripButton toolViewExtraDetails;
        private StatusStrip statusStrip1;
        private Panel panel1;
        private Label label1;
        private RichTextBox txtRosterNotes;
        private GroupBox gbxCostingsVRevenue;
        private Label lblTargetWageCost;
        private TextBox txtWageCostDayPercent;
        private TextBox txtWageCostWeekPercent;
        private Label label3;
        private TextBox txtWageCostDay;
        private TextBox txtWageCostWeek;
        private Label label2;
        private Panel panel5;
        private Panel panel6;
        private Panel panel2;
        private Panel panel4;
        private TextBox txtRosterDescription;
        private Label lblRosterHeader;
        private ToolTip payrollBreakdownToolTip;
        private TextBox txtRevenueDay;
        private Label label4;
        private TextBox txtRevenueWeek;
        private Label lblTargetWageCostPercent;
        private Panel panel3;
        private SplitContainer splitContainer1;
        private TableLayoutPanel tableLayoutPanel1;
        private Button btnDay7;
        private Button btnDay6;
        private Button btnDay5;
        private Button btnDay4;
        private Button btnDay3;
        private Button btnDay2;
        private Button btnDay1;
        private ToolStripButton toolActivateRoster;
        private ContextMenuStrip cmsEmployeeContextMenu;
        private ToolStripMenuItem miEditEmployeeDetails;
        private ToolStripMenuItem miEditEmployeeCalendar;
        private ToolStripMenuItem miEditEmployeeAvailability;
        private ContextMenuStrip cmsTimeGridContextMenu;
        private ToolStripMenuItem miUntilRequired;
        private ToolStripSeparator cmsTGCMSeparator1;
        private ToolStripMenuItem miCut;
        private ToolStripMenuItem miCopy;
        private ToolStripMenuItem miPaste;
        private ToolStripMenuItem miActualsForRow;
        private ToolStripMenuItem miActualsForDay;
        private ToolStripMenuItem miNotWorked;
        private ToolStripSeparator cmsTGCMSeparator2;
        private Timer tmrKeyDown;
        private Label lblCaption;
        private Label lblRosterHeaderDescription;
        private ToolStripDropDownButton toolReports;
        private ToolStripMenuItem employeeWeeklyActivityToolStripMenuItem;
        private ToolStripMenuItem rosterTimeVarianceToolStripMenuItem;
        private ToolStripMenuItem rosterTimesheetToolStripMenuItem;
        private ToolStripMenuItem rosterCostsSummaryToolStripMenuItem;
        private ToolStripMenuItem weeklyScheduleGridToolStripMenuItem;
        private ToolStripMenuItem rosterPlannerToolStripMenuItem;
        private ToolStripMenuItem scheduledHoursToolStripMenuItem;
        private ToolStripMenuItem rosterCostStatusToolStripMenuItem;
        private ToolStripMenuItem hoursByDayToolStripMenuItem;
        private ToolStripMenuItem weeklyScheduleToolStripMenuItem;
        private ToolStripMenuItem weeklyScheduleGridAbrevToolStripMenuItem;
        private ToolStripMenuItem approveToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton toolTAGrid;
        private ToolStripMenuItem changeEntireShiftToolStripMenuItem;
        private ToolStripStatusLabel tsslRosterCycle;
        private ToolStripStatusLabel tsslUsername;
        private ToolStripStatusLabel tsslWarningNumber;
        private ToolStripStatusLabel tsslWarningCheck;
        private ToolStripStatusLabel tsslCheckWarnings;
        private ContextMenuStrip cmsSelectionMenu;
        private ToolStripMenuItem toolCutFull;
        private ToolStripMenuItem toolCopyFull;
        private ToolStripMenuItem toolPasteFull;
        private ToolStripMenuItem toolDeleteFull;
        private ToolStripButton toolPaidBreak;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem auctionShiftToolStripMenuItem;
        private ToolStripMenuItem closeAuctionToolStripMenuItem;
        private Label lblRosterType;
        #endregion

        /// <summary>
        /// Builds the form and both grids. The fonts are set before InitializeComponent so designer
        /// controls start from FontHelper.Default, and the labels are then switched to the
        /// emphasised font.
        /// </summary>
        public RosterEditorView() 
        {
            Font = FontHelper.Default;
            InitializeComponent();
            lblRosterHeader.Font = FontHelper.Emphasised;
            lblRosterHeaderDescription.Font = FontHelper.Emphasised;
            lblCaption.Font = FontHelper.Emphasised;
            label2.Font = FontHelper.Emphasised;
            label3.Font = FontHelper.Emphasised;
            label4.Font = FontHelper.Emphasised;

            Icon = global::WorkforceManagement.Core.IconHandler.ExtractSmallIconFromLibrary(Application.ExecutablePath);

            // Restores the size and window state saved under the current user. The defaults of 600
            // by 800 and Normal apply when no value is stored.
            formStorage     = new RegistryConfiguration(Registry.CurrentUser, RegistryDefault.DefaultViewStorage("RosterEditorView"));
            Height          = formStorage.GetInt("Height",600);
            Width           = formStorage.GetInt("Width",800);
            WindowState     = (FormWindowState)formStorage.GetInt("WindowState",(int)FormWindowState.Normal);
            keyGrid         = new KeyboardGrid();
            // The employee grid fills the left split panel. CellRange selection lets a user select
            // blocks of cells, and the employee context menu is attached here.
            flexGrid = new C1FlexGrid
                        {
                            BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle,
                            Parent      = splitContainer1.Panel1,
                            Dock        = DockStyle.Fill,
                            AllowEditing = true,
                            SelectionMode = SelectionModeEnum.CellRange,
                            FocusRect = FocusRectEnum.None,
                            ContextMenuStrip = cmsEmployeeContextMenu,                            
                        };

            flexGrid.KeyDown += view_KeyDown;
            flexGrid.MouseDown += flexGrid_MouseDown;
            flexGrid.MouseDoubleClick += flexGrid_MouseDoubleClick;
            flexGrid.MouseEnterCell += flexGrid_MouseEnterCell;
            flexGrid.OwnerDrawCell += flexGrid_OwnerDrawCell;
            flexGrid.BeforeEdit += flexGrid_BeforeEdit;
            flexGrid.RowColChange += new EventHandler(flexGrid_RowColChange);
            // OwnerDraw means each cell is painted by flexGrid_OwnerDrawCell, wired just above.
            flexGrid.DrawMode = DrawModeEnum.OwnerDraw;
            flexGrid.ShowButtons = ShowButtonsEnum.WithFocus;
            flexGrid.CellButtonClick += flexGrid_CellButtonClick;
            flexGrid.AfterResizeColumn += flexGrid_AfterResizeColumn;
            // SetupGrid builds the columns that the constants above index, so it runs after the
            // events are wired and before anything reads the grid.
            SetupGrid(true);

            // Fills the day-to-button map: index 0 is btnDay1, up to index 6 for btnDay7.
            buttons[0] = btnDay1;
            buttons[1] = btnDay2;
            buttons[2] = btnDay3;
            buttons[3] = btnDay4;
            buttons[4] = btnDay5;
            buttons[5] = btnDay6;
            buttons[6] = btnDay7;

            Grid g              = new Grid 
                                   {
                                        Guid = "Main"                                       
                                   };

            // The composite layer has the same 1440 by 2 shape as its two child layers, with both
            // rows fixed.
            compositeLayer      = new CompositeLayer 
            {
                NumberOfColumns = 1440,
                NumberOfRows = 2,
                FixedRows = 2
            };

            g.AddLayer(compositeLayer);

            baseLayer           = new Layer(1440, 2) 
                                   {
                                        FixedRows = 2,
                                        Guid = "Top",
                                        IsVisible = true
                                   };

            // The overlay starts hidden. IsOverlayLayerEnabled flips its IsVisible and refreshes
            // the grid presenter.
            overlayLayer        = new Layer(1440, 2)
                                   {
                                        FixedRows = 2,
                                        Guid = "Overlay",
                                        IsVisible = false
                                   };

            (compositeLayer as CompositeLayer).AddLayer(baseLayer);
            (compositeLayer as CompositeLayer).AddLayer(overlayLayer);

            // The layer stack is complete before the grid is registered with keyGrid and the
            // presenter is created over it.
            keyGrid.AddGrid(g);

            grid_presenter      = new KeyboardGridPresenter(keyGrid);
            // The time grid fills the right split panel. Its width is set to 1440, matching the
            // layer column count.
            view                = new KeyboardGridView(splitContainer1.Panel2) {Parent = splitContainer1.Panel2,Dock = DockStyle.Fill,Width = 1440};
            view.OnVerticalScroll += view_OnVerticalScroll;

            view.OnRowIndexChange += view_OnRowIndexChange;
            view.MouseUp += view_MouseUp;
            view.KeyDown += view_KeyDown;            
            view.ContextMenuStrip = cmsTimeGridContextMenu;
            // The view is attached before Display(0,0) so the presenter has somewhere to render
            // the initial position.
            grid_presenter.AttachView(view);
            grid_presenter.Display(0,0);

            m_replacedShift = null;
            employeeTypePicker.DropDownStyle = ComboBoxStyle.DropDownList;
            classificationPicker.DropDownStyle = ComboBoxStyle.DropDownList;
            m_areaManager = IoC.Resolve<IAreaManager>();
            InitialiseStatusBar();
            securityManager = IoC.Resolve<SecurityManager>();
            // The time-attendance grid button depends on access right 52. SetRosterStatus
            // re-checks the same right together with the roster status.
            toolTAGrid.Visible = securityManager.HasAccessTo(52);
            // Right 4: View Roster Financials.
            ViewRosterFinancials = securityManager.HasAccessTo(4);
        }
        /// <summary>
        /// The getter reflects only flexGrid.Enabled. The setter also switches the time grid, the
        /// lower toolbar and the activate, deactivate and complete buttons, so those follow
        /// whatever was last set here.
        /// </summary>
        public bool IsEditEnabled
        {
            get
            {
                return flexGrid.Enabled;
            }
            set
            {
                flexGrid.Enabled = value;
                view.Enabled = value;
                toolStrip2.Enabled = value;
                toolDeactivateRoster.Enabled = value;
                toolActivateRoster.Enabled = value;
                toolCompleteRoster.Enabled = value;
            }
        }

        /// <summary>
        /// Rebuilds the hover tooltip on every cell entry. Over the employee column it shows a
        /// birthday marker line and then the payroll date's notes. Over any other column, or a row
        /// with no PayrollDetail, the builder stays empty, so the tooltip is set to an empty
        /// string, which clears earlier text.
        /// </summary>
        void flexGrid_MouseEnterCell(object sender, RowColEventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            if (e.Col == EmployeeColumn)
            {
                PayrollDetail p = flexGrid.Rows[e.Row].UserData as PayrollDetail;
                if (p != null)
                {
                    if (p.PayrollDate.IsEmployeeBirthday())
                    {
                        sb.AppendLine("** Birthday **");
                    }
                    if (!string.IsNullOrEmpty(p.PayrollDate.Notes))
                    {
                        sb.Append(p.PayrollDate.Notes);
                    }
                }
            }
            tt.SetToolTip(flexGrid, sb.ToString());
        }

        /// <summary>
        /// Determines whether the financial details for this roster will be shown
        /// allowing users to update the rates.
        /// </summary>
        public bool ViewRosterFinancials
        {
            // A plain backing field. The constructor sets it from access right 4, and nothing in
            // this file changes grid columns when it changes.
            get
            {
                return m_viewFinancials;
            }
            set
            {
                m_viewFinancials = value;
            }
        }

        /// <summary>
        /// After a user resizes a column, the splitter is re-snapped to fit the new left grid
        /// width.
        /// </summary>
        void flexGrid_AfterResizeColumn(object sender, RowColEventArgs e)
        {
            SnapSplitter();
        }
        /// <summary>
        /// Cursor.Current changes the cursor only for the current UI thread and message loop.
        /// WaitCursorOff sets it back to the default.
        /// </summary>
        public void WaitCursorOn()
        {
            Cursor.Current = Cursors.WaitCursor;
        }
        public void WaitCursorOff()
        {
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Stores the status used by flexGrid_BeforeEdit. The time-attendance button is shown only
        /// when right 52 is held and the roster is neither Completed nor Deactivated; its separator
        /// always follows the button's visibility.
        /// </summary>
        public void SetRosterStatus(RosterStatus status)
        {
            m_status = status;
            toolTAGrid.Visible = securityManager.HasAccessTo(52) && (m_status != RosterStatus.Completed) && (m_status != RosterStatus.Deactivated);
            toolStripSeparator5.Visible = toolTAGrid.Visible;
        }
        /// <summary>
        /// Returns Yes or No. PromptWithCancel below also allows Cancel.
        /// </summary>
        public DialogResult Prompt(string message, string caption)
        {
            return MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        public DialogResult PromptWithCancel(string message, string caption)
        {
            return MessageBox.Show(message, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }
        /// <summary>
        /// After a drag on the time grid, a wide selection on a row with a PayrollDetail is turned
        /// into a schedule. A span of 17 columns gives 16 &gt; 15 and qualifies; a span of 16 gives
        /// 15 and does nothing. A detail with no start or end time is scheduled as worked.
        /// Otherwise, if any of its three breaks is invalid, the selection is scheduled as a break
        /// with true passed to ScheduleAsBreak.
        /// </summary>
        void view_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                PayrollDetail p = GetSelectedPayrollDetail();
                if (p != null)
                {
                    if (grid_presenter.Selection.ColumnSpan - 1 > 15)
                    {
                        // if there are no times/breaks set the user with as worked
                        // it means they were not deselected
                        if (p.StartTime == DateTime.MinValue && p.EndTime == DateTime.MinValue)
                            ScheduleAsWorked();
                        // if they select a period of time that ends up filling the break
                        // then prompt the user to confirm they don't want it scheduled as a break
                        // this is so a user can easily fill the rosters with a bunch of shifts using
                        // a horizontal drag, EEs can then fill the break
                        else if (!p.Break1.IsValid || !p.Break2.IsValid || !p.Break3.IsValid)
                        {
                            ScheduleAsBreak(true);
                        }
                    }
                }                
            }
            finally
            {
                
            }
        }
        #region Shift Colors

        /// <summary>
        /// Colours the presenter supplies for the time grid. Each holds Color.Empty until it is
        /// set.
        /// </summary>
        public Color WorkingColour { get; set; }

        public Color BreakColour { get; set; }

        public Color PaidBreakColour { get; set; }

        public Color UntilRequiredColour { get; set; }

        public Color AuctionedColour { get; set; }

        public Color UnapprovedColour { get; set; }

        #endregion
        #region IRosterView Members

        #region IRosterView Members

        /// <summary>
        /// The getter reads the toolbar button. The setter also keeps m_pasteEnabled in step with
        /// it.
        /// </summary>
        public bool IsPasteEnabled
        {
            get
            {
                return toolPaste.Enabled;
            }
            set
            {
                m_pasteEnabled = value;
                toolPaste.Enabled = value;
            }
        }

        /// <summary>
        /// Showing the overlay button also restores the user's last overlay choice: if the layer is
        /// off but the registry's OverlayEnabled is true, the presenter is asked to toggle it on.
        /// Hiding the button leaves the layer as it is.
        /// </summary>
        public bool IsOverlayButtonVisible
        {
            get
            {
                return toolUnderlaySchedule.Visible;
            }
            set
            {
                toolUnderlaySchedule.Visible = value;
                sepOverlay.Visible = value;
                if (value)
                {
                    if (!IsOverlayLayerEnabled && formStorage.GetBoolean("OverlayEnabled", false))
                        m_presenter.ToggleOverlayLayer();
                }
            }
        }

        /// <summary>
        /// The check state of toolUnderlaySchedule is the source of truth for this property.
        /// Setting it shows or hides the overlay layer, saves the choice as OverlayEnabled for
        /// IsOverlayButtonVisible to restore, and redraws the time grid.
        /// </summary>
        public bool IsOverlayLayerEnabled
        {
            get
            {
                return toolUnderlaySchedule.CheckState == CheckState.Checked;
            }
            set
            {
                if (value)
                {
                    toolUnderlaySchedule.CheckState = CheckState.Checked;
                    overlayLayer.IsVisible = true;
                }
                else
                {
                    toolUnderlaySchedule.CheckState = CheckState.Unchecked;
                    overlayLayer.IsVisible = false;
                }

                formStorage.SetProperty("OverlayEnabled", value);
                grid_presenter.Refresh();
            }
        }

        public bool IsWageAdjustmentsVisible
        {
            get
            {
                return toolWageAdjustments.Visible;
            }
            set
            {
                toolWageAdjustments.Visible = value;
                sepWageAdjustment.Visible = value;
            }
        }
        public bool IsNotAvailableVisible
        {
            get
            {
                return toolNotWorked.Visible;
            }
            set
            {
                toolNotWorked.Visible = value;
                sepNotAvail.Visible = value;
            }
        }
        #endregion


        /// <summary>
        /// Save is needed exactly while the Save button is enabled; the property reads and writes
        /// that button's Enabled flag.
        /// </summary>
        public bool RequiresSave
        {
            get
            {
                return toolSave.Enabled;
            }
            set
            {
                toolSave.Enabled = value;
            }
        }

        /// <summary>
        /// Opens the sundries editor for the presenter's container, roster and current day of week.
        /// The roster is refreshed only if the sundries presenter reports a change. The using block
        /// disposes the presenter on every path.
        /// </summary>
        private void DisplaySundries()
        {
            using(PayrollSundriesPresenter sundriesPresenter = IoC.Resolve<PayrollSundriesPresenter>())
            {
                sundriesPresenter.Display(m_presenter.Container, m_presenter.Roster, m_presenter.CurrentDate.DayOfWeek);
                if (sundriesPresenter.HasChanged)
                {
                    m_presenter.Refresh();
                }
            }
        }

        /// <summary>
        /// Cell buttons show on the focused cell (ShowButtonsEnum.WithFocus). A click is treated
        /// like a double-click on that cell; note the column comes before the row in the call.
        /// </summary>
        private void flexGrid_CellButtonClick(object sender, RowColEventArgs e)
        {   
            HandleCellDoubleClick(e.Col, e.Row);
        }
        #endregion


        /// <summary>
        /// Refills the employee type picker. Both handlers are detached first so that clearing and
        /// adding items fires neither of them, and they are re-attached afterwards. Because each
        /// handler is removed before it is added, repeated calls never leave a handler attached
        /// twice. Each item pairs the type's description, which is displayed, with the
        /// EmployeeType, which is the value.
        /// </summary>
        public void InitialiseEmployeeTypes(IEnumerable<EmployeeType> types)
        {
            employeeTypePicker.SelectionChangeCommitted -= employeeTypePicker_SelectionChangeCommitted;
            employeeTypePicker.SelectedValueChanged -= employeeTypePicker_selectedValueChanged;

            employeeTypePicker.Items.Clear();

            foreach (var et in types)
                employeeTypePicker.Items.Add(new KeyValuePair<string, EmployeeType>(et.Description, et));

            employeeTypePicker.DisplayMember = "Key";
            employeeTypePicker.ValueMember = "Value";
            employeeTypePicker.SelectedValueChanged += employeeTypePicker_selectedValueChanged;
            employeeTypePicker.SelectionChangeCommitted += employeeTypePicker_SelectionChangeCommitted;
        }
        /// <summary>
        /// Pickers are only attached in a Template roster, the status whose employee type and
        /// classification columns can be edited. A row with no PayrollDetail cannot be edited at all.
        /// </summary>
        private void flexGrid_BeforeEdit(object sender, RowColEventArgs e)
        {
            // Outside Template status this handler does nothing, so no edit is cancelled or
            // redirected here. Within Template, the row is taken from the grid's current selection
            // rather than from e.Row.
            if (m_status == RosterStatus.Template)
            {
                PayrollDetail payrollDetail = GetSelectedPayrollDetail();
                if (payrollDetail == null)
                {
                    e.Cancel = true;
                    return;
                }

                if (e.Col == EmployeeTypeColumn)
                {
                    // Only the employee type and classification columns get a picker; other
                    // columns keep their existing editor.
                    flexGrid.Cols[e.Col].Editor = employeeTypePicker;
                }
                else if (e.Col == ClassificationColumn)
                {
                    // The classification list depends on the row's employee type, so it is rebuilt
                    // on every edit. Its handlers are detached during the rebuild for the same
                    // reason as in InitialiseEmployeeTypes.
                    classificationPicker.SelectionChangeCommitted -= classificationPicker_SelectionChangeCommitted;
                    classificationPicker.SelectedValueChanged -= classificationPicker_selectedValueChanged;

                    classificationPicker.Items.Clear();

                    EmployeeType et = m_presenter.GetEmployeeType(payrollDetail.EmployeeTypeId);

                    var classes = m_presenter.GetClassifications(et);

                    // An employee type with no classifications cannot have one chosen, so the edit
                    // is cancelled and the picker's handlers stay detached.
                    if (classes.Count() == 0)
                        e.Cancel = true;
                    else
                    {
                        foreach (var c in classes)
                            classificationPicker.Items.Add(new KeyValuePair<string, WageClassification>(c.Description, c));

                        flexGrid.Cols[e.Col].Editor = classificationPicker;

                        classificationPicker.DisplayMember = "Key";
                        classificationPicker.ValueMember = "Value";

                        classificationPicker.SelectedValueChanged += classificationPicker_selectedValueChanged;
                        classificationPicker.SelectionChangeCommitted += classificationPicker_SelectionChangeCommitted;
                    }
                }
            }
        }
        /// <summary>
        /// Recomputes the hourly rate cell when a classification is committed. The employee type is
        /// looked up by the text in the row's type cell, so that cell must already hold a name
        /// GetEmployeeType recognises. The cell is blanked when the type or classification is
        /// missing or the work type id is 1. Otherwise it is filled with the applied wage rate
        /// formatted as currency in the current culture.
        /// </summary>
        private void classificationPicker_SelectionChangeCommitted(object sender, EventArgs e)
        {
            var et = (string)flexGrid[flexGrid.RowSel, EmployeeTypeColumn];
            var emp = m_presenter.GetEmployeeType(et);

            var wc = ((KeyValuePair<string, WageClassification>)classificationPicker.SelectedItem).Value;

            string decimalWage = string.Empty;
            if (emp == null || wc == null || emp.WorkType.Id == 1) // if this is a salaried ee or there is not employee type, clear the hourly wage
                decimalWage = string.Empty;
            else
            {
                // The classification is built with no Employee, so the rate comes from the
                // employee type and wage classification alone.
                EmployeeTypeClassification etc = new EmployeeTypeClassification() { Employee = null, EmployeeType = emp, WageClassification = wc };
                decimalWage = etc.AppliedWageRate().ToString("c");
            }

            flexGrid[flexGrid.RowSel, PerHourColumn] = decimalWage;
        }
        /// <summary>
        /// A new employee type invalidates the row's rate data. The wage rate description is copied
        /// from the type, and the classification and hourly rate are blanked until a classification
        /// is chosen again.
        /// </summary>
        private void employeeTypePicker_SelectionChangeCommitted(object sender, EventArgs e)
        {
            var et = ((KeyValuePair<string, EmployeeType>)employeeTypePicker.SelectedItem).Value;
            flexGrid[flexGrid.RowSel, WageRateColumn] = et.WageRate.Description;
            flexGrid[flexGrid.RowSel, PerHourColumn] = string.Empty;
            flexGrid[flexGrid.RowSel, ClassificationColumn] = string.Empty;
        }
        /// <summary>
        /// Clearing the picker's items can leave SelectedItem null, hence the check. A real
        /// selection is passed to the presenter along with the current row's PayrollDetail.
        /// </summary>
        private void classificationPicker_selectedValueChanged(object sender, EventArgs e)
        {
            if (classificationPicker.SelectedItem != null)
            {
                KeyValuePair<string, WageClassification> selected = (KeyValuePair<string, WageClassification>)classificationPicker.SelectedItem;
                m_presenter.SelectClassification(GetSelectedPayrollDetail(), selected.Value);
            }
        }
    }
}

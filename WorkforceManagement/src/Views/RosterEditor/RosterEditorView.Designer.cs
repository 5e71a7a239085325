using System;
using System.Drawing;
using System.Windows.Forms;

namespace WorkforceManagement.Views.RosterEditor
{
    public partial class RosterEditorView
    {
        /// <summary>
        /// The controls the editor's code uses: the toolbars, header, day buttons, the split
        /// between the employee grid and the time grid, the context menus, status bar and the
        /// typed-hours timer.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Text = "Roster Editor";
            KeyPreview = true;
            StartPosition = FormStartPosition.CenterParent;

            // Toolbar: roster commands and reports.
            toolStrip1 = new ToolStrip();
            toolExit = Button("Exit", toolExit_Click);
            toolSave = Button("Save", toolSave_Click);
            toolActivateRoster = Button("Activate", toolActivateRoster_Click);
            toolDeactivateRoster = Button("Deactivate", toolDeactivateRoster_Click);
            toolCompleteRoster = Button("Complete", toolCompleteRoster_Click);
            toolPublicCalendar = Button("Public Calendar", toolPublicCalendar_Click);
            toolCalendarEmployee = Button("Employee Calendar", toolCalendarEmployee_Click);
            toolFindRoster = Button("Find Roster", toolFindRoster_Click);
            toolReports = new ToolStripDropDownButton("Reports");
            toolReports.DropDownOpening += toolReports_DropDownOpening;
            employeeWeeklyActivityToolStripMenuItem = Item(toolReports.DropDownItems, "Employee Weekly Activity", employeeWeeklyActivityToolStripMenuItem_Click);
            rosterTimeVarianceToolStripMenuItem = Item(toolReports.DropDownItems, "Roster Time Variance", rosterTimeVarianceToolStripMenuItem_Click);
            rosterTimesheetToolStripMenuItem = Item(toolReports.DropDownItems, "Roster Timesheet", rosterTimesheetToolStripMenuItem_Click);
            rosterCostsSummaryToolStripMenuItem = Item(toolReports.DropDownItems, "Roster Costs Summary", rosterCostsSummaryToolStripMenuItem_Click);
            weeklyScheduleGridToolStripMenuItem = Item(toolReports.DropDownItems, "Weekly Schedule Grid", weeklyScheduleGridToolStripMenuItem_Click);
            rosterPlannerToolStripMenuItem = Item(toolReports.DropDownItems, "Roster Planner", rosterPlannerToolStripMenuItem_Click);
            scheduledHoursToolStripMenuItem = Item(toolReports.DropDownItems, "Scheduled Hours", scheduledHoursToolStripMenuItem_Click);
            rosterCostStatusToolStripMenuItem = Item(toolReports.DropDownItems, "Roster Cost Status", rosterCostStatusToolStripMenuItem_Click);
            hoursByDayToolStripMenuItem = Item(toolReports.DropDownItems, "Hours By Day", hoursByDayToolStripMenuItem_Click);
            weeklyScheduleToolStripMenuItem = Item(toolReports.DropDownItems, "Weekly Schedule", weeklyScheduleToolStripMenuItem_Click);
            weeklyScheduleGridAbrevToolStripMenuItem = Item(toolReports.DropDownItems, "Weekly Schedule Grid (Abbreviated)", weeklyScheduleGridAbrevToolStripMenuItem_Click);
            toolTAGrid = Button("T&&A Grid", toolTAGrid_Click);
            toolStripSeparator1 = new ToolStripSeparator();
            toolStripSeparator2 = new ToolStripSeparator();
            toolStripSeparator3 = new ToolStripSeparator();
            toolStripSeparator4 = new ToolStripSeparator();
            toolStripSeparator5 = new ToolStripSeparator();
            toolStrip1.Items.AddRange(new ToolStripItem[] { toolExit, toolStripSeparator1, toolSave, toolStripSeparator2, toolActivateRoster, toolDeactivateRoster, toolCompleteRoster,
                toolStripSeparator3, toolPublicCalendar, toolCalendarEmployee, toolFindRoster, toolStripSeparator4, toolReports, toolStripSeparator5, toolTAGrid });

            // Toolbar: shift editing (F2-F10 as the keys).
            toolStrip2 = new ToolStrip();
            toolAddRow = Button("Add", toolAddRow_Click);
            toolDeleteRow = Button("Delete", toolDeleteRow_Click);
            toolCopyDay = Button("Copy", toolCopyDay_Click);
            toolPaste = Button("Paste", toolPaste_Click);
            toolSpecifyAsWorked = Button("Worked (F2)", toolSpecifyAsWorked_Click);
            toolSpecifyAsBreak = Button("Break (F3)", toolSpecifyAsBreak_Click);
            toolPaidBreak = Button("Paid Break", toolPaidBreak_Click);
            toolClearSelection = Button("Not Worked (F4)", toolClearSelection_Click);
            toolClearDay = Button("Clear Day (F5)", toolClearDay_Click);
            toolMoveWorkTimeOut = Button("Work Out (F6)", toolMoveWorkTimeOut_Click);
            toolMoveBreakOut = Button("Break Out (F7)", toolMoveBreakOut_Click);
            toolMoveStartTimeIn = Button("Work In (F8)", toolMoveStartTimeIn_Click);
            toolMoveBreakTimeIn = Button("Break In (F9)", toolMoveBreakTimeIn_Click);
            toolNotWorked = Button("Leave (F10)", toolNotWorked_Click);
            toolWageAdjustments = Button("Wage Adjustments", toolWageAdjustments_Click);
            toolUnderlaySchedule = Button("Schedule Overlay", toolUnderlaySchedule_Click);
            toolViewExtraDetails = Button("Extra Details", toolViewExtraDetails_Click);
            toolStripSeparator6 = new ToolStripSeparator();
            toolStripSeparator7 = new ToolStripSeparator();
            toolStripSeparator8 = new ToolStripSeparator();
            toolStripSeparator9 = new ToolStripSeparator();
            sepNotAvail = new ToolStripSeparator();
            sepWageAdjustment = new ToolStripSeparator();
            sepOverlay = new ToolStripSeparator();
            toolStrip2.Items.AddRange(new ToolStripItem[] { toolAddRow, toolDeleteRow, toolStripSeparator6, toolCopyDay, toolPaste, toolStripSeparator7, toolSpecifyAsWorked,
                toolSpecifyAsBreak, toolPaidBreak, toolClearSelection, toolClearDay, toolMoveWorkTimeOut, toolMoveBreakOut, toolMoveStartTimeIn, toolMoveBreakTimeIn,
                toolStripSeparator8, toolNotWorked, sepNotAvail, toolWageAdjustments, sepWageAdjustment, toolUnderlaySchedule, sepOverlay, toolViewExtraDetails, toolStripSeparator9 });

            // Status bar; a double click on the warning labels lists or rechecks the warnings.
            statusStrip1 = new StatusStrip();
            tsslUsername = new ToolStripStatusLabel();
            tsslRosterCycle = new ToolStripStatusLabel();
            tsslWarningNumber = new ToolStripStatusLabel();
            tsslWarningCheck = new ToolStripStatusLabel("View Warnings") { IsLink = true, DoubleClickEnabled = true };
            tsslWarningCheck.DoubleClick += tsslWarningCheck_DoubleClick;
            tsslCheckWarnings = new ToolStripStatusLabel("Check Warnings") { IsLink = true, DoubleClickEnabled = true };
            tsslCheckWarnings.DoubleClick += tsslCheckWarnings_DoubleClick;
            statusStrip1.Items.AddRange(new ToolStripItem[] { tsslUsername, tsslRosterCycle, tsslWarningNumber, tsslWarningCheck, tsslCheckWarnings });

            // Header: roster, description, notes, costs against revenue.
            panel1 = new Panel { Dock = DockStyle.Top, Height = 110 };
            lblRosterHeader = new Label { Location = new Point(6, 4), AutoSize = true };
            lblRosterHeaderDescription = new Label { Location = new Point(6, 24), AutoSize = true };
            lblCaption = new Label { Location = new Point(300, 4), AutoSize = true };
            lblRosterType = new Label { Location = new Point(300, 24), AutoSize = true };
            txtRosterDescription = new TextBox { Location = new Point(6, 46), Width = 280 };
            txtRosterDescription.TextChanged += txtRosterDescription_TextChanged;
            label1 = new Label { Text = "Notes", Location = new Point(6, 72), AutoSize = true };
            txtRosterNotes = new RichTextBox { Location = new Point(50, 70), Size = new Size(236, 36) };
            txtRosterNotes.TextChanged += txtRosterNotes_TextChanged;
            gbxCostingsVRevenue = new GroupBox { Text = "Costs v Revenue", Location = new Point(300, 40), Size = new Size(560, 68) };
            label2 = new Label { Text = "Wage Cost", Location = new Point(6, 18), AutoSize = true };
            txtWageCostDay = new TextBox { Location = new Point(80, 16), Width = 100, ReadOnly = true };
            txtWageCostWeek = new TextBox { Location = new Point(80, 40), Width = 100, ReadOnly = true };
            label3 = new Label { Text = "Wage Cost %", Location = new Point(190, 18), AutoSize = true };
            txtWageCostDayPercent = new TextBox { Location = new Point(270, 16), Width = 100, ReadOnly = true };
            txtWageCostWeekPercent = new TextBox { Location = new Point(270, 40), Width = 100, ReadOnly = true };
            label4 = new Label { Text = "Revenue", Location = new Point(380, 18), AutoSize = true };
            txtRevenueDay = new TextBox { Location = new Point(440, 16), Width = 110, ReadOnly = true };
            txtRevenueWeek = new TextBox { Location = new Point(440, 40), Width = 110, ReadOnly = true };
            lblTargetWageCost = new Label { Location = new Point(870, 44), AutoSize = true };
            lblTargetWageCostPercent = new Label { Location = new Point(870, 66), AutoSize = true };
            gbxCostingsVRevenue.Controls.AddRange(new Control[] { label2, txtWageCostDay, txtWageCostWeek, label3, txtWageCostDayPercent, txtWageCostWeekPercent, label4, txtRevenueDay, txtRevenueWeek });
            panel1.Controls.AddRange(new Control[] { lblRosterHeader, lblRosterHeaderDescription, lblCaption, lblRosterType, txtRosterDescription, label1, txtRosterNotes, gbxCostingsVRevenue, lblTargetWageCost, lblTargetWageCostPercent });

            // The seven day buttons; a row or the whole day dragged onto one copies it there.
            panel5 = new Panel { Dock = DockStyle.Top, Height = 30 };
            tableLayoutPanel1 = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 7, RowCount = 1 };
            btnDay1 = DayButton();
            btnDay2 = DayButton();
            btnDay3 = DayButton();
            btnDay4 = DayButton();
            btnDay5 = DayButton();
            btnDay6 = DayButton();
            btnDay7 = DayButton();
            foreach (Button day in new[] { btnDay1, btnDay2, btnDay3, btnDay4, btnDay5, btnDay6, btnDay7 })
            {
                tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F / 7));
                tableLayoutPanel1.Controls.Add(day);
            }
            panel5.Controls.Add(tableLayoutPanel1);

            // Employee grid (left) and time grid (right); the constructor puts the grids in.
            splitContainer1 = new SplitContainer { Dock = DockStyle.Fill };

            // Context menus of the employee column, the time grid and the row selector.
            cmsEmployeeContextMenu = new ContextMenuStrip(components);
            cmsEmployeeContextMenu.Opening += cmsEmployeeContextMenu_Opening;
            miEditEmployeeDetails = Item(cmsEmployeeContextMenu.Items, "Employee Details", miEditEmployeeDetails_Click);
            miEditEmployeeCalendar = Item(cmsEmployeeContextMenu.Items, "Employee Calendar", miEditEmployeeCalendar_Click);
            miEditEmployeeAvailability = Item(cmsEmployeeContextMenu.Items, "Employee Availability", miEditEmployeeAvailability_Click);
            changeEntireShiftToolStripMenuItem = Item(cmsEmployeeContextMenu.Items, "Change Entire Shift", changeEntireShiftToolStripMenuItem_Click);

            cmsTimeGridContextMenu = new ContextMenuStrip(components);
            cmsTimeGridContextMenu.Opening += cmsTimeGridContextMenu_Opening;
            miUntilRequired = Item(cmsTimeGridContextMenu.Items, "Until Required", miUntilRequired_Click);
            cmsTGCMSeparator1 = new ToolStripSeparator();
            cmsTimeGridContextMenu.Items.Add(cmsTGCMSeparator1);
            miCut = Item(cmsTimeGridContextMenu.Items, "Cut", miCut_Click);
            miCopy = Item(cmsTimeGridContextMenu.Items, "Copy", miCopy_Click);
            miPaste = Item(cmsTimeGridContextMenu.Items, "Paste", miPaste_Click);
            cmsTGCMSeparator2 = new ToolStripSeparator();
            cmsTimeGridContextMenu.Items.Add(cmsTGCMSeparator2);
            miActualsForRow = Item(cmsTimeGridContextMenu.Items, "Load Actuals for Row", miActualsForRow_Click);
            miActualsForDay = Item(cmsTimeGridContextMenu.Items, "Load Actuals for Day", miActualsForDay_Click);
            miNotWorked = Item(cmsTimeGridContextMenu.Items, "Not Worked", miNotWorked_Click);
            approveToolStripMenuItem = Item(cmsTimeGridContextMenu.Items, "Approve", approveToolStripMenuItem_Click);
            toolStripMenuItem1 = new ToolStripSeparator();
            cmsTimeGridContextMenu.Items.Add(toolStripMenuItem1);
            auctionShiftToolStripMenuItem = Item(cmsTimeGridContextMenu.Items, "Auction Shift", auctionShiftToolStripMenuItem_Click);
            closeAuctionToolStripMenuItem = Item(cmsTimeGridContextMenu.Items, "Close Auction", closeAuctionToolStripMenuItem_Click);

            cmsSelectionMenu = new ContextMenuStrip(components);
            toolCutFull = Item(cmsSelectionMenu.Items, "Cut", toolCutFull_Click);
            toolCopyFull = Item(cmsSelectionMenu.Items, "Copy", toolCopyFull_Click);
            toolPasteFull = Item(cmsSelectionMenu.Items, "Paste", toolPasteFull_Click);
            toolDeleteFull = Item(cmsSelectionMenu.Items, "Delete", toolDeleteFull_Click);

            // Typed hours are applied once typing pauses.
            tmrKeyDown = new Timer(components) { Interval = 1000 };
            tmrKeyDown.Tick += tmrKeyDown_Tick;

            Controls.Add(splitContainer1);
            Controls.Add(panel5);
            Controls.Add(panel1);
            Controls.Add(toolStrip2);
            Controls.Add(toolStrip1);
            Controls.Add(statusStrip1);

            Load += RosterEditorView_Load;
            FormClosing += RosterEditorView_FormClosing;
            KeyDown += RosterEditorView_KeyDown;
            Resize += RosterEditorView_Resize;
            ResizeEnd += RosterEditorView_ResizeEnd;

            WorkingColour = Color.LightSkyBlue;
            BreakColour = Color.Gold;
            PaidBreakColour = Color.Orange;
            UntilRequiredColour = Color.LightGreen;
            AuctionedColour = Color.Plum;
            UnapprovedColour = Color.LightCoral;
        }

        private static ToolStripButton Button(string text, EventHandler click)
        {
            ToolStripButton button = new ToolStripButton(text);
            button.Click += click;
            return button;
        }

        private static ToolStripMenuItem Item(ToolStripItemCollection items, string text, EventHandler click)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text);
            item.Click += click;
            items.Add(item);
            return item;
        }

        private Button DayButton()
        {
            Button day = new Button { Dock = DockStyle.Fill, AllowDrop = true };
            day.Click += dayButton_Click;
            day.DragEnter += dayButton_DragEnter;
            day.DragDrop += dayButton_DragDrop;
            return day;
        }
    }
}

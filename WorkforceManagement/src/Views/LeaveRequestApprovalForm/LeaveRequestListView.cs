/*
 * Lists employee leave requests in a grid where a manager filters, approves or denies them and can
 * change the type of a pending request. The presenter fills the form: SetupGrid resets the
 * columns, AddLeaveRequest adds one row per request and stores the request in the row's UserData,
 * and SortGrid and FilterGrid then arrange the rows. Every later handler reads the request back
 * from UserData and passes decisions to the presenter, which reloads the list through
 * LoadView(false). AttachPresenter must run before filtering or any handler runs, since they all
 * use m_presenter. Window size and state are saved to the current user's registry on close and
 * restored on construction.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Linq.Expressions;
using System.Security.Cryptography;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using RENDALOR.Configuration;
using RENDALOR.Security;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services;
using Workforce.Common;
using Workforce.Views.Interfaces;
using Workforce.Views.Presenters;
using WorkforceManagement.Core;

namespace WorkforceManagement.Views.LeaveRequestApprovalForm {
	/// <summary>
	/// Lists leave requests.
	/// </summary>
	public class LeaveRequestListView : Form, ILeaveRequestListView {

		#region Constants

		/// <summary>
		/// Date format.
		/// </summary>
		static readonly string DateFormat = "dd/MM/yyyy HH:mm:ss";

		/// <summary>
		/// Used for From/To cells of requests whose StartTime and EndTime are both zero;
		/// PartDayLeaveDateFormat is used for the other requests.
		/// </summary>
		static readonly string FullDayLeaveDateFormat = "dd/MM/yyyy";

		static readonly string PartDayLeaveDateFormat = "dd/MM/yyyy HH:mm";

		/// <summary>
		/// Column indices must match the order of the header array in SetupGrid and the value array
		/// in AddLeaveRequest.
		/// </summary>
		static readonly int ApprovedColumn = 0;

		static readonly int RequestDateColumn = 1;

		static readonly int EmployeeColumn = 2;

		static readonly int RequestTypeColumn = 3;

		static readonly int FromColumn = 4;

		static readonly int ToColumn = 5;

		static readonly int ApprovedByColumn = 6;

		#endregion

		#region Properties

		/// <summary>
		/// The getter reads only btnApprove; the setter shows or hides both Approve and Deny
		/// together.
		/// </summary>
		public bool IsEditEnabled {
			get {
				return btnApprove.Visible;
			} set {
				btnApprove.Visible = value;
				btnDeny.Visible = value;
			}
		}

		#endregion

		#region Fields

		/// <summary>
		/// Set by AttachPresenter and cleared by DetachPresenter; the filter, approval, calendar
		/// and edit paths dereference it without a null check.
		/// </summary>
		LeaveRequestListPresenter m_presenter;
		/// <summary>
		/// Registry store that the constructor reads the saved form size from and that FormClosing
		/// writes back to.
		/// </summary>
		RegistryConfiguration formSettings;
		C1FlexGrid grid;
		ToolTip approvalStatusToolTip;
		ComboBox leaveTypePicker;
		ToolStrip toolStrip1;
		Panel pnlButtons;
		Panel pnlFilters;
		Panel pnlGrid;
		ToolStripButton toolClose;
		ToolStripSeparator toolStripSeparator1;
		ToolStripButton toolEmployeeCalendar;
		ToolStripSeparator toolStripSeparator3;
		ToolStripButton toolPrint;
		ToolStripButton toolPublicCalendar;
		Button btnClose;
		ComboBox cbxRequestType;
		Label lblRequestType;
		ComboBox cbxStatus;
		Label lblStatus;
		Button btnReason;
		Button btnApprove;
		Button btnDeny;
		ImageList imgList;
		IContainer components = null;

		#endregion

		#region Constructors
		/// <summary>
		/// Constructs an instance of <see cref="LeaveRequestListView"/>.
		/// </summary>
		public LeaveRequestListView() {
			Font = FontHelper.Default;
			// The grid is created after InitializeComponent because it is parented to pnlGrid,
			// which exists only after that call.
			InitializeComponent();
			this.Icon = IconHandler.ExtractSmallIconFromLibrary(Application.ExecutablePath);
			formSettings = new RegistryConfiguration(Microsoft.Win32.Registry.CurrentUser, RegistryDefault.DefaultViewStorage("LeaveRequestListView"));
			this.Height = formSettings.GetInt("Height", 600);
			this.Width = formSettings.GetInt("Width", 800);
			// A missing value gives 0, which is FormWindowState.Normal; defaults are 600 high by
			// 800 wide.
			this.WindowState = (FormWindowState)formSettings.GetInt("WindowState", 0);
			approvalStatusToolTip = new ToolTip();
			leaveTypePicker = new ComboBox();
			leaveTypePicker.DropDownStyle = ComboBoxStyle.DropDownList;
			grid = new C1FlexGrid();
			grid.Parent = pnlGrid;
			grid.Dock = DockStyle.Fill;
			grid.AllowDragging = AllowDraggingEnum.None;
			grid.AllowEditing = true;
			grid.AllowSorting = AllowSortingEnum.Free;
			grid.SelectionMode = SelectionModeEnum.Row;
			grid.ScrollBars = ScrollBars.Vertical;
			grid.ScrollOptions = ScrollFlags.AlwaysVisible;
			grid.AutoResize = false;
			grid.DrawMode = DrawModeEnum.OwnerDraw;
			grid.FocusRect = FocusRectEnum.None;
			// Owner draw lets grid_OwnerDrawCell paint the status icon and reformat the From and
			// To dates.
			grid.OwnerDrawCell += new OwnerDrawCellEventHandler(grid_OwnerDrawCell);
			grid.MouseDoubleClick += new MouseEventHandler(grid_MouseDoubleClick);
			grid.MouseEnterCell += new RowColEventHandler(grid_MouseEnterCell);
			grid.SelChange += new EventHandler(grid_SelChange);
			grid.BeforeEdit += new RowColEventHandler(grid_BeforeEdit);
			// Each calendar button is shown only if the security manager grants access to its
			// numeric id.
			var security = IoC.Resolve<SecurityManager>();
			toolEmployeeCalendar.Visible = security.HasAccessTo(25);
			toolPublicCalendar.Visible = security.HasAccessTo(148);
		}

		#endregion

		#region ILeaveRequestListView Members
		/// <summary>
		/// Displays the view.
		/// </summary>
		/// <returns>true if confirmed, false if cancelled</returns>
		public bool Display() {
			// Returns true only when the dialog closes with OK; the Close buttons set Cancel.
			return ShowDialog() == DialogResult.OK;
		}

		/// <summary>
		/// Attaches a presenter to the view.
		/// </summary>
		/// <param name="presenter">the presenter</param>
		public void AttachPresenter(LeaveRequestListPresenter presenter) {
			// A null presenter is rejected at once rather than failing later in a handler.
			if(presenter == null) {
				throw new ArgumentNullException("presenter");
			}
			m_presenter = presenter;
		}

		/// <summary>
		/// Detaches the presenter.
		/// </summary>
		public void DetachPresenter() {
			m_presenter = null;
		}

		/// <summary>
		/// Begin update.
		/// </summary>
		public void BeginUpdate() {
			// Brackets bulk row changes with EndUpdate; calls must be paired.
			grid.BeginInit();
		}

		/// <summary>
		/// End update.
		/// </summary>
		public void EndUpdate() {
			grid.EndInit();
		}

		/// <summary>
		/// Unselect all.
		/// </summary>
		public void UnselectAll() {
			// Moves the selection to the header row; SelectedRequest returns null for fixed rows,
			// so Approve, Deny and Reason then do nothing.
			grid.Select(0, 0);
		}

		/// <summary>
		/// Setups the grid.
		/// </summary>
		public void SetupGrid() {
			// Clearing rows and columns first lets the presenter call this again on reload without
			// keeping old rows.
			grid.Rows.Count = 0;
			grid.Cols.Count = 0;
			grid.Cols.Count = 7;
			// The header is added as an ordinary item and then made the single fixed row.
			grid.AddItem(new object[] { "Approved", "Requested Date", "Employee", "Request Type", "From", "To", "Approved By" });
			grid.Rows.Fixed = 1;
			grid.Cols.Fixed = 0;
			grid.Cols[ApprovedColumn].Width = 60;
			grid.Cols[RequestDateColumn].Width = 120;
			grid.Cols[EmployeeColumn].Width = 150;
			grid.Cols[RequestTypeColumn].Width = 100;
			grid.Cols[FromColumn].Width = 120;
			grid.Cols[ToColumn].Width = 120;
			grid.ExtendLastCol = true;
			// Date columns are typed as DateTime so the cells hold dates, while grid_OwnerDrawCell
			// controls only the text shown.
			grid.Cols[FromColumn].DataType = typeof(DateTime);
			grid.Cols[ToColumn].DataType = typeof(DateTime);
			grid.Cols[RequestDateColumn].DataType = typeof(DateTime);
		}

		/// <summary>
		/// Sorts the grid.
		/// </summary>
		public void SortGrid() {
			// Sorts ascending over the Requested Date and Employee columns, so requests on the
			// same date fall in employee order.
			grid.Sort(SortFlags.Ascending, RequestDateColumn, EmployeeColumn);
		}

		/// <summary>
		/// Filters the grid.
		/// </summary>
		public void FilterGrid() {
			// Runs IsVisible for rows, then sets which columns show for the current filters.
			grid.FilterRowUserData(IsVisible);
			FilterColumns();
		}

		public void LoadStatuses() {
			// "All" is added and selected first, so index 0 always means no status filter.
			cbxStatus.Items.Clear();
			cbxStatus.Items.Add("All");
			cbxStatus.SelectedIndex = 0;
			cbxStatus.Items.Add(EmployeeLeaveRequestApprovalStatus.Unapproved);
			cbxStatus.Items.Add(EmployeeLeaveRequestApprovalStatus.Cancelled);
			cbxStatus.Items.Add(EmployeeLeaveRequestApprovalStatus.Approved);
			cbxStatus.Items.Add(EmployeeLeaveRequestApprovalStatus.Denied);
		}

		public void LoadRequestTypes(Collection<DayType> types) {
			// The handler is detached while the lists are rebuilt; the -= before += keeps exactly
			// one subscription however many times this runs.
			leaveTypePicker.SelectionChangeCommitted -= leaveTypePicker_SelectionChangeCommitted;

			leaveTypePicker.Items.Clear();

			cbxRequestType.Items.Clear();
			cbxRequestType.Items.Add("All");
			// "All" is selected before the types are added, so the filter starts unset.
			cbxRequestType.SelectedIndex = 0;

			foreach(DayType type in types) {
				cbxRequestType.Items.Add(type);

				leaveTypePicker.Items.Add(type);
			}

			leaveTypePicker.SelectionChangeCommitted += leaveTypePicker_SelectionChangeCommitted;
		}

		public void AddLeaveRequest(EmployeeLeaveRequest request) {
			string statusText = string.Empty;
			statusText = request.DayType.Description;
			// The Approved cell holds an empty string because its icon is painted in
			// grid_OwnerDrawCell; From and To combine the date with the start or end time.
			Row newRow = grid.AddItem(new object[] {
				string.Empty,
				request.RequestedDateTime,
				request.Employee,
				statusText,
				DateUtilities.EncodeTime(
					request.FromDateTime,
					request.StartTime),
				DateUtilities.EncodeTime(
					request.ToDateTime,
					request.EndTime),
				request.Approver.UserName
			});
			// The request is kept on the row so selection, drawing, tooltips and filtering can all
			// get it back.
			newRow.UserData = request;
		}
		#endregion

		#region Methods

		/// <summary>
		/// Every column is made visible first so that hiding from an earlier filter does not
		/// persist.
		/// </summary>
		void FilterColumns() {
			grid.Cols[ApprovedColumn].Visible = true;
			grid.Cols[RequestDateColumn].Visible = true;
			grid.Cols[EmployeeColumn].Visible = true;
			grid.Cols[RequestTypeColumn].Visible = true;
			grid.Cols[FromColumn].Visible = true;
			grid.Cols[ToColumn].Visible = true;
			grid.Cols[ApprovedByColumn].Visible = true;

			// TypeFilterIndex is -1 for "All"; any chosen type hides the Request Type column.
			if (m_presenter.TypeFilterIndex != -1) {
				grid.Cols[RequestTypeColumn].Visible = false;
			}

			// StatusFilterIndex holds (int) of the chosen status or -1 for "All"; values 0 and 1
			// hide Approved By, while -1 keeps it shown.
			if(m_presenter.StatusFilterIndex == 0 || m_presenter.StatusFilterIndex == 1) {
				grid.Cols[ApprovedByColumn].Visible = false;
			}
		}

		/// <summary>
		/// A row whose UserData is not a request passes null to the presenter.
		/// </summary>
		bool IsVisible(Row row) {
			return m_presenter.IsVisible(row.UserData as EmployeeLeaveRequest);
		}

		EmployeeLeaveRequest SelectedRequest() {
			return SelectedRequest(grid.RowSel);
		}

		/// <summary>
		/// Returns null for header rows and negative indices; with one fixed row, row 0 gives null
		/// and row 1 gives the first request.
		/// </summary>
		EmployeeLeaveRequest SelectedRequest(int row) {
			return row >= grid.Rows.Fixed ? grid.Rows[row].UserData as EmployeeLeaveRequest : null;
		}

		void ViewReason(EmployeeLeaveRequest request) {
			// Reloads only when the presenter reports a change.
			if(m_presenter.ViewReason(request)) {
				m_presenter.LoadView(false);
			}
		}

		#endregion

		#region Printing
		/// <summary>
		/// Sends the grid to a print preview with a header showing the title and the current date
		/// and time.
		/// </summary>
		void PrintGrid() {
			GridPrinter printer = grid.PrintParameters;
			Font font = FontHelper.HeaderSmall;
			printer.HeaderFont = font;
			printer.FooterFont = font;
			string filename = "LeaveRequestList";
			string leftHeader = "Employee Leave Requests";
			string rightHeader = string.Format("\tAs at {0:dd MMMM yyyy hh:mm tt}\tPage {1}", DateTime.Now, printer.PageNumber.ToString());
			grid.PrintGrid(filename, PrintGridFlags.ShowPreviewDialog, leftHeader, rightHeader);
		}

		#endregion

		#region Event Handlers

		void toolClose_Click(object sender, EventArgs e) {
			// Closes the dialog with Cancel, matching btnClose.
			DialogResult = DialogResult.Cancel;
		}

		void toolEmployeeCalendar_Click(object sender, EventArgs e) {
			EmployeeLeaveRequest selectedRequest = SelectedRequest();
			if(selectedRequest == null) {
				// With nothing selected, falls back to the first data row, if there is one.
				if(grid.Rows.Count > grid.Rows.Fixed) selectedRequest = SelectedRequest(grid.Rows.Fixed);
			}

			// Opens the calendar for the employee at the date part of the request's From value.
			if(selectedRequest != null)
				m_presenter.ViewEmployeeCalendar(selectedRequest.Employee.Id, selectedRequest.FromDateTime.Date);
		}

		void toolPublicCalendar_Click(object sender, EventArgs e) {
			m_presenter.ViewPublicCalendar();
		}

		void toolPrint_Click(object sender, EventArgs e) {
			PrintGrid();
		}

		void btnApprove_Click(object sender, EventArgs e) {
			EmployeeLeaveRequest request = SelectedRequest();
			if(request != null) {
				// Only unapproved requests can be approved; other statuses get a warning instead.
				if(request.ApprovalStatus == EmployeeLeaveRequestApprovalStatus.Unapproved) {
					if(
						MessageBox.Show(
							"Are you sure you wish to approve this request?",
							"Please confirm...",
							MessageBoxButtons.YesNo,
							MessageBoxIcon.Question)
						==
						DialogResult.Yes) {
						// The list is reloaded only if the presenter reports success, so the grid
						// shows the new status.
						if(m_presenter.Approve(request)) {
							m_presenter.LoadView(false);
						}
					}
				} else {
					MessageBox.Show(
						"It is only possible to approve unapproved requests.",
						"Error",
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
				}
			}
		}

		void btnDeny_Click(object sender, EventArgs e) {
			EmployeeLeaveRequest request = SelectedRequest();
			if(request != null) {
				// Same status rule as Approve, but without a confirmation prompt here.
				if(request.ApprovalStatus == EmployeeLeaveRequestApprovalStatus.Unapproved) {
					if(m_presenter.Deny(request)) {
						m_presenter.LoadView(false);
					}
				} else {
					MessageBox.Show(
						"It is only possible to deny unapproved requests.",
						"Error",
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
				}
			}
		}

		/// <summary>
		/// Does nothing when no data row is selected.
		/// </summary>
		void btnReason_Click(object sender, EventArgs e) {
			EmployeeLeaveRequest request = SelectedRequest();
			if(request != null) {
				ViewReason(request);
			}
		}
		
		void cbxStatus_SelectionChangeCommitted(object sender, EventArgs e) {
			if(cbxStatus.SelectedItem != null) {
				// The "All" item is the only string; every other item is a status.
				if(cbxStatus.SelectedItem.GetType() == typeof(string) ) {
					string text = (string)cbxStatus.SelectedItem;
					if(text == "All") {
						m_presenter.StatusFilterIndex = -1;
					}
				} else {
					EmployeeLeaveRequestApprovalStatus status = (EmployeeLeaveRequestApprovalStatus)cbxStatus.SelectedItem;
					// The status enum value becomes the filter index that FilterColumns compares
					// with 0 and 1.
					m_presenter.StatusFilterIndex = (int)status;
				}
			}
			FilterGrid();
		}

		/// <summary>
		/// Same pattern as the status filter, but a chosen type stores its Id.
		/// </summary>
		void cbxRequestType_SelectionChangeCommitted(object sender, EventArgs e) {
			if(cbxRequestType.SelectedItem != null) {
				if(cbxRequestType.SelectedItem.GetType() == typeof(string)) {
					string text = (string)cbxRequestType.SelectedItem;
					if(text == "All") {
						m_presenter.TypeFilterIndex = -1;
					}
				} else {
					DayType type = (DayType)cbxRequestType.SelectedItem;
					// TypeFilterIndex holds the DayType Id, not the item's position in the list.
					m_presenter.TypeFilterIndex = type.Id;
				}
			}
			FilterGrid();
		}

		/// <summary>
		/// Paints header rows unchanged; data cells get a status icon or a reformatted date.
		/// </summary>
		void grid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e) {
			if(e.Row >= grid.Rows.Fixed) {
				EmployeeLeaveRequest request = SelectedRequest(e.Row);
				if(request != null) {
					if(e.Col == ApprovedColumn) {
						e.Style.ImageAlign = ImageAlignEnum.CenterCenter;
						switch(request.ApprovalStatus) {
							case EmployeeLeaveRequestApprovalStatus.Unapproved:
								// Icon indices follow the ImageList order set in
								// InitializeComponent; reordering those images changes which icon
								// each status shows.
								e.Image = imgList.Images[2];
								break;
							case EmployeeLeaveRequestApprovalStatus.Cancelled:
								e.Image = imgList.Images[1];
								break;
							case EmployeeLeaveRequestApprovalStatus.Approved:
								e.Image = imgList.Images[3];
								break;
							case EmployeeLeaveRequestApprovalStatus.Denied:
								e.Image = imgList.Images[0];
								break;
						}
					}
					else if (e.Row > 0 && e.Col == ToColumn) {
						var item = SelectedRequest(e.Row);
						if (item != null) {
							// Zero start and end times mean a full-day request, shown as date
							// only; otherwise the end time is combined with the date and shown to
							// the minute.
							if(item.StartTime == 0 && item.EndTime == 0) {
								e.Text = item.ToDateTime.ToString(FullDayLeaveDateFormat);		
							} else {
								e.Text = DateUtilities.EncodeTime(request.ToDateTime, item.EndTime).ToString(PartDayLeaveDateFormat);
							}
						}
					}
					else if (e.Row > 0 && e.Col == FromColumn) {
						var item = SelectedRequest(e.Row);
						if(item != null) {
							if(item.StartTime == 0 && item.EndTime == 0) {
								e.Text = item.FromDateTime.ToString(FullDayLeaveDateFormat);
							} else {
								e.Text = DateUtilities.EncodeTime(item.FromDateTime, item.StartTime).ToString(PartDayLeaveDateFormat);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Uses the row under the mouse, not the selection, so double-clicking a header does
		/// nothing.
		/// </summary>
		void grid_MouseDoubleClick(object sender, MouseEventArgs e) {
			EmployeeLeaveRequest request = SelectedRequest(grid.MouseRow);
			if(request != null) {
				ViewReason(request);
			}
		}

		/// <summary>
		/// The tooltip text is empty unless the mouse is over the Approved column of a data row.
		/// </summary>
		void grid_MouseEnterCell(object sender, RowColEventArgs e) {
			string text = string.Empty;
			int row = grid.MouseRow;
			int col = grid.MouseCol;
			if(row >= grid.Rows.Fixed) {
				if(col == ApprovedColumn) {
					EmployeeLeaveRequest request = SelectedRequest(row);
					if(request != null) {
						switch(request.ApprovalStatus) {
							case EmployeeLeaveRequestApprovalStatus.Unapproved:
								text = "Yet to be approved";
								break;
							case EmployeeLeaveRequestApprovalStatus.Cancelled:
								text = "Cancelled request";
								break;
							case EmployeeLeaveRequestApprovalStatus.Approved:
								text = string.Format(
									"Approved by {0} at {1}",
									request.Approver.UserName,
									request.ApprovalDateTime.ToString(DateFormat));
								break;
							case EmployeeLeaveRequestApprovalStatus.Denied:
								// For example, a denial with a reason reads "Denied by name at
								// date, reason given: text"; an empty reason drops the suffix.
								text = string.Format(
									"Denied by {0} at {1}{2}",
									request.Approver.UserName,
									request.ApprovalDateTime.ToString(DateFormat),
									string.IsNullOrEmpty(request.DenialReason) ? string.Empty : string.Format(", reason given: {0}", request.DenialReason));
								break;
						}
					}
				}
			}
			// Clearing the tooltip outside the Approved column stops a status tooltip from showing
			// on other cells.
			if(col == ApprovedColumn) approvalStatusToolTip.SetToolTip(grid, text); else approvalStatusToolTip.SetToolTip(grid, string.Empty);
		}

		/// <summary>
		/// Approve and Deny are enabled only while the selected request is unapproved, and disabled
		/// when no data row is selected.
		/// </summary>
		void grid_SelChange(object sender, EventArgs e) {
			EmployeeLeaveRequest request = SelectedRequest();
			if(request != null) {
				bool enabled = request.ApprovalStatus == EmployeeLeaveRequestApprovalStatus.Unapproved;
				btnApprove.Enabled = enabled;
				btnDeny.Enabled = enabled;
			} else {
				btnApprove.Enabled = false;
				btnDeny.Enabled = false;
			}
		}

		/// <summary>
		/// AllowEditing is on for the whole grid, so this cancels every edit except the Request
		/// Type cell of an unapproved request.
		/// </summary>
		void grid_BeforeEdit(object sender, RowColEventArgs e) {
			if (e.Col != RequestTypeColumn) {
				e.Cancel = true;
			} else {
				EmployeeLeaveRequest request = SelectedRequest(e.Row);
				// The leave-type picker becomes the column editor only after the checks pass.
				if(request == null) e.Cancel = true; else if(request.ApprovalStatus != EmployeeLeaveRequestApprovalStatus.Unapproved) e.Cancel = true; else grid.Cols[RequestTypeColumn].Editor = leaveTypePicker;
			}
		}

		/// <summary>
		/// Saves the values that the constructor reads back the next time the form opens.
		/// </summary>
		void LeaveRequestListView_FormClosing(object sender, FormClosingEventArgs e) {
			formSettings.SetProperty("Height", this.Height);
			formSettings.SetProperty("Width", this.Width);
			formSettings.SetProperty("WindowState", (int)this.WindowState);
		}

		/// <summary>
		/// Applies the new type to the selected row; a null DayType is passed if the item is not
		/// one.
		/// </summary>
		void leaveTypePicker_SelectionChangeCommitted(object sender, EventArgs e) {
			m_presenter.ChangeLeaveType(SelectedRequest(), leaveTypePicker.SelectedItem as DayType);
		}

		#endregion

		#region Designer

		/// <summary>
		/// Disposes the designer components container before the base form.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the toolbar, filter panel, button panel and grid panel. The grid panel is added
		/// first with Fill docking, so it takes the space left by the other docked panels.
		/// </summary>
		void InitializeComponent() {
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(LeaveRequestListView));
			toolStrip1 = new ToolStrip();
			toolClose = new ToolStripButton();
			toolStripSeparator1 = new ToolStripSeparator();
			toolEmployeeCalendar = new ToolStripButton();
			toolPublicCalendar = new ToolStripButton();
			toolStripSeparator3 = new ToolStripSeparator();
			toolPrint = new ToolStripButton();
			pnlButtons = new Panel();
			btnApprove = new Button();
			btnDeny = new Button();
			btnReason = new Button();
			btnClose = new Button();
			pnlFilters = new Panel();
			cbxRequestType = new ComboBox();
			lblRequestType = new Label();
			cbxStatus = new ComboBox();
			lblStatus = new Label();
			pnlGrid = new Panel();
			imgList = new ImageList(components);
			toolStrip1.SuspendLayout();
			pnlButtons.SuspendLayout();
			pnlFilters.SuspendLayout();
			this.SuspendLayout();
			// toolStrip1
			toolStrip1.AutoSize = false;
			toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
			toolStrip1.ImageScalingSize = new Size(32, 32);
			toolStrip1.Items.AddRange(new ToolStripItem[] {
				toolClose,
				toolStripSeparator1,
				toolEmployeeCalendar,
				toolPublicCalendar,
				toolStripSeparator3,
				toolPrint });
			toolStrip1.Location = new Point(0, 0);
			toolStrip1.Name = "toolStrip1";
			toolStrip1.Size = new Size(784, 40);
			toolStrip1.TabIndex = 0;
			// toolClose
			toolClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
			toolClose.Image = Properties.Resources.exit;
			toolClose.ImageTransparentColor = Color.Magenta;
			toolClose.Name = "toolClose";
			toolClose.Size = new Size(36, 37);
			toolClose.Text = "Close";
			toolClose.Click += new EventHandler(toolClose_Click);
			// toolStripSeparator1
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new Size(6, 40);
			// toolEmployeeCalendar
			toolEmployeeCalendar.DisplayStyle = ToolStripItemDisplayStyle.Image;
			toolEmployeeCalendar.Image = Properties.Resources.personal_calendar;
			toolEmployeeCalendar.ImageTransparentColor = Color.Magenta;
			toolEmployeeCalendar.Name = "toolEmployeeCalendar";
			toolEmployeeCalendar.Size = new Size(36, 37);
			toolEmployeeCalendar.Text = "View Employee Calendar";
			toolEmployeeCalendar.Click += new EventHandler(toolEmployeeCalendar_Click);
			// toolPublicCalendar
			toolPublicCalendar.DisplayStyle = ToolStripItemDisplayStyle.Image;
			toolPublicCalendar.Image = Properties.Resources.public_calendar;
			toolPublicCalendar.ImageTransparentColor = Color.Magenta;
			toolPublicCalendar.Name = "toolPublicCalendar";
			toolPublicCalendar.Size = new Size(36, 37);
			toolPublicCalendar.Text = "View Public Calendar";
			toolPublicCalendar.Click += new EventHandler(toolPublicCalendar_Click);
			// toolStripSeparator3
			toolStripSeparator3.Name = "toolStripSeparator3";
			toolStripSeparator3.Size = new Size(6, 40);
			// toolPrint
			toolPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
			toolPrint.Image = Properties.Resources.print;
			toolPrint.ImageTransparentColor = Color.Magenta;
			toolPrint.Name = "toolPrint";
			toolPrint.Size = new Size(36, 37);
			toolPrint.Text = "Print";
			toolPrint.Click += new EventHandler(toolPrint_Click);
			// pnlButtons
			pnlButtons.Controls.Add(btnApprove);
			pnlButtons.Controls.Add(btnDeny);
			pnlButtons.Controls.Add(btnReason);
			pnlButtons.Controls.Add(btnClose);
			pnlButtons.Dock = DockStyle.Bottom;
			pnlButtons.Location = new Point(0, 517);
			pnlButtons.Name = "pnlButtons";
			pnlButtons.Size = new Size(784, 47);
			pnlButtons.TabIndex = 1;
			// btnApprove
			btnApprove.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnApprove.Location = new Point(433, 12);
			btnApprove.Name = "btnApprove";
			btnApprove.Size = new Size(75, 23);
			btnApprove.TabIndex = 3;
			btnApprove.Text = "Approve";
			btnApprove.UseVisualStyleBackColor = true;
			btnApprove.Click += new EventHandler(btnApprove_Click);
			// btnDeny
			btnDeny.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnDeny.Location = new Point(514, 12);
			btnDeny.Name = "btnDeny";
			btnDeny.Size = new Size(75, 23);
			btnDeny.TabIndex = 2;
			btnDeny.Text = "Deny";
			btnDeny.UseVisualStyleBackColor = true;
			btnDeny.Click += new EventHandler(btnDeny_Click);
			// btnReason
			btnReason.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnReason.Location = new Point(595, 12);
			btnReason.Name = "btnReason";
			btnReason.Size = new Size(96, 23);
			btnReason.TabIndex = 1;
			btnReason.Text = "View Reason";
			btnReason.UseVisualStyleBackColor = true;
			btnReason.Click += new EventHandler(btnReason_Click);
			// btnClose
			btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnClose.DialogResult = DialogResult.Cancel;
			btnClose.Location = new Point(697, 12);
			btnClose.Name = "btnClose";
			btnClose.Size = new Size(75, 23);
			btnClose.TabIndex = 0;
			btnClose.Text = "Close";
			btnClose.UseVisualStyleBackColor = true;
			// pnlFilters
			pnlFilters.Controls.Add(cbxRequestType);
			pnlFilters.Controls.Add(lblRequestType);
			pnlFilters.Controls.Add(cbxStatus);
			pnlFilters.Controls.Add(lblStatus);
			pnlFilters.Dock = DockStyle.Top;
			pnlFilters.Location = new Point(0, 40);
			pnlFilters.Name = "pnlFilters";
			pnlFilters.Size = new Size(784, 60);
			pnlFilters.TabIndex = 2;
			// cbxRequestType
			cbxRequestType.DropDownStyle = ComboBoxStyle.DropDownList;
			cbxRequestType.FormattingEnabled = true;
			cbxRequestType.Location = new Point(329, 21);
			cbxRequestType.Name = "cbxRequestType";
			cbxRequestType.Size = new Size(260, 21);
			cbxRequestType.TabIndex = 3;
			cbxRequestType.SelectionChangeCommitted += new EventHandler(cbxRequestType_SelectionChangeCommitted);
			// lblRequestType
			lblRequestType.AutoSize = true;
			lblRequestType.Location = new Point(245, 24);
			lblRequestType.Name = "lblRequestType";
			lblRequestType.Size = new Size(77, 13);
			lblRequestType.TabIndex = 2;
			lblRequestType.Text = "Request Type:";
			// cbxStatus
			cbxStatus.DropDownStyle = ComboBoxStyle.DropDownList;
			cbxStatus.FormattingEnabled = true;
			cbxStatus.Location = new Point(70, 21);
			cbxStatus.Name = "cbxStatus";
			cbxStatus.Size = new Size(153, 21);
			cbxStatus.TabIndex = 1;
			cbxStatus.SelectionChangeCommitted += new EventHandler(cbxStatus_SelectionChangeCommitted);
			// lblStatus
			lblStatus.AutoSize = true;
			lblStatus.Location = new Point(22, 24);
			lblStatus.Name = "lblStatus";
			lblStatus.Size = new Size(40, 13);
			lblStatus.TabIndex = 0;
			lblStatus.Text = "Status:";
			// pnlGrid
			pnlGrid.Dock = DockStyle.Fill;
			pnlGrid.Location = new Point(0, 100);
			pnlGrid.Name = "pnlGrid";
			pnlGrid.Size = new Size(784, 417);
			pnlGrid.TabIndex = 3;
			// imgList
			imgList.ImageStream = (ImageListStreamer)resources.GetObject("imgList.ImageStream");
			imgList.TransparentColor = Color.Transparent;
			imgList.Images.SetKeyName(0, "Error.png");
			imgList.Images.SetKeyName(1, "ErrorDisable.png");
			imgList.Images.SetKeyName(2, "FlagRed.png");
			imgList.Images.SetKeyName(3, "Ok3D.png");
			// LeaveRequestListView
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = btnClose;
			this.ClientSize = new Size(784, 564);
			this.Controls.Add(pnlGrid);
			this.Controls.Add(pnlFilters);
			this.Controls.Add(pnlButtons);
			this.Controls.Add(toolStrip1);
			this.Name = "LeaveRequestListView";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Leave Request List";
			this.FormClosing += new FormClosingEventHandler(LeaveRequestListView_FormClosing);
			toolStrip1.ResumeLayout(false);
			toolStrip1.PerformLayout();
			pnlButtons.ResumeLayout(false);
			pnlFilters.ResumeLayout(false);
			pnlFilters.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

	}
}

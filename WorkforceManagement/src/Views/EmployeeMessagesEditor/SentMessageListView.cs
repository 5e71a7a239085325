/*
 * Shows a dialog that lists one user's sent or draft employee messages in a tree grid grouped
 * under relative-date headers such as Today, Last Week or Older, with a second grid below for the
 * selected message's recipients. The presenter attached through AttachPresenter pushes messages in
 * with AddMessage between BeginUpdate and EndUpdate, and it decides each row's visibility through
 * IsVisible. Toolbar clicks and the user combo box re-run Filter, which hides message rows first
 * and then hides any date header with no visible rows under it. Selecting a row asks the presenter
 * for recipients, which come back through SetRecipientList. Window size and state are read from
 * the registry on construction and written back on closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.Win32;
using C1.Win.C1FlexGrid;
using RENDALOR.Configuration;
using Workforce.LorlaTor.Core;
using Workforce.Views.Interfaces;
using Workforce.Views.Presenters;
using WorkforceManagement.Core;
using WorkforceManagement.Reports.Core;

namespace WorkforceManagement.Views.EmployeeMessagesEditor
{
  public partial class SentMessageListView : Form, ISentMessageListView
  {
    /// <summary>
    /// Null until AttachPresenter runs; AddMessage, row filtering and most toolbar handlers call it
    /// without a check, so a presenter must be attached before messages are added or filtered.
    /// </summary>
    private SentMessageListPresenter m_presenter;
    private C1FlexGrid grid;
    private C1FlexGrid recipientGrid;
    private static readonly int MessageDateColumn = 0;
    private static readonly int SubjectColumn = 1;
    private static readonly int MessageTypeColumn = 2;
    private static readonly int ImportanceColumn = 3;
    private static readonly int ReadStatusColumn = 4;
    /// <summary>
    /// Tracks which date headers have already been inserted since the last ClearNodeFlags, so each
    /// header text appears only once in the grid.
    /// </summary>
    private bool[] nodeFlags;
    private IConfiguration formSettings;

    public SentMessageListView()
    {
      Font = FontHelper.Default;
      InitializeComponent();
      Icon = IconHandler.ExtractSmallIconFromLibrary(Application.ExecutablePath);

      // The same three keys are written back in the FormClosing handler, so the next opening
      // restores the last size and window state, or 800 by 600 and Normal on first use.
      formSettings = new RegistryConfiguration(Registry.CurrentUser, RegistryDefault.DefaultViewStorage("SentMessageListView"));
      Width = formSettings.GetInt("Width", 800);
      Height = formSettings.GetInt("Height", 600);
      WindowState = (FormWindowState)formSettings.GetInt("WindowState", (int)FormWindowState.Normal);

      // One flag per bucket name in GenerateNodeText, indices 0 to 19.
      nodeFlags = new bool[20];
      // The constructor runs this so that the first batch of messages can create headers.
      ClearNodeFlags();

      grid = new C1FlexGrid();
      grid.Parent = splitContainer1.Panel1;
      grid.Dock = DockStyle.Fill;
      grid.SelectionMode = SelectionModeEnum.Row;
      grid.FocusRect = FocusRectEnum.None;
      grid.AllowEditing = false;
      grid.AllowSorting = AllowSortingEnum.None;
      grid.AllowDragging = AllowDraggingEnum.None;
      grid.BackColor = Color.White;
      grid.MouseDoubleClick += new MouseEventHandler(grid_MouseDoubleClick);
      grid.RowColChange += new EventHandler(grid_RowColChange);
      // Filtering is re-applied after a header collapses so that message and header visibility are
      // recomputed.
      grid.AfterCollapse += new RowColEventHandler(grid_AfterCollapse);

      recipientGrid = new C1FlexGrid();
      recipientGrid.Parent = splitContainer1.Panel2;
      recipientGrid.FocusRect = FocusRectEnum.None;
      recipientGrid.Dock = DockStyle.Fill;
      recipientGrid.SelectionMode = SelectionModeEnum.Row;
      recipientGrid.AllowEditing = false;
      recipientGrid.AllowSorting = AllowSortingEnum.SingleColumn;
      recipientGrid.AllowDragging = AllowDraggingEnum.None;
      recipientGrid.BackColor = Color.White;

      SetupGrid();
      SetupRecipientGrid();
    }

    private void grid_AfterCollapse(object sender, RowColEventArgs e)
    {
      Filter();
    }

    /// <summary>
    /// The header row and date header rows carry no message, so selecting them clears the recipient
    /// grid back to just its column titles.
    /// </summary>
    private void grid_RowColChange(object sender, EventArgs e)
    {
      EmployeeMessage message = SelectedMessage();
      if (message != null)
      {
        m_presenter.SelectMessage(message);
      }
      else
      {
        recipientGrid.Clear();
        SetupRecipientGrid();
      }
    }

    public void SetRecipientList(IEnumerable<EmployeeMessageRecipient> recipients)
    {
      // Resets the grid first, so each call replaces the previous recipient list instead of
      // appending to it.
      SetupRecipientGrid();
      foreach (EmployeeMessageRecipient recipient in recipients)
      {
        recipientGrid.AddItem(new string[] { 
          recipient.Description, 
          recipient.Status.ToString(),
          recipient.IgnoredCount.ToString()});
      }
    }

    public void DisplayWarning(string text, string caption)
    {
      MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }

    public bool IsAddEnabled
    {
      get { return toolNewMessage.Visible; }
      set { toolNewMessage.Visible = value; }
    }

    public bool IsEditEnabled
    {
      get { return toolEdit.Visible; }
      set { toolEdit.Visible = value; }
    }

    public bool IsRetractEnabled
    {
      get { return toolRetract.Visible; }
      set { toolRetract.Visible = value; }
    }

    /// <summary>
    /// Returns true only when the dialog ends with OK, which the Escape key sets; the Close button
    /// sets Cancel and so yields false.
    /// </summary>
    public bool Display()
    {
      return ShowDialog() == DialogResult.OK;
    }

    public bool Administrator { get; set; }

    /// <summary>
    /// The Sent and Drafts buttons act as a pair of exclusive toggles, and the edit button's
    /// caption follows the mode because toolEdit_Click forwards in the sent view and edits in the
    /// drafts view.
    /// </summary>
    public bool IsDisplayingSentMessages
    {
      get { return toolSent.Checked; }
      set
      {
        toolSent.Checked = value;
        toolDrafts.Checked = !value;

        if (value == true) toolEdit.Text = "Forward Message";
        else toolEdit.Text = "Edit Message";
      }
    }

    public bool IsUserSelectionVisible
    {
      get { return lblSecUser.Visible; }
      set { lblSecUser.Visible = value; cmbSecUser.Visible = value; }
    }

    /// <summary>
    /// Combo items are KeyValuePair entries keyed by user name; the getter returns null when
    /// nothing is selected.
    /// </summary>
    public SecurityUser CurrentUser
    {
      get 
      {
        if (cmbSecUser.SelectedItem != null)
        {
          return ((KeyValuePair<string, SecurityUser>)cmbSecUser.SelectedItem).Value;
        }
        return null;
      }

      // Matches by Id rather than by reference; if no item has that Id the selection is left
      // unchanged.
      set
      {
        for (int i = 0; i < cmbSecUser.Items.Count; i++)
        {
          SecurityUser user = ((KeyValuePair<string, SecurityUser>)cmbSecUser.Items[i]).Value;
          if (user.Id == value.Id)
          {
            cmbSecUser.SelectedIndex = i;
            break;
          }
        }
      }
    }

    public void AttachPresenter(SentMessageListPresenter presenter)
    {
      if (presenter == null)
      {
        throw new ArgumentNullException("presenter");
      }

      m_presenter = presenter;
    }

    public void DetachPresenter()
    {
      m_presenter = null;
    }

    public void BeginUpdate()
    {
      grid.BeginInit();
    }

    /// <summary>
    /// Moves the selection to the fixed title row, which SelectedMessage treats as no message, and
    /// starts every date header collapsed.
    /// </summary>
    public void EndUpdate()
    {
      grid.EndInit();
      grid.Select(0, 0);
      for (int i = 0; i < grid.Rows.Count; i++)
      {
        if (grid.Rows[i].IsNode) grid.Rows[i].Node.Collapsed = true;
      }
    }

    public void AddSecurityUser(SecurityUser user)
    {
      KeyValuePair<string, SecurityUser> kvp = new KeyValuePair<string, SecurityUser>(user.UserName, user);
      cmbSecUser.Items.Add(kvp);
      cmbSecUser.DisplayMember = "Key";
      cmbSecUser.ValueMember = "Value";
    }

    public void AddMessage(EmployeeMessage message)
    {
      // A header row is added before the message only when its date falls into a bucket not yet
      // seen, so messages sharing a bucket must be added consecutively, or a later one ends up
      // under whatever header precedes it.
      InsertNode(message.MessageDate);

      Row row = grid.AddItem(new object[] {
        message.MessageDate,
        message.Subject,
        message.MessageType,
        message.Importance,
        message.SentStatus });
      row.UserData = message;
      // The presenter decides initial visibility, for example by the selected user or by the sent
      // and drafts mode.
      row.Visible = m_presenter.IsVisible(message);
      if (message.SentStatus == EmployeeMessageSentStatus.Retracted)
      {
        // Retracted messages are shown struck through, using the style built in SetupGrid.
        row.Style = grid.Styles["Retracted"];
      }
      else
      {
        row.Style = grid.Styles["Normal"];
      }
    }

    /// <summary>
    /// Order matters: header visibility is derived from the visibility of the message rows below
    /// it, so rows must be filtered before FilterNodes runs.
    /// </summary>
    public void Filter()
    {
      grid.FilterRowUserData(new IsRowVisible(IsVisible));
      FilterNodes();
      grid.Select(0, 0);
    }

    /// <summary>
    /// Flags are cleared along with the rows, so the next load can insert every header again.
    /// </summary>
    public void ClearMessageList()
    {
      grid.Clear();
      SetupGrid();
      ClearNodeFlags();
    }

    #region Private Methods
    private void ClearNodeFlags()
    {
      for (int i = 0; i < nodeFlags.Length; i++) nodeFlags[i] = false;
    }

    /// <summary>
    /// Header rows hold null UserData, so the presenter also receives null for them; FilterNodes
    /// then overrides header visibility anyway.
    /// </summary>
    private bool IsVisible(Row row)
    {
      EmployeeMessage message = row.UserData as EmployeeMessage;
      return m_presenter.IsVisible(message);
    }

    private void SetupRecipientGrid()
    {
      recipientGrid.Clear(ClearFlags.All);
      recipientGrid.Rows.Count = 0;
      recipientGrid.Cols.Count = 0;
      recipientGrid.Cols.Count = 3;

      recipientGrid.AddItem(new object[] { "Recipient", "Status", "Ignored Count" });
      recipientGrid.Rows.Fixed = 1;
      recipientGrid.Cols.Fixed = 0;

      recipientGrid.Cols[0].Width = 300;
      recipientGrid.Cols[1].Width = 65;
      recipientGrid.Cols[2].Width = 85;

      recipientGrid.ExtendLastCol = true;
    }

    private void SetupGrid()
    {
      // Clearing both counts before setting five columns discards any earlier columns and rows,
      // making this safe to call again from ClearMessageList.
      grid.Rows.Count = 0;
      grid.AutoResize = false;
      grid.Cols.Count = 0;
      grid.Cols.Count = 5;

      grid.AddItem(new object[] {
          "Message Date",
          "Subject",
          "Message Type",
          "Importance",
          "Status"});
      grid.Rows.Fixed = 1;
      grid.Cols.Fixed = 0;

      // Resize so columns fit comfortably
      grid.Cols[MessageDateColumn].Width = 200;
      grid.Cols[SubjectColumn].Width = 200;
      grid.Cols[MessageTypeColumn].Width = 130;
      grid.Cols[ImportanceColumn].Width = 75;
      grid.Cols[ReadStatusColumn].Width = 65;

      CellStyle normal = grid.Styles.Add("Normal");

      CellStyle retracted = grid.Styles.Add("Retracted");
      Font retractedFont = new Font(grid.Font, FontStyle.Strikeout);
      retracted.Font = retractedFont;

      CellStyle node = grid.Styles.Add("Node");
      Font nodeFont = new Font(grid.Font, FontStyle.Bold);
      node.Font = nodeFont;
      node.BackColor = Color.Silver;

      // Tree lines and header text are drawn in the date column, the first column.
      grid.Tree.Column = MessageDateColumn;
    }

    private EmployeeMessage SelectedMessage()
    {
    	return SelectedMessage(grid.RowSel);
    }

    private EmployeeMessage SelectedMessage(int row)
    {
      // Rows below Rows.Fixed, that is the title row, yield null, as do header rows whose UserData
      // is null.
      if (row >= grid.Rows.Fixed)
      {
      	Row selected = grid.Rows[row];
        return selected.UserData as EmployeeMessage;
      }
      return null;
    }

    private void FilterNodes()
    {
      // A header is shown only when at least one row between it and the next header, or the grid
      // end, is visible; a header followed directly by another header is hidden.
      foreach (Row row in grid.Rows)
      {
        if (row.IsNode)
        {
          bool visible = false;
          for (int i = row.Index; i < grid.Rows.Count; i++)
          {
            if (i == row.Index) continue; // skip node
            if (grid.Rows[i].IsNode) break; // end of node children
            if (grid.Rows[i].Visible)
            {
              visible = true;
              break; // at least one child visible
            }
          }
          row.Visible = visible;
        }
      }
    }

    private void InsertNode(DateTime date)
    {
      string nodeText = GenerateNodeText(date);
      if (!String.IsNullOrEmpty(nodeText))
      {
        // Insert node
        Row nodeRow = grid.AddItem(new object[] { nodeText });
        // Null UserData marks the row as a header for SelectedMessage and IsVisible.
        nodeRow.UserData = null;
        nodeRow.IsNode = true;
        nodeRow.Node.Level = 1;
        nodeRow.Style = grid.Styles["Node"];
        nodeRow.Node.Collapsed = true;
      }
    }

    /// <summary>
    /// Returns the bucket name for the date, or an empty string when that bucket already has a
    /// header, in which case InsertNode adds nothing. Checks run from coarsest to finest: year
    /// difference, then month difference, then week difference, then day difference.
    /// </summary>
    private string GenerateNodeText(DateTime date)
    {
      string node = string.Empty;

      // see if we are up to the next year
      DateTime today = DateTime.Today.Date;
      DateTime then = date.Date;
      // Example: a message dated in the year after the current one gives i = 1 and Next Year; one
      // two or more years ahead gives In The Future.
      int i = then.Year - today.Year;
      if (i > 1) // future year
      {
        if (!nodeFlags[0])
        {
          node += "In The Future";
          nodeFlags[0] = true;
        }
      }
      else if (i == 1) 
      {
        if (!nodeFlags[1])
        {
          node += "Next Year";
          nodeFlags[1] = true;
        }
      }
      else if (i < 0) // earlier year
      {
        if (!nodeFlags[2])
        {
          node += "Older";
          nodeFlags[2] = true;
        }
      }
      else 
      {
        // Within the current year, a month two or more back also lands in Older, sharing flag 2
        // with earlier years, so both share a single header.
        i = then.Month - today.Month;
        if (i > 1) // later this year
        {
          if (!nodeFlags[3])
          {
            node += "Later This Year";
            nodeFlags[3] = true;
          }
        }
        else if (i == 1)
        {
          if (!nodeFlags[4])
          {
            node += "Next Month";
            nodeFlags[4] = true;
          }
        }
        else if (i == -1)
        {
          if (!nodeFlags[5])
          {
            node += "Last Month";
            nodeFlags[5] = true;
          }
        }
        else if (i < -1)
        {
          if (!nodeFlags[2])
          {
            node += "Older";
            nodeFlags[2] = true;
          }
        }
        else
        {
          // see if we are up to the next month
          // loosly define month based on week of year
          DateTimeFormatInfo dfi = System.Globalization.DateTimeFormatInfo.CurrentInfo;
          System.Globalization.Calendar cal = dfi.Calendar;
          // Weeks start on Monday and week 1 is the week holding the first day of the year, so a
          // difference of 1 means the next Monday-started week even if it crosses into the next
          // month.
          int thisWeek = cal.GetWeekOfYear(today, CalendarWeekRule.FirstDay, DayOfWeek.Monday);
          int thenWeek = cal.GetWeekOfYear(then, CalendarWeekRule.FirstDay, DayOfWeek.Monday);
          int weekDiff = thenWeek - thisWeek;
          if (weekDiff > 1) // later this month
          {
            if (!nodeFlags[6])
            {
              node += "Later This Month";
              nodeFlags[6] = true;
            }
          }
          else if (weekDiff == 1)
          {
            if (!nodeFlags[7])
            {
              node += "Next Week";
              nodeFlags[7] = true;
            }
          }
          else if (weekDiff == -1)
          {
            if (!nodeFlags[8])
            {
              node += "Last Week";
              nodeFlags[8] = true;
            }
          }
          else if (weekDiff < -1)
          {
            // Earlier weeks of the current month, two or more weeks back, are grouped as This
            // Month.
            if (!nodeFlags[9])
            {
              node += "This Month";
              nodeFlags[9] = true;
            }
          }
          else
          {
            // see if we are up to tomorrow, today, yesterday or the days of the week
            TimeSpan diff = then - today;
            if (diff.Days == 1)
            {
              if (!nodeFlags[10])
              {
                node += "Tomorrow";
                nodeFlags[10] = true;
              }
            }
            else if (diff.Days == 0)
            {
              if (!nodeFlags[11])
              {
                node += "Today";
                nodeFlags[11] = true;
              }
            }
            else if (diff.Days == -1)
            {
              if (!nodeFlags[12])
              {
                node += "Yesterday";
                nodeFlags[12] = true;
              }
            }
            else
            {
              // Other days in the same week get the weekday name; DayOfWeek runs from Sunday as 0
              // to Saturday as 6, so a Saturday uses flag 13 + 6 = 19, the last entry.
              if (!nodeFlags[13 + (int)then.DayOfWeek])
              {
                node += then.DayOfWeek.ToString();
                nodeFlags[13 + (int)then.DayOfWeek] = true;
              }
            }
          }
        }
      }
      return node;
    }
    #endregion

    #region Event Handlers
    private void toolClose_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.Cancel;
    }

    private void toolSent_Click(object sender, EventArgs e)
    {
      // BeginUpdate and EndUpdate bracket the mode change, and finally ensures EndUpdate still
      // collapses the headers and resets the selection if filtering throws.
      BeginUpdate();
      try
      {
        IsDisplayingSentMessages = true;
        // Only administrators may pick whose sent messages to view; drafts always hide the user
        // selector.
        IsUserSelectionVisible = Administrator;
        Filter();
      }
      finally
      {
        EndUpdate();
      }
    }

    private void toolDrafts_Click(object sender, EventArgs e)
    {
      BeginUpdate();
      try
      {
        IsDisplayingSentMessages = false;
        IsUserSelectionVisible = false;
        Filter();
      }
      finally
      {
        EndUpdate();
      }
    }

    private void toolNewMessage_Click(object sender, EventArgs e)
    {
      m_presenter.NewMessage();
    }

    private void toolEdit_Click(object sender, EventArgs e)
    {
      EmployeeMessage message = SelectedMessage();
      if (message != null)
      {
        if (IsDisplayingSentMessages)
        {
          m_presenter.ForwardMessage(message);
        }
        else
        {
          m_presenter.EditMessage(message);
        }
      }
    }

    private void toolRetract_Click(object sender, EventArgs e)
    {
      EmployeeMessage message = SelectedMessage();
      if (message != null)
      {
      	// Drafts are deleted outright, while already sent messages are retracted, which later
      	// shows them struck through.
      	if (message.SentStatus == EmployeeMessageSentStatus.Draft)
      	{
      		if (MessageBox.Show("Are you sure you wish to Remove this Message?\r\nThis Action is Irreversible.", "Please confirm...",
      		                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
	      	{
	          m_presenter.DeleteMessage(message);
	      	}
      	}
      	else
      	{
	      	if (MessageBox.Show("Are you sure you wish to Retract this Message?\r\nThis Action is Irreversible.", "Please confirm...",
	      	                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
	      	{
	          m_presenter.RetractMessage(message);
	      	}
      	}
      }
    }

    /// <summary>
    /// Changing the user re-filters the loaded rows rather than reloading them, so the presenter's
    /// IsVisible must take the current user into account.
    /// </summary>
    private void cmbSecUser_SelectedIndexChanged(object sender, EventArgs e)
    {
      Filter();
    }

    private void grid_MouseDoubleClick(object sender, MouseEventArgs e)
    {
    	// Uses the row under the mouse rather than the selected row, so double-clicking a header
    	// or the title row shows nothing.
    	EmployeeMessage message = SelectedMessage(grid.MouseRow);
    	if (message != null)
    	{
      	MessageBox.Show(message.Body, message.Subject, MessageBoxButtons.OK, MessageBoxIcon.Information);
    	}
    }

    private void toolPrint_Click(object sender, EventArgs e)
    {
      EmployeeMessage message = SelectedMessage();
      if (message != null)
      {
        ReportGenerator.ExecuteEmployeeMessage(message);
      }
    }

    private void SentMessageListView_FormClosing(object sender, FormClosingEventArgs e)
    {
      formSettings.SetProperty("Height", Height);
      formSettings.SetProperty("Width", Width);
      formSettings.SetProperty("WindowState", (int)this.WindowState);
    }

    private void SentMessageListView_KeyDown(object sender, KeyEventArgs e)
    {
      // Escape closes the dialog with OK, unlike the Close button, so Display returns true for it.
      if (e.KeyCode == Keys.Escape)
        DialogResult = DialogResult.OK;
    }
    #endregion
  }
}

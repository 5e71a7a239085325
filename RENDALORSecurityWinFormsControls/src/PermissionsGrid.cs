/*
 * Shows a permission dictionary as a grid of check boxes and passes each change on to a
 * SecurityManager built from a caller's access key. SetPermissionGroups must run first. It creates
 * the token and manager, then adds a merged header row for each group and one row for each
 * permission item. The group or item is stored in the row's UserData. BeforeEdit blocks edits to
 * grey cells, and AfterEdit maps the edited cell to a security bit, calls SetAccess, then redraws
 * the affected rows from HasAccessTo.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace RENDALOR.Security.WinForms.Controls 
{
	public class PermissionsGrid : UserControl
	{
		static readonly Color ColourReadOnly = ColorTranslator.FromHtml("#E0E0E0");

		/// <summary>
		/// Column indexes match the captions added in SetupGrid; column 0 holds the descriptions.
		/// </summary>
		const int AddColumn = 1;
		const int EditColumn = 2;
		const int ViewColumn = 3;
		const int DeleteColumn = 4;
		const int ExecuteColumn = 5;
		const int AllColumn = 6;

		C1.Win.C1FlexGrid.C1FlexGrid grid;
		/// <summary>
		/// Both grey styles look the same, so they are told apart by name: readonly marks a flag
		/// the item lacks, and ignore marks cells covered by a ticked group All.
		/// </summary>
		CellStyle readOnlyCellStyle;
		CellStyle editCellStyle;
		CellStyle headerCellStyle;
		CellStyle ignoreStyle;

		SecurityManager secManager;
		UserToken m_token;

		private System.ComponentModel.IContainer components = null;

		public PermissionsGrid()
		{
			InitializeComponent();

			grid = new C1.Win.C1FlexGrid.C1FlexGrid();
			grid.Parent = this;
			grid.Dock = DockStyle.Fill;
			grid.AllowEditing = true;
			grid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
			grid.SelectionMode = SelectionModeEnum.Cell;
			grid.AllowSorting = AllowSortingEnum.None;
			grid.AllowAddNew = false;

			grid.BeforeEdit += new RowColEventHandler(grid_BeforeEdit);
			grid.AfterEdit += new RowColEventHandler(grid_AfterEdit);

			readOnlyCellStyle = grid.Styles.Add("readonlyStyle");
			readOnlyCellStyle.BackColor = ColourReadOnly;

			ignoreStyle = grid.Styles.Add("ignoreStyle");
			ignoreStyle.BackColor = ColourReadOnly;

			editCellStyle = grid.Styles.Add("editStyle");

			headerCellStyle = grid.Styles.Add("headerStyle");
			headerCellStyle.Font = new Font(headerCellStyle.Font, FontStyle.Bold);

			SetupGrid();
		}

		public bool IsEditEnabled
		{
			get
			{
				return grid.AllowEditing;
			}
			set
			{
				grid.AllowEditing = value;
			}
		}

		/// <summary>
		/// This is an exact type match, so only rows whose UserData is a PermissionGroup itself end
		/// the scan in SetGroupAll.
		/// </summary>
		private bool IsPermissionGroup(int row)
		{
			return (grid.Rows[row].UserData != null && grid.Rows[row].UserData.GetType() == typeof(PermissionGroup));
		}

		private PermissionGroup GetPermissionGroup(int row)
		{
			return grid.Rows[row].UserData as PermissionGroup;
		}

		private PermissionItem GetPermissionItem(int row)
		{
			return grid.Rows[row].UserData as PermissionItem;
		}

		/// <summary>
		/// Walks down from startRow until the next group row or the end of the grid, restyling
		/// every cell from column 1 onward in each item row.
		/// </summary>
		private void SetGroupAll(int startRow, CellStyle newStyle, bool isSelecting)
		{
			for (int r = startRow; r < grid.Rows.Count; r++)
			{
				if (IsPermissionGroup(r))
					break;

				for (int c = AddColumn; c < grid.Cols.Count; c++)
				{
					CellStyle cellStyle = grid.GetCellStyle(r, c);
					// Read-only cells are skipped so flags an item lacks stay grey and are never
					// ticked.
					if (cellStyle == null || cellStyle.Name != readOnlyCellStyle.Name)
					{						
						grid.SetCellStyle(r, c, newStyle);					
						if (isSelecting)
							grid.SetCellCheck(r, c, CheckEnum.Checked);
					}

				}

				// On clearing, the checks are reread from the security manager rather than all
				// unticked, so item bits granted on their own stay ticked.
				if (!isSelecting)
				{
					PermissionItem item = grid.Rows[r].UserData as PermissionItem;
					if (item != null)
					{
						SetupRows(r, item, isSelecting);
					}
				}
			}
		}

		/// <summary>
		/// Returns the SecurityBit of the item's entry for a flag column, or 0 when the column is
		/// All or unknown, or when the item has no entry for that flag; AfterEdit treats 0 as
		/// nothing to change.
		/// </summary>
		private int GetFlag(PermissionItem item, int column)
		{
			PermissionItemEntry e = null;

			switch (column)
			{
				case AddColumn:
					e = item.Entries.FirstOrDefault(o => o.Flag == PermissionFlag.Add);
					break;

				case EditColumn:
					e = item.Entries.FirstOrDefault(o => o.Flag == PermissionFlag.Edit);
					break;

				case ViewColumn:
					e = item.Entries.FirstOrDefault(o => o.Flag == PermissionFlag.View);
					break;

				case DeleteColumn:
					e = item.Entries.FirstOrDefault(o => o.Flag == PermissionFlag.Delete);
					break;

				case ExecuteColumn:
					e = item.Entries.FirstOrDefault(o => o.Flag == PermissionFlag.Execute);
					break;
			}

			if (e != null)
			{
				return e.SecurityBit;
			}
			return 0;
		}

		void grid_AfterEdit(object sender, RowColEventArgs e)
		{
			// Row 0 is the caption row and column 0 the description, so neither holds a check box.
			if (e.Row > 0 && e.Col > 0)
			{
				if (grid.Rows[e.Row].UserData != null)
				{
					PermissionGroup group = GetPermissionGroup(e.Row);
					if (group != null)
					{
						// Ticking a group's All cell grants its bit, then greys and ticks every
						// editable cell below it up to the next group; unticking revokes the bit
						// and restores the editable style.
						if (grid.GetCellCheck(e.Row, e.Col) == CheckEnum.Checked)
						{
							secManager.SetAccess(group.AllSecurityBit, true);
							SetGroupAll(e.Row + 1, ignoreStyle, true);
						}
						else
						{
							secManager.SetAccess(group.AllSecurityBit, false);
							SetGroupAll(e.Row + 1, editCellStyle, false);
						}
					}
					else
					{
						PermissionItem item = GetPermissionItem(e.Row);
						if( item != null)
						{
							int flag = 0;
							if (e.Col == AllColumn)
							{
								flag = item.AllSecurityBit;
							}
							else
							{
								flag = GetFlag( item, e.Col);
							}

							if (flag != 0)
							{

								secManager.SetAccess(flag, grid.GetCellCheck(e.Row, e.Col) == CheckEnum.Checked);
								// The whole row is redrawn from HasAccessTo, so every cell shows
								// the manager's state after SetAccess, not only the edited one.
								SetupRows(e.Row, item, false);
							}
						}
					}
				}
			}
		}

		void grid_BeforeEdit(object sender, RowColEventArgs e)
		{
			if (e.Row > 0 && e.Col > 0)
			{
				CellStyle cellStyle = grid.GetCellStyle(e.Row, e.Col);
				if (cellStyle != null)
				{
					// Cancels edits to cells greyed either as not applicable or as covered by the
					// group's All tick.
					if (cellStyle.Name == readOnlyCellStyle.Name || cellStyle.Name == ignoreStyle.Name)
						e.Cancel = true;

				}
			}
		}

		private void SetupGrid()
		{
			// Counts are zeroed first, so a repeat call discards any existing rows and columns.
			grid.Cols.Count = 0;
			grid.Rows.Count = 0;

			grid.Cols.Count = 7;
			// AddItem puts the captions in row 0, which the fixed row count below then freezes as
			// the header.
			grid.AddItem(new object[] { "Description", "Add", "Edit", "View", "Delete", "Execute", "All" });

			grid.Cols.Fixed = 1;
			grid.Rows.Fixed = 1;

			grid.Cols[0].Width = 200;

			// Centres the check-box images in every column.
			for (int r = 0; r < grid.Cols.Count; r++)
			{
				grid.Cols[r].ImageAlign = ImageAlignEnum.CenterCenter;
			}
		}

		/// <summary>
		/// m_token is set only by SetPermissionGroups, so calling this earlier throws a
		/// NullReferenceException.
		/// </summary>
		public byte[] GetAccessKey()
		{
			return m_token.AccessKey;
		}

		/// <summary>
		/// Works like SetupRow but for the All column, keyed on the item's AllSecurityBit; a zero
		/// bit means the item has no All permission and the cell is read-only.
		/// </summary>
		private void SetupAllRow(int row, int col, PermissionItem item, bool isGroupSelected)
		{
			if (item.AllSecurityBit == 0)
			{
				grid.SetCellStyle(row, col, readOnlyCellStyle);
			}
			else
			{
				if (isGroupSelected)
					grid.SetCellStyle(row, col, ignoreStyle);

				if (secManager.HasAccessTo(item.AllSecurityBit))
					grid.SetCellCheck(row, col, CheckEnum.Checked);
				else
					grid.SetCellCheck(row, col, CheckEnum.Unchecked);
			}
		}

		/// <summary>
		/// Greys the cell as read-only when the item has no entry for the flag. Otherwise it ticks
		/// the cell from HasAccessTo and also greys it as ignored when the group's All is ticked;
		/// with isGroupSelected false the existing style is kept.
		/// </summary>
		private void SetupRow(int row, int col, PermissionItem item, PermissionFlag type, bool isGroupSelected)
		{
			var entry = item.Entries.FirstOrDefault(o => o.Flag == type);
			if (entry == null)
			{
				 grid.SetCellStyle(row, col, readOnlyCellStyle);
			}
			else
			{
				if (isGroupSelected)
					grid.SetCellStyle(row, col, ignoreStyle);

				if( secManager.HasAccessTo( entry.SecurityBit) )
					grid.SetCellCheck(row, col, CheckEnum.Checked);
				else
					grid.SetCellCheck(row, col, CheckEnum.Unchecked);
			}
		}

		private void SetupRows(int row, PermissionItem item, bool isGroupSelected)
		{
			SetupRow(row, AddColumn, item, PermissionFlag.Add, isGroupSelected);
			SetupRow(row, EditColumn, item, PermissionFlag.Edit, isGroupSelected);
			SetupRow(row, ViewColumn, item, PermissionFlag.View, isGroupSelected);
			SetupRow(row, DeleteColumn, item, PermissionFlag.Delete, isGroupSelected);
			SetupRow(row, ExecuteColumn, item, PermissionFlag.Execute, isGroupSelected);
			SetupAllRow(row, AllColumn, item, isGroupSelected);
		}


		public void SetPermissionGroups(IPermissionDictionary dictionary, byte[] currentAccessKey)
		{
			m_token = new UserToken( currentAccessKey );

			secManager = new SecurityManager(dictionary);
			secManager.SetUserToken( m_token );

			foreach (var group in dictionary.Groups)
			{
				// The five empty strings fill columns 1 to 5; column 6 gets its check box below.
				Row row = grid.AddItem(group.Description, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
				row.UserData = group;
				
				// Merges column 0 through Cols.Count - 2, which is 0 to 5 with seven columns, so
				// the group name spans the row and only the All cell stays separate.
				CellRange range = grid.GetCellRange(row.Index, 0, row.Index, grid.Cols.Count - 2);
				range.Style = headerCellStyle;
				grid.MergedRanges.Add(range);

				// A group whose All bit is already granted makes its items' cells start as
				// ignored.
				bool isGroupSelected = false;
				if (secManager.HasAccessTo(group.AllSecurityBit))
				{
					isGroupSelected = true;
					grid.SetCellCheck(row.Index, AllColumn, CheckEnum.Checked);
				}
				else
				{
					grid.SetCellCheck(row.Index, AllColumn, CheckEnum.Unchecked);
				}

				foreach (var item in group.Permissions)
				{
					Row childRow = grid.AddItem(item.Description, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
					childRow.UserData = item;

					SetupRows(childRow.Index, item, isGroupSelected);
				}
			}				
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// PermissionsGrid
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "PermissionsGrid";
			this.Size = new System.Drawing.Size(565, 327);
			this.ResumeLayout(false);

		}

	}
}

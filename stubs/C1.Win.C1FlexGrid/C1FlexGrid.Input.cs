// Stand-in for ComponentOne's C1FlexGrid: mouse, keyboard and cell editing. A click on a check
// box ticks it, a double click, F2 or typing opens the cell's editor (a text box, the combo box
// for a ComboList, or the column's own Editor control); Enter or leaving commits, Escape cancels.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
	public partial class C1FlexGrid
	{
		readonly TextBox textEditor = new TextBox { Visible = false, BorderStyle = System.Windows.Forms.BorderStyle.None };
		readonly ComboBox comboEditor = new ComboBox { Visible = false };
		readonly MaskedTextBox maskEditor = new MaskedTextBox { Visible = false, BorderStyle = System.Windows.Forms.BorderStyle.None };
		readonly HashSet<Control> hookedEditors = new HashSet<Control>();
		Control activeEditor;
		int editRow, editCol, resizeCol = -1, mouseRow = -1, mouseCol = -1;
		string searchText = string.Empty;
		DateTime lastSearch;

		public event RowColEventHandler BeforeEdit;
		public event RowColEventHandler StartEdit;
		public event RowColEventHandler SetupEditor;
		public event RowColEventHandler AfterEdit;
		public event RowColEventHandler CellButtonClick;
		public event RowColEventHandler ComboCloseUp;
		public event RowColEventHandler MouseEnterCell;
		public event RowColEventHandler BeforeResizeColumn;
		public event RowColEventHandler AfterResizeColumn;
		public event RowColEventHandler AfterCollapse;

		/// <summary>The control editing the current cell, or null.</summary>
		public Control Editor { get { return activeEditor; } }

		/// <summary>The grid's own combo box editor, which keeps its items and choice after an edit.</summary>
		public ComboBox ComboBoxEditor { get { return comboEditor; } }

		public int MouseRow { get { return mouseRow; } }
		public int MouseCol { get { return mouseCol; } }

		void InitInput()
		{
			Controls.Add(vbar);
			Controls.Add(hbar);
			vbar.Scroll += OnScrollBar;
			hbar.Scroll += OnScrollBar;
			comboEditor.DropDownClosed += (s, e) => { if (ComboCloseUp != null) ComboCloseUp(this, new RowColEventArgs(editRow, editCol)); };
		}

		void OnScrollBar(object sender, ScrollEventArgs e)
		{
			if ((ScrollOptions & ScrollFlags.DelayedScroll) != 0 && e.Type == ScrollEventType.ThumbTrack)
				return;
			EndEdit(false, false);
			Invalidate();
		}

		internal void OnAfterCollapse(int row)
		{
			if (AfterCollapse != null)
				AfterCollapse(this, new RowColEventArgs(row, Tree.Column));
		}

		bool CanEdit(int r, int c)
		{
			return AllowEditing && Enabled && r >= Rows.Fixed && c >= Cols.Fixed && r < Rows.Count && c < Cols.Count && Cols[c].AllowEditing;
		}

		public bool StartEditing()
		{
			return StartEditing(cursorRow, cursorCol);
		}

		/// <summary>
		/// Edits a cell (the first cell of a merged range): BeforeEdit may cancel; a check box is
		/// toggled at once and AfterEdit raised; otherwise StartEdit may cancel, then the editor
		/// opens and SetupEditor is raised.
		/// </summary>
		public bool StartEditing(int row, int col)
		{
			EndEdit(false, false);
			int m = MergedIndex(row, col);
			if (m >= 0)
			{
				row = MergedRanges[m].TopRow;
				col = MergedRanges[m].LeftCol;
			}
			if (!CanEdit(row, col))
				return false;
			if (row != cursorRow || col != cursorCol)
				Select(row, col);
			RowColEventArgs e = new RowColEventArgs(row, col);
			if (BeforeEdit != null)
				BeforeEdit(this, e);
			if (e.Cancel)
				return false;
			CheckEnum check = GetCellCheck(row, col);
			if (check != CheckEnum.None)
			{
				SetCellCheck(row, col, check == CheckEnum.Checked ? CheckEnum.Unchecked : CheckEnum.Checked);
				if (AfterEdit != null)
					AfterEdit(this, new RowColEventArgs(row, col));
				return true;
			}
			if (StartEdit != null)
				StartEdit(this, e);
			if (e.Cancel)
				return false;
			string list = EditComboList(row, col);
			string text = GetDataDisplay(row, col);
			Control editor = Cols[col].Editor ?? (!string.IsNullOrEmpty(list) && list != "..." ? comboEditor
				: string.IsNullOrEmpty(EditMask) ? (Control)textEditor : maskEditor);
			maskEditor.Mask = EditMask;
			if (editor == comboEditor)
			{
				string[] items = list.TrimStart('|').Split('|');
				comboEditor.DropDownStyle = list.StartsWith("|") ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
				comboEditor.Items.Clear();
				comboEditor.Items.AddRange(items);
				comboEditor.SelectedIndex = Array.IndexOf(items, text);
				if (comboEditor.DropDownStyle == ComboBoxStyle.DropDown)
					comboEditor.Text = text;
			}
			else
			{
				try { editor.Text = text; }
				catch (FormatException) { }
			}
			editRow = row; editCol = col;
			activeEditor = editor;
			if (editor.Parent != this)
				editor.Parent = this;
			editor.Bounds = Rectangle.Intersect(DisplayRect(row, col), DataArea);
			if (HasButton(row, col))
				editor.Width -= ButtonRect(editor.Bounds).Width;
			editor.Visible = true;
			editor.BringToFront();
			if (hookedEditors.Add(editor))
			{
				editor.KeyDown += Editor_KeyDown;
				editor.Leave += (s, a) => { if (activeEditor == s) EndEdit(false, false); };
			}
			if (SetupEditor != null)
				SetupEditor(this, new RowColEventArgs(row, col));
			editor.Focus();
			if (editor is TextBoxBase)
				((TextBoxBase)editor).SelectAll();
			return true;
		}

		string EditComboList(int r, int c)
		{
			return string.IsNullOrEmpty(ComboList) ? CellComboList(r, c) : ComboList;
		}

		/// <summary>Closes the editor, storing its text in the cell and raising AfterEdit unless cancelled.</summary>
		void EndEdit(bool cancel, bool refocus)
		{
			Control editor = activeEditor;
			if (editor == null)
				return;
			activeEditor = null;
			if (!cancel)
			{
				object value = editor == comboEditor && comboEditor.DropDownStyle == ComboBoxStyle.DropDownList ? comboEditor.SelectedItem : editor.Text;
				// The editor's value is stored without any ValidateEdit event, unlike C1FlexGrid,
				// which raises ValidateEdit first so a handler can reject the value before it
				// reaches the cell.
				SetData(editRow, editCol, value);
			}
			editor.Visible = false;
			if (refocus)
				Focus();
			if (!cancel && AfterEdit != null)
				AfterEdit(this, new RowColEventArgs(editRow, editCol));
			Invalidate();
		}

		void Editor_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.Enter)
			{
				EndEdit(e.KeyCode == Keys.Escape, true);
				e.Handled = e.SuppressKeyPress = true;
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			EndEdit(false, false);
			Focus();
			int r, c;
			if (e.Button != MouseButtons.Left || !HitTest(e.Location, out r, out c))
				return;
			if (r < Rows.Fixed)
			{
				int border = ColumnBorderAt(e.X);
				if (border >= 0 && AllowResizing == AllowResizingEnum.Columns)
				{
					RowColEventArgs a = new RowColEventArgs(-1, border);
					if (BeforeResizeColumn != null)
						BeforeResizeColumn(this, a);
					resizeCol = a.Cancel ? -1 : border;
				}
				else if (AllowSorting != AllowSortingEnum.None && c >= Cols.Fixed)
					Sort(SortColumn == Cols[c] && Cols[c].Sort == SortFlags.Ascending ? SortFlags.Descending : SortFlags.Ascending, c);
				return;
			}
			c = Math.Max(c, Math.Min(Cols.Fixed, Cols.Count - 1));
			Row row = Rows[r];
			if (row.IsNode && c == Tree.Column && e.X < CellRect(r, c).Left + Tree.Indent * (row.Node.Level + 1))
			{
				row.Node.Collapsed = !row.Node.Collapsed;
				return;
			}
			if (SelectionMode == SelectionModeEnum.ListBox && (ModifierKeys & Keys.Control) != 0)
				row.selected = !row.selected;
			if ((ModifierKeys & Keys.Shift) != 0)
				Select(cursorRow, cursorCol, r, c);
			else
				Select(r, c);
			if (HasButton(r, c) && ButtonRect(CellRect(r, c)).Contains(e.Location))
			{
				if (CellButtonClick != null)
					CellButtonClick(this, new RowColEventArgs(r, c));
			}
			else if (GetCellCheck(r, c) != CheckEnum.None)
				StartEditing(r, c);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (resizeCol >= 0)
			{
				Cols[resizeCol].Width = Math.Max(0, e.X - ColLeft(resizeCol));
				return;
			}
			int r, c;
			HitTest(e.Location, out r, out c);
			Cursor = r >= 0 && r < Rows.Fixed && AllowResizing == AllowResizingEnum.Columns && ColumnBorderAt(e.X) >= 0 ? Cursors.VSplit : Cursors.Default;
			if (r != mouseRow || c != mouseCol)
			{
				mouseRow = r; mouseCol = c;
				if (r >= 0 && MouseEnterCell != null)
					MouseEnterCell(this, new RowColEventArgs(r, c));
			}
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			mouseRow = mouseCol = -1;
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (resizeCol >= 0 && AfterResizeColumn != null)
				AfterResizeColumn(this, new RowColEventArgs(-1, resizeCol));
			resizeCol = -1;
		}

		int ColumnBorderAt(int x)
		{
			for (int c = 0; c < Cols.Count; c++)
				if (ColWidth(c) > 0 && Math.Abs(ColLeft(c) + ColWidth(c) - x) <= 3)
					return c;
			return -1;
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			int r, c;
			if (activeEditor != null || !HitTest(e.Location, out r, out c) || GetCellCheck(r, c) != CheckEnum.None || !CanEdit(r, c))
				return;
			string list = EditComboList(r, c);
			if ((EditOptions & EditFlags.CycleOnDoubleClick) != 0 && !string.IsNullOrEmpty(list) && list != "...")
			{
				RowColEventArgs a = new RowColEventArgs(r, c);
				if (BeforeEdit != null)
					BeforeEdit(this, a);
				if (a.Cancel)
					return;
				string[] items = list.TrimStart('|').Split('|');
				SetData(r, c, items[(Array.IndexOf(items, GetDataDisplay(r, c)) + 1) % items.Length]);
				if (AfterEdit != null)
					AfterEdit(this, new RowColEventArgs(r, c));
			}
			else
				StartEditing(r, c);
		}

		/// <summary>The cell editor takes Enter before the form's accept button does.</summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (activeEditor == null || keyData != Keys.Enter)
				return base.ProcessDialogKey(keyData);
			EndEdit(false, true);
			return true;
		}

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right:
				case Keys.PageUp: case Keys.PageDown: case Keys.Home: case Keys.End:
					return true;
				case Keys.Enter:
					return KeyActionEnter != KeyActionEnum.None;
				case Keys.Tab:
					return KeyActionTab != KeyActionEnum.None && (keyData & (Keys.Control | Keys.Alt)) == 0;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled)
				return;
			int page = Math.Max(1, vbar.LargeChange);
			switch (e.KeyCode)
			{
				case Keys.Up: MoveCursor(-1, 0); break;
				case Keys.Down: MoveCursor(1, 0); break;
				case Keys.Left: MoveCursor(0, -1); break;
				case Keys.Right: MoveCursor(0, 1); break;
				case Keys.PageUp: MoveCursor(-page, 0); break;
				case Keys.PageDown: MoveCursor(page, 0); break;
				case Keys.Home: MoveCursor(0, -Cols.Count); break;
				case Keys.End: MoveCursor(0, Cols.Count); break;
				case Keys.F2: StartEditing(); break;
				case Keys.Space:
					if (CanEdit(cursorRow, cursorCol) && GetCellCheck(cursorRow, cursorCol) != CheckEnum.None)
						StartEditing();
					break;
				case Keys.Enter: KeyAction(KeyActionEnter, false); break;
				case Keys.Tab: KeyAction(KeyActionTab, e.Shift); break;
				default: return;
			}
			e.Handled = true;
		}

		void KeyAction(KeyActionEnum action, bool back)
		{
			// Only MoveAcross moves the cursor in this stub; any other action, such as MoveDown,
			// does nothing, whereas C1FlexGrid moves the cursor one row down for MoveDown.
			if (action != KeyActionEnum.MoveAcross)
				return;
			int c = cursorCol + (back ? -1 : 1), r = cursorRow;
			if (c >= Cols.Count) { c = Cols.Fixed; r++; }
			if (c < Cols.Fixed) { c = Cols.Count - 1; r--; }
			if (r >= Rows.Fixed && r < Rows.Count)
				Select(r, c);
		}

		/// <summary>Moves the cursor by rows and columns, passing over hidden rows and columns.</summary>
		void MoveCursor(int dRows, int dCols)
		{
			int r = Math.Max(cursorRow, Rows.Fixed), c = Math.Max(cursorCol, Cols.Fixed);
			r = Step(r, dRows, Rows.Fixed, Rows.Count, RowHeight);
			c = Step(c, dCols, Cols.Fixed, Cols.Count, ColWidth);
			if (r < Rows.Count && c < Cols.Count)
				Select(r, c);
		}

		static int Step(int from, int delta, int min, int count, Func<int, int> size)
		{
			int result = from, sign = Math.Sign(delta);
			for (int i = from + sign, moved = 0; sign != 0 && i >= min && i < count && moved < Math.Abs(delta); i += sign)
				if (size(i) > 0) { result = i; moved++; }
			return result;
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (e.Handled || char.IsControl(e.KeyChar) || cursorRow < 0 || cursorCol < 0 || cursorCol >= Cols.Count)
				return;
			if (CanEdit(cursorRow, cursorCol) && GetCellCheck(cursorRow, cursorCol) == CheckEnum.None)
			{
				TextBoxBase box = StartEditing() ? activeEditor as TextBoxBase : null;
				if (box != null)
				{
					box.Text = e.KeyChar.ToString();
					box.SelectionStart = 1;
				}
				e.Handled = true;
			}
			else if (AutoSearch == AutoSearchEnum.FromTop)
			{
				// Only AutoSearchEnum.FromTop searches here, always starting at the first
				// scrollable row. FromCursor does nothing in this stub, while C1FlexGrid starts
				// that search at the cursor row.
				if ((DateTime.Now - lastSearch).TotalSeconds > AutoSearchDelay)
					searchText = string.Empty;
				lastSearch = DateTime.Now;
				searchText += e.KeyChar;
				for (int r = Rows.Fixed; r < Rows.Count; r++)
					if (GetDataDisplay(r, cursorCol).StartsWith(searchText, StringComparison.CurrentCultureIgnoreCase))
					{
						Select(r, cursorCol);
						break;
					}
				e.Handled = true;
			}
		}
	}
}

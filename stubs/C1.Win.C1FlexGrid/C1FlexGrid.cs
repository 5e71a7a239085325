// Stand-in for ComponentOne's C1FlexGrid control: a grid drawn by hand on a WinForms Control
// that shows, selects, edits, sorts, merges, groups (subtotal nodes) and prints cells. This file
// holds the data, styles, selection, sorting and grouping; drawing, input and printing follow in
// the other C1FlexGrid.*.cs files.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid.Util.BaseControls;

namespace C1.Win.C1FlexGrid
{
	public partial class C1FlexGrid : Control, ISupportInitialize
	{
		int cursorRow = -1, cursorCol = -1, selRow = -1, selCol = -1;
		bool redraw = true;

		public C1FlexGrid()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
				| ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			Styles = new CellStyleCollection(this);
			Rows = new RowCollection(this);
			Cols = new ColumnCollection(this);
			MergedRanges = new CellRangeCollection(this);
			Tree = new GridTree(this);
			PrintParameters = new GridPrinter();
			Rows.Fixed = Cols.Fixed = 1;
			AllowEditing = true;
			AllowSorting = AllowSortingEnum.SingleColumn;
			AllowResizing = AllowResizingEnum.Columns;
			SelectionMode = SelectionModeEnum.CellRange;
			EditOptions = EditFlags.CycleOnDoubleClick;
			KeyActionEnter = KeyActionEnum.MoveNone;
			ScrollBars = ScrollBars.Both;
			BackColor = SystemColors.AppWorkspace;
			InitInput();
		}

		public CellStyleCollection Styles { get; private set; }
		public RowCollection Rows { get; private set; }
		public ColumnCollection Cols { get; private set; }
		public CellRangeCollection MergedRanges { get; private set; }
		public GridTree Tree { get; private set; }
		public GridPrinter PrintParameters { get; private set; }

		public bool AllowEditing { get; set; }
		public bool AllowAddNew { get; set; }
		public bool AutoResize { get; set; }
		public AllowSortingEnum AllowSorting { get; set; }
		public AllowResizingEnum AllowResizing { get; set; }
		public AllowDraggingEnum AllowDragging { get; set; }
		public AllowMergingEnum AllowMerging { get { return allowMerging; } set { allowMerging = value; Changed(); } }
		AllowMergingEnum allowMerging;
		public SelectionModeEnum SelectionMode { get; set; }
		public SubtotalPositionEnum SubtotalPosition { get; set; }
		public bool ShowCursor { get; set; }
		public DrawModeEnum DrawMode { get; set; }
		public EditFlags EditOptions { get; set; }
		public KeyActionEnum KeyActionEnter { get; set; }
		public KeyActionEnum KeyActionTab { get; set; }
		public bool ExtendLastCol { get { return extendLastCol; } set { extendLastCol = value; Changed(); } }
		bool extendLastCol;
		public ScrollBars ScrollBars { get { return scrollBars; } set { scrollBars = value; Changed(); } }
		ScrollBars scrollBars;
		public ScrollFlags ScrollOptions { get; set; }
		public FocusRectEnum FocusRect { get; set; }
		public AutoSearchEnum AutoSearch { get; set; }
		/// <summary>Seconds after which typed search text starts afresh.</summary>
		public double AutoSearchDelay { get; set; }
		/// <summary>The list of the cell being edited: items split by '|', "..." for a button, a leading '|' lets any text be typed.</summary>
		public string ComboList { get; set; }
		public string EditMask { get; set; }
		public ShowButtonsEnum ShowButtons { get; set; }
		public BorderStyleEnum BorderStyle { get { return borderStyle; } set { borderStyle = value; Changed(); } }
		BorderStyleEnum borderStyle;

		/// <summary>While false the grid neither lays out nor paints.</summary>
		public bool Redraw
		{
			get { return redraw; }
			set { redraw = value; Changed(); }
		}

		public void BeginInit() { redraw = false; }
		public void EndInit() { Redraw = true; }

		#region Data

		public object this[int row, int col]
		{
			get { return GetData(row, col); }
			set { SetData(row, col, value); }
		}

		public object GetData(int row, int col)
		{
			CellData cell = Rows[row].Cell(Cols[col], false);
			return cell != null ? cell.Data : null;
		}

		public bool SetData(int row, int col, object value)
		{
			return SetData(row, col, value, true);
		}

		/// <summary>With coerce, a value for a typed column of a scrollable row is converted first; false if it cannot be.</summary>
		public bool SetData(int row, int col, object value, bool coerce)
		{
			Column column = Cols[col];
			Type type = column.DataType;
			if (coerce && row >= Rows.Fixed && type != null && value != null && !type.IsInstanceOfType(value))
			{
				try
				{
					value = value as string == string.Empty ? null : Convert.ChangeType(value, Nullable.GetUnderlyingType(type) ?? type, CultureInfo.CurrentCulture);
				}
				catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
				{
					return false;
				}
			}
			Rows[row].Cell(column, true).Data = value;
			Changed();
			return true;
		}

		/// <summary>The text a cell shows: its data, formatted by the column's Format.</summary>
		public string GetDataDisplay(int row, int col)
		{
			object data = GetData(row, col);
			IFormattable f = data as IFormattable;
			if (f != null && row >= Rows.Fixed && !string.IsNullOrEmpty(Cols[col].Format))
				return f.ToString(Cols[col].Format, CultureInfo.CurrentCulture);
			if (data is bool && GetCellCheck(row, col) != CheckEnum.None)
				return string.Empty;
			return data != null ? data.ToString() : string.Empty;
		}

		/// <summary>Appends a row; the text's tab-separated parts fill the columns from the left.</summary>
		public Row AddItem(string item)
		{
			return AddItem(item.Split('\t'));
		}

		public Row AddItem(params object[] items)
		{
			return AddItem(items, Rows.Count, 0);
		}

		public Row AddItem(object[] items, int rowIndex, int colIndex)
		{
			Row row = Rows.Insert(rowIndex);
			for (int i = 0; i < items.Length && colIndex + i < Cols.Count; i++)
				SetData(rowIndex, colIndex + i, items[i]);
			return row;
		}

		public void RemoveItem(int index)
		{
			Rows.Remove(index);
		}

		public void Clear()
		{
			Clear(ClearFlags.All);
		}

		public void Clear(ClearFlags flags)
		{
			Clear(flags, new CellRange(this, 0, 0, Rows.Count - 1, Cols.Count - 1));
		}

		internal void Clear(ClearFlags flags, CellRange range)
		{
			for (int r = range.TopRow; r <= range.BottomRow && r < Rows.Count; r++)
				for (int c = range.LeftCol; c <= range.RightCol && c < Cols.Count; c++)
				{
					CellData cell = Rows[r].Cell(Cols[c], false);
					if (cell == null)
						continue;
					if ((flags & ClearFlags.Content) != 0)
					{
						cell.Data = null; cell.Check = CheckEnum.None; cell.Image = null;
					}
					if ((flags & ClearFlags.Style) != 0)
						cell.Style = null;
				}
			Changed();
		}

		public CellRange GetCellRange(int row, int col)
		{
			return new CellRange(this, row, col, row, col);
		}

		public CellRange GetCellRange(int r1, int c1, int r2, int c2)
		{
			return new CellRange(this, r1, c1, r2, c2);
		}

		/// <summary>The cell's own style, or null.</summary>
		public CellStyle GetCellStyle(int row, int col)
		{
			CellData cell = Rows[row].Cell(Cols[col], false);
			return cell != null ? cell.Style : null;
		}

		public void SetCellStyle(int row, int col, CellStyle style)
		{
			Rows[row].Cell(Cols[col], true).Style = style;
			Changed();
		}

		public void SetCellStyle(int row, int col, string styleName)
		{
			SetCellStyle(row, col, Styles[styleName]);
		}

		/// <summary>The style a cell is drawn with: its own, its row's, its column's, else Normal or Fixed.</summary>
		internal CellStyle GetStyleDisplay(int row, int col)
		{
			bool isFixed = row < Rows.Fixed || col < Cols.Fixed;
			return GetCellStyle(row, col) ?? Rows[row].Style ?? (isFixed ? Styles.Fixed : Styles.Normal);
		}

		/// <summary>A cell's check box: set on the cell, or from the data of a bool column.</summary>
		public CheckEnum GetCellCheck(int row, int col)
		{
			CellData cell = Rows[row].Cell(Cols[col], false);
			if (cell != null && cell.Check != CheckEnum.None)
				return cell.Check;
			if (row >= Rows.Fixed && Cols[col].DataType == typeof(bool))
				return true.Equals(cell != null ? cell.Data : null) ? CheckEnum.Checked : CheckEnum.Unchecked;
			return CheckEnum.None;
		}

		public void SetCellCheck(int row, int col, CheckEnum check)
		{
			if (row >= Rows.Fixed && Cols[col].DataType == typeof(bool))
				Rows[row].Cell(Cols[col], true).Data = check == CheckEnum.Checked;
			else
				Rows[row].Cell(Cols[col], true).Check = check;
			Changed();
		}

		public void SetCellImage(int row, int col, Image image)
		{
			Rows[row].Cell(Cols[col], true).Image = image;
			Changed();
		}

		internal Image GetCellImage(int row, int col)
		{
			CellData cell = Rows[row].Cell(Cols[col], false);
			return cell != null ? cell.Image : null;
		}

		#endregion

		#region Selection

		public event RangeEventHandler BeforeRowColChange;
		public event RangeEventHandler BeforeSelChange;
		public event RangeEventHandler AfterSelChange;
		public event EventHandler RowColChange;
		public event EventHandler SelChange;

		public int Row { get { return cursorRow; } set { Select(value, cursorCol); } }
		public int Col { get { return cursorCol; } set { Select(cursorRow, value); } }
		public int RowSel { get { return selRow; } set { Select(cursorRow, cursorCol, value, selCol); } }
		public int ColSel { get { return selCol; } set { Select(cursorRow, cursorCol, selRow, value); } }

		public CellRange Selection
		{
			get { return new CellRange(this, cursorRow, cursorCol, selRow, selCol); }
		}

		public void Select(int row, int col)
		{
			Select(row, col, row, col, true);
		}

		public void Select(int r1, int c1, int r2, int c2)
		{
			Select(r1, c1, r2, c2, true);
		}

		public void Select(CellRange range)
		{
			Select(range.r1, range.c1, range.r2, range.c2, true);
		}

		/// <summary>Moves the cursor to (r1, c1) and extends the selection to (r2, c2), as the selection mode allows.</summary>
		public void Select(int r1, int c1, int r2, int c2, bool show)
		{
			EndEdit(false, false);
			if (SelectionMode == SelectionModeEnum.Cell || SelectionMode == SelectionModeEnum.ListBox)
			{
				r2 = r1; c2 = c1;
			}
			else if (SelectionMode == SelectionModeEnum.Row)
				r2 = r1;
			CellRange old = Selection, range = new CellRange(this, r1, c1, r2, c2);
			bool cursorMoves = r1 != cursorRow || c1 != cursorCol;
			RangeEventArgs e = new RangeEventArgs(old, range);
			if (cursorMoves && BeforeRowColChange != null)
				BeforeRowColChange(this, e);
			if (!e.Cancel && BeforeSelChange != null)
				BeforeSelChange(this, e);
			if (e.Cancel)
				return;
			cursorRow = r1; cursorCol = c1; selRow = r2; selCol = c2;
			// In ListBox mode a plain move marks the cursor row alone; Ctrl+click marks rows one by one.
			if (SelectionMode == SelectionModeEnum.ListBox && (ModifierKeys & Keys.Control) == 0 && r1 >= Rows.Fixed && r1 < Rows.Count)
			{
				Rows.List.ForEach(x => x.selected = false);
				Rows[r1].selected = true;
			}
			if (show)
				ShowCell(r1, c1);
			Invalidate();
			if (cursorMoves && RowColChange != null)
				RowColChange(this, EventArgs.Empty);
			if (SelChange != null)
				SelChange(this, EventArgs.Empty);
			if (AfterSelChange != null)
				AfterSelChange(this, new RangeEventArgs(old, range));
		}

		internal bool IsRowSelected(Row row)
		{
			if (SelectionMode == SelectionModeEnum.ListBox)
				return row.selected;
			int index = row.Index;
			return index >= Rows.Fixed && index >= Math.Min(cursorRow, selRow) && index <= Math.Max(cursorRow, selRow);
		}

		bool IsSelected(int row, int col)
		{
			if (row < Rows.Fixed || col < Cols.Fixed)
				return false;
			if (SelectionMode == SelectionModeEnum.ListBox)
				return Rows[row].selected;
			bool rows = SelectionMode == SelectionModeEnum.Row || SelectionMode == SelectionModeEnum.RowRange;
			return row >= Math.Min(cursorRow, selRow) && row <= Math.Max(cursorRow, selRow)
				&& (rows || col >= Math.Min(cursorCol, selCol) && col <= Math.Max(cursorCol, selCol));
		}

		#endregion

		#region Sorting and grouping

		public Column SortColumn { get; private set; }

		public void Sort(SortFlags flags, int col)
		{
			Sort(flags, col, col);
		}

		/// <summary>Sorts the scrollable rows on columns col1 to col2, the first deciding first.</summary>
		public void Sort(SortFlags flags, int col1, int col2)
		{
			List<Column> keys = Cols.List.GetRange(col1, col2 - col1 + 1);
			keys.ForEach(k => k.Sort = flags);
			SortColumn = keys[0];
			int sign = (flags & SortFlags.Descending) != 0 ? -1 : 1;
			bool ignoreCase = (flags & SortFlags.IgnoreCase) != 0;
			SortRows((a, b) => sign * keys.Select(k => CompareValues(Value(a, k), Value(b, k), ignoreCase)).FirstOrDefault(v => v != 0));
		}

		/// <summary>Sorts the scrollable rows with a comparer of Row objects.</summary>
		public void Sort(IComparer comparer)
		{
			SortRows(comparer.Compare);
		}

		void SortRows(Comparison<Row> comparison)
		{
			EndEdit(false, false);
			List<Row> body = Rows.List.GetRange(Rows.Fixed, Rows.Count - Rows.Fixed);
			body = body.OrderBy(r => r, Comparer<Row>.Create(comparison)).ToList();
			Rows.List.RemoveRange(Rows.Fixed, body.Count);
			Rows.List.AddRange(body);
			Changed();
		}

		static object Value(Row row, Column col)
		{
			CellData cell;
			return row.Cells.TryGetValue(col, out cell) ? cell.Data : null;
		}

		static int CompareValues(object a, object b, bool ignoreCase)
		{
			if (a == null || b == null)
				return a == null ? (b == null ? 0 : -1) : 1;
			if (a.GetType() == b.GetType() && !(a is string) && a is IComparable)
				return ((IComparable)a).CompareTo(b);
			return string.Compare(a.ToString(), b.ToString(), ignoreCase, CultureInfo.CurrentCulture);
		}

		public void Subtotal(AggregateEnum function)
		{
			if (function == AggregateEnum.Clear)
			{
				Rows.List.RemoveAll(r => r.IsSubtotal);
				Changed();
			}
		}

		public void Subtotal(AggregateEnum function, int level, int groupOn, int totalOn)
		{
			Subtotal(function, level, groupOn, totalOn, null);
		}

		/// <summary>
		/// Puts a node row of the given level above (or below) each run of equal values in column
		/// groupOn, showing the value (or the caption, with {0} for the value) in that column.
		/// AggregateEnum has no totalling function here, so totalOn is not read.
		/// </summary>
		public void Subtotal(AggregateEnum function, int level, int groupOn, int totalOn, string caption)
		{
			if (function == AggregateEnum.Clear)
			{
				Subtotal(function);
				return;
			}
			Column key = Cols[groupOn];
			for (int r = Rows.Count - 1; r >= Rows.Fixed; r--)
			{
				Row row = Rows[r];
				if (row.IsSubtotal)
					continue;
				object value = Value(row, key);
				int end = r;
				while (r > Rows.Fixed && !Rows[r - 1].IsSubtotal && Equals(Value(Rows[r - 1], key), value))
					r--;
				Row node = Rows.Insert(SubtotalPosition == SubtotalPositionEnum.AboveData ? r : end + 1);
				node.IsSubtotal = node.IsNode = true;
				node.Node.Level = level;
				node.Style = Styles["Subtotal" + level] ?? Styles[CellStyleEnum.Subtotal0];
				node.Cell(key, true).Data = caption == null ? value : caption.Replace("{0}", Convert.ToString(value));
			}
		}

		#endregion

		/// <summary>Marks the layout stale and repaints, unless Redraw is off or a cell is being drawn.</summary>
		internal void Changed()
		{
			if (drawing)
				return;
			layoutValid = false;
			if (redraw)
				Invalidate();
		}
	}

	/// <summary>The outline: the column that shows node symbols, and how.</summary>
	public class GridTree
	{
		readonly C1FlexGrid grid;
		int column = -1;

		internal GridTree(C1FlexGrid grid) { this.grid = grid; }

		public int Column { get { return column; } set { column = value; grid.Changed(); } }
		public TreeStyleFlags Style { get; set; }
		internal int Indent { get { return 14; } }
	}
}

// Stand-in for ComponentOne C1FlexGrid's Row, Column, Node and their collections. A row keeps
// its cells keyed by column, so sorting rows or removing columns carries the data along.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
	internal class CellData
	{
		public object Data;
		public CellStyle Style;
		public CheckEnum Check;
		public Image Image;
	}

	public class Row
	{
		readonly C1FlexGrid grid;
		internal readonly Dictionary<Column, CellData> Cells = new Dictionary<Column, CellData>();
		internal bool IsSubtotal, selected;
		bool visible = true, isNode;
		int height = -1;
		CellStyle style;
		Node node;

		internal Row(C1FlexGrid grid) { this.grid = grid; }

		public object UserData { get; set; }
		public int Index { get { return grid.Rows.IndexOf(this); } }
		public bool Visible { get { return visible; } set { visible = value; grid.Changed(); } }
		public int Height { get { return height; } set { height = value; grid.Changed(); } }
		public CellStyle Style { get { return style; } set { style = value; grid.Changed(); } }
		public CellStyle StyleNew { get { return Style = grid.Styles.NewStyle(style); } }
		public bool IsNode { get { return isNode; } set { isNode = value; grid.Changed(); } }
		public Node Node { get { return node ?? (node = new Node(this, grid)); } }
		public object this[int col] { get { return grid[Index, col]; } set { grid[Index, col] = value; } }

		/// <summary>In ListBox mode the row's own mark; otherwise whether the selection covers it.</summary>
		public bool Selected
		{
			get { return grid.IsRowSelected(this); }
			set { selected = value; grid.Changed(); }
		}

		internal CellData Cell(Column col, bool create)
		{
			CellData cell;
			if (!Cells.TryGetValue(col, out cell) && create)
				Cells[col] = cell = new CellData();
			return cell;
		}
	}

	public class Node
	{
		readonly Row row;
		readonly C1FlexGrid grid;
		bool collapsed;

		internal Node(Row row, C1FlexGrid grid) { this.row = row; this.grid = grid; }

		public int Level { get; set; }

		/// <summary>A collapsed node hides the rows below it up to the next node of its level or higher.</summary>
		public bool Collapsed
		{
			get { return collapsed; }
			set
			{
				if (collapsed == value)
					return;
				collapsed = value;
				grid.Changed();
				grid.OnAfterCollapse(row.Index);
			}
		}
	}

	public class Column
	{
		readonly C1FlexGrid grid;
		int width = -1;
		bool visible = true;
		internal ImageAlignEnum? imageAlign;

		internal Column(C1FlexGrid grid) { this.grid = grid; AllowEditing = true; }

		public int Index { get { return grid.Cols.IndexOf(this); } }
		public int Width { get { return width; } set { width = value; grid.Changed(); } }
		public int WidthDisplay { get { return grid.ColWidth(Index); } }
		public bool Visible { get { return visible; } set { visible = value; grid.Changed(); } }
		public Type DataType { get; set; }
		public string Format { get; set; }
		public string ComboList { get; set; }
		/// <summary>A control of the program's that edits this column's cells instead of the grid's own.</summary>
		public Control Editor { get; set; }
		public TextAlignEnum? TextAlign { get; set; }
		public TextAlignEnum? TextAlignFixed { get; set; }
		public ImageAlignEnum ImageAlign { get { return imageAlign ?? ImageAlignEnum.LeftCenter; } set { imageAlign = value; grid.Changed(); } }
		public bool AllowEditing { get; set; }
		public SortFlags Sort { get; set; }
	}

	public abstract class RowColCollection<T> : IEnumerable<T>
	{
		internal readonly C1FlexGrid Grid;
		internal readonly List<T> List = new List<T>();
		int fixedCount;

		internal RowColCollection(C1FlexGrid grid, int defaultSize) { Grid = grid; DefaultSize = defaultSize; }

		internal abstract T Create();

		public T this[int index] { get { return List[index]; } }
		public int DefaultSize { get; set; }

		public int Count
		{
			get { return List.Count; }
			set
			{
				while (List.Count < value)
					List.Add(Create());
				if (List.Count > value)
					List.RemoveRange(value, List.Count - value);
				fixedCount = Math.Min(fixedCount, value);
				Grid.Changed();
			}
		}

		/// <summary>The leading rows or columns that are headers: not scrolled, selected or edited.</summary>
		public int Fixed
		{
			get { return fixedCount; }
			set { if (Count < value) Count = value; fixedCount = value; Grid.Changed(); }
		}

		public int IndexOf(T item) { return List.IndexOf(item); }

		public void Remove(int index) { List.RemoveAt(index); Grid.Changed(); }

		internal T Insert(int index)
		{
			T item = Create();
			List.Insert(index, item);
			Grid.Changed();
			return item;
		}

		public IEnumerator<T> GetEnumerator() { return List.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return List.GetEnumerator(); }
	}

	public class RowCollection : RowColCollection<Row>
	{
		internal RowCollection(C1FlexGrid grid) : base(grid, grid.Font.Height + 4) { }
		internal override Row Create() { return new Row(Grid); }
		/// <summary>The least height of a shown row.</summary>
		public int MinSize { get; set; }
	}

	public class ColumnCollection : RowColCollection<Column>
	{
		int frozen;
		internal ColumnCollection(C1FlexGrid grid) : base(grid, 75) { }
		internal override Column Create() { return new Column(Grid); }

		/// <summary>Columns after the fixed ones that stay in place when the grid scrolls across.</summary>
		public int Frozen { get { return frozen; } set { frozen = value; Grid.Changed(); } }
	}
}

// Stand-in for ComponentOne C1FlexGrid's CellRange and the MergedRanges collection.
using System;
using System.Collections.Generic;

namespace C1.Win.C1FlexGrid
{
	public struct CellRange
	{
		public int r1, c1, r2, c2;
		readonly C1FlexGrid grid;

		internal CellRange(C1FlexGrid grid, int r1, int c1, int r2, int c2)
		{
			this.grid = grid;
			this.r1 = r1; this.c1 = c1; this.r2 = r2; this.c2 = c2;
		}

		public int TopRow { get { return Math.Min(r1, r2); } }
		public int BottomRow { get { return Math.Max(r1, r2); } }
		public int LeftCol { get { return Math.Min(c1, c2); } }
		public int RightCol { get { return Math.Max(c1, c2); } }

		public bool IsValid
		{
			get { return grid != null && TopRow >= 0 && LeftCol >= 0 && BottomRow < grid.Rows.Count && RightCol < grid.Cols.Count; }
		}

		internal bool Contains(int row, int col)
		{
			return row >= TopRow && row <= BottomRow && col >= LeftCol && col <= RightCol;
		}

		/// <summary>The style of the first cell; setting it styles every cell of the range.</summary>
		public CellStyle Style
		{
			get { return grid.GetCellStyle(TopRow, LeftCol); }
			set
			{
				for (int r = TopRow; r <= BottomRow; r++)
					for (int c = LeftCol; c <= RightCol; c++)
						grid.SetCellStyle(r, c, value);
			}
		}

		/// <summary>A new style for the range, starting from the first cell's own style.</summary>
		public CellStyle StyleNew
		{
			get
			{
				CellStyle s = grid.Styles.NewStyle(Style);
				Style = s;
				return s;
			}
		}

		/// <summary>The style the first cell is drawn with.</summary>
		public CellStyle StyleDisplay { get { return grid.GetStyleDisplay(TopRow, LeftCol); } }

		public void Clear(ClearFlags flags)
		{
			grid.Clear(flags, this);
		}
	}

	public class CellRangeCollection
	{
		readonly C1FlexGrid grid;
		readonly List<CellRange> ranges = new List<CellRange>();

		internal CellRangeCollection(C1FlexGrid grid) { this.grid = grid; }

		public int Count { get { return ranges.Count; } }
		public CellRange this[int index] { get { return ranges[index]; } }

		public int Add(CellRange range)
		{
			ranges.Add(range);
			grid.Changed();
			return ranges.Count - 1;
		}

		public void Clear()
		{
			ranges.Clear();
			grid.Changed();
		}

		internal int IndexOf(int row, int col)
		{
			return ranges.FindIndex(r => r.Contains(row, col));
		}
	}
}

// Stand-in for the event arguments and handlers of ComponentOne's C1FlexGrid.
using System;
using System.Drawing;

namespace C1.Win.C1FlexGrid
{
	public delegate void RowColEventHandler(object sender, RowColEventArgs e);
	public delegate void RangeEventHandler(object sender, RangeEventArgs e);
	public delegate void OwnerDrawCellEventHandler(object sender, OwnerDrawCellEventArgs e);

	public class RowColEventArgs : EventArgs
	{
		public RowColEventArgs(int row, int col) { Row = row; Col = col; }
		public int Row { get; private set; }
		public int Col { get; private set; }
		public bool Cancel { get; set; }
	}

	public class RangeEventArgs : EventArgs
	{
		public RangeEventArgs(CellRange oldRange, CellRange newRange) { OldRange = oldRange; NewRange = newRange; }
		public CellRange OldRange { get; private set; }
		public CellRange NewRange { get; private set; }
		public bool Cancel { get; set; }
	}

	/// <summary>
	/// Lets the program draw a cell: change Text, Image or Style and leave the rest to the grid,
	/// or draw parts with DrawCell and set Handled.
	/// </summary>
	public class OwnerDrawCellEventArgs : EventArgs
	{
		readonly C1FlexGrid grid;
		internal readonly bool Highlighted;

		internal OwnerDrawCellEventArgs(C1FlexGrid grid, Graphics g, int row, int col, CellStyle style, Rectangle bounds, string text, Image image, bool highlighted)
		{
			this.grid = grid;
			Graphics = g; Row = row; Col = col; Style = style; Bounds = bounds; Text = text; Image = image;
			Highlighted = highlighted;
		}

		public int Row { get; private set; }
		public int Col { get; private set; }
		public Graphics Graphics { get; private set; }
		public Rectangle Bounds { get; private set; }
		public CellStyle Style { get; set; }
		public string Text { get; set; }
		public Image Image { get; set; }
		public bool Handled { get; set; }

		public void DrawCell()
		{
			DrawCell(DrawCellFlags.Background | DrawCellFlags.Border | DrawCellFlags.Content);
		}

		public void DrawCell(DrawCellFlags flags)
		{
			grid.RenderCell(Graphics, Row, Col, Bounds, Style, Text, Image, Highlighted, flags);
		}
	}
}

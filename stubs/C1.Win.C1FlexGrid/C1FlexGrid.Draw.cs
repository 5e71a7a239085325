// Stand-in for ComponentOne's C1FlexGrid: layout, scrolling and painting. Fixed rows and
// columns (and frozen columns) stay in place; the rest scrolls by row and by pixel.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid.Util.BaseControls;

namespace C1.Win.C1FlexGrid
{
	public partial class C1FlexGrid
	{
		readonly VScrollBar vbar = new VScrollBar { Dock = DockStyle.Right, Visible = false };
		readonly HScrollBar hbar = new HScrollBar { Dock = DockStyle.Bottom, Visible = false };
		bool layoutValid, drawing;
		bool[] hiddenByTree = new bool[0];

		public event OwnerDrawCellEventHandler OwnerDrawCell;

		/// <summary>The first scrollable row at the top of the grid.</summary>
		public int TopRow
		{
			get { EnsureLayout(); return Math.Max(Rows.Fixed, vbar.Value); }
			set { EnsureLayout(); vbar.Value = Math.Max(vbar.Minimum, Math.Min(value, vbar.Maximum)); Invalidate(); }
		}

		Rectangle DataArea
		{
			get
			{
				Rectangle r = ClientRectangle;
				if (vbar.Visible) r.Width -= vbar.Width;
				if (hbar.Visible) r.Height -= hbar.Height;
				return r;
			}
		}

		void EnsureLayout()
		{
			if (layoutValid)
				return;
			layoutValid = true;
			hiddenByTree = new bool[Rows.Count];
			int collapsedLevel = -1;
			for (int r = Rows.Fixed; r < Rows.Count; r++)
			{
				Row row = Rows[r];
				if (row.IsNode && collapsedLevel >= 0 && row.Node.Level <= collapsedLevel)
					collapsedLevel = -1;
				hiddenByTree[r] = collapsedLevel >= 0;
				if (!hiddenByTree[r] && row.IsNode && row.Node.Collapsed)
					collapsedLevel = row.Node.Level;
			}
			UpdateScrollBars();
		}

		internal int RowHeight(int r)
		{
			EnsureLayout();
			Row row = Rows[r];
			if (!row.Visible || (r < hiddenByTree.Length && hiddenByTree[r]))
				return 0;
			return Math.Max(Rows.MinSize, row.Height >= 0 ? row.Height : Rows.DefaultSize);
		}

		internal int ColWidth(int c)
		{
			Column col = Cols[c];
			if (!col.Visible)
				return 0;
			int width = col.Width >= 0 ? col.Width : Cols.DefaultSize;
			if (ExtendLastCol && c == LastVisibleCol())
			{
				int others = 0;
				for (int i = 0; i < c; i++)
					others += ColWidth(i);
				width = Math.Max(width, DataArea.Width - others + (c >= FixedColCount ? hbar.Value : 0));
			}
			return width;
		}

		int LastVisibleCol()
		{
			for (int c = Cols.Count - 1; c >= 0; c--)
				if (Cols[c].Visible)
					return c;
			return -1;
		}

		int FixedColCount { get { return Math.Min(Cols.Count, Cols.Fixed + Cols.Frozen); } }

		int FixedHeight { get { return Enumerable.Range(0, Rows.Fixed).Sum(RowHeight); } }

		int FixedWidth { get { return Enumerable.Range(0, FixedColCount).Sum(ColWidth); } }

		int RowTop(int r)
		{
			if (r < Rows.Fixed)
				return Enumerable.Range(0, r).Sum(RowHeight);
			int top = TopRow;
			return FixedHeight + (r >= top ? Enumerable.Range(top, r - top).Sum(RowHeight) : -Enumerable.Range(r, top - r).Sum(RowHeight));
		}

		int ColLeft(int c)
		{
			if (c < FixedColCount)
				return Enumerable.Range(0, c).Sum(ColWidth);
			return FixedWidth + Enumerable.Range(FixedColCount, c - FixedColCount).Sum(ColWidth) - hbar.Value;
		}

		internal Rectangle CellRect(int r, int c)
		{
			return new Rectangle(ColLeft(c), RowTop(r), ColWidth(c), RowHeight(r));
		}

		/// <summary>The rectangle a cell is drawn in: its merged range's, if it lies in one.</summary>
		Rectangle DisplayRect(int r, int c)
		{
			int m = MergedIndex(r, c);
			if (m < 0)
				return CellRect(r, c);
			CellRange range = MergedRanges[m];
			return Rectangle.Union(CellRect(range.TopRow, range.LeftCol), CellRect(range.BottomRow, range.RightCol));
		}

		int MergedIndex(int r, int c)
		{
			// Only Custom merging joins cells here, through MergedRanges. Other modes such as
			// Free, which in C1FlexGrid merge neighbouring cells of equal content, draw every cell
			// on its own in this stub (Spill only widens text in RenderContent).
			return AllowMerging == AllowMergingEnum.Custom ? MergedRanges.IndexOf(r, c) : -1;
		}

		void UpdateScrollBars()
		{
			Rectangle client = ClientRectangle;
			int height = Enumerable.Range(0, Rows.Count).Sum(RowHeight);
			int width = Enumerable.Range(0, Cols.Count).Sum(c => Cols[c].Visible ? (Cols[c].Width >= 0 ? Cols[c].Width : Cols.DefaultSize) : 0);
			bool always = (ScrollOptions & ScrollFlags.AlwaysVisible) != 0;
			vbar.Visible = (ScrollBars & ScrollBars.Vertical) != 0 && (always || height > client.Height);
			hbar.Visible = (ScrollBars & ScrollBars.Horizontal) != 0 && (always || width > client.Width - (vbar.Visible ? vbar.Width : 0));
			Rectangle area = DataArea;
			int rowsShown = Math.Max(1, (area.Height - FixedHeight) / Math.Max(1, Rows.DefaultSize));
			vbar.Minimum = Rows.Fixed;
			vbar.Maximum = Math.Max(Rows.Fixed, Rows.Count - 1);
			vbar.LargeChange = rowsShown;
			vbar.Value = Math.Max(vbar.Minimum, Math.Min(vbar.Value, Math.Max(vbar.Minimum, vbar.Maximum - rowsShown + 1)));
			int view = Math.Max(1, area.Width - FixedWidth);
			hbar.Maximum = Math.Max(0, width - FixedWidth);
			hbar.LargeChange = view;
			hbar.Value = Math.Max(0, Math.Min(hbar.Value, hbar.Maximum - view + 1));
		}

		/// <summary>Scrolls so that a cell is in view.</summary>
		public void ShowCell(int r, int c)
		{
			if (r >= Rows.Fixed && r < Rows.Count)
			{
				if (r < TopRow)
					TopRow = r;
				else
					for (int top = TopRow; top < r && RowTop(r) + RowHeight(r) > DataArea.Height; top++)
						TopRow = top + 1;
			}
			if (c >= FixedColCount && c < Cols.Count)
			{
				int left = ColLeft(c), right = left + ColWidth(c);
				if (left < FixedWidth)
					hbar.Value = Math.Max(0, hbar.Value - (FixedWidth - left));
				else if (right > DataArea.Width)
					hbar.Value = Math.Min(hbar.Maximum, hbar.Value + Math.Min(right - DataArea.Width, left - FixedWidth));
			}
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			Changed();
		}

		/// <summary>The rows drawn: all fixed ones, or the scrollable ones from TopRow down that fit.</summary>
		IEnumerable<int> ShownRows(bool fixedPart, int height)
		{
			if (fixedPart)
			{
				for (int r = 0; r < Rows.Fixed; r++)
					if (RowHeight(r) > 0)
						yield return r;
				yield break;
			}
			int y = FixedHeight;
			for (int r = TopRow; r < Rows.Count && y < height; r++)
			{
				int h = RowHeight(r);
				if (h > 0)
					yield return r;
				y += h;
			}
		}

		IEnumerable<int> ShownCols(bool fixedPart, int width)
		{
			for (int c = fixedPart ? 0 : FixedColCount; c < (fixedPart ? FixedColCount : Cols.Count); c++)
			{
				int w = ColWidth(c);
				if (w <= 0)
					continue;
				if (!fixedPart && ColLeft(c) >= width)
					yield break;
				if (fixedPart || ColLeft(c) + w > FixedWidth)
					yield return c;
			}
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			if (!redraw)
				return;
			EnsureLayout();
			Graphics g = pe.Graphics;
			Rectangle area = DataArea;
			g.Clear(BackColor);
			int fh = FixedHeight, fw = FixedWidth;
			foreach (bool fixedRows in new[] { false, true })
				foreach (bool fixedCols in new[] { false, true })
				{
					Rectangle clip = Rectangle.FromLTRB(fixedCols ? 0 : fw, fixedRows ? 0 : fh, fixedCols ? fw : area.Right, fixedRows ? fh : area.Bottom);
					g.SetClip(clip);
					PaintCells(g, ShownRows(fixedRows, area.Height).ToList(), ShownCols(fixedCols, area.Width).ToList());
				}
			g.ResetClip();
			if (BorderStyle == BorderStyleEnum.FixedSingle)
				ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
		}

		void PaintCells(Graphics g, List<int> rows, List<int> cols)
		{
			HashSet<int> drawnRanges = new HashSet<int>();
			foreach (int r in rows)
				foreach (int c in cols)
				{
					int m = MergedIndex(r, c);
					if (m >= 0 && !drawnRanges.Add(m))
						continue;
					int dr = m >= 0 ? MergedRanges[m].TopRow : r, dc = m >= 0 ? MergedRanges[m].LeftCol : c;
					PaintCell(g, dr, dc, DisplayRect(r, c));
				}
		}

		void PaintCell(Graphics g, int r, int c, Rectangle rect)
		{
			CellStyle style = GetStyleDisplay(r, c);
			bool highlighted = IsSelected(r, c) && !(r == cursorRow && c == cursorCol && FocusRect != FocusRectEnum.None
				&& SelectionMode != SelectionModeEnum.Row && SelectionMode != SelectionModeEnum.RowRange);
			string text = GetDataDisplay(r, c);
			Image image = GetCellImage(r, c);
			if (DrawMode == DrawModeEnum.OwnerDraw && OwnerDrawCell != null)
			{
				OwnerDrawCellEventArgs e = new OwnerDrawCellEventArgs(this, g, r, c, style, rect, text, image, highlighted);
				drawing = true;
				try { OwnerDrawCell(this, e); }
				finally { drawing = false; }
				if (e.Handled)
					return;
				style = e.Style; text = e.Text; image = e.Image;
			}
			RenderCell(g, r, c, rect, style, text, image, highlighted, DrawCellFlags.Background | DrawCellFlags.Border | DrawCellFlags.Content);
			if (r == cursorRow && c == cursorCol && Focused && FocusRect != FocusRectEnum.None)
				ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(rect, -1, -1));
		}

		internal void RenderCell(Graphics g, int r, int c, Rectangle rect, CellStyle style, string text, Image image, bool highlighted, DrawCellFlags flags)
		{
			Color back = highlighted ? Styles.Highlight.BackColor : style.BackColor;
			Color fore = highlighted ? Styles.Highlight.ForeColor : style.ForeColor;
			if ((flags & DrawCellFlags.Background) != 0)
				using (Brush b = new SolidBrush(back))
					g.FillRectangle(b, rect);
			if ((flags & DrawCellFlags.Content) != 0)
				RenderContent(g, r, c, rect, style, text, image, fore);
			if ((flags & DrawCellFlags.Border) != 0)
				using (Pen pen = new Pen(r < Rows.Fixed || c < Cols.Fixed ? SystemColors.ControlDark : SystemColors.ControlLight))
				{
					g.DrawLine(pen, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);
					if (style.Border.Direction == BorderDirEnum.Both)
						g.DrawLine(pen, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1);
				}
		}

		void RenderContent(Graphics g, int r, int c, Rectangle rect, CellStyle style, string text, Image image, Color fore)
		{
			Rectangle inner = Rectangle.Inflate(rect, -2, 0);
			Row row = Rows[r];
			if (c == Tree.Column && row.IsNode)
			{
				int indent = Tree.Indent * row.Node.Level;
				if ((Tree.Style & TreeStyleFlags.Symbols) != 0)
				{
					Rectangle box = new Rectangle(inner.Left + indent + 2, inner.Top + (inner.Height - 9) / 2, 8, 8);
					using (Pen pen = new Pen(fore))
					{
						g.DrawRectangle(pen, box);
						g.DrawLine(pen, box.Left + 2, box.Top + 4, box.Right - 2, box.Top + 4);
						if (row.Node.Collapsed)
							g.DrawLine(pen, box.Left + 4, box.Top + 2, box.Left + 4, box.Bottom - 2);
					}
				}
				inner = Rectangle.FromLTRB(inner.Left + indent + Tree.Indent, inner.Top, inner.Right, inner.Bottom);
			}
			if (ShowCursor && r == cursorRow && c == 0 && Cols.Fixed > 0)
				g.FillPolygon(new SolidBrush(fore), new[] { new Point(inner.Left, inner.Top + 4), new Point(inner.Left + 5, inner.Top + inner.Height / 2), new Point(inner.Left, inner.Bottom - 4) });
			if (HasButton(r, c))
			{
				Rectangle button = ButtonRect(rect);
				ControlPaint.DrawButton(g, button, ButtonState.Normal);
				TextRenderer.DrawText(g, "...", Font, button, SystemColors.ControlText);
				inner.Width -= button.Width;
			}
			ImageAlignEnum align = style.imageAlign ?? Cols[c].imageAlign ?? style.ImageAlign;
			CheckEnum check = GetCellCheck(r, c);
			if (check != CheckEnum.None)
				inner = Place(inner, new Size(13, 13), align, box => ControlPaint.DrawCheckBox(g, box, ButtonState.Flat | (check == CheckEnum.Checked ? ButtonState.Checked : ButtonState.Normal)));
			if (image != null)
				inner = Place(inner, image.Size, align, box => g.DrawImage(image, box));
			if (string.IsNullOrEmpty(text))
				return;
			if (AllowMerging == AllowMergingEnum.Spill)
				for (int n = c + 1; n < Cols.Count && string.IsNullOrEmpty(GetDataDisplay(r, n)); n++)
					inner.Width += ColWidth(n);
			TextAlignEnum? textAlign = r < Rows.Fixed ? Cols[c].TextAlignFixed : Cols[c].TextAlign;
			object data = GetData(r, c);
			bool number = data != null && !(data is string) && data.GetType().IsPrimitive || data is decimal;
			using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap) { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
			using (Brush brush = new SolidBrush(fore))
			{
				// Only CenterCenter and RightCenter move text off the left edge, and numbers go
				// right only when the column sets no alignment. Other values such as RightTop or
				// GeneralCenter draw left-aligned here, whereas C1FlexGrid places text where each
				// alignment names and right-aligns numbers under the General ones.
				format.Alignment = textAlign == TextAlignEnum.CenterCenter ? StringAlignment.Center
					: textAlign == TextAlignEnum.RightCenter || (textAlign == null && number) ? StringAlignment.Far : StringAlignment.Near;
				if (textAlign == TextAlignEnum.LeftTop)
					format.LineAlignment = StringAlignment.Near;
				g.DrawString(text, style.Font, brush, inner, format);
			}
		}

		// Draws an item of the given size at its place in the cell; returns the room left for text.
		static Rectangle Place(Rectangle inner, Size size, ImageAlignEnum align, Action<Rectangle> draw)
		{
			int x = align == ImageAlignEnum.LeftCenter ? inner.Left : align == ImageAlignEnum.CenterCenter ? inner.Left + (inner.Width - size.Width) / 2 : inner.Right - size.Width;
			int y = align == ImageAlignEnum.RightTop ? inner.Top + 1 : inner.Top + (inner.Height - size.Height) / 2;
			draw(new Rectangle(x, y, size.Width, size.Height));
			return align == ImageAlignEnum.LeftCenter ? Rectangle.FromLTRB(inner.Left + size.Width + 2, inner.Top, inner.Right, inner.Bottom) : inner;
		}

		static Rectangle ButtonRect(Rectangle cell)
		{
			return Rectangle.FromLTRB(Math.Max(cell.Left, cell.Right - 18), cell.Top, cell.Right - 1, cell.Bottom - 1);
		}

		/// <summary>Whether a cell shows the "..." button of a ComboList of "...".</summary>
		bool HasButton(int r, int c)
		{
			if (r < Rows.Fixed || c < Cols.Fixed || (ShowButtons == ShowButtonsEnum.WithFocus && (r != cursorRow || c != cursorCol)))
				return false;
			return CellComboList(r, c) == "...";
		}

		string CellComboList(int r, int c)
		{
			CellStyle own = GetCellStyle(r, c) ?? Rows[r].Style;
			return (own != null ? own.ComboList : null) ?? Cols[c].ComboList;
		}

		/// <summary>The row and column under a point of the grid, or false (with -1) if none.</summary>
		internal bool HitTest(Point p, out int row, out int col)
		{
			row = col = -1;
			Rectangle area = DataArea;
			if (!area.Contains(p))
				return false;
			int fh = FixedHeight, fw = FixedWidth;
			foreach (int r in ShownRows(p.Y < fh, area.Height))
				if (p.Y >= RowTop(r) && p.Y < RowTop(r) + RowHeight(r))
					row = r;
			foreach (int c in ShownCols(p.X < fw, area.Width))
				if (p.X >= ColLeft(c) && p.X < ColLeft(c) + ColWidth(c))
					col = c;
			return row >= 0 && col >= 0;
		}
	}
}

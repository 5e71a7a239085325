// Stand-in for ComponentOne C1FlexGrid's printing (PrintGrid and the GridPrinter settings): the
// rows are laid out on System.Drawing.Printing pages under a header and above a footer.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
	public class GridPrinter
	{
		public Font HeaderFont { get; set; }
		public Font FooterFont { get; set; }
		/// <summary>The page being printed; 0 outside printing.</summary>
		public int PageNumber { get; internal set; }
	}

	public partial class C1FlexGrid
	{
		public bool PrintGrid(string docName, PrintGridFlags flags)
		{
			return PrintGrid(docName, flags, null, null);
		}

		/// <summary>
		/// Prints the grid. Header and footer are split by tabs into left, centre and right parts;
		/// "{0}" in them becomes the page number.
		/// </summary>
		public bool PrintGrid(string docName, PrintGridFlags flags, string header, string footer)
		{
			EndEdit(false, false);
			using (PrintDocument doc = new PrintDocument { DocumentName = docName })
			{
				if ((flags & PrintGridFlags.ShowPageSetupDialog) != 0)
					using (PageSetupDialog setup = new PageSetupDialog { Document = doc })
						if (setup.ShowDialog(this) != DialogResult.OK)
							return false;
				int nextRow = 0;
				doc.BeginPrint += (s, e) => { nextRow = Rows.Fixed; PrintParameters.PageNumber = 0; };
				doc.PrintPage += (s, e) =>
				{
					PrintParameters.PageNumber++;
					nextRow = PrintPage(e, nextRow, flags, header, footer);
					e.HasMorePages = nextRow < Rows.Count;
				};
				doc.EndPrint += (s, e) => PrintParameters.PageNumber = 0;
				// Without a preview, printing goes straight to doc.Print. C1FlexGrid first shows a
				// print dialog when PrintGridFlags.ShowPrintDialog is set, which this stub never
				// does.
				if ((flags & PrintGridFlags.ShowPreviewDialog) != 0)
					using (PrintPreviewDialog preview = new PrintPreviewDialog { Document = doc })
						preview.ShowDialog(this);
				else
					doc.Print();
			}
			return true;
		}

		// Prints the fixed rows and then the rows from firstRow that fit; returns the next row to print.
		int PrintPage(PrintPageEventArgs e, int firstRow, PrintGridFlags flags, string header, string footer)
		{
			Graphics g = e.Graphics;
			Rectangle area = e.MarginBounds;
			int headerHeight = PrintBand(g, header, PrintParameters.HeaderFont, area, true);
			int footerHeight = PrintBand(g, footer, PrintParameters.FooterFont, area, false);
			area = Rectangle.FromLTRB(area.Left, area.Top + headerHeight, area.Right, area.Bottom - footerHeight);
			int[] cols = Enumerable.Range(0, Cols.Count).Where(c => ColWidth(c) > 0).ToArray();
			int[] rows = Enumerable.Range(firstRow, Rows.Count - firstRow).Where(r => RowHeight(r) > 0).ToArray();
			int fixedHeight = Enumerable.Range(0, Rows.Fixed).Sum(RowHeight);
			float width = cols.Sum(c => ColWidth(c));
			float scale = 1;
			if ((flags & (PrintGridFlags.FitToPageWidth | PrintGridFlags.ScaleToFit)) != 0 && width > area.Width)
				scale = area.Width / width;
			if ((flags & PrintGridFlags.ScaleToFit) != 0)
				scale = Math.Min(scale, area.Height / (float)(fixedHeight + rows.Sum(RowHeight)));
			g.TranslateTransform(area.Left, area.Top);
			g.ScaleTransform(scale, scale);
			float y = 0, bottom = area.Height / scale;
			int next = firstRow;
			foreach (int r in Enumerable.Range(0, Rows.Fixed).Where(r => RowHeight(r) > 0).Concat(rows))
			{
				if (r >= Rows.Fixed && y + RowHeight(r) > bottom && next > firstRow)
					return r;
				int x = 0;
				foreach (int c in cols)
				{
					int m = MergedIndex(r, c);
					if (m < 0 || MergedRanges[m].LeftCol == c || c == cols[0])
					{
						int w = m < 0 ? ColWidth(c) : cols.Where(k => k >= c && k <= MergedRanges[m].RightCol).Sum(k => ColWidth(k));
						int dr = m < 0 ? r : MergedRanges[m].TopRow;
						RenderCell(g, dr, c, new Rectangle(x, (int)y, w, RowHeight(r)), GetStyleDisplay(dr, c), GetDataDisplay(dr, c), GetCellImage(dr, c), false,
							DrawCellFlags.Background | DrawCellFlags.Border | DrawCellFlags.Content);
					}
					x += ColWidth(c);
				}
				y += RowHeight(r);
				if (r >= Rows.Fixed)
					next = r + 1;
			}
			return Rows.Count;
		}

		// Draws a header (top) or footer band; returns its height.
		int PrintBand(Graphics g, string text, Font font, Rectangle area, bool top)
		{
			if (string.IsNullOrEmpty(text))
				return 0;
			font = font ?? Font;
			int height = (int)font.GetHeight(g) + 6;
			Rectangle band = new Rectangle(area.Left, top ? area.Top : area.Bottom - height, area.Width, height);
			// Only "{0}" is replaced here. C1FlexGrid also turns "{1}" into the total page count,
			// which this stub leaves in the text as written.
			string[] parts = text.Replace("{0}", PrintParameters.PageNumber.ToString()).Split('\t');
			StringAlignment[] aligns = { StringAlignment.Near, StringAlignment.Center, StringAlignment.Far };
			for (int i = 0; i < parts.Length && i < 3; i++)
				using (StringFormat format = new StringFormat { Alignment = aligns[i], LineAlignment = StringAlignment.Center })
					g.DrawString(parts[i], font, Brushes.Black, band, format);
			return height;
		}
	}
}

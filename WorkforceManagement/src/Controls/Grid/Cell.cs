using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace WorkforceManagement.Controls.Grid
{
    /// <summary>
    /// A block of the keyboard grid: rows RowStart..RowEnd and columns ColumnStart..ColumnEnd,
    /// both ends included (in the roster editor a column is a minute). HatchStyle Horizontal means
    /// a solid fill in BackColour.
    /// </summary>
    public class Cell : ICloneable
    {
        public Cell()
        {
            Caption = string.Empty;
            BackColour = SystemColors.ButtonFace;
            FontColour = SystemColors.ControlText;
            BorderColour = Color.Black;
            FontFamily = SystemFonts.MessageBoxFont.FontFamily.Name;
            FontSize = 8f;
            HatchStyle = HatchStyle.Horizontal;
            IsEnabled = true;
        }

        public Cell(string caption, int row, int columnStart, int columnEnd)
            : this()
        {
            Caption = caption;
            RowStart = RowEnd = row;
            ColumnStart = columnStart;
            ColumnEnd = columnEnd;
        }

        public string Caption { get; set; }
        public int RowStart { get; set; }
        public int RowEnd { get; set; }
        public int ColumnStart { get; set; }
        public int ColumnEnd { get; set; }
        public Color BackColour { get; set; }
        public Color FontColour { get; set; }
        public Color BorderColour { get; set; }
        public int BorderWidth { get; set; }
        public int CornerRadius { get; set; }
        public Margin Margin { get; set; }
        public string FontFamily { get; set; }
        public float FontSize { get; set; }
        public bool IsBold { get; set; }
        public bool IsItalic { get; set; }
        public bool IsEnabled { get; set; }
        public HatchStyle HatchStyle { get; set; }
        public object Tag { get; set; }

        /// <summary>The rows covered, both ends included.</summary>
        public int RowSpan
        {
            get { return RowEnd - RowStart + 1; }
        }

        /// <summary>The columns covered, both ends included: columns 90 to 119 are 30.</summary>
        public int ColumnSpan
        {
            get { return ColumnEnd - ColumnStart + 1; }
        }

        public bool Contains(int row, int column)
        {
            return row >= RowStart && row <= RowEnd && column >= ColumnStart && column <= ColumnEnd;
        }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    /// <summary>
    /// A cell's inner spacing on each side.
    /// </summary>
    public class Margin
    {
        public Margin(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public int Left { get; private set; }
        public int Top { get; private set; }
        public int Right { get; private set; }
        public int Bottom { get; private set; }
    }

    /// <summary>
    /// The cell a button event is about.
    /// </summary>
    public class CellEventArgs : EventArgs
    {
        public CellEventArgs(Cell cell)
        {
            Cell = cell;
        }

        public Cell Cell { get; private set; }
    }
}

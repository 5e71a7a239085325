/*
 * Draws one grid layer and lets the user select a column range on a single row with the mouse,
 * Shift-click or the arrow keys. The selection itself is the attached presenter's Selection cell.
 * The view only keeps drag state (anchor column, last column, last pressed row) and the scroll
 * position. The vertical scrollbar counts rows, the horizontal one counts blocks of 60 columns,
 * and each column is one pixel wide. The input handlers use the presenter and the current layer
 * without null checks, so AttachPresenter and Render must both run before the user can click or
 * press keys.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Workforce.LorlaTor.Core.Extensions;
using Workforce.LorlaTor.Core.Utils;
using System.Drawing.Drawing2D;
using log4net;

namespace WorkforceManagement.Controls.Grid
{
    public class KeyboardGridView : System.Windows.Forms.UserControl, IKeyboardGridView
    {
        #region Event

        /// <summary>
        /// Raised from vScrollBar1_ValueChanged with the scrollbar's own EventArgs, so it fires for
        /// programmatic value changes (wheel, EnsureVisible, AddRow) as well as for user scrolling.
        /// </summary>
        public event EventHandler OnVerticalScroll;
        /// <summary>
        /// Receives the new row index when Up or Down moves the selection, or when a mouse press
        /// lands on a row other than the previously pressed row.
        /// </summary>
        public event RowChangeEventHandler OnRowIndexChange;
        #endregion
        #region Data

        /// <summary>
        /// Owns the Selection cell, the MirrorSelection flag and CurrentLayer; it is set only
        /// through AttachPresenter.
        /// </summary>
        private KeyboardGridPresenter presenter;
        /// <summary>
        /// Set only by Render; supplies the row and column counts, FixedRows and Cells used for
        /// painting and hit testing.
        /// </summary>
        private ILayer m_currentLayer;

        /// <summary>
        /// Row of the last accepted mouse press. StartMouseDown compares against it to decide
        /// whether to raise OnRowIndexChange. ResetSelection puts it back to 0 and ClearLayers to
        /// -1.
        /// </summary>
        private int m_draggingRow = 0;
        /// <summary>
        /// Column last applied by ShiftTo. A move that rounds to this same column is ignored, and
        /// the value also decides the drag direction.
        /// </summary>
        private int m_lastCol = 0;
        /// <summary>
        /// Pixel shift added to cell rectangles and row lines, and subtracted in GetOffsetRow so
        /// hit tests match. OnPaint recomputes it on every paint.
        /// </summary>
        private int extraYOffset = 0;
        /// <summary>
        /// True from a mouse press that started a selection until mouse-up; MouseMove extends the
        /// selection only while it is set.
        /// </summary>
        private bool m_dragging;
        /// <summary>
        /// Width in columns used by the arrow keys and as the snap size for mouse selection;
        /// DefaultSnapTo exposes it.
        /// </summary>
        private int defaultSnap = 15;
        /// <summary>
        /// Anchor column from the mouse press. ShiftTo grows the selection to the left or right of
        /// it.
        /// </summary>
        private int m_startCol = 0;
        private bool m_gridLinesVisible;
        /// <summary>
        /// Row height in pixels. GetRow and GetOffsetRow divide by it, so a value of 0 throws
        /// DivideByZeroException.
        /// </summary>
        private int m_rowHeight;

        /// <summary>
        /// Value is the index of the first scrolled row; OnPaint shows the bar only while Maximum
        /// is nonzero.
        /// </summary>
        private System.Windows.Forms.VScrollBar vScrollBar1;
        /// <summary>
        /// Value counts blocks of 60 columns, so the leftmost visible column is always Value * 60.
        /// </summary>
        private System.Windows.Forms.HScrollBar hScrollBar1;
        private System.ComponentModel.IContainer components = null;

        private static readonly ILog log = LogManager.GetLogger(
        System.Reflection.MethodBase
            .GetCurrentMethod()
            .DeclaringType);

        #endregion Data

        /// <summary>
        /// Creates new editor
        /// </summary>
        public KeyboardGridView(Control parent)
        {
            // Must run first because it creates the scrollbars that the following lines configure.
            InitializeComponent();
            RowHeight = 15;
            Parent = parent;
            this.KeyDown += new KeyEventHandler(KeyboardGridView_KeyDown);
            this.Paint += new PaintEventHandler(KeyboardGridView_Paint);
            this.Resize += new EventHandler(KeyboardGridView_Resize);
            // Opaque skips background erasing because OnPaint covers the whole client area with
            // one bitmap. ResizeRedraw repaints after every size change.
            this.SetStyle(ControlStyles.Opaque | ControlStyles.ResizeRedraw, true);
            // A maximum of 0 keeps the vertical bar hidden at the next paint until AddRow sets a
            // real range.
            vScrollBar1.Maximum = 0;

            vScrollBar1.Visible = false;
        }

        /// <summary>
        /// Moves the selection by one snap width horizontally or one row vertically. The width
        /// stays at defaultSnap and the selection stays on one row. For example, with ColumnStart
        /// 30 and snap 15, Left gives 15..30 and Right gives 45..60, provided 45 is below
        /// NumberOfColumns.
        /// </summary>
        private void HandleArrows(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Left)
            {
                // With ColumnStart 10 and snap 15, newCol is -5, so nothing moves.
                int newCol = presenter.Selection.ColumnStart - defaultSnap;

                if (newCol >= 0)
                {
                    presenter.Selection.ColumnStart = newCol;
                    presenter.Selection.ColumnEnd = presenter.Selection.ColumnStart + defaultSnap;
                    // Need to scroll screen
                    EnsureVisible(presenter.Selection.RowEnd, presenter.Selection.ColumnStart);
                    presenter.Refresh();
                }
                // Left is marked handled even when it cannot move, so the scrollbar KeyDown
                // handlers do not forward it again.
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Right)
            {
                int newCol = presenter.Selection.ColumnStart + defaultSnap;
                // Only the new start is checked against the column count. At the right edge
                // e.Handled stays false, so the scrollbar handlers pass the key on to OnKeyDown.
                if (newCol < m_currentLayer.NumberOfColumns)
                {
                    presenter.Selection.ColumnStart = newCol;
                    presenter.Selection.ColumnEnd = presenter.Selection.ColumnStart + defaultSnap;
                    presenter.Refresh();
                    EnsureVisible(presenter.Selection.RowEnd, presenter.Selection.ColumnEnd);

                    e.Handled = true;
                }
            }
            else if (e.KeyCode == Keys.Up)
            {
                // Keeps the selection out of the header rows: with FixedRows 2, a selection on row
                // 2 stays there.
                if (presenter.Selection.RowStart > m_currentLayer.FixedRows)
                {
                    presenter.Selection.RowStart -= 1;
                    // Collapses any multi-row selection to the single new row.
                    presenter.Selection.RowEnd = presenter.Selection.RowStart;
                    presenter.Refresh();
                    EnsureVisible(presenter.Selection.RowStart, presenter.Selection.ColumnEnd);

                    if (OnRowIndexChange != null)
                        OnRowIndexChange(this, presenter.Selection.RowStart);

                }

                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Down)
            {
                // Compares against the last row index, NumberOfRows - 1.
                if (presenter.Selection.RowEnd < (m_currentLayer.NumberOfRows - 1))
                {
                    presenter.Selection.RowStart += 1;
                    presenter.Selection.RowEnd = presenter.Selection.RowStart;
                    EnsureVisible(presenter.Selection.RowEnd, presenter.Selection.ColumnEnd);

                    if (OnRowIndexChange != null)
                        OnRowIndexChange(this, presenter.Selection.RowStart);

                    presenter.Refresh();

                }

                e.Handled = true;
            }
        }

        public int DefaultSnapTo
        {
            get { return defaultSnap; }
            set { defaultSnap = value; }
        }
        #region IGridView Members

        public bool IsNewCommandEnabled
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        public bool IsPasteCommandEnabled
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        public bool IsSwitchCommandEnabled
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        public bool IsGridLinesDisplayed
        {
            get { return m_gridLinesVisible; }
            set { m_gridLinesVisible = value; }
        }

        /// <summary>
        /// Clears only the drag state; the presenter's Selection cell keeps its range.
        /// </summary>
        public void ResetSelection()
        {
            m_draggingRow = 0;
            m_dragging = false;
        }

        /// <summary>
        /// No row index equals -1, so the next accepted mouse press raises OnRowIndexChange
        /// whatever row it hits.
        /// </summary>
        public void ClearLayers()
        {
            m_draggingRow = -1;
        }

        /// <summary>
        /// Removes the specified cell from the grid
        /// </summary>
        /// <param name="cell"></param>
        public void RemoveCell(Cell cell)
        {
        }

        public void ResizeCell(Cell cell)
        {
        }

        /// <summary>
        /// Draws a grid using the specified number of rows and columns
        /// </summary>
        /// <param name="NoRows"></param>
        /// <param name="NoColumn"></param>
        public void DrawGrid(int NoRows, int NoColumn, Graphics g)
        {
        }

        /// <summary>
        /// Selects the specified cell
        /// </summary>
        /// <param name="cell"></param>
        public void SelectCell(Cell cell)
        {
        }

        public void RemoveSelectedCell(Cell cell)
        {
        }

        /// <summary>
        /// Does nothing when no child Button covers the given cell.
        /// </summary>
        public void DisableButton(int Row, int Column)
        {
            var Button = GetButton(Row, Column);
            if (Button != null)
            {
                Button.Enabled = false;
            }
        }

        public void EnableButton(int Row, int Column)
        {
            var Button = GetButton(Row, Column);
            if (Button != null)
            {
                Button.Enabled = true;
            }
        }
        #endregion

        /// <summary>
        /// Forwards the resize to the presenter once one is attached.
        /// </summary>
        private void KeyboardGridView_Resize(object sender, EventArgs e)
        {
            if (presenter != null)
            {
                presenter.Resize();
            }
        }

        private void KeyboardGridView_Paint(object sender, PaintEventArgs e)
        {
            if (presenter != null)
            {
                presenter.PaintGrid(e);
            }
        }

        /// <summary>
        /// Full control width, including the area taken by the vertical scrollbar.
        /// </summary>
        public int MaxWidth
        {
            get
            {
                return base.Width;
            }
        }

        public int MaxHeight
        {
            get
            {
                return base.Height;
            }
        }

        /// <summary>
        /// Attach a Presenter to the View. This allows Button Commands to raise events in Presenter
        /// </summary>
        /// <param name="Presenter"></param>
        public void AttachPresenter(KeyboardGridPresenter Presenter)
        {
            // Replaces any previously attached presenter; input handlers read it directly.
            presenter = Presenter;
        }

        /// <summary>
        /// Returns the Height of the Cell Object in Rows
        /// </summary>
        /// <param name="Button"></param>
        /// <returns></returns>
        private static int CalculateButtonHeight(Cell Button)
        {
            // The range is inclusive: RowStart 3 to RowEnd 5 gives 3. Only a result of exactly 0
            // (RowEnd one below RowStart) is raised to 1.
            int height = Button.RowEnd - Button.RowStart + 1;
            if (height == 0) height = 1;
            return height;
        }

        /// <summary>
        /// Returns the Width of the Cell Object in terms of Columns
        /// </summary>
        /// <param name="Button"></param>
        /// <returns></returns>
        private static int CalculateButtonWidth(Cell Button)
        {
            // Same inclusive count for columns: 75..89 gives 15.
            int Width = Button.ColumnEnd - Button.ColumnStart + 1;
            if (Width == 0) Width = 1;
            return Width;
        }

        /// <summary>
        /// Gets or sets the Height of Each Row
        /// </summary>
        public int RowHeight
        {
            get { return m_rowHeight; }
            set { m_rowHeight = value; }
        }


        /// <summary>
        /// Returns the measurement for a single column
        /// </summary>
        /// <returns></returns>
        private int SingleButtonWidth()
        {
            // A column is one pixel wide, so GetColumn and GetOffsetColumn map pixels directly to
            // columns.
            return 1;
        }

        /// <summary>
        /// Removes the layer from the grid
        /// </summary>
        /// <param name="Index">the index of the layer</param>
        public void RemoveLayer(int Index)
        {
        }


        #region private functions
        public void RefreshGrid()
        {
            // Queues a repaint through Invalidate rather than painting synchronously.
            this.Invalidate();
        }

        /// <summary>
        /// Bold and italic combine through the flag OR, so a bold italic cell gets Bold | Italic.
        /// The caller owns the returned Font.
        /// </summary>
        private Font GetFont(Cell Button, string FontName)
        {
            FontStyle Style = FontStyle.Regular;
            if (Button.IsBold)
            {
                Style = FontStyle.Bold;
            }
            if (Button.IsItalic)
            {
                Style = FontStyle.Italic | Style;
            }
            return new Font(FontName, Button.FontSize, Style);
        }
        #endregion

        /// <summary>
        /// Scans child controls whose runtime type is exactly Button, so subclasses are skipped.
        /// Each match must carry a Cell in Tag or the cast throws. Returns the first button whose
        /// inclusive row and column ranges contain the point, or null.
        /// </summary>
        public Button GetButton(int Row, int Column)
        {
            foreach (Control c in this.Controls)
            {
                if (c.GetType() == typeof(Button))
                {
                    Button btn = (Button)c;
                    Cell Cell = (Cell)btn.Tag;

                    if (Column >= Cell.ColumnStart && Column <= Cell.ColumnEnd)
                    {
                        if ((Row >= Cell.RowStart) && (Row <= Cell.RowEnd))
                        {
                            return btn;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Adds a layer to the grid
        /// </summary>
        /// <param name="Index">Zero-Based Index</param>
        /// <param name="Layer">Layer</param>
        public void AddLayer(int Index, ILayer Layer)
        {
        }

        /// <summary>
        /// Adds a layer to the grid
        /// </summary>
        /// <remarks>The Layer is inserted at the end of the collection. Overload available to specific index</remarks>
        /// <param name="Layer"></param>
        public void AddLayer(ILayer Layer)
        {
        }

        /// <summary>
        /// Shows or Hides the Next Layer
        /// </summary>
        /// <param name="Index"></param>
        public void SelectLayer(int Index)
        {
        }

        private int GetColumn(int X)
        {
            return (X / SingleButtonWidth());
        }

        /// <summary>
        /// Integer division truncates: with a y of 44 and RowHeight 15 the result is row 2.
        /// </summary>
        private int GetRow(int Y)
        {
            return (Y / RowHeight);
        }

        /// <summary>
        /// Converts a mouse y into a layer row. For example, y 50, extraYOffset 5, RowHeight 15 and
        /// scroll value 10 give 45 / 15 + 10 = 13.
        /// </summary>
        public int GetOffsetRow(int y)
        {
            int linenumber = y - extraYOffset;
            int row = linenumber / RowHeight + vScrollBar1.Value;
            return row;
        }

        /// <summary>
        /// Converts a mouse x into a layer column. For example, x 25 with scroll value 2 gives 25 +
        /// 120 = 145.
        /// </summary>
        private int GetOffsetColumn(int x)
        {
            int relX = (x / SingleButtonWidth()) + hScrollBar1.Value * 60;
            return relX;
        }

        /// <summary>
        /// Returns false while no layer has been rendered.
        /// </summary>
        private bool IsOccupied(int row, int col)
        {
            if (m_currentLayer != null)
            {
                return m_currentLayer.IsOccupied(row, col);
            }

            return false;
        }

        /// <summary>
        /// Adds a Grid as a Page
        /// </summary>
        /// <param name="Grid"></param>
        /// <param name="isVisible"></param>
        public void AddPage(Grid Grid, bool isVisible)
        {
            // Hands the grid's layers to AddLayer one by one in index order.
            for (int Layer = 0; Layer <= Grid.LayerCount() - 1; Layer++)
            {
                AddLayer(Grid.GetLayer(Layer));
            }
        }

        public void SetCurrentLayerName(string description)
        {
        }

        /// <summary>
        /// Must be paired with EndUpdate so that layout suspension is balanced.
        /// </summary>
        public void BeginUpdate()
        {
            this.SuspendLayout();
        }

        public void EndUpdate()
        {
            this.ResumeLayout();
        }

        public void ChangeCellFontSize(Cell cell)
        {
        }

        public void ChangeCellFontFamily(Cell cell)
        {
        }

        public void ChangeCellBold(Cell cell)
        {
        }

        public void ChangeCellItalic(Cell cell)
        {
        }

        public void ChangeCellBackColour(Cell cell)
        {
        }

        public void ChangeCellForeColour(Cell cell)
        {
        }

        public void ChangeCellBorder(Cell cell)
        {
        }

        public void UpdateCellSkewOffset(Cell cell)
        {
        }

        public void DisplayScrollBarValue()
        {
            MessageBox.Show(vScrollBar1.Maximum.ToString());
        }

        /// <summary>
        /// Row under the bottom edge just above the horizontal bar, plus the scroll value. For
        /// example, height 293, bar height 17 and RowHeight 15 give 276 / 15 = 18; with scroll 10
        /// the result is 28.
        /// </summary>
        private int LastVisibleRow
        {
            get
            {
                return vScrollBar1.Value + GetRow(this.ClientRectangle.Bottom - hScrollBar1.Height);
            }
        }

        /// <summary>
        /// ClientRectangle.Top is 0, so this equals the vertical scroll value.
        /// </summary>
        public int FirstVisibleRow
        {
            get
            {
                return vScrollBar1.Value + GetRow(this.ClientRectangle.Top);
            }
        }

        /// <summary>
        /// ScrollableRectangle.Left is 0, so this is the scroll block times 60.
        /// </summary>
        private int FirstVisibleColumn
        {
            get
            {
                return hScrollBar1.Value * 60 + GetColumn(ScrollableRectangle.Left);
            }
        }

        /// <summary>
        /// The width of the scrollable area is added as columns. With width 303 and scroll 1 this
        /// gives 60 + 303 = 363.
        /// </summary>
        private int LastVisibleColumn
        {
            get
            {
                return hScrollBar1.Value * 60 + GetColumn(ScrollableRectangle.Left + ScrollableRectangle.Width);
            }
        }

        /// <summary>
        /// The area below the fixed header rows and above the horizontal bar, narrowed by the
        /// vertical bar when it is visible. For example, a 319x293 client with FixedRows 1,
        /// RowHeight 15, bar height 17 and no vertical bar gives (0, 15, 319, 259). It needs a
        /// current layer.
        /// </summary>
        public Rectangle ScrollableRectangle
        {
            get
            {
                int w = this.ClientRectangle.Width;
                if (vScrollBar1.Visible)
                    w -= vScrollBar1.Width;

                return new Rectangle(0, m_currentLayer.FixedRows * RowHeight,
                    w, this.ClientRectangle.Height - hScrollBar1.Height - 2 - (m_currentLayer.FixedRows * RowHeight));
            }
        }
        /// <summary>
        /// Stores the layer and sizes the horizontal bar in blocks of 60 columns. It does not
        /// repaint. For example, 1440 columns give Maximum 23, and a visible width of 303 gives
        /// LargeChange 303 / 60 = 5.
        /// </summary>
        public void Render(Grid grid, ILayer layer)
        {
            m_currentLayer = layer;

            int firstCol = FirstVisibleColumn;
            int lastCol = LastVisibleColumn;

            hScrollBar1.LargeChange = ((LastVisibleColumn - FirstVisibleColumn)) / (60);
            hScrollBar1.Maximum = m_currentLayer.NumberOfColumns / 60 - 1;
        }

        /// <summary>
        /// Resizes the vertical bar to the layer: LargeChange becomes the number of visible rows
        /// and Maximum the last row index. For example, with 40 rows and rows 0..18 visible,
        /// LargeChange is 18 and Maximum 39. When every row fits, as with 12 rows and a last
        /// visible row of 18, the scroll position resets and Maximum 0 hides the bar at the next
        /// paint.
        /// </summary>
        public void AddRow()
        {
            int last = LastVisibleRow;
            int row = FirstVisibleRow;

            vScrollBar1.LargeChange = last - row;
            vScrollBar1.Maximum = m_currentLayer.NumberOfRows - 1;

            if (last < m_currentLayer.NumberOfRows)
            {
            }
            else
            {
                if (vScrollBar1.Value >= 0)
                {
                    vScrollBar1.Value = 0;
                    vScrollBar1.Maximum = 0;
                }
            }

            this.Invalidate();
        }

        private int ColumnWidth
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Maps a cell to pixels relative to the scroll position. For example, a cell on row 12
        /// starting at column 75, with vertical scroll 10, horizontal scroll 1, RowHeight 15 and
        /// offset 0, starts at (15, 30).
        /// </summary>
        Rectangle CellRect(Cell cell)
        {
            int rowHeight = RowHeight;
            int cw = ColumnWidth;

            int yStart = cell.RowStart - vScrollBar1.Value;


            Rectangle r
                = new Rectangle(
                    (cell.ColumnStart - hScrollBar1.Value * 60) * cw
                    , yStart * rowHeight + extraYOffset
                    , (cell.ColumnSpan) * cw
                    , (cell.RowSpan) * rowHeight);

            return r;
        }

        /// <summary>
        /// Draws the selection with the same fill rules as any cell, so its HatchStyle and
        /// BackColour decide how it looks.
        /// </summary>
        void DrawSelection(Graphics g)
        {
            DrawCell(presenter.Selection, g);
        }

        /// <summary>
        /// While MirrorSelection is on and the selection lies below the header, draws a copy of it
        /// on row 1 + scroll value. CellRect maps that row to screen row 1, inside the header, at
        /// the same columns.
        /// </summary>
        void DrawSelectionMirror(Graphics g)
        {
            if (presenter.MirrorSelection && presenter.Selection.RowStart
                >= m_currentLayer.FixedRows)
            {
                var mirrorCell = (Cell)presenter.Selection.Clone();
                mirrorCell.RowStart = 1 + vScrollBar1.Value;
                mirrorCell.RowEnd = 1 + vScrollBar1.Value;
                mirrorCell.ColumnStart = presenter.Selection.ColumnStart;
                mirrorCell.ColumnEnd = presenter.Selection.ColumnEnd;

                DrawCell(mirrorCell, g);
            }

        }

        /// <summary>
        /// The transparent background of the hatch leaves the underlying colours visible between
        /// its lines.
        /// </summary>
        void OverlayCell(Cell cell, Graphics g)
        {
            Rectangle rect = CellRect(cell);
            HatchBrush hatch = new HatchBrush(
                HatchStyle.LightHorizontal, Color.Black,
                Color.Transparent);

            g.FillRectangle(hatch, rect);
            hatch.Dispose();

        }

        /// <summary>
        /// HatchStyle.Horizontal acts as the marker for a plain fill. Any other style is drawn as a
        /// black hatch over a transparent background; Horizontal is drawn as solid BackColour.
        /// </summary>
        void DrawCell(Cell cell, Graphics g)
        {
            Rectangle rect = CellRect(cell);
            Brush brush;



            if (cell.HatchStyle != System.Drawing.Drawing2D.HatchStyle.Horizontal)
            {
                brush = new HatchBrush(cell.HatchStyle, Color.Black,
                    Color.Transparent);
            }
            else
            {
                brush = new SolidBrush(cell.BackColour);
            }

            g.FillRectangle(brush, rect);

            brush.Dispose();
        }

        /// <summary>
        /// Draws the caption in 7-point bold red text wrapped inside the rectangle, creating a new
        /// Font and brush on each call.
        /// </summary>
        static void DrawText(string caption, Graphics g, Rectangle rect)
        {
            g.DrawString(caption, new Font(SystemFonts.MessageBoxFont.FontFamily,
                7f, FontStyle.Bold),
                new SolidBrush(Color.Red), rect, StringFormat.GenericDefault);
        }

        /// <summary>
        /// Uses the same position arithmetic as CellRect so that each caption lands inside its
        /// cell.
        /// </summary>
        void DrawCellText(Cell cell, Graphics g)
        {
            int rowHeight = RowHeight;
            int cw = ColumnWidth;

            int yStart = cell.RowStart - vScrollBar1.Value;

            Rectangle rect
                = new Rectangle(
                    (cell.ColumnStart - hScrollBar1.Value * 60) * cw
                    , yStart * rowHeight + extraYOffset
                    , (cell.ColumnSpan) * cw
                    , (cell.RowSpan) * rowHeight);

            DrawText(cell.Caption, g, rect);

        }
        /// <summary>
        /// Repaints the strip of fixed rows, then draws only those header cells that sit in fixed
        /// rows and lie wholly within firstCol..lastCol. Header cells that are only partly visible
        /// are skipped. The colHeight argument receives the row height.
        /// </summary>
        void DrawHeader(Rectangle rectangle, Graphics g
            , int gridWidth, int colWidth, int colHeight
             , int firstCol, int lastCol)
        {
            if (m_currentLayer.FixedRows == 0) return;


            //Redraw the _FixedRows" Layer
            g.FillRectangle(SystemBrushes.Control,
                            new Rectangle(1
                                , 1
                                , gridWidth,
                                (colHeight * m_currentLayer.FixedRows)));

            //Add Titles to _FixedRows Layer
            foreach (Cell currentObj in m_currentLayer.Cells)
            {
                StringFormat textFormat = new StringFormat();
                textFormat.Alignment = StringAlignment.Center;
                textFormat.LineAlignment = StringAlignment.Center;

                if (currentObj.RowStart < m_currentLayer.FixedRows
                    && currentObj.ColumnStart >= firstCol &&
                    currentObj.ColumnEnd <= lastCol)
                {
                    int xStart = (currentObj.ColumnStart) * colWidth
                        - (hScrollBar1.Value * 60);
                    int yStart = currentObj.RowStart - vScrollBar1.Value;

                    // The y position ignores the vertical scroll, so header cells stay pinned to
                    // the top while the rows below them scroll.
                    Rectangle rect =
                                       new Rectangle((currentObj.ColumnStart -
                                           hScrollBar1.Value * 60) * colWidth,
                                          (currentObj.RowStart) * colHeight,
                                          (currentObj.ColumnSpan) * colWidth,
                                          (currentObj.RowSpan) * colHeight
                                        );

                    g.FillRectangle(new SolidBrush(currentObj.BackColour),
                        rect);

                    g.DrawRectangle(Pens.Black, rect);

                    Font headerFont = new Font(SystemFonts.MessageBoxFont.FontFamily,
                        7f);

                    g.DrawString(currentObj.Caption, headerFont,
                        SystemBrushes.ControlText,
                        rect, textFormat);

                }
            }
        }

        /// <summary>
        /// Lays out the scrollbars and works out the visible row and column range. It then paints
        /// into an off-screen bitmap in this order: background, grey grid area, cells, selection,
        /// grid lines, captions, header, mirrored selection and border. Finally it copies the
        /// bitmap to the screen in one DrawImage call. Nothing is drawn until Render has supplied a
        /// layer.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (m_currentLayer != null)
            {
                int colWidth = 1;

                // Visibility follows Maximum, which AddRow sets to 0 when every row fits.
                if (vScrollBar1.Maximum == 0)
                {
                    vScrollBar1.Visible = false;
                }
                else
                {
                    vScrollBar1.Visible = true;
                }
                vScrollBar1.Top = 1;
                vScrollBar1.Left = this.ClientRectangle.Left
                    + this.ClientRectangle.Width - vScrollBar1.Width;

                vScrollBar1.Height = this.ClientRectangle.Height - hScrollBar1.Height;

                hScrollBar1.Top = this.ClientRectangle.Top +
                                  this.ClientRectangle.Height - hScrollBar1.Height - 1;
                hScrollBar1.Left = 1;
                int rowHeight = RowHeight;

                int vScrollWidth = 0;
                if (vScrollBar1.Visible)
                    vScrollWidth = vScrollBar1.Width;

                //Gets the Translated Value of our Co-ordinates, taking Scroll Values into account on each axis
                int firstRow = vScrollBar1.Value + GetRow(ScrollableRectangle.Top);
                // Taken from the bottom of the scrollable area, so it can count one row beyond the
                // last full row.
                int lastRow = vScrollBar1.Value + GetRow(ScrollableRectangle.Bottom);

                // Horizontal scrolling moves in whole blocks of 60 columns; for example, scroll 2
                // starts at column 120.
                int firstCol = hScrollBar1.Value * 60 + GetColumn(ScrollableRectangle.Left);
                int lastCol = hScrollBar1.Value * 60 + GetColumn(ScrollableRectangle.Right);

                int cols = lastCol - firstCol;
                // Clamps the range so that the grey area does not extend past the layer's size.
                lastCol = Math.Min(lastCol, m_currentLayer.NumberOfColumns);
                lastRow = Math.Min(lastRow, m_currentLayer.NumberOfRows);


                if (vScrollBar1.Visible)
                    hScrollBar1.Width = this.ClientRectangle.Width - vScrollBar1.Width;
                else
                    hScrollBar1.Width = this.ClientRectangle.Width;

                Graphics gr = e.Graphics;
                Bitmap bmp = new Bitmap(this.ClientRectangle.Width,
                    this.ClientRectangle.Height);
                Graphics g = Graphics.FromImage(bmp);
                g.SmoothingMode = SmoothingMode.HighSpeed;

                try
                {
                    g.Clear(SystemColors.AppWorkspace);

                    Rectangle clientRect = ScrollableRectangle;
                    // Decimal division keeps the fraction. For example, a height of 259 with
                    // RowHeight 15 gives 17.2667 rows, a remainder of 0.2667 and a partial row of
                    // 4 pixels.
                    decimal numberOfFullRows = (decimal)clientRect.Height / rowHeight;
                    decimal numberOfRows = lastRow - firstRow;

                    decimal remainder = numberOfFullRows - (int)numberOfFullRows;
                    int partialRow = 0;

                    // The partial row is added only when fewer rows are drawn than the layer has
                    // below its header and fewer than would fit on screen.
                    if (numberOfRows < (m_currentLayer.NumberOfRows
                        - m_currentLayer.FixedRows) && numberOfRows < numberOfFullRows)
                        partialRow = (int)(remainder * rowHeight);

                    //drawing grey area
                    int greyWidth = (lastCol - firstCol) * colWidth;
                    // The grey area covers the whole drawn rows plus any partial-row pixels.
                    int greyHeight = ((lastRow - firstRow) * rowHeight) + partialRow;
                    Rectangle greyRect = new Rectangle(clientRect.Left, clientRect.Top
                        , greyWidth, greyHeight);
                    SolidBrush sb = new SolidBrush(Color.FromArgb(192, 192, 192));
                    g.FillRectangle(sb, greyRect);
                    sb.Dispose();
                    //end drawing grey area

                    extraYOffset = 0;

                    // When the view is scrolled to the end and the last row only partly fits, the
                    // rows shift down by the partial height. For example, firstRow + 17 ==
                    // NumberOfRows gives an extraYOffset of 4.
                    if (remainder != 0 && firstRow + (int)numberOfFullRows ==
                        m_currentLayer.NumberOfRows)
                    {
                        extraYOffset = partialRow;
                    }

                    //fill the background
                    foreach (Cell currentObj in m_currentLayer.Cells)
                    {
                        // Skips only cells that start above firstRow and also end below lastRow.
                        // Every other cell is drawn, and pixels falling outside the bitmap are
                        // dropped.
                        if (currentObj.RowStart < firstRow && currentObj.RowEnd > lastRow)
                        {
                            continue;
                        }

                        // Header rows are left for DrawHeader.
                        if (currentObj.RowStart >= m_currentLayer.FixedRows)
                        {
                            // Only draw within this layers visibility
                            DrawCell(currentObj, g);
                        }
                    }

                    // Drawn after the cells so it sits on top of them, and before the grid lines
                    // so the lines remain visible over it.
                    DrawSelection(g);

                    //Draw Column Lines
                    int xpos = clientRect.Left;
                    // Light, translucent lines every 15 pixels, which is every 15 columns because
                    // a column is one pixel wide.
                    Pen pen = new Pen(Color.FromArgb(128, 128, 128, 128));
                    for (; xpos < greyRect.Width; xpos += 15)
                    {
                        g.DrawLine(pen, xpos * colWidth, greyRect.Top, xpos * colWidth,
                           greyRect.Height + greyRect.Top);
                    }
                    pen.Dispose();

                    xpos = clientRect.Left;
                    Pen pen2
                        = new Pen(Color.FromArgb(255, 0, 0, 0));
                    // Opaque lines every 60 columns. Scrolling moves in whole blocks of 60, so
                    // these lines stay aligned with the 60-column boundaries.
                    for (; xpos < greyRect.Width; xpos += 60)
                    {
                        g.DrawLine(pen2, xpos * colWidth, greyRect.Top, xpos * colWidth,
                           greyRect.Height + greyRect.Top);
                    }
                    pen2.Dispose();

                    // Row lines start at the top of the scrollable area plus extraYOffset, so they
                    // line up with the shifted cell rectangles.
                    Pen pen3 = new Pen(Color.FromArgb(128, 128, 128));
                    //Draw Row Lines
                    int ypos = (ScrollableRectangle.Top + extraYOffset);

                    while (ypos <= greyRect.Top + greyRect.Height)
                    {
                        g.DrawLine(pen3, 0, ypos, greyRect.Width, ypos);
                        ypos += rowHeight;
                    }
                    pen3.Dispose();

                    //draw cell text
                    foreach (Cell currentObj in m_currentLayer.Cells)
                    {
                        if (currentObj.RowStart < firstRow && currentObj.RowEnd > lastRow)
                        {
                            continue;
                        }

                        if (currentObj.RowStart >= m_currentLayer.FixedRows)
                        {
                            // Only draw within this layers visibility
                            DrawCellText(currentObj, g);
                        }
                    }
                    //draw header
                    DrawHeader(e.ClipRectangle, g, greyRect.Width, colWidth
                        , rowHeight, firstCol, lastCol);
                    // Drawn after the header so that the mirrored copy shows on top of header row
                    // 1.
                    DrawSelectionMirror(g);

                    //draw border
                    Rectangle theBounds = new Rectangle(this.ClientRectangle.Top,
                        this.ClientRectangle.Left,
                        this.ClientRectangle.Width - 1,
                        this.ClientRectangle.Height - 1
                        );

                    g.DrawRectangle(SystemPens.WindowFrame, theBounds);
                    // The finished bitmap replaces the whole client area, which is why the Opaque
                    // style can skip erasing.
                    gr.DrawImage(bmp, 0, 0);
                }
                finally
                {
                    g.Dispose();
                    bmp.Dispose();
                    gr.Dispose();
                }
            }
        }

        /// <summary>
        /// Hides Control.Focus with new, so a call made through a Control reference goes straight
        /// to the base method. The base result is discarded.
        /// </summary>
        new public void Focus()
        {
            base.Focus();
        }

        public void DisplayButtonEditMenuAtCursor()
        {
        }

        #region Event Handling

        /// <summary>
        /// Tests a scroll-adjusted point: the column must be below NumberOfColumns and the row must
        /// lie from FixedRows through NumberOfRows.
        /// </summary>
        public bool IsWithinBounds(Point pt)
        {
            int col = GetOffsetColumn(pt.X);
            int row = GetOffsetRow(pt.Y);

            if (col < m_currentLayer.NumberOfColumns
                && row <= m_currentLayer.NumberOfRows && row >= m_currentLayer.FixedRows)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Begins a new selection on the pressed row. The start and end columns come from the
        /// NextTimeInterval and NextTimeIntervalUp extensions, with DefaultSnapTo as their
        /// argument. Rows beyond the layer or past LastVisibleRow clear the selection. Row 0,
        /// header rows and an end past the column count cancel dragging but leave the selection
        /// alone.
        /// </summary>
        void StartMouseDown(MouseEventArgs e)
        {
                m_dragging = true;
                int col = GetOffsetColumn(e.X).NextTimeInterval(DefaultSnapTo);
                int col2 = (col + 1).NextTimeIntervalUp(DefaultSnapTo);
                int row = GetOffsetRow(e.Y);

                if (row < m_currentLayer.NumberOfRows && row <= LastVisibleRow)
                {
                    // Fires before the row is validated, so pressing a header row also raises the
                    // event.
                    if (m_draggingRow != row)
                    {
                        if (OnRowIndexChange != null)
                            OnRowIndexChange(this, row);
                    }

                    m_draggingRow = row;

                    // Row 0 never starts a drag, even when the layer has no fixed rows.
                    if (m_draggingRow == 0)
                    {
                        m_dragging = false;
                    }
                    else if (m_draggingRow < m_currentLayer.FixedRows)
                    {
                        m_dragging = false;
                    }
                    else if (m_draggingRow > m_currentLayer.NumberOfRows
                        || col2 > m_currentLayer.NumberOfColumns)
                    {
                        m_dragging = false;
                    }
                    else
                    {

                        // m_lastCol and m_startCol are seeded here so that ShiftTo measures later
                        // moves from this press.
                        m_lastCol = col2;
                        // Start of shift
                        presenter.Selection.RowStart =
                            m_draggingRow;
                        presenter.Selection.RowEnd =
                            m_draggingRow;
                        presenter.Selection.ColumnStart = col;
                        presenter.Selection.ColumnEnd = col2;
                        m_startCol = col;
                        this.Invalidate();
                    }
                }
                else
                {
                    // A press outside the usable rows drops both the selection and the anchor.
                    presenter.ClearSelection();
                    m_startCol = 0;
                    m_dragging = false;
                }

        }

        /// <summary>
        /// Every press turns the mirror on. The modifier test is an exact match, so Shift together
        /// with Ctrl counts as a plain press and starts a new selection. Only Shift alone extends
        /// the selection from the existing anchor.
        /// </summary>
        private void KeyboardGridView_MouseDown(object sender, MouseEventArgs e)
        {
            presenter.MirrorSelection = true;
            if (ModifierKeys != Keys.Shift)
            {
                StartMouseDown(e);
            }
            else
            {
                int col = Math.Min(
                    GetOffsetColumn(e.X)
                    , presenter.CurrentLayer().NumberOfColumns);
                ShiftTo(col);
            }
            
        
        }

        /// <summary>
        /// Extends the selection from the anchor toward newCol. The column is rounded outward
        /// through the snap extensions and clamped to 0..NumberOfColumns, and a result equal to
        /// m_lastCol is ignored. One of three cases then sets the range, a minimum width of snapCol
        /// is enforced from the anchor, and the view scrolls one block when an edge reaches the
        /// visible border.
        /// </summary>
        void ShiftTo(int newCol)
        {
            // Direction is taken from the raw column before rounding, relative to the previous
            // move.
            bool toTheRight = newCol - m_lastCol >= 0;
            int snapCol = DefaultSnapTo;

            // Holding Alt alone switches to single-column precision.
            if(ModifierKeys == Keys.Alt) snapCol = 1;

            if (newCol >= m_startCol)
            {
                newCol = Math.Min((newCol + 1).NextTimeIntervalUp(snapCol)
                , presenter.CurrentLayer().NumberOfColumns);
            }
            else
            {
                newCol = Math.Max((newCol - 1).NextTimeIntervalDown(snapCol), 0);
            }

            if (newCol < 0) return;

            if (newCol > presenter.CurrentLayer().NumberOfColumns)
                return;

            // Moves that round to the same column cause neither a range change nor a repaint.
            if (newCol == m_lastCol) return;

            Cell cell = presenter.Selection;

            // Moving left of the current start keeps the anchor's block included by ending at
            // m_startCol + snapCol.
            if (newCol < cell.ColumnStart)
            {
                cell.ColumnStart = newCol;
                cell.ColumnEnd = m_startCol + snapCol;
            }
            // If selecting within the bounds of start and end
            else if (newCol <= cell.ColumnEnd && newCol > cell.ColumnStart
                && toTheRight)
            {
                // Moving right back inside the current range pulls the start in while the end
                // stays one snap past the anchor.
                cell.ColumnStart = newCol;
                cell.ColumnEnd = m_startCol + snapCol;
            }
            else
            {
                // Otherwise the range runs from the anchor to the new column.
                cell.ColumnStart = m_startCol;
                cell.ColumnEnd = newCol;
            }

            // Too narrow a range resets to one snap from the anchor; for example, anchor 30 with
            // snap 15 gives 30..45.
            if ((cell.ColumnSpan - 1) < snapCol)
            {
                cell.ColumnStart = m_startCol;
                cell.ColumnEnd = m_startCol + snapCol;
            }

            //// If we are scrolling down 
            if (presenter.Selection.ColumnEnd
                >= LastVisibleColumn.NextTimeIntervalUp(snapCol))
            {
                // Steps one 60-column block right when the selection end reaches the rounded last
                // visible column.
                HScrollNext();
            }   // If we are scrolling up
            else if (presenter.Selection.ColumnStart
                <= FirstVisibleColumn.NextTimeIntervalDown(snapCol)
                || presenter.Selection.ColumnEnd <= FirstVisibleColumn.NextTimeIntervalDown(snapCol))
            {
                // Steps one block left when either edge reaches the rounded first visible column.
                HScrollPrev();
            }

            m_lastCol = newCol;

            this.Invalidate();
        }


        void KeyboardGridView_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_dragging)
            {
                // Clamped to the layer width before ShiftTo rounds it.
                int newCol = Math.Min(
                    GetOffsetColumn(e.X)
                    , presenter.CurrentLayer().NumberOfColumns);
                ShiftTo(newCol);
            }
        }

        void KeyboardGridView_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_dragging)
            {
                m_dragging = false;
                // The caption takes the form "start,end - row", for example "30,60 - 12".
                presenter.Selection.Caption = String.Format("{0},{1} - {2}",
                    presenter.Selection.ColumnStart,
                    presenter.Selection.ColumnEnd,
                    presenter.Selection.RowStart);
                this.Invalidate();
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (vScrollBar1.Visible)
            {
                // Scrolls one row per wheel event whatever the delta's size; a positive delta
                // (wheel up) scrolls up.
                int scrollValue = 1;
                if (e.Delta > 0)
                    scrollValue = -1;

                // The highest value the user can scroll to. For example, Maximum 39 with
                // LargeChange 18 gives 22.
                int maxValue = vScrollBar1.Maximum - vScrollBar1.LargeChange + 1;

                int newValue = vScrollBar1.Value + scrollValue;

                newValue = Math.Min(newValue, maxValue);

                if (newValue < vScrollBar1.Minimum)
                    newValue = vScrollBar1.Minimum;

                // Setting Value raises ValueChanged, which forwards OnVerticalScroll.
                vScrollBar1.Value = newValue;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Scrolls only the axes where the target lies outside the visible range. An off-screen row
        /// becomes the top row, and it must lie within the bar's range because ScrollBar.Value
        /// throws ArgumentOutOfRangeException otherwise. Columns scroll in blocks: with column 500
        /// and a visible width of 303, colCount is 5 and the new position is 495 / 60 = 8, so the
        /// view starts at column 480.
        /// </summary>
        public void EnsureVisible(int row, int column)
        {

            log.DebugFormat("EnsureVisible Row: {0} Column {1}", row, column);

            int firstRow = FirstVisibleRow;
            int lastRow = LastVisibleRow;

            if (row < firstRow || row > lastRow)
            {
                vScrollBar1.Value = row;
            }

            int firstCol = FirstVisibleColumn;
            int lastCol = LastVisibleColumn;
            int colCount = (lastCol - firstCol) / 60;

            // Is the selected column visible
            if (column < firstCol || column > lastCol)
            {
                // Column is not visible so scroll
                int newPos = (column - colCount) / 60;

                // An out-of-range block is skipped rather than clamped.
                if (newPos >= hScrollBar1.Minimum && newPos <= hScrollBar1.Maximum)
                    hScrollBar1.Value = newPos;

            }
        }

        /// <summary>
        /// A programmatic Value change does not raise the Scroll event, so the caller has to
        /// invalidate; ShiftTo does.
        /// </summary>
        private void HScrollNext()
        {
            int value = hScrollBar1.Value + 1;
            if (value <= hScrollBar1.Maximum)
                hScrollBar1.Value = value;
        }

        /// <summary>
        /// Stays within Minimum, mirroring the upper check in HScrollNext.
        /// </summary>
        private void HScrollPrev()
        {
            int value = hScrollBar1.Value - 1;
            if (value >= hScrollBar1.Minimum)
                hScrollBar1.Value = value;
        }

        /// <summary>
        /// The Scroll event comes only from user interaction, so repainting for programmatic
        /// changes is left to the callers.
        /// </summary>
        void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            this.Invalidate();
        }

        /// <summary>
        /// Fires for every value change, user or programmatic, and forwards it to OnVerticalScroll.
        /// </summary>
        void vScrollBar1_ValueChanged(object sender, EventArgs e)
        {
            log.InfoFormat("VScrollValue: Val:{0} - Lar:{1} - Max:{2}",
                vScrollBar1.Value,
                vScrollBar1.LargeChange,
                vScrollBar1.Maximum);
            if (OnVerticalScroll != null)
                OnVerticalScroll(this, e);
        }

        /// <summary>
        /// Repaints so that the new block of 60 columns is drawn.
        /// </summary>
        private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            log.InfoFormat("HScrollValue: {0} LargeChange: {1}", hScrollBar1.Value,
                hScrollBar1.LargeChange);
            this.Invalidate();
        }

        private void KeyboardGridView_Load(object sender, EventArgs e)
        {
        }

        private void KeyboardGridView_KeyDown(object sender, KeyEventArgs e)
        {
            HandleArrows(e);
        }

        /// <summary>
        /// While a scrollbar has focus, arrow keys still drive the selection. Unhandled keys go
        /// through OnKeyDown, which raises KeyDown, and KeyboardGridView_KeyDown then runs
        /// HandleArrows a second time.
        /// </summary>
        private void hScrollBar1_KeyDown(object sender, KeyEventArgs e)
        {
            HandleArrows(e);
            // If we didnt handle the keystroke
            // Show the default menu
            if (!e.Handled)
            {
                this.OnKeyDown(e);
            }
        }

        private void vScrollBar1_KeyDown(object sender, KeyEventArgs e)
        {
            HandleArrows(e);

            // If we didnt handle the keystroke
            // Show the default menu
            if (!e.Handled)
            {
                this.OnKeyDown(e);
            }
        }
        #endregion Event Handling

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the two scrollbars and wires their events and the control's mouse events. Their
        /// positions and sizes here are overwritten in OnPaint, and the horizontal Maximum of 60
        /// stands until Render sets one from the layer.
        /// </summary>
        private void InitializeComponent()
        {
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.SuspendLayout();
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.LargeChange = 1;
            this.vScrollBar1.Location = new System.Drawing.Point(303, 0);
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(16, 276);
            this.vScrollBar1.TabIndex = 0;
            this.vScrollBar1.ValueChanged += new System.EventHandler(this.vScrollBar1_ValueChanged);
            this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar1_Scroll);
            this.vScrollBar1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vScrollBar1_KeyDown);
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.LargeChange = 1;
            this.hScrollBar1.Location = new System.Drawing.Point(0, 276);
            this.hScrollBar1.Maximum = 60;
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Size = new System.Drawing.Size(303, 17);
            this.hScrollBar1.TabIndex = 1;
            this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
            this.hScrollBar1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.hScrollBar1_KeyDown);
            // 
            // KeyboardGridView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hScrollBar1);
            this.Controls.Add(this.vScrollBar1);
            this.Name = "KeyboardGridView";
            this.Size = new System.Drawing.Size(319, 293);
            this.Load += new System.EventHandler(this.KeyboardGridView_Load);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.KeyboardGridView_MouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.KeyboardGridView_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.KeyboardGridView_MouseUp);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

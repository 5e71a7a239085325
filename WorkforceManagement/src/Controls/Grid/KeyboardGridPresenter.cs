/*
 * Connects a KeyboardGrid model (grids holding layers, layers holding cells) to an
 * IKeyboardGridView, and tracks the shown position as a grid index and a layer index that start at
 * -1. Until Display succeeds, CurrentLayer returns null, and most edit methods then do nothing or
 * return false or null. When a current layer exists, edits resolve it, change the model's cells,
 * set requiresSave and then tell the view to update or refresh. A model (from the constructor or
 * AttachModel) and AttachView must both be set before most members run, because many of them use
 * the model or view without a null check. Display moves the current position, keeps the previous
 * position's guids for GotoPreviousLayer and raises OnChangeGridIndexEventHandler.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace WorkforceManagement.Controls.Grid
{
    /// <summary>
    /// KeyboardGridPresenter 
    /// </summary>
    public class KeyboardGridPresenter
    {
        #region Member Variables
        /// <summary>
        /// Set by the model constructor or AttachModel; ValidGrid and ValidGridLayer read it
        /// directly, so a presenter built with the default constructor needs AttachModel before any
        /// index check.
        /// </summary>
        private KeyboardGrid model;
        /// <summary>
        /// Only assigned by AttachView; ClearSelection and Refresh check it for null, but most
        /// other members call it directly.
        /// </summary>
        private IKeyboardGridView view;

        /// <summary>
        /// Setting IsOffline stores this flag and then runs SetupOfflineStatus on the current
        /// position.
        /// </summary>
        private bool m_isOffline;

        /// <summary>
        /// Set to true by the model-changing edits below; this class only clears it through the
        /// RequiresSave setter.
        /// </summary>
        private  bool requiresSave = false;

        /// <summary>
        /// While true, Display skips view.Render and does not record the previous grid and layer
        /// guids.
        /// </summary>
        private bool isPreRendered = false;
        private bool focusSelected = false;
        private bool m_gridLines;

        /// <summary>
        /// Raised after Display changes the position and after Resize re-renders the current layer.
        /// </summary>
        public event ChangeGridIndexEventHandler OnChangeGridIndexEventHandler;
        #endregion

        #region Constructors
        /// <summary>
        /// Default Constructor, all set to null
        /// </summary>
        public KeyboardGridPresenter()
        {
            // The view is still null here, so ClearSelection only builds the fresh highlighted
            // selection cell.
            this.ClearSelection();
            this.MirrorSelection = true;
        }

        /// <summary>
        /// Constructor setup with a Grid Model
        /// </summary>
        /// <param name="model"></param>
        public KeyboardGridPresenter(KeyboardGrid model)
        {
            if (model == null)
                throw new ArgumentNullException("model");

            this.model = model;
            this.ClearSelection();
            this.MirrorSelection = true;
        }
        #endregion

        #region Cell Selection

        /// <summary>
        /// ClearSelection sets this back to true, and SelectRow turns it off after clearing.
        /// </summary>
        private bool m_mirrorSelection = true;
        public bool MirrorSelection
        {
            get
            {
                return m_mirrorSelection;
            }
            set
            {
                m_mirrorSelection = value;
            }
        }

        /// <summary>
        /// Holds the selected range plus its highlight colours; ClearSelection and SelectAll
        /// replace the object rather than edit it.
        /// </summary>
        private Cell selection = new Cell();
        /// <summary>
        /// Replaces the selection with a new Cell in system highlight colours, keeping the range
        /// values a new Cell has by default; with a view attached, it also tells the view to drop
        /// its selection and redraw.
        /// </summary>
        public void ClearSelection()
        {
           
            this.MirrorSelection = true;
            this.selection = new Cell();

            this.selection.BackColour = SystemColors.Highlight;
            this.selection.FontColour = SystemColors.HighlightText;

            if (view != null)
            {
                this.view.ResetSelection();
                this.view.RefreshGrid();
            }
        }

        /// <summary>
        /// Selects the whole current layer with inclusive bounds: 4 rows and 10 columns give rows
        /// 0–3 and columns 0–9; it does nothing when no layer is current and does not change
        /// MirrorSelection.
        /// </summary>
        public void SelectAll() {

            ILayer selectedLayer = this.CurrentLayer();
            if (selectedLayer != null)
            {
                var newSelection = new Cell();
                newSelection.BackColour = SystemColors.Highlight;
                newSelection.FontColour = SystemColors.HighlightText;
                newSelection.RowStart = 0;
                newSelection.RowEnd = selectedLayer.NumberOfRows - 1;
                newSelection.ColumnStart = 0;
                newSelection.ColumnEnd = selectedLayer.NumberOfColumns - 1;

                this.selection = newSelection;

                this.view.RefreshGrid();
            }

        }

        /// <summary>
        /// Returns the live selection object, so changes a caller makes to it change the
        /// presenter's selection.
        /// </summary>
        public Cell Selection { get { return selection; } }

        #region Cell Caption
        /// <summary>
        /// Ignores a null cell; it neither sets requiresSave nor tells the view.
        /// </summary>
        public static void ChangeCellCaption(Cell cell, string content)
        {
            if (cell != null)
            {
                cell.Caption = content;
            }
        }

        /// <summary>
        /// Looks up the cell at row and column in the current layer; with no current layer nothing
        /// happens, and a null cell from RetrieveCell is ignored by the static overload.
        /// </summary>
        public void ChangeCellCaption(int row, int column, string content)
        {
            ILayer layer = this.CurrentLayer();
            if (layer != null)
            {
                ChangeCellCaption(layer.RetrieveCell(row, column), content);
            }
        }
        #endregion


        public KeyboardGrid KeyboardGrid
        {
            get { return this.model; }
        }

        public bool FocusSelected { get { return focusSelected; } set { focusSelected = value; } }
        public void Focus()
        {
            this.view.Focus();
        }

        public bool IsPreRendered
        {
            get { return isPreRendered; }
            set { isPreRendered = value; }
        }

        /// <summary>
        /// The setter forwards the value to the view, so a view must be attached first.
        /// </summary>
        public bool IsGridLinesDisplayed
        {
            get { return m_gridLines; }
            set
            {
                m_gridLines = value;
                view.IsGridLinesDisplayed = value;
            }
        }

        #endregion

        #region Save User Preferences
        public bool RequiresSave
        {
            get
            {
                return this.requiresSave;
            }
            set
            {
                this.requiresSave = value;
            }
        }
        #endregion

        #region Offline functionality
        /// <summary>
        /// The setter reapplies offline status to the current position; with nothing displayed
        /// (indices -1) the validation inside fails and no cell changes.
        /// </summary>
        public bool IsOffline
        {
            get { return m_isOffline; }
            set
            {
                m_isOffline = value;

                this.SetupOfflineStatus(m_lastGridIndex, m_lastLayerIndex);
                
            }
        }

        /// <summary>
        /// Sets IsEnabled to true on every cell of the given layer; Display also calls it for each
        /// newly shown layer.
        /// </summary>
        private void SetupOfflineStatus(int gridId, int layerId)
        {
            if (this.ValidGridLayer(gridId, layerId))
            {
                Grid grid = model.Grids[gridId];
                ILayer layer = grid.GetLayer(layerId);

                foreach (Cell cell in layer.Cells)
                {
                    cell.IsEnabled = true;
                }
            }
        }
        #endregion

        #region Re-ordering Layers
        /// <summary>
        /// Linear search by reference through the current grid's layers; returns -1 when the layer
        /// is not found.
        /// </summary>
        private int FindIndex(ILayer layer) {

            int index = -1;

            for (int count = 0; count < this.model.GetGrid(m_lastGridIndex).LayerCount(); count++)
            {
                if (this.model.GetGrid(m_lastGridIndex).GetLayer(count) == layer)
                {
                    index = count;
                    break;
                }
            }

            return index;
        }

        /// <summary>
        /// After the swap below oldIndex is the lower index. Trace for 1 and 3 in [A,B,C,D]: one=B,
        /// two=D; removing index 1 gives [A,C,D]; FindIndex(D)=2 is removed, giving [A,C];
        /// inserting D at 1 gives [A,D,C]; inserting B at 3 gives [A,D,C,B]. FindIndex is needed
        /// because the first removal shifts every later index down by one.
        /// </summary>
        public void SwitchLayer(int oldIndex, int newIndex) {

            if (oldIndex > newIndex) {
                int temp = newIndex;
                newIndex = oldIndex;
                oldIndex = temp;
            }

            if (oldIndex != newIndex &&
                ValidGridLayer(m_lastGridIndex, oldIndex) && ValidGridLayer(m_lastGridIndex, newIndex))
            {
                ILayer one = this.model.GetGrid(m_lastGridIndex).GetLayer(oldIndex);
                ILayer two = this.model.GetGrid(m_lastGridIndex).GetLayer(newIndex);

                // Brackets the two removals and two insertions so the view applies them as one
                // update; RemoveLayer and AddGridLayer each update the view themselves.
                this.view.BeginUpdate();

                this.RemoveLayer(m_lastGridIndex, oldIndex);
                this.RemoveLayer(m_lastGridIndex, this.FindIndex(two));

                this.AddGridLayer(this.model.GetGrid(m_lastGridIndex), two, oldIndex);
                this.AddGridLayer(this.model.GetGrid(m_lastGridIndex), one, newIndex);

                this.view.EndUpdate();
            }
        }
        #endregion

        #region Clear Helper Functions
        /// <summary>
        /// Clears only the view's layers; the model keeps its grids and layers.
        /// </summary>
        public void ClearLayers()
        {
            this.view.ClearLayers();
        }
        #endregion

        #region Presenter Cycle of View and Model
        /// <summary>
        /// Attaches the Model to the View
        /// </summary>
        /// <param name="model">Keyboard Grid Model</param>
        public void AttachModel(KeyboardGrid model)
        {
            if (model == null)
                throw new ArgumentNullException("model");

            // Replaces the model without resetting the current indices, so later checks test the
            // old indices against the new model.
            this.model = model;
        }

        /// <summary>
        /// Attaches the view to this Presenter and the View to the Presenter
        /// </summary>
        /// <param name="view">Keyboard Grid View</param>
        public void AttachView(IKeyboardGridView view)
        {
            if (view == null)
                throw new ArgumentNullException("view");

            this.view = view;
            // Links the view back to this presenter, and then starts it with the paste command
            // disabled.
            this.view.AttachPresenter(this);
            this.view.IsPasteCommandEnabled = false;
        }
        #endregion

        #region Rendering Components

        #region Painting
        /// <summary>
        /// Paint the Grid using the paint event
        /// </summary>
        /// <param name="e">Parameters from the paint event</param>
        public void PaintGrid(PaintEventArgs e)
        {
            // Draws only when a current layer exists and e is non-null, passing the layer's row
            // and column counts to the view.
            ILayer layer = this.CurrentLayer();
            if (layer != null && e != null)
            {
                this.view.DrawGrid(layer.NumberOfRows, layer.NumberOfColumns, e.Graphics);
            }
        }
        #endregion

        #region Resizing
        /// <summary>
        /// Resizes the grid and renders the layer
        /// </summary>
        public void Resize()
        {
            // Re-renders the current grid and layer and raises the change event; the selection is
            // left as it is.
            if (this.ValidGridLayer())
            {
                Grid grid = this.model.GetGrid(this.m_lastGridIndex);
                ILayer layer = grid.GetLayer(this.m_lastLayerIndex);

                this.view.Render(grid, layer);

                if(OnChangeGridIndexEventHandler != null)
                    OnChangeGridIndexEventHandler(this);
            }
        }
        #endregion

        #region Refresh
        /// <summary>
        /// Refreshes the grid by first resizing it and then invalidating the grid
        /// </summary>
        public void Refresh()
        {
            // Only runs when a view is attached; Resize renders first, and then RefreshGrid
            // redraws.
            if (this.view != null)
            {
                this.Resize();

                this.view.RefreshGrid();
            }
        }
        #endregion
        #endregion

        #region Selecting Helpers

        #region Validation
        /// <summary>
        /// Confirm that this gridIndex is correct
        /// </summary>
        /// <param name="gridIndex">Number which contains the index of the Grid in the Presenter</param>
        /// <returns>TRUE when valid, otherwise-false</returns>
        private bool ValidGrid(int gridIndex)
        {
            return (gridIndex >= 0 && gridIndex < this.model.Grids.Count);
        }

        /// <summary>
        /// Confirm that the last grid and layer indexes are correct
        /// </summary>
        /// <returns>TRUE when valid, otherwise-false</returns>
        private bool ValidGridLayer()
        {
            return ValidGridLayer(this.m_lastGridIndex, this.m_lastLayerIndex);
        }

        /// <summary>
        /// Confirm that the grid and layer indexes are correct
        /// </summary>
        /// <param name="gridIndex">Number which contains the index of the Grid in the Presenter</param>
        /// <param name="layerIndex">Number which contains the index of the Layer contained within the Grid</param>
        /// <returns>TRUE when valid, otherwise-false</returns>
        private bool ValidGridLayer(int gridIndex, int layerIndex)
        {
            // The && order means Grids[gridIndex] is only indexed after the grid index passes its
            // range check; for example (-1, -1) returns false without touching Grids.
            return ((gridIndex >= 0 && gridIndex < this.model.Grids.Count) &&
                    (layerIndex >= 0 && layerIndex < this.model.Grids[gridIndex].LayerCount()));
        }
        #endregion

        #region Row Selection
        /// <summary>
        /// Select a range of rows in the selected layer
        /// </summary>
        /// <param name="minimumRow">First row of the selection</param>
        /// <param name="maximumRow">Last row of the selection</param>
        public void SelectRow(int minimumRow, int maximumRow)
        {
            // ClearSelection runs first (it resets MirrorSelection to true and redraws), and then
            // mirroring is turned off. Both row bounds are stored as given, without range checks
            // or reordering, and ColumnEnd is set to the column count itself (10 for a 10-column
            // layer).
            this.ClearSelection();
            this.MirrorSelection = false;

            ILayer layer = this.CurrentLayer();
            if (layer != null)
            {
                this.selection.RowStart = minimumRow;
                this.selection.RowEnd = maximumRow;
                this.selection.ColumnStart = 0;
                this.selection.ColumnEnd = layer.NumberOfColumns;
                this.view.RefreshGrid();
            }
        }

        /// <summary>
        /// Select a row in the selected layer
        /// </summary>
        /// <param name="row">Row number which we wish to select</param>
        public void SelectRow(int row)
        {
            // Same as the range overload with both row bounds equal to row; with no current layer
            // the selection stays cleared and MirrorSelection stays false.
            this.ClearSelection();
            this.MirrorSelection = false;

            ILayer layer = this.CurrentLayer();
            if (layer != null)
            {
                this.selection.RowStart = row;
                this.selection.RowEnd = row;
                this.selection.ColumnStart = 0;
                this.selection.ColumnEnd = layer.NumberOfColumns;
                this.view.RefreshGrid();
            }
        }
        #endregion

        #region Cell Selection
        /// <summary>
        /// Returns false when no layer is current.
        /// </summary>
        public bool IsOccupied(int row, int column)
        {
            ILayer layer = this.CurrentLayer();
            if (layer != null)
            {
                return layer.IsOccupied(row, column);
            }

            return false;
        }

        /// <summary>
        /// Single-argument lookup delegated to the current layer; returns null when no layer is
        /// current.
        /// </summary>
        public Cell RetrieveCell(int row)
        {
            ILayer layer = this.CurrentLayer();
            if (layer != null)
            {
                return layer.RetrieveCell(row);
            }

            return null;
        }
        #endregion

        #region Button Enablers / Disablers
        /// <summary>
        /// Sets IsEnabled on every cell of the current layer; it neither refreshes the view nor
        /// sets requiresSave.
        /// </summary>
        private void SetLayerState(bool isEnabled)
        {
            ILayer layer = this.CurrentLayer();
            if (layer != null)
            {
                foreach (Cell cell in layer.Cells)
                    cell.IsEnabled = isEnabled;
            }
        }

        public void EnableLayer()
        {
            this.SetLayerState(true);
        }

        public void DisableLayer()
        {
            this.SetLayerState(false);
        }
        #endregion

        #region Setup Tabs
        /// <summary>
        /// Adds one view page per grid, in model order, passing each grid's IsVisible flag.
        /// </summary>
        public void AddPages()
        {
            foreach (Grid grid in this.model.Grids)
            {
                this.view.AddPage(grid, grid.IsVisible);
            }
        }
        #endregion
        #endregion

        #region Layer Addition / Removal helper functions

        /// <summary>
        /// A null description returns null. When nothing has been displayed yet (index -1) and the
        /// model has grids, the layer goes to grid 0; with no grids ValidGrid fails and null is
        /// returned. Negative sizes become zero, for example (-3, 5) becomes 0 columns and 5 rows.
        /// The layer is appended to the grid and view without changing the current layer.
        /// </summary>
        public ILayer NewLayer(string description, int numberOfColumns, int numberOfRows) {
            if (description != null)
            {
                int gridIndex = this.m_lastGridIndex;

                // Default to the first Grid
                if (this.m_lastGridIndex == -1 && this.model.GridCount() != 0)
                    gridIndex = 0;

                // Sizes cannot be negative
                if (numberOfColumns < 0)
                    numberOfColumns = 0;

                if (numberOfRows < 0)
                    numberOfRows = 0;

                if (ValidGrid(gridIndex))
                {
                    Grid grid = this.model.GetGrid(gridIndex);
                    Layer layer = new Layer(description, numberOfColumns, numberOfRows);
                    grid.AddLayer(layer);

                    this.view.AddLayer(layer);
                    requiresSave = true;

                    return layer;
                }
            }

            return null;
        }

        /// <summary>
        /// Copies only the description and the column and row counts into a new layer; the source
        /// layer's cells are not carried over.
        /// </summary>
        public ILayer NewLayer(ILayer layer)
        {
            if (layer != null)
            {
                return this.NewLayer(layer.Description, layer.NumberOfColumns, layer.NumberOfRows);
            }

            return null;
        }


        /// <summary>
        /// Removes the layer from the model and from the view at the same index; the current
        /// indices are not adjusted afterwards.
        /// </summary>
        public bool RemoveLayer(int gridIndex, int layerIndex)
        {
            if (this.ValidGridLayer(gridIndex, layerIndex))
            {
                Grid grid = this.model.GetGrid(gridIndex);
                grid.RemoveLayer(layerIndex);

                this.view.RemoveLayer(layerIndex);
                requiresSave = true;

                return true;

            }

            return false;
        }

        /// <summary>
        /// Removes the layer at the current position.
        /// </summary>
        public bool RemoveLayer()
        {
            return this.RemoveLayer(this.m_lastGridIndex, this.m_lastLayerIndex);
        }

        /// <summary>
        /// Rejects a null name but accepts an empty string, then updates the view's label for the
        /// current layer.
        /// </summary>
        public bool RenameLayer(string newDescription)
        {
            ILayer layer = this.CurrentLayer();
            if (layer != null && newDescription != null)
            {
                layer.Description = newDescription;

                this.view.SetCurrentLayerName(newDescription);
                requiresSave = true;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns null whenever the stored indices fail validation, including before the first
        /// Display.
        /// </summary>
        public ILayer CurrentLayer()
        {
            if (this.ValidGridLayer(this.m_lastGridIndex, this.m_lastLayerIndex))
            {
                return this.model.Grids[this.m_lastGridIndex].Layers[this.m_lastLayerIndex];
            }

            return null;
        }

        /// <summary>
        /// Also returns null when the grid index is valid but the layer index is not, for example
        /// when the grid has no layers.
        /// </summary>
        public Grid CurrentGrid()
        {
            if (this.ValidGridLayer(this.m_lastGridIndex, this.m_lastLayerIndex))
            {
                return this.model.Grids[this.m_lastGridIndex];
            }

            return null;
        }

        #region Font Properties
        /// <summary>
        /// Notifies the view only when the size actually differs; it does not set requiresSave.
        /// </summary>
        public void ChangeCellFontSize(Cell cell, float newSize)
        {
            if (cell != null)
            {
                if (!newSize.Equals(cell.FontSize))
                {
                    cell.FontSize = newSize;
                    this.view.ChangeCellFontSize(cell);
                }
            }
        }

        /// <summary>
        /// Always notifies the view, even when the family is unchanged; it does not set
        /// requiresSave.
        /// </summary>
        public void ChangeCellFontFamily(Cell cell, string familyName)
        {
            if (cell != null)
            {
                cell.FontFamily = familyName;
                this.view.ChangeCellFontFamily(cell);
            }
        }

        /// <summary>
        /// Flips the italic flag and notifies the view; it does not set requiresSave.
        /// </summary>
        public void ToggleCellItalic(Cell cell)
        {
            if (cell != null)
            {
                cell.IsItalic = !cell.IsItalic;
                this.view.ChangeCellItalic(cell);
            }
        }

        /// <summary>
        /// Flips the bold flag and notifies the view; it does not set requiresSave.
        /// </summary>
        public void ToggleCellBold(Cell cell)
        {
            if (cell != null)
            {
                cell.IsBold = !cell.IsBold;
                this.view.ChangeCellBold(cell);
            }
        }
        #endregion

        #region Back Colour
        /// <summary>
        /// Returns false when no layer is current or when RetrieveCell gives a null cell.
        /// </summary>
        public bool ChangeCellBackColour(int row, int column, Color colour)
        {
            ILayer layer = this.CurrentLayer();
            if (layer != null)
            {
                Cell cell = layer.RetrieveCell(row, column);

                return this.ChangeCellBackColour(cell, colour);
            }

            return false;
        }

        /// <summary>
        /// lastButtonColour is overwritten by both back-colour and fore-colour changes, and
        /// lastFontColour only by ChangeLayerForeColour.
        /// </summary>
        private Color lastFontColour = Color.Black;
        private Color lastButtonColour = Color.Gainsboro;
        private Color lastFocusColour = Color.Gainsboro;
        /// <summary>
        /// Applies the colour, records it, marks the presenter dirty and has the view redraw just
        /// this cell.
        /// </summary>
        public bool ChangeCellBackColour(Cell cell, Color colour)
        {
            if (cell != null)
            {
                cell.BackColour = colour;
                this.lastButtonColour = colour;
                this.requiresSave = true;

                this.view.ChangeCellBackColour(cell);

                return true;
            }

            return false;
        }
        #endregion

        #region Fore Colour
        /// <summary>
        /// Returns false when no layer is current or when the looked-up cell is null.
        /// </summary>
        public bool ChangeCellForeColour(int row, int column, Color colour)
        {
            ILayer layer = this.CurrentLayer();
            if (layer != null)
            {
                Cell cell = layer.RetrieveCell(row, column);

                return this.ChangeCellForeColour(cell, colour);
            }

            return false;
        }

        /// <summary>
        /// Writes FontColour but records the value in lastButtonColour, then marks the presenter
        /// dirty and notifies the view.
        /// </summary>
        public bool ChangeCellForeColour(Cell cell, Color colour)
        {
            if (cell != null)
            {
                cell.FontColour = colour;
                this.lastButtonColour = colour;
                this.requiresSave = true;

                this.view.ChangeCellForeColour(cell);

                return true;
            }

            return false;
        }
        #endregion

        #region Border Properties
        /// <summary>
        /// The view is told only when the width changes; requiresSave is not set.
        /// </summary>
        public void ChangeCellBorderWidth(Cell cell, int newWidth)
        {
            if (cell != null)
            {
                if (!newWidth.Equals(cell.BorderWidth))
                {
                    cell.BorderWidth = newWidth;
                    this.view.ChangeCellBorder(cell);
                }
            }
        }

        public void ChangeCellBorderColour(Cell cell, Color newColour)
        {
            if (cell != null)
            {
                // Compares ARGB values because Color.Equals also compares names; Color.Red and
                // Color.FromArgb(255, 255, 0, 0) are unequal under Equals but equal here.
                if (!newColour.ToArgb().Equals(cell.BorderColour.ToArgb()))
                {
                    cell.BorderColour = newColour;
                    this.view.ChangeCellBorder(cell);
                }
            }
        }

        /// <summary>
        /// Notifies the view only when the radius differs; it does not set requiresSave.
        /// </summary>
        public void ChangeCellCornerRadius(Cell cell, int newRadius)
        {
            if (cell != null)
            {
                if (!cell.CornerRadius.Equals(newRadius))
                {
                    cell.CornerRadius = newRadius;
                    this.view.ChangeCellBorder(cell);
                }
            }
        }
        #endregion
        
        #region Layer Properties
        /// <summary>
        /// Gives each cell a new Margin built from the argument's four sides. The return value is
        /// requiresSave, so a layer with no cells returns whatever that flag already held. The view
        /// is not notified.
        /// </summary>
        public bool ChangeLayerMargins(Margin margin)
        {
            ILayer layer = this.CurrentLayer();
            if (layer != null)
            {
                foreach (Cell cell in layer.Cells)
                {
                    cell.Margin = new Margin(margin.Left, margin.Top, margin.Right, margin.Bottom);
                    this.requiresSave = true;
                }

                return requiresSave;
            }

            return false;
        }

        /// <summary>
        /// Recolours every cell in the current layer, with the same return rule as
        /// ChangeLayerMargins and no view notification.
        /// </summary>
        public bool ChangeLayerBackColour(Color colour)
        {
            ILayer layer = this.CurrentLayer();
            if (layer != null)
            {
                foreach (Cell cell in layer.Cells)
                {
                    cell.BackColour = colour;
                    this.lastButtonColour = colour;
                    this.requiresSave = true;
                }

                return requiresSave;
            }

            return false;
        }

        /// <summary>
        /// Replaces only cells whose BackColour matches under Color.Equals, so a named colour does
        /// not match its ARGB equivalent. The result reflects requiresSave, not whether any cell
        /// matched.
        /// </summary>
        public bool ChangeLayerBackColour(Color oldColour, Color newColour)
        {
            ILayer layer = this.CurrentLayer();
            if (layer != null)
            {
                foreach (Cell cell in layer.Cells)
                {
                    if (cell.BackColour.Equals(oldColour))
                    {
                        cell.BackColour = newColour;
                        this.requiresSave = true;
                    }
                }

                return requiresSave;
            }

            return false;
        }

        /// <summary>
        /// Sets every cell's font colour and records it in lastFontColour; it returns requiresSave
        /// and does not notify the view.
        /// </summary>
        public bool ChangeLayerForeColour(Color colour)
        {
            ILayer layer = this.CurrentLayer();
            if (layer != null)
            {
                foreach (Cell cell in layer.Cells)
                {
                    cell.FontColour = colour;
                    this.lastFontColour = colour;
                    this.requiresSave = true;
                }

                return requiresSave;
            }

            return false;
        }

        /// <summary>
        /// Replaces only font colours equal to oldColour under Color.Equals; the return value
        /// follows requiresSave.
        /// </summary>
        public bool ChangeLayerForeColour(Color oldColour, Color newColour)
        {
            ILayer layer = this.CurrentLayer();
            if (layer != null)
            {
                foreach (Cell cell in layer.Cells)
                {
                    if (cell.FontColour.Equals(oldColour))
                    {
                        cell.FontColour = newColour;
                        this.requiresSave = true;
                    }
                }

                return requiresSave;
            }

            return false;
        }

        /// <summary>
        /// Unlike the colour methods, this returns true only if at least one cell matched in this
        /// call. Matching uses exact float equality, so 12f matches 12f but not 12.0001f.
        /// </summary>
        public bool ChangeLayerFontSize(float oldSize, float newSize)
        {
            bool isResized = false;

            ILayer layer = this.CurrentLayer();
            if (layer != null)
            {
                foreach (Cell cell in layer.Cells)
                {
                    if (cell.FontSize == oldSize)
                    {
                        isResized = true;
                        cell.FontSize = newSize;
                        this.requiresSave = true;
                    }
                }
            }

            return isResized;
        }
        #endregion

        #region Change Grid Helpers
        /// <summary>
        /// Uses the guids Display saved; they stay empty until Display has moved away from a valid
        /// position while not prerendered, and GotoLayer ignores empty guids.
        /// </summary>
        public void GotoPreviousLayer()
        {
            this.GotoLayer(m_lastGridGuid, m_lastLayerGuid);
        }

        /// <summary>
        /// Clears isPreRendered for the duration so Display renders and records the previous guids,
        /// and the finally block restores it even on the early return or an exception.
        /// </summary>
        public void GotoLayer(string gridGuid, string layerGuid)
        {
            if (!string.IsNullOrEmpty(gridGuid) && !string.IsNullOrEmpty(layerGuid))
            {
                bool prerendererTemp = isPreRendered;
                isPreRendered = false;
                try
                {
                    int g = -1, l = -1;
                    for (int i = 0; i < model.GridCount(); i++) { if (model.GetGrid(i).Guid == gridGuid) { g = i; break; } }
                    // Unknown grid guid: nothing is displayed.
                    if (g == -1) { return; }
                    // An unknown layer guid leaves l at -1, so Display fails its validation and
                    // does nothing.
                    for (int i = 0; i < model.GetGrid(g).LayerCount(); i++) { if (model.GetGrid(g).Layers[i].Guid == layerGuid) { l = i; break; } }
                    Display(g, l);
                }
                finally
                {
                    isPreRendered = prerendererTemp;
                }
            }
        }


        /// <summary>
        /// Guids of the previously shown grid and layer; the -1 indices below mean nothing has been
        /// displayed yet.
        /// </summary>
        private string m_lastGridGuid = string.Empty;
        private string m_lastLayerGuid = string.Empty;
        private int m_lastGridIndex = -1;
        private int m_lastLayerIndex = -1;
        /// <summary>
        /// Order matters: the old indices are turned into guids before they are overwritten. From
        /// grid 0 layer 2, Display(1, 0) saves the guids of 0/2 and then sets the indices to 1/0.
        /// The event is raised even when the position is unchanged.
        /// </summary>
        public void Display(int gridIndex, int layerIndex)
        {
            if (ValidGridLayer(gridIndex, layerIndex))
            {
                Grid grid = this.model.Grids[gridIndex];
                ILayer layer = grid.GetLayer(layerIndex);

                // If Prerenderer is FALSE, then render the grid into the presenter
                if (!isPreRendered)
                {
                    this.view.Render(grid, layer);
                }

                // Setup Offline Status
                this.SetupOfflineStatus(gridIndex, layerIndex);

                if (ValidGridLayer(m_lastGridIndex, m_lastLayerIndex))
                {
                    if (!isPreRendered)
                    {
                        m_lastGridGuid = model.Grids[this.m_lastGridIndex].Guid;
                        m_lastLayerGuid = model.Grids[this.m_lastGridIndex].Layers[this.m_lastLayerIndex].Guid;
                    }
                }

                this.m_lastGridIndex = gridIndex;
                this.m_lastLayerIndex = layerIndex;

                if (OnChangeGridIndexEventHandler != null)
                    OnChangeGridIndexEventHandler(this);
            }
        }

        /// <summary>
        /// Shows layer 0; nothing happens if the grid has no layers.
        /// </summary>
        public void Display(int gridIndex)
        {
            this.Display(gridIndex, 0);
        }
        #endregion
        #endregion

        #region Grid / Layer Additional Helpers

        #region Add Helpers
        /// <summary>
        /// Appends the grid to the model only; no view page is added and requiresSave is not set.
        /// </summary>
        public Grid AddGrid(Grid grid)
        {
            if (grid == null)
                return null;

            this.model.AddGrid(grid);
            return grid;
        }

        public ILayer AddGridLayer(Grid grid, ILayer layer)
        {
            if (grid == null)
                return null;

            // Appends by passing the current layer count as the insert index.
            return AddGridLayer(grid, layer, grid.LayerCount());
        }

        /// <summary>
        /// index may equal LayerCount, which appends: with 3 layers, 0–3 are accepted. The grid is
        /// added to the model if it is not found there by reference. The view inserts at the same
        /// index even if the grid is not the one shown, and requiresSave is not set.
        /// </summary>
        public ILayer AddGridLayer(Grid grid, ILayer layer, int index)
        {
            if (grid == null || layer == null || index < 0 || index > grid.LayerCount())
                return null;

            // Make sure this grid exists in the model
            Grid tempGrid = model.Grids.FirstOrDefault(kg => kg == grid);
            if (tempGrid == null)
                this.AddGrid(grid);

            grid.AddLayer(index, layer);

            // Add the Layer to the View
            this.view.AddLayer(index, layer);

            return layer;
        }

        /// <summary>
        /// Goes through the index overload, which, unlike the ILayer overload, does not set
        /// requiresSave.
        /// </summary>
        public Cell AddLayerCell(Cell button)
        {
            return AddLayerCell(this.m_lastGridIndex, this.m_lastLayerIndex, button);
        }

        public Cell AddLayerCell(ILayer layer, Cell button)
        {
            if (button == null || layer == null)
                return null;

            layer.AddCell(button);
            this.requiresSave = true;
            return button;
        }

        public Cell AddLayerCell(int gridIndex, int layerIndex, Cell button)
        {
            if (button != null && this.ValidGridLayer(gridIndex, layerIndex))
            {
                this.model.GetGrid(gridIndex).GetLayer(layerIndex).AddCell(button);
                return button;
            }

            return null;
        }
        #endregion

        #region Remove Helpers
        /// <summary>
        /// Refresh re-renders the current layer, and requiresSave is set even when RemoveCell
        /// reports failure.
        /// </summary>
        public bool RemoveLayerCell(int gridIndex, int layerIndex, Cell cell)
        {
            if (this.ValidGridLayer(gridIndex, layerIndex))
            {
                bool isSuccessful = this.model.GetGrid(gridIndex).GetLayer(layerIndex).RemoveCell(cell);

                this.Refresh();

                this.requiresSave = true;

                return isSuccessful;
            }

            return false;
        }
        
        /// <summary>
        /// The view drops the cell before the model removal is tried, so the view is changed even
        /// when no layer is current.
        /// </summary>
        public bool RemoveLayerCell(Cell cell)
        {
            this.view.RemoveCell(cell);
            return this.RemoveLayerCell(this.m_lastGridIndex, this.m_lastLayerIndex, cell);
        }
        #endregion

        #region Layer Index Changes
        /// <summary>
        /// Redisplays only when the position differs, so the change event is not raised for a
        /// repeat selection.
        /// </summary>
        public void ChangeGridIndex(int gridIndex, int layerIndex)
        {
            if (this.m_lastGridIndex != gridIndex || this.m_lastLayerIndex != layerIndex)
            {
                this.Display(gridIndex, layerIndex);
            }
        }

        /// <summary>
        /// Always calls Display, even for the layer already shown.
        /// </summary>
        public void ChangeLayerIndex(int layerIndex)
        {
            this.Display(this.m_lastGridIndex, layerIndex);
        }
        #endregion

        #region Row / Column
        /// <summary>
        /// Only the row count grows; the view is told through view.AddRow rather than a full
        /// Refresh.
        /// </summary>
        public bool AddRow()
        {
            if (this.ValidGridLayer(this.m_lastGridIndex, this.m_lastLayerIndex))
            {
                this.model.GetGrid(this.m_lastGridIndex).GetLayer(this.m_lastLayerIndex).NumberOfRows += 1;

                this.requiresSave = true;
                this.view.AddRow();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Unlike AddRow, this re-renders through Refresh.
        /// </summary>
        public bool AddColumn()
        {
            if (this.ValidGridLayer(this.m_lastGridIndex, this.m_lastLayerIndex))
            {
                this.model.GetGrid(this.m_lastGridIndex).GetLayer(this.m_lastLayerIndex).NumberOfColumns += 1;

                this.Refresh();
                this.requiresSave = true;

                return true;
            }

            return false;
        }

        /// <summary>
        /// With 5 rows and a selection starting at row 4, removal leaves 4 rows and 4 &gt;= 4
        /// clears the selection. The view is updated with the same view.AddRow call used by AddRow.
        /// </summary>
        public bool RemoveRow()
        {
            if (this.ValidGridLayer(this.m_lastGridIndex, this.m_lastLayerIndex))
            {
                ILayer layer = this.model.GetGrid(this.m_lastGridIndex).GetLayer(this.m_lastLayerIndex);
                if (layer.NumberOfRows > 0)
                {
                    layer.NumberOfRows -= 1;

                    if (this.selection.RowStart >= layer.NumberOfRows)
                    {
                        this.ClearSelection();
                    }

                    this.requiresSave = true;
                    this.view.AddRow();
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// row is passed to the layer without a range check; its cells are cleared before the row
        /// is removed. Trace: 5 rows, selection rows 2–4, removing row 0 leaves 4 rows; start 2
        /// stays, and end 4 is clamped to 3.
        /// </summary>
        public bool RemoveRow(int row)
        {
            if (this.ValidGridLayer(this.m_lastGridIndex, this.m_lastLayerIndex))
            {
                ILayer layer = this.model.GetGrid(this.m_lastGridIndex).GetLayer(this.m_lastLayerIndex);
                if (layer.NumberOfRows > 0)
                {
                    // Clear the row first
                    layer.ClearRow(row);

                    // Then remove the row
                    layer.RemoveRow(row);

                    if (this.selection.RowStart >= layer.NumberOfRows)
                    {
                        this.ClearSelection();
                    }

                    if (this.selection.RowEnd >= layer.NumberOfRows)
                    {
                        this.selection.RowEnd = layer.NumberOfRows - 1;
                    }

                    this.requiresSave = true;
                    this.view.AddRow();
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Shrinks the column count and re-renders; the selection's column bounds are not adjusted.
        /// </summary>
        public bool RemoveColumn()
        {
            if (this.ValidGridLayer(this.m_lastGridIndex, this.m_lastLayerIndex))
            {
                ILayer layer = this.model.GetGrid(this.m_lastGridIndex).GetLayer(this.m_lastLayerIndex);
                if ((layer.NumberOfColumns > 0))
                {
                    layer.NumberOfColumns -= 1;

                    this.Refresh();
                    this.requiresSave = true;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Empties the row's cells in the current layer and re-renders; the row count is unchanged
        /// and requiresSave is not set.
        /// </summary>
        public void ClearRow(int row)
        {
            if (this.ValidGridLayer(this.m_lastGridIndex, this.m_lastLayerIndex))
            {
                ILayer layer = this.model.GetGrid(this.m_lastGridIndex).GetLayer(this.m_lastLayerIndex);
                if (layer != null)
                {
                    layer.ClearRow(row);
                    this.Refresh();
                }
            }
        }
        #endregion
        #endregion
    }
}

/*
 * Models the keyboard grid as nested lists: a KeyboardGrid holds Grids, a Grid holds layers, and a
 * Layer holds cells in the order they were added. Lookups take the last matching cell, so a cell
 * added later covers one added earlier. CompositeLayer stacks held layers over its own cells,
 * showing only the visible ones, while row clearing and removal reach all of them. Row removal
 * edits the cells' RowStart and RowEnd in place.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace WorkforceManagement.Controls.Grid
{
    /// <summary>
    /// One page of the keyboard grid: its size and the cells laid on it.
    /// </summary>
    public class Layer : ILayer
    {
        protected readonly List<Cell> m_cells = new List<Cell>();

        public Layer()
        {
            // Each layer gets a fresh Guid when built; the public setter can replace it.
            Guid = System.Guid.NewGuid().ToString();
            IsVisible = true;
        }

        public Layer(int numberOfColumns, int numberOfRows)
            : this()
        {
            NumberOfColumns = numberOfColumns;
            NumberOfRows = numberOfRows;
        }

        public Layer(string description, int numberOfColumns, int numberOfRows)
            : this(numberOfColumns, numberOfRows)
        {
            Description = description;
        }

        public string Description { get; set; }
        public int FixedRows { get; set; }
        public int FixedColumns { get; set; }
        public string Guid { get; set; }
        public int Id { get; set; }
        public bool IsVisible { get; set; }
        public int NumberOfColumns { get; set; }
        public int NumberOfRows { get; set; }

        public virtual ReadOnlyCollection<Cell> Cells
        {
            get { return m_cells.AsReadOnly(); }
        }

        public Cell AddCell(Cell cell)
        {
            m_cells.Add(cell);
            return cell;
        }

        public Cell AddCell(string caption, int row, int column)
        {
            // Covers one row and one column: AddCell("A", 3, 5) covers only row 3, column 5.
            return AddCell(new Cell(caption, row, column, column));
        }

        public bool IsOccupied(int row, int column)
        {
            return RetrieveCell(row, column) != null;
        }

        public bool RemoveCell(Cell cell)
        {
            return m_cells.Remove(cell);
        }

        public virtual void ClearRow(int row)
        {
            // Only cells that start on the row go; a cell spanning rows 2 to 4 survives
            // ClearRow(3) and keeps its rows.
            m_cells.RemoveAll(c => c.RowStart == row);
        }

        /// <summary>
        /// Takes the row's cells out and moves the cells below it up a row.
        /// </summary>
        public virtual void RemoveRow(int row)
        {
            ClearRow(row);
            // Cells starting below the row move up one, so rows 5 to 6 become 4 to 5 after
            // RemoveRow(3); a cell starting above the row keeps its RowEnd even where it spans it.
            foreach (Cell cell in m_cells.Where(c => c.RowStart > row))
            {
                cell.RowStart--;
                cell.RowEnd--;
            }
        }

        public Cell RetrieveCell(int row, int column)
        {
            // Reads Cells rather than m_cells, so a CompositeLayer searches its visible held
            // layers too; null where nothing covers the spot.
            return Cells.LastOrDefault(c => c.Contains(row, column));
        }

        public Cell RetrieveCell(int row)
        {
            // The first cell whose rows cover the row, whatever its columns.
            return Cells.FirstOrDefault(c => row >= c.RowStart && row <= c.RowEnd);
        }
    }

    /// <summary>
    /// A layer showing the cells of the visible layers it holds (the roster editor's base and
    /// overlay); cells added to it directly lie under theirs.
    /// </summary>
    public class CompositeLayer : Layer
    {
        private readonly List<ILayer> m_layers = new List<ILayer>();

        public void AddLayer(ILayer layer)
        {
            m_layers.Add(layer);
        }

        public override ReadOnlyCollection<Cell> Cells
        {
            // Builds a new list on every read: own cells first, then each visible held layer's in
            // the order added. RetrieveCell therefore prefers held layers' cells, the last layer
            // added first; hidden layers' cells are neither shown nor found.
            get { return m_cells.Concat(m_layers.Where(l => l.IsVisible).SelectMany(l => l.Cells)).ToList().AsReadOnly(); }
        }

        /// <summary>The row goes from the held layers too, where the editor draws its cells.</summary>
        public override void ClearRow(int row)
        {
            base.ClearRow(row);
            // Hidden held layers lose the row too.
            foreach (ILayer layer in m_layers) layer.ClearRow(row);
        }

        public override void RemoveRow(int row)
        {
            // base.RemoveRow calls the overridden ClearRow, which already clears the held layers;
            // each held layer's RemoveRow then shifts its own cells.
            base.RemoveRow(row);
            foreach (ILayer layer in m_layers) layer.RemoveRow(row);
        }
    }

    /// <summary>
    /// A page set of layers (Guid names it).
    /// </summary>
    public class Grid
    {
        public Grid()
        {
            Layers = new List<ILayer>();
            IsVisible = true;
        }

        public string Guid { get; set; }
        public bool IsVisible { get; set; }
        public List<ILayer> Layers { get; private set; }

        public ILayer GetLayer(int index)
        {
            return Layers[index];
        }

        public int LayerCount()
        {
            return Layers.Count;
        }

        public void AddLayer(ILayer layer)
        {
            Layers.Add(layer);
        }

        public void AddLayer(int index, ILayer layer)
        {
            Layers.Insert(index, layer);
        }

        public void RemoveLayer(int index)
        {
            Layers.RemoveAt(index);
        }
    }

    /// <summary>
    /// The keyboard grid model: its grids.
    /// </summary>
    public class KeyboardGrid
    {
        public KeyboardGrid()
        {
            Grids = new List<Grid>();
        }

        public List<Grid> Grids { get; private set; }

        public Grid GetGrid(int index)
        {
            return Grids[index];
        }

        public int GridCount()
        {
            return Grids.Count;
        }

        public void AddGrid(Grid grid)
        {
            Grids.Add(grid);
        }
    }
}

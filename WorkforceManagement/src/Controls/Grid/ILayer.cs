/*
 * Describes one grid layer: a read-only collection of Cell objects, row and column counts, fixed
 * rows and columns, a description, Guid and Id strings, and a visibility flag. A cell is added
 * either as an object or as a caption at a row and column. Cells are looked up by position, tested
 * for occupancy, and removed singly or by whole row.
 */
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace WorkforceManagement.Controls.Grid {
    public interface ILayer {
        Cell AddCell(Cell cell);
        Cell AddCell(string caption, int row, int column);
        ReadOnlyCollection<Cell> Cells { get; }
        string Description { get; set; }
        int FixedRows { get; set; }
        int FixedColumns { get; set; }  
        string Guid { get; set; }
        int Id { get; set; }
        bool IsOccupied(int row, int column);
        bool IsVisible { get; set; }
        int NumberOfColumns { get; set; }
        int NumberOfRows { get; set; }
        bool RemoveCell(Cell cell);
        void ClearRow(int row);
        void RemoveRow(int row);
        Cell RetrieveCell(int row, int column);
        Cell RetrieveCell(int row);
    }
}

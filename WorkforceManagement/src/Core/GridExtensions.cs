using System;
using C1.Win.C1FlexGrid;

namespace WorkforceManagement.Core
{
    /// <summary>
    /// Grid helpers the views share: row filtering and typed reads of edited cells.
    /// </summary>
    public static class GridExtensions
    {
        /// <summary>
        /// Shows each data row (fixed header rows aside) for which isVisible is true, hides the others.
        /// </summary>
        public static void FilterRowUserData(this C1FlexGrid grid, IsRowVisible isVisible)
        {
            for (int row = grid.Rows.Fixed; row < grid.Rows.Count; row++)
            {
                grid.Rows[row].Visible = isVisible(grid.Rows[row]);
            }
        }

        /// <summary>
        /// The cell as a number; an empty cell is 0.
        /// </summary>
        public static double RowAsDouble(this C1FlexGrid grid, int row, int col)
        {
            object value = grid[row, col];
            return value == null || value.ToString().Trim().Length == 0 ? 0 : Convert.ToDouble(value);
        }

        /// <summary>
        /// The cell's time of day (e.g. "09:30 PM") as minutes from midnight, the integer time of
        /// the roster and penalty tables; an empty cell is 0.
        /// </summary>
        public static int RowAsIntTime(this C1FlexGrid grid, int row, int col)
        {
            object value = grid[row, col];
            return value == null || value.ToString().Trim().Length == 0 ? 0 : (int)Convert.ToDateTime(value).TimeOfDay.TotalMinutes;
        }
    }
}

/*
 * Edits a higher duties penalty through a one-row grid. Column 0 is a fixed label and column 1
 * holds the classification number. BeforeEdit limits typing to a two-digit mask, and AfterEdit
 * parses the committed text and passes the number to the shared PenaltyEditPresenter. The
 * HigherClassification setter and Clear write the cell from outside.
 */
using System.Windows.Forms;
using Workforce.Views.Interfaces;
using C1.Win.C1FlexGrid;
using Workforce.Views.Presenters;
using System.Drawing;

namespace WorkforceManagement.Views.PenaltyTypeSetup
{
    public partial class HigherDutiesPenaltyEdit : UserControl, IHigherDutiesPenaltyEdit
    {
        PenaltyEditPresenter m_presenter;
        private C1FlexGrid grid;
        private static Color ColourYellow = System.Drawing.ColorTranslator.FromHtml("#FFFFC0");

        public HigherDutiesPenaltyEdit(Control parent, PenaltyEditPresenter presenter)
        {

            InitializeComponent();
            m_presenter = presenter;
            Parent = parent;
            Dock = DockStyle.Fill;

            grid = new C1FlexGrid();
            // The grid fills this control directly, because there is no checkbox strip here.
            grid.Parent = this;
            grid.Dock = DockStyle.Fill;
            grid.AllowResizing = AllowResizingEnum.None;
            grid.AllowSorting = AllowSortingEnum.None;
            grid.BeforeEdit += new RowColEventHandler(grid_BeforeEdit);
            grid.AfterEdit += new RowColEventHandler(grid_AfterEdit);
            grid.KeyActionTab = KeyActionEnum.MoveAcross;

            SetupGrid();
        }

        public void Print()
        {
            grid.PrintGrid("Higher Duties", PrintGridFlags.ScaleToFit);
        }

        void grid_AfterEdit(object sender, RowColEventArgs e)
        {
            if (e.Row == 0 && e.Col == 1)
            {
                // With two digit positions the number stays within 0–99, so "07" parses to 7. An
                // empty cell fails TryParse, and nothing is sent.
                int classifcation;
                if (int.TryParse(System.Convert.ToString(grid[0, 1]), out classifcation))
                {
                    m_presenter.SetHigherClassification(classifcation);
                }
            }
        }

        void grid_BeforeEdit(object sender, RowColEventArgs e)
        {
            // Only column 1 is editable, so the mask applies to the classification cell alone.
            if (e.Col == 1)
            {
                grid.EditMask = "99";
            }
        }

        /// <summary>
        /// Rebuilds the 1×2 layout and its label but does not touch column 1. Clear empties that
        /// cell afterwards.
        /// </summary>
        private void SetupGrid()
        {

            grid.Cols.Fixed = 0;
            grid.Rows.Fixed = 0;
            grid.Cols.Count = 2;
            grid.Rows.Count = 1;

            grid.Cols[0].AllowEditing = false;
            grid.Cols[1].AllowEditing = true;
            grid.Cols[1].TextAlign = TextAlignEnum.CenterCenter;

            grid[0, 0] = "Adjust Wage Category Classification to this Classification";


            grid.GetCellRange(0, 0).StyleNew.BackColor = ColourYellow;

            grid.Cols[0].Width = 400;
            grid.Cols[1].Width = 200;
        }

        public void Clear()
        {
            SetupGrid();
            grid[0, 1] = string.Empty;
        }

        #region HigherDutiesPenaltyEdit
        public int HigherClassification
        {
            get
            {
                return 0;
            }
            // Writes the number as plain text, so 5 appears as "5", and no AfterEdit call reaches
            // the presenter.
            set
            {
                grid[0, 1] = value.ToString();
            }
        }
        #endregion
    }
}

using System.Drawing;
using C1.Win.C1FlexGrid;
using Workforce.LorlaTor.Core.Penalties;
using Workforce.Views.Interfaces;
using Workforce.Views.Presenters;
using WorkforceManagement.Core;

namespace WorkforceManagement.Views.PenaltyTypeSetup
{
    public class HoursPerWeekPenaltyEdit : global::System.Windows.Forms.UserControl, IHoursPerWeekPenaltyEdit
    {
        private C1.Win.C1FlexGrid.C1FlexGrid grid;
        private PenaltyEditPresenter m_presenter;
        private System.ComponentModel.IContainer components = null;

        public HoursPerWeekPenaltyEdit(System.Windows.Forms.Control parent, PenaltyEditPresenter presenter)
        {
            InitializeComponent();
            m_presenter = presenter;
            Parent = parent;
            Dock = System.Windows.Forms.DockStyle.Fill;

            grid = new C1FlexGrid();
            grid.Parent = this;
            grid.Dock = System.Windows.Forms.DockStyle.Fill;
            grid.AllowResizing = AllowResizingEnum.None;
            grid.AllowSorting = AllowSortingEnum.None;
            grid.KeyActionEnter = KeyActionEnum.None;
            grid.KeyActionTab = KeyActionEnum.MoveAcross;
            grid.AllowEditing = true;

            grid.BeforeEdit += new RowColEventHandler(grid_BeforeEdit);
            grid.AfterEdit += new RowColEventHandler(grid_AfterEdit);

            SetupGrid();
        }

        public void Print()
        {
                grid.PrintGrid("Hours per Week", C1.Win.C1FlexGrid.PrintGridFlags.ShowPreviewDialog);
        }

        void grid_AfterEdit(object sender, RowColEventArgs e)
        {
            if (e.Row == 0) return;
            if (e.Col == 0)
            {
                m_presenter.SetHoursPerWeekStart(e.Row, grid.RowAsDouble(e.Row, e.Col));
            }
            else if (e.Col == 1)
            {
                m_presenter.SetHoursPerWeekEnd(e.Row, grid.RowAsDouble(e.Row, e.Col));
            }
            else if (e.Col == 2)
            {
                m_presenter.SetHoursPerWeekLoading(e.Row, grid.RowAsDouble(e.Row, e.Col));
            }
        }

        void grid_BeforeEdit(object sender, RowColEventArgs e)
        {
            grid.EditMask = string.Empty;
            if (e.Row == 0) return;
            if (e.Col == 0 || e.Col == 1)
            {
                grid.EditMask = "999.99";
            }
            else if (e.Col == 2)
            {
                grid.EditMask = "999.99";
            }
        }

        void SetupGrid()
        {
            grid.Cols.Fixed = 0;
            grid.Rows.Fixed = 0;
            grid.Cols.Count = 3;
            grid.Rows.Count = 3;

            grid[0,0] = "Hours From";
            grid[0,1] = "Hours To";
            grid[0,2] = "Penalty % Loading";

            grid.GetCellRange(0,0,0,2).StyleNew.BackColor = ColourYellow;

            grid.Cols[0].Width = 150;
            grid.Cols[1].Width = 150;
            grid.Cols[2].Width = 150;
        }

        public void Clear()
        {
            SetupGrid();
        }

        public HoursPerWeekRange Range1
        {
            set
            {
                grid[1, 0] = value.HoursFrom.ToString();
                grid[1, 1] = value.HoursTo.ToString();
                grid[1, 2] = value.Loading.ToString();
            }
        }

        public HoursPerWeekRange Range2
        {
            set
            {
                grid[2, 0] = value.HoursFrom.ToString();
                grid[2, 1] = value.HoursTo.ToString();
                grid[2, 2] = value.Loading.ToString();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "HoursPerWeekPenaltyEdit";
            this.Size = new System.Drawing.Size(315, 245);
            this.ResumeLayout(false);
        }

        static Color ColourYellow = ColorTranslator.FromHtml("#FFFFC0");
    }
}

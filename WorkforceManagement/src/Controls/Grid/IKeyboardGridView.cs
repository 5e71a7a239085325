/*
 * Declares what a keyboard grid view offers to a KeyboardGridPresenter, which is connected through
 * AttachPresenter. The view draws and renders a Grid with an ILayer and adds pages. It manages its
 * layers by index, through add, insert, remove, select and clear calls. Per-cell operations each
 * take the Cell they act on: select, remove, resize, font size, family, bold and italic, fore and
 * back colour, border and skew offset. Boolean properties switch grid lines and the new, paste and
 * switch commands on or off.
 */
using System.Windows.Forms;

using Workforce.Business;
using WorkforceManagement.Views.CellEditing;
using WorkforceManagement.Views.GridMenuCommands;

namespace WorkforceManagement.Controls.Grid {
    public interface IKeyboardGridView {
        void ResetSelection();
        bool IsGridLinesDisplayed { get; set; }
        bool IsNewCommandEnabled { get; set; }
        bool IsPasteCommandEnabled { get; set; }
        bool IsSwitchCommandEnabled { get; set; }
        void AttachPresenter(KeyboardGridPresenter presenter);
        void DrawGrid(int noRows, int noColumn, System.Drawing.Graphics graphics);
        void Render(Grid grid, ILayer layer);
        void AddPage(Grid grid, bool isVisible);
        void RemoveLayer(int index);
        void AddLayer(ILayer layer);
        void AddLayer(int index, ILayer layer);
        void SetCurrentLayerName(string description);
        void DisplayButtonEditMenuAtCursor();
        void RefreshGrid();
        void SelectLayer(int index);
        void BeginUpdate();
        void EndUpdate();
        void ClearLayers();
        void SelectCell(Cell cell);
        void RemoveSelectedCell(Cell cell);
        void RemoveCell(Cell cell);
        void AddRow();
        void ResizeCell(Cell cell);
        void Focus();
        void ChangeCellFontSize(Cell cell);
        void ChangeCellFontFamily(Cell cell);
        void ChangeCellBold(Cell cell);
        void ChangeCellItalic(Cell cell);
        void ChangeCellForeColour(Cell cell);
        void ChangeCellBackColour(Cell cell);
        void ChangeCellBorder(Cell cell);
        void UpdateCellSkewOffset(Cell cell);
    }    
}

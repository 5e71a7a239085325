using System;
using System.Windows.Forms;
namespace WorkforceManagement.Views.EmployeeStandardWeekEditor
{
    public partial class StandardWeekGrid
    {
        private C1.Win.C1FlexGrid.C1FlexGrid grid;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "StandardWeekGrid";
            this.Size = new System.Drawing.Size(944, 376);
            this.Resize += new EventHandler(StandardWeekGrid_Resize);
            this.ResumeLayout(false);
        }
    }
}

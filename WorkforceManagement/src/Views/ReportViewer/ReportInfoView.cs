/*
 * Shows a report's title in bold above its read-only description. The caller sets both with
 * SetLabel and SetDescription and then calls Display, which shows the dialog modally.
 */
using System.Windows.Forms;
using ReportModel;

namespace WorkforceManagement.Views.ReportViewer
{
    /// <summary>
    /// A report's properties (ReportModel's IReportInfoView): its title and description in a dialog.
    /// </summary>
    public class ReportInfoView : Form, IReportInfoView
    {
        /// <summary>
        /// The bold font is built from Control.DefaultFont, not from the form's own font.
        /// </summary>
        private readonly Label label = new Label { Dock = DockStyle.Top, AutoSize = true, Font = new System.Drawing.Font(Control.DefaultFont, System.Drawing.FontStyle.Bold) };
        private readonly TextBox description = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, WordWrap = true };

        public ReportInfoView()
        {
            Text = "Report Properties";
            Width = 450;
            Height = 250;
            Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            // The Fill text box is added before the docked label and OK button, so it fills only
            // the space between them.
            Controls.Add(description);
            Controls.Add(label);
            Controls.Add(ok);
            AcceptButton = ok;
        }

        public void SetDescription(string text)
        {
            description.Text = text;
        }

        public void SetLabel(string label)
        {
            this.label.Text = label;
        }

        public void Display()
        {
            ShowDialog();
        }
    }
}

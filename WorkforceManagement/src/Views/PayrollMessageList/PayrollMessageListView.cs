/*
 * A modal list of payroll export messages. The constructor sets the columns, the caller sets Title
 * and adds rows through AddItem, and OK closes the list.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WorkforceManagement.Views.PayrollMessageList
{
    /// <summary>
    /// A payroll export's messages: a title and a list with the given columns, closed by OK.
    /// </summary>
    public class PayrollMessageListView : Form
    {
        private readonly Label lblTitle = new Label { Dock = DockStyle.Top, Height = 48, Padding = new Padding(6) };
        private readonly ListView lstMessages = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, GridLines = true };

        public PayrollMessageListView(params string[] columns)
        {
            Size = new Size(640, 400);
            StartPosition = FormStartPosition.CenterParent;
            foreach (string column in columns)
                lstMessages.Columns.Add(column, 600 / columns.Length);
            Button btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            // The Fill list is added before the docked title and button, so it takes only the
            // space they leave.
            Controls.Add(lstMessages);
            Controls.Add(lblTitle);
            Controls.Add(btnOk);
            AcceptButton = btnOk;
        }

        public string Title
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }

        public void AddItem(params string[] values)
        {
            // The values fill the cells from left to right; the first becomes the item's text.
            lstMessages.Items.Add(new ListViewItem(values));
        }
    }
}

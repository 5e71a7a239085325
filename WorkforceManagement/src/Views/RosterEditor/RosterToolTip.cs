using System.Windows.Forms;

namespace WorkforceManagement.Views.RosterEditor
{
    /// <summary>
    /// The roster editor's pop-up list (warnings, cost breakdown, worked times): a title, one
    /// column a heading, a row an item and an optional total row, shown at Left/Top until closed.
    /// </summary>
    public class RosterToolTip : Form
    {
        private readonly ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HeaderStyle = ColumnHeaderStyle.Nonclickable };

        public RosterToolTip(params string[] columns)
        {
            StartPosition = FormStartPosition.Manual;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            KeyPreview = true;
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) Close(); };
            Deactivate += (s, e) => Close();
            foreach (string column in columns)
                list.Columns.Add(column, columns.Length == 1 ? 400 : 110);
            Controls.Add(list);
            Width = (columns.Length == 1 ? 400 : 110 * columns.Length) + 30;
            Height = 200;
        }

        public string Title
        {
            get { return Text; }
            set { Text = value; }
        }

        public void AddItem(params string[] values)
        {
            list.Items.Add(new ListViewItem(values));
        }

        public void AddTotal(params string[] values)
        {
            ListViewItem item = list.Items.Add(new ListViewItem(values));
            item.Font = new System.Drawing.Font(list.Font, System.Drawing.FontStyle.Bold);
        }
    }
}

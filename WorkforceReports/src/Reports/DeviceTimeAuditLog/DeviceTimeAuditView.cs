/*
 * A modal list of audit entries: the caller adds one row per TimeAttendanceAuditLog through
 * AddLogItem, then Display shows the form and blocks until it is closed.
 */
using System.Windows.Forms;
using Workforce.LorlaTor.Core;

namespace Workforce.Reports.Reports.DeviceTimeAuditLog
{
    /// <summary>
    /// The device times audit dialog: one row per recorded change to a shift's clock times.
    /// </summary>
    public class DeviceTimeAuditView : Form
    {
        private readonly ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };

        public DeviceTimeAuditView()
        {
            Text = "Device Times Audit";
            Width = 800;
            Height = 500;
            foreach (string column in new[] { "When", "Employee", "Area", "Source", "Type", "Clock before", "Clock after" })
                list.Columns.Add(column, 110);
            Controls.Add(list);
        }

        public ListView.ListViewItemCollection Items
        {
            get { return list.Items; }
        }

        public void AddLogItem(TimeAttendanceAuditLog log)
        {
            list.Items.Add(new ListViewItem(new[]
            {
                log.AuditDateTime.ToString("g"), log.Employee.ToString(), log.Area.Description, log.SourceId.ToString(), log.AdjustmentType.ToString(),
                Times(log.Initial), Times(log.Adjusted)
            }));
        }

        public void Display()
        {
            // ShowDialog returns only when the form closes.
            ShowDialog();
        }

        private static string Times(RosterTimeSpan span)
        {
            return span.IsValid ? span.Start.ToString("t") + " - " + span.End.ToString("t") : string.Empty;
        }
    }
}

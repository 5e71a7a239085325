/*
 * Shows a modal dialog with one tab per day of the week, filled from the configs passed to
 * SetConfigs and read back as a new dictionary by ReadConfigs. The attached presenter drives it:
 * it calls SetConfigs before Display, and the Save button calls the presenter's Save, which is
 * expected to call ReadConfigs. The adjustment limits are static, so every instance reports the
 * same values through the interface.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Workforce.LorlaTor.Core;
using Workforce.Views.Interfaces;
using Workforce.Views.Presenters;
using WorkforceManagement.Core;

namespace WorkforceManagement.Views.RevenueForecastEditor
{
    /// <summary>
    /// The revenue forecast editor (written in its plainest form: no form was in the repository): a tab
    /// a day of the week, each an HourlyRevenueForecastEditor, and Save and Close.
    /// </summary>
    public class RevenueForecastEditorView : Form, IRevenueForecastEditorView
    {
        /// <summary>The least adjustment, in percent, that the day editors accept.</summary>
        public static decimal MinimumAdjustmentPercentage = -100;

        /// <summary>The greatest adjustment, in percent, that the day editors accept.</summary>
        public static decimal MaximumAdjustmentPercentage = 100;

        private readonly TabControl tabDays = new TabControl();
        private readonly Label lblCaption = new Label();
        /// <summary>
        /// Holds the editor of each day that SetConfigs created, keyed by day. It is the only
        /// source ReadConfigs uses.
        /// </summary>
        private readonly Dictionary<DayOfWeek, HourlyRevenueForecastEditor> editors = new Dictionary<DayOfWeek, HourlyRevenueForecastEditor>();
        private RevenueForecastEditorPresenter m_presenter;

        public RevenueForecastEditorView()
        {
            Font = FontHelper.Default;
            Text = "Revenue Forecast";
            ClientSize = new System.Drawing.Size(480, 400);
            StartPosition = FormStartPosition.CenterParent;
            lblCaption.Dock = DockStyle.Top;
            lblCaption.Height = 24;
            tabDays.Dock = DockStyle.Fill;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            Button btnClose = new Button { Text = "Close", DialogResult = DialogResult.Cancel };
            Button btnSave = new Button { Text = "Save" };
            btnSave.Click += delegate
            {
                // A message appears only when a presenter is attached and its Save returns true.
                // After RemovePresenter, clicking Save does nothing.
                if (m_presenter != null && m_presenter.Save()) ShowMessage("The forecast is saved.");
            };
            buttons.Controls.Add(btnClose);
            buttons.Controls.Add(btnSave);
            CancelButton = btnClose;
            // WinForms docks controls in reverse order of the collection, so the fill-docked tabs,
            // added first, take the space left after the bottom buttons and the top caption.
            Controls.Add(tabDays);
            Controls.Add(buttons);
            Controls.Add(lblCaption);
        }

        decimal IRevenueForecastEditorView.MinimumAdjustmentPercentage { get { return MinimumAdjustmentPercentage; } }

        decimal IRevenueForecastEditorView.MaximumAdjustmentPercentage { get { return MaximumAdjustmentPercentage; } }

        public void AttachPresenter(RevenueForecastEditorPresenter presenter)
        {
            if (presenter == null) throw new ArgumentNullException("presenter");
            m_presenter = presenter;
        }

        public void RemovePresenter()
        {
            m_presenter = null;
        }

        public void SetConfigs(string caption, DayOfWeek startDayOfWeek, IDictionary<DayOfWeek, RevenueForecastHourlyConfig> configs)
        {
            lblCaption.Text = caption;
            // Both are cleared, so a second call replaces the tabs instead of adding seven more.
            tabDays.TabPages.Clear();
            editors.Clear();
            for (int i = 0; i < 7; i++)
            {
                // Tabs start at startDayOfWeek and wrap past Saturday. For Wednesday (3), i = 4
                // gives (3 + 4) % 7 = 0, which is Sunday.
                DayOfWeek day = (DayOfWeek)(((int)startDayOfWeek + i) % 7);
                HourlyRevenueForecastEditor editor = new HourlyRevenueForecastEditor(startDayOfWeek) { Dock = DockStyle.Fill };
                RevenueForecastHourlyConfig config;
                // A day missing from configs gets a new default config, so all seven tabs always
                // exist.
                editor.SetView(configs.TryGetValue(day, out config) ? config : new RevenueForecastHourlyConfig());
                TabPage page = new TabPage(day.ToString());
                page.Controls.Add(editor);
                tabDays.TabPages.Add(page);
                editors[day] = editor;
            }
        }

        public IDictionary<DayOfWeek, RevenueForecastHourlyConfig> ReadConfigs()
        {
            // Returns a new dictionary on each call. It is empty if SetConfigs has never run.
            Dictionary<DayOfWeek, RevenueForecastHourlyConfig> configs = new Dictionary<DayOfWeek, RevenueForecastHourlyConfig>();
            foreach (KeyValuePair<DayOfWeek, HourlyRevenueForecastEditor> editor in editors)
                configs[editor.Key] = editor.Value.ReadView();
            return configs;
        }

        public void ShowMessage(string text)
        {
            MessageBox.Show(this, text, Text);
        }

        public void Display()
        {
            // Blocks until the form closes. Close, or Escape through CancelButton, closes it with
            // DialogResult.Cancel.
            ShowDialog();
        }
    }
}

/*
 * Shows the progress of a database upgrade. AttachPresenter routes log4net events at Info and
 * above, plus all Trace output, into the log box; RemovePresenter unhooks both. The two calls must
 * be paired, because both sinks are process-wide and would otherwise keep writing into this form.
 * The presenter drives the progress bar, the title and the Start button state. Clicking Start may
 * first run a backup step, then calls the presenter's Start.
 */
using Workforce.Views.Interfaces;
using Workforce.Views.Presenters;

namespace WorkforceManagement.Views.DatabaseUpgrade
{
    using Controls;
    using Core;
    using System;
    using System.Diagnostics;
    using System.Windows.Forms;
    using Workforce.LorlaTor.Services;
    using log4net.Appender;
    using log4net.Core;
    using log4net.Layout;
    using log4net.Repository.Hierarchy;

    public partial class DatabaseUpgradeView : Form, IUpgradeView
    {
        #region Attributes

        private DatabaseUpgradePresenter m_presenter;
        private RichTextBoxTraceListener rtbTraceListener;
        private RichTextBoxAppender rtbAppender = new RichTextBoxAppender();

        #endregion

        #region Constructor

        public DatabaseUpgradeView()
        {
            Font = FontHelper.Default;
            InitializeComponent();
            this.Icon = IconHandler.ExtractSmallIconFromLibrary(Application.ExecutablePath);

            // This must follow InitializeComponent, because rtbLogMessages is only created there.
            rtbTraceListener = new RichTextBoxTraceListener(rtbLogMessages);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Attach the presenter.
        /// </summary>
        public void AttachPresenter(DatabaseUpgradePresenter presenter)
        {
            // A null argument keeps any earlier presenter, yet the log sinks below are still
            // attached.
            if (presenter != null)
                m_presenter = presenter;

            // Each log event is written as its message followed by a newline, with no level or
            // timestamp.
            ILayout layout = new PatternLayout("%message%newline");
            rtbAppender.RichTextBox = rtbLogMessages;
            rtbAppender.Layout = layout;
            rtbAppender.Threshold = Level.Info;
            // log4net applies the RichTextBox, layout and threshold settings only once
            // ActivateOptions is called.
            rtbAppender.ActivateOptions();

            ((Hierarchy)log4net.LogManager.GetRepository()).Root.AddAppender(rtbAppender);

            // Trace listeners are global, so Trace writes from anywhere in the process appear in
            // the log box until RemovePresenter runs.
            Trace.Listeners.Add(rtbTraceListener);
        }

        /// <summary>
        /// Displays an error message.
        /// </summary>
        public void DisplayError(string message, string title)
        {
            MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Displays a promt.
        /// </summary>
        public bool DisplayPrompt(string message, string title)
        {
            // Returns true only for Yes; closing the box any other way counts as No.
            return MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public void Display()
        {
            // Modal: this blocks until the form is closed.
            ShowDialog();
        }

        /// <summary>
        /// Disables the controls.
        /// </summary>
        public void DisableControls()
        {
            btnStart.Enabled = false;
        }

        /// <summary>
        /// Enables the controls.
        /// </summary>
        public void EnableControls()
        {
            btnStart.Enabled = true;
        }

        /// <summary>
        /// Relieve the presenter.
        /// </summary>
        public void RemovePresenter()
        {
            // Detaching here stops the closed form from receiving further log and trace output.
            m_presenter = null;

            ((Hierarchy)log4net.LogManager.GetRepository()).Root.RemoveAppender(rtbAppender);
            Trace.Listeners.Remove(rtbTraceListener);
        }

        /// <summary>
        /// Sets the progress bar on the update surface.
        /// </summary>
        /// <param name="percentage">Percentage of the update process.</param>
        public void SetProgress(int percentage)
        {
            // The ProgressBar throws ArgumentOutOfRangeException for values outside its Minimum to
            // Maximum range, which is 0 to 100 unless changed.
            pbInstallProgress.Value = percentage;
        }

        /// <summary>
        /// Gets and sets the title of the view.
        /// </summary>
        public string Title 
        { 
            get 
            { 
                return Text; 
            }
            set
            {
                Text = value;
            }
        }

        #endregion

        /// <summary>
        /// Launches the database upgrade process.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStart_Click(object sender, EventArgs e)
        {
            // The extra confirmation is asked only when the presenter wants a backup prompt;
            // otherwise the upgrade starts at once. Answering No returns with the button still
            // enabled.
            if (m_presenter.PromptForBackup())
            {
                BackupPresenter backupPresenter = IoC.Resolve<BackupPresenter>();
                backupPresenter.DisplayView();

                if (
                    MessageBox.Show("Are you sure you want to continue with the database upgrade?",
                                    "Continue with Upgrade", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                    DialogResult.No)
                {
                    // We don't want the be undergoing a database upgrade, if the user has so chosen. 
                    return;
                }
            }

            // The button is disabled before Start so a second click cannot launch a parallel
            // upgrade; EnableControls re-enables it.
            btnStart.Enabled = false;
            m_presenter.Start();
        }
    }
}

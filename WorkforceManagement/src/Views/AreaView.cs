using System;
using System.Windows.Forms;
using Workforce.Views.Presenters;
using Workforce.Views.Interfaces;
using System.Globalization;

namespace WorkforceManagement.Views
{
    /// <summary>
    /// Implemented as part of the MVP pattern
    /// </summary>
    public partial class AreaView : Form, IAreaView
    {
        Workforce.Views.Presenters.AreaPresenter m_presenter;

        public AreaView()
        {
            // The font is set before InitializeComponent so AutoScaleMode.Font scales the
            // designer's 6x13 layout against this font.
            this.Font = Core.FontHelper.Default;
            InitializeComponent();
            //call the new snippet we have added to use the application icon rather than the windows icon
            this.Icon = Core.IconHandler.ExtractSmallIconFromLibrary(Application.ExecutablePath);
        }

        public AreaView(bool IsModal)
        {
            // This overload skips the default font and application icon that the parameterless
            // constructor applies.
            InitializeComponent();
            isModal = IsModal;
        }

        #region IAreaView Members

        public Workforce.Views.Presenters.AreaPresenter Presenter
        {
            get
            {
                return m_presenter;
            }
            set
            {
                m_presenter = value;
            }
        }

        public bool IsModal
        {
            get
            {
                return isModal;
            }
            set
            {
                isModal = value;
            }
        }

        public bool Display()
        {
            // A modeless form returns true at once without waiting for the user. A modal one
            // returns true only when closed with OK, so Cancel, Escape or the close box give
            // false.
            if (!IsModal)
            {
                base.Show();
                return true;
            }
            else
            {
                return ShowDialog() == DialogResult.OK;
            }
        }

        /// <summary>
        /// Determines whether the edit fields of the form are enabled
        /// </summary>
        public bool IsEditEnabled
        {
            get
            {
                return grpDetail.Enabled;
            }
            set
            {
                // This disables the whole group, including the grace period check box, not only
                // the spinners.
                grpDetail.Enabled = value;
            }
        }
        /// <summary>
        /// The tilte of the form
        /// </summary>
        public string Title
        {
            get
            {
                return this.Text;
            }
            set
            {
                this.Text = value;
            }
        }
        #endregion

        #region Form Specific
        /// <summary>
        /// The description of the area
        /// </summary>
        public string AreaDescription
        {
            get
            {
                return txtAreaDescription.Text ;
            }
            set
            {
                txtAreaDescription.Text = value;
            }
        }

        /// <summary>
        /// determines if the area has grace periods enabled on it.
        /// </summary>
        public bool IsGracePeriodEnabled
        {
            get
            {
                return chkSetGracePeriod.Checked;
            }
            set
            {
                // Changing Checked raises CheckedChanged, which calls the presenter. If the
                // presenter sets this property back to the same value, no second event fires, so
                // the round trip stops there.
                chkSetGracePeriod.Checked = value;
                // The spinners follow only this setter. A user ticking the box reaches the
                // presenter alone, so they change state only when the presenter writes this
                // property back.
                spnGraceClockOff.Enabled = value;
                spnGraceClockOn.Enabled = value;
                spnGraceTotalBreak.Enabled = value;
                spnGraceStartIncrement.Enabled = value;
                spnGraceEndIncrement.Enabled = value;
                spnGraceBreakLengthIncrement.Enabled = value;
 
            }
        }

        /// <summary>
        /// How many minutes prior to shift start a staff member is permitted to clock on
        /// </summary>
        public int GracePeriodClockOnMinutes
        {
            // The spinners use no decimal places, so the cast keeps the whole value. For example,
            // 5 gives 5.
            get { return (int)spnGraceClockOn.Value; }
            set
            {
                // Value must lie between 0 and the spinner's Maximum of 10, or NumericUpDown
                // throws ArgumentOutOfRangeException. A change raises ValueChanged, which calls
                // the presenter, so Presenter must be set first.
                spnGraceClockOn.Value = value;
            }
        }

        /// <summary>
        /// How many minutes after a shift a staff member is permitted to clock off.
        /// </summary>
        public int GracePeriodClockOffMinutes
        {
            get { return (int)spnGraceClockOff.Value; }
            set
            {
                spnGraceClockOff.Value = value;
            }
        }

        /// <summary>
        /// How many minutes of grace are permitted on the total break
        /// </summary>
        public int GracePeriodTotalBreakMinutes
        {
            get { return (int)spnGraceTotalBreak.Value; }
            set
            {
                spnGraceTotalBreak.Value = value;
            }
        }
        /// <summary>
        /// What increments to round the start time to
        /// </summary>
        public int GracePeriodStartIncrement
        {
            get { return (int)spnGraceStartIncrement.Value; }
            set
            {
                // Increment spinners accept 0 to 60 only; values outside that range throw, and a
                // change is echoed back to the presenter.
                spnGraceStartIncrement.Value = value;
            }
        }

        /// <summary>
        /// What increments to round the end time to
        /// </summary>
        public int GracePeriodEndIncrement
        {
            get { return (int)spnGraceEndIncrement.Value; }
            set
            {
                spnGraceEndIncrement.Value = value;
            }
        }

        /// <summary>
        /// What increments to round the break length to
        /// </summary>
        public int GracePeriodBreakLengthIncrement
        {
            get { return (int)spnGraceBreakLengthIncrement.Value; }
            set
            {
                spnGraceBreakLengthIncrement.Value = value;
            }
        }


       

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Assigning DialogResult closes the form when it was shown with ShowDialog.
            this.DialogResult = DialogResult.OK ;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion

        private void chkSetGracePeriod_CheckedChanged(object sender, EventArgs e)
        {
            // m_presenter must be assigned before the form raises events; the designer's own
            // initialisation sets no Checked or Value, so none fire during InitializeComponent.
            m_presenter.SetGracePeriodEnabled(chkSetGracePeriod.Checked);
        }


        private void spnGraceClockOn_ValueChanged(object sender, EventArgs e)
        {
            m_presenter.SetGracePeriodClockOn(Convert.ToInt32(spnGraceClockOn.Value, CultureInfo.InvariantCulture));
        }

        private void spnGraceClockOff_ValueChanged(object sender, EventArgs e)
        {
            m_presenter.SetGracePeriodClockOff(Convert.ToInt32(spnGraceClockOff.Value, CultureInfo.InvariantCulture));
        }

        private void spnGraceTotalBreak_ValueChanged(object sender, EventArgs e)
        {
            m_presenter.SetGracePeriodTotalBreak(Convert.ToInt32(spnGraceTotalBreak.Value, CultureInfo.InvariantCulture));
        }

        private void spnGraceStartIncrement_ValueChanged(object sender, EventArgs e)
        {
            m_presenter.SetGracePeriodStartIncrement(Convert.ToInt32(spnGraceStartIncrement.Value, CultureInfo.InvariantCulture));
        }

        private void spnGraceEndIncrement_ValueChanged(object sender, EventArgs e)
        {
            m_presenter.SetGracePeriodEndIncrement(Convert.ToInt32(spnGraceEndIncrement.Value, CultureInfo.InvariantCulture));
        }

        private void spnGraceBreakLengthIncrement_ValueChanged(object sender, EventArgs e)
        {
            m_presenter.SetGracePeriodBreakLengthIncrement(Convert.ToInt32(spnGraceBreakLengthIncrement.Value, CultureInfo.InvariantCulture));
        }
    }
}

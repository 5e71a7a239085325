/*
 * A user control that edits the settings of an hourly revenue forecast. SetView copies a
 * RevenueForecastHourlyConfig into the controls and ReadView builds a new config back from them,
 * both going through the public properties that map each field onto a combo box, check box, text
 * box, date picker or radio button. Event handlers keep dependent controls enabled only while
 * their option is selected, snap the date picker to a week-ending date and flag an adjustment
 * amount that is missing, unparsable or out of range.
 */
using System;
using System.Windows.Forms;

using Workforce.LorlaTor.Core;

namespace WorkforceManagement.Views.RevenueForecastEditor
{
    public partial class HourlyRevenueForecastEditor : UserControl
    {
        /// <summary>
        /// First day of the week, used whenever the date picker is snapped to a week-ending date.
        /// </summary>
        private DayOfWeek m_startDayOfWeek;

        public HourlyRevenueForecastEditor(DayOfWeek startDayOfWeek)
        {
            InitializeComponent();
            // Must be assigned before the picker's Value is set on the next line, because that
            // assignment raises ValueChanged, whose handler reads this field.
            this.m_startDayOfWeek = startDayOfWeek;
            this.dtpHourlyChosenWeek.Value = DateUtilities.Weekending(System.DateTime.Now, m_startDayOfWeek);
        }




        #region "Public Methods"
        /// <summary>
        /// Each call returns a fresh config. ChosenWeek reads DateTime.MinValue unless the
        /// chosen-week option is selected.
        /// </summary>
        public RevenueForecastHourlyConfig ReadView()
        {
            return new RevenueForecastHourlyConfig
            {
                BasedOnWeekendingDate = this.ChosenWeek,
                IsDerivedFromActuals = this.UseActuals,
                BasedOnMethod = this.MethodType,
                AdjustmentAmount = this.AdjustmentAmount,
                IsRevenueAdjusted = this.IsAdjusted && this.IsAdjusted
            };

        }

        public void SetView(RevenueForecastHourlyConfig config)
        {
            // An empty Id is treated as a config that has not been saved yet, so defaults are
            // applied instead of its values.
            if (config.Id != Guid.Empty)
            {
                // MethodType is set before ChosenWeek so that the picker is enabled or disabled by
                // the method before the date is written.
                this.MethodType = config.BasedOnMethod;
                this.UseActuals = config.IsDerivedFromActuals;
                this.ChosenWeek = config.BasedOnWeekendingDate;
                // The checkbox and amount always take the loaded config's values.
                this.IsAdjusted = config.IsRevenueAdjusted;
                this.AdjustmentAmount = config.AdjustmentAmount;
            }
            else
            {
                // In the default case AdjustmentAmount and ChosenWeek keep whatever the controls
                // already show.
                this.UseActuals = true;
                this.MethodType = RevenueForecastMethodType.LastWeek;
                this.IsAdjusted = false;
            }
        }

        public bool UseActuals
        {
            get
            {
                // Index 1 is the "Actual revenue figures" item. Index 0, or no selection at all
                // (-1), reads as false.
                return this.cmbDerivedFrom.SelectedIndex == 1;
            }
            set
            {
                if (value)
                { this.cmbDerivedFrom.SelectedIndex = 1; }
                else
                { this.cmbDerivedFrom.SelectedIndex = 0; }
            }
        }

        public bool IsAdjusted
        {
            get
            {
                return this.chkHourlyAdjustForecast.Checked;
            }
            set
            {
                this.chkHourlyAdjustForecast.Checked = value;
            }
        }

        public decimal AdjustmentAmount
        {
            get
            {
                if (string.IsNullOrEmpty(txtHourlyAdjustedAmount.Text))
                { return 0; }
                else
                {
                    // Non-numeric text reads as 0 here; ValidateAdjustedAmount flags
                    // such text but does not block it.
                    decimal amount;
                    decimal.TryParse(txtHourlyAdjustedAmount.Text, out amount);
                    return amount;
                }
            }
            set
            {
                // Changing the text raises TextChanged, so setting an amount also runs validation
                // and updates the error icon.
                this.txtHourlyAdjustedAmount.Text = value.ToString();
            }
        }

        public DateTime ChosenWeek
        {
            get
            {
                // The picker is enabled only while the chosen-week option is selected, so a
                // disabled picker means no week applies.
                if (!this.dtpHourlyChosenWeek.Enabled)
                { return DateTime.MinValue; }
                else
                {
                    return dtpHourlyChosenWeek.Value;
                }
            }
            set
            {
                // MinValue, which the getter returns for "no week", is ignored here, leaving the
                // picker on its current date.
                if (value != DateTime.MinValue)
                {
                    dtpHourlyChosenWeek.Value = value;
                }
            }
        }

        public RevenueForecastMethodType MethodType
        {
            get
            {

                // The radio buttons share groupBox4, so WinForms lets only one be checked at a
                // time. The designer checks none of them, so the final fallback returns LastWeek
                // until a method is set.
                if (this.rdbHourlyChosenWeek.Checked)
                { return RevenueForecastMethodType.ChosenWeek; }
                else if (this.rdbHourlyLastMonthAverage.Checked)
                { return RevenueForecastMethodType.LastMonthAverage; }
                else if (this.rdbHourlyLastMonthSameWeek.Checked)
                { return RevenueForecastMethodType.LastMonthSameWeek; }
                else if (this.rdbHourlyLastWeek.Checked)
                { return RevenueForecastMethodType.LastWeek; }
                else if (this.rdbHourlyLastYearAverage.Checked)
                { return RevenueForecastMethodType.LastYearAverage; }
                else if (this.rdbHourlyLastYearSameWeek.Checked)
                { return RevenueForecastMethodType.LastYearSameWeek; }
                else if (this.rdbHourlyYearToDateAverage.Checked)
                { return RevenueForecastMethodType.YearToDateAverage; }
                else return RevenueForecastMethodType.LastWeek;
            }
            set
            {
                // Disabling the picker first means every method other than ChosenWeek leaves it
                // disabled, including a value that matches no case, which changes no radio button.
                this.dtpHourlyChosenWeek.Enabled = false;
                switch (value)
                {
                    case RevenueForecastMethodType.ChosenWeek:
                        this.rdbHourlyChosenWeek.Checked = true;
                        this.dtpHourlyChosenWeek.Enabled = true;
                        break;
                    case RevenueForecastMethodType.LastMonthAverage:
                        this.rdbHourlyLastMonthAverage.Checked = true;
                        break;
                    case RevenueForecastMethodType.LastMonthSameWeek:
                        this.rdbHourlyLastMonthSameWeek.Checked = true;
                        break;
                    case RevenueForecastMethodType.LastWeek:
                        this.rdbHourlyLastWeek.Checked = true;
                        break;
                    case RevenueForecastMethodType.LastYearAverage:
                        this.rdbHourlyLastYearAverage.Checked = true;
                        break;
                    case RevenueForecastMethodType.LastYearSameWeek:
                        this.rdbHourlyLastYearSameWeek.Checked = true;
                        break;
                    case RevenueForecastMethodType.YearToDateAverage:
                        this.rdbHourlyYearToDateAverage.Checked = true;
                        break;
                }
            }
        }

        #endregion

        #region "Private Methods"
        /// <summary>
        /// Returns an error message and shows it next to control. An empty message clears any
        /// earlier error, which also happens whenever the adjust box is unchecked.
        /// </summary>
        private string ValidateAdjustedAmount(Control control, string inputAmount)
        {
            string error = string.Empty;
            if (this.chkHourlyAdjustForecast.Checked)
            {
                bool isEmpty = true;
                decimal num;
                if (!string.IsNullOrEmpty(inputAmount))
                {
                    if (decimal.TryParse(inputAmount, out num))
                    {
                        isEmpty = false;
                        // Both bounds are inclusive. A parsable number outside them is reported
                        // the same way as empty text: for example "abc" and an out-of-range "1000"
                        // both give the required-field message.
                        if (num < RevenueForecastEditorView.MinimumAdjustmentPercentage || num > RevenueForecastEditorView.MaximumAdjustmentPercentage)
                        {
                            isEmpty = true;
                        }
                    }
                }
                if (isEmpty)
                {
                    error = string.Format(
                        "Adjustment percentage is a required field.\n Please provide a number, at least {0} at most {1}.",
                        RevenueForecastEditorView.MinimumAdjustmentPercentage, RevenueForecastEditorView.MaximumAdjustmentPercentage);
                }
            }
            this.errorProvider1.SetError(control, error);
            return error;
        }
        #endregion

        #region "Event Handlers"
        /// <summary>
        /// The amount box and the percent option are usable only while adjustment is turned on.
        /// </summary>
        private void chkHourlyAdjustForecast_CheckedChanged(object sender, EventArgs e)
        {
            this.txtHourlyAdjustedAmount.Enabled = this.chkHourlyAdjustForecast.Checked;
            this.rdbHourlyAdjustPercent.Enabled = this.chkHourlyAdjustForecast.Checked;
        }

        /// <summary>
        /// Also runs when the MethodType setter checks this button, so the picker ends up enabled
        /// either way.
        /// </summary>
        private void rdbHourlyChosenWeek_CheckedChanged(object sender, EventArgs e)
        {
            this.dtpHourlyChosenWeek.Enabled = this.rdbHourlyChosenWeek.Checked;
        }

        /// <summary>
        /// Validation runs on each keystroke, so the error icon updates while the user types.
        /// </summary>
        private void txtHourlyAdjustedAmount_TextChanged(object sender, EventArgs e)
        {
            this.ValidateAdjustedAmount(this.txtHourlyAdjustedAmount, this.txtHourlyAdjustedAmount.Text);
        }

        private void dtpHourlyChosenWeek_ValueChanged(object sender, EventArgs e)
        {
            // Setting Value inside its own ValueChanged handler raises the event again. The loop
            // stops once Weekending returns the date it was given, because the picker then sees no
            // change.
            dtpHourlyChosenWeek.Value = DateUtilities.Weekending(dtpHourlyChosenWeek.Value, m_startDayOfWeek);
        }
        #endregion

    }
}

/*
 * A WinForms user control that collects salary details: a working-hours choice, a salary amount
 * and preferred hours. User edits raise PropertyChanged named after the control that changed
 * ("txtWeeklySalary", "txtPreferredHours", "cmbWorkingHours"). In the other direction, a form
 * hooked up through AttachView raises "SalaryWeeklyAmount" or "PreferredHours" to mark that box as
 * "Required Field". Errors gathers every other error-provider message into one string. The host
 * fills the combo with AddWorkingHour, which can also set the starting selection.
 */
using System;
using System.Windows.Forms;
using WorkforceManagement.Controls.Interfaces;
using Workforce.LorlaTor.Core;
using WorkforceManagement.Core;
using System.ComponentModel;
using RENDALOR.Security;
using Workforce.LorlaTor.Services;
using System.Linq;
using System.Text;

namespace WorkforceManagement.Controls
{
    public partial class SalaryEmployeeDetails : UserControl, IEmployeeDetails, INotifyPropertyChanged
    {
        private WageAward m_WageAward = null;

        public event PropertyChangedEventHandler PropertyChanged;

        public SalaryEmployeeDetails()
        {
            InitializeComponent();
            this.FullTimeHoursPerWeek = string.Empty;
            var security = IoC.Resolve<SecurityManager>();
            // The preferred-hours box and its label are shown only when the first access check
            // passes. A separate check decides whether the box is editable. Both are set once
            // here, though IsPreferredHoursEditEnabled can change the editable state later.
            txtPreferredHours.Visible = security.HasAccessToAny(new int[] { 34 });
            lblPreferredHours.Visible = txtPreferredHours.Visible;
            txtPreferredHours.Enabled = security.HasAccessTo(33);
        }

        /// <summary>
        /// The getter reports only the combo's state, while the setter toggles the combo and the
        /// salary box together. Preferred hours has its own property.
        /// </summary>
        public bool IsEditEnabled
        {
            get 
            {
                return cmbWorkingHours.Enabled;
            }
            set
            {
                cmbWorkingHours.Enabled = value;
                txtWeeklySalary.Enabled = value;
            }
        }

        public bool IsPreferredHoursEditEnabled
        {
            get { return txtPreferredHours.Enabled; }
            set { txtPreferredHours.Enabled = value; }
        }

        public WorkingHours WorkingHour
        {
            // Null when nothing is selected.
            get { return cmbWorkingHours.SelectedItem as WorkingHours; }
        }

        public void ClearWorkingHours()
        {
            this.cmbWorkingHours.Items.Clear();
        }

        /// <summary>
        /// Each call adds another subscription, so attaching the same form twice runs the handler
        /// twice per event.
        /// </summary>
        public void AttachView(Form view)
        {
            if (view is INotifyPropertyChanged)
            {
                ((INotifyPropertyChanged)view).PropertyChanged += new PropertyChangedEventHandler(view_PropertyChanged);
            }
        }

        public void SetRosterCycle(RosterCycle cycle)
        {
            // For example, if GetStringValue returns "Fortnight", the label reads "Fortnightly
            // Salary Amount".
            label3.Text = String.Format("{0}ly Salary Amount", StringUtilities.GetStringValue(cycle));
        }

        public void AddWorkingHour(WorkingHours workingHour, bool isSelected)
        {
            // Setting SelectedItem raises SelectedIndexChanged and so "cmbWorkingHours", but not
            // SelectionChangeCommitted, so the combo's error is not refreshed here.
            cmbWorkingHours.Items.Add(workingHour);
            if (isSelected)
                cmbWorkingHours.SelectedItem = workingHour;
        }

        void view_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Names other than these two are ignored.
            switch (e.PropertyName.ToString())
            {
                case "SalaryWeeklyAmount":
                    errorProviderSal.SetError(txtWeeklySalary, "Required Field");
                    break;
                case "PreferredHours":
                    errorProviderSal.SetError(txtPreferredHours, "Required Field");
                    break;
            }
        }

        public string Errors
        {
            get
            {
                // Reading Errors has a side effect: with no selection it first places the combo
                // error, so that error is included in the result.
                if (cmbWorkingHours.SelectedIndex < 0)
                {
                    errorProviderSal.SetError(cmbWorkingHours, ErrorProviderString.VerifyComboBoxSelection(cmbWorkingHours));
                }
                StringBuilder sb = new StringBuilder();
                // Only direct child controls are checked. "Required Field" markers set by the host
                // are left out, each remaining message ends with "\n", and an empty result means
                // no errors.
                foreach (Control c in this.Controls)
                {
                    if (errorProviderSal.GetError(c) != String.Empty
                        && errorProviderSal.GetError(c) != "Required Field")
                        sb.Append(errorProviderSal.GetError(c) + "\n");
                }
                return sb.ToString();
            }
        }

        public string PreferredHours
        {
            get { return txtPreferredHours.Text; }
            set { txtPreferredHours.Text = value.ToString(); }
        }

        public string SalaryWeeklyAmount
        {
            get { return txtWeeklySalary.Text; }
            set { txtWeeklySalary.Text = value.ToString(); }
        }

        public string FullTimeHoursPerWeek { get; set; }

        public WageAward WageAward
        {
            set { m_WageAward = value; }
        }

        protected void OnPropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        private void txtWeeklySalary_Validating(object sender, EventArgs e)
        {
            // Wired to TextChanged, so this runs on every edit. An empty error string means the
            // text is a decimal from 0 to 99999, and only then is the change announced.
            errorProviderSal.SetError(txtWeeklySalary, ErrorProviderString.VerifyRange<decimal>(0.0m, 99999m, txtWeeklySalary)); 
            if (errorProviderSal.GetError(txtWeeklySalary) == string.Empty)
            {
                OnPropertyChanged("txtWeeklySalary");
            }
            return;
        }

        private void txtPreferredHours_Validating(object sender, EventArgs e)
        {
            // Raised on every edit, with no range check.
            OnPropertyChanged("txtPreferredHours");
        }

        private void txtWeeklySalary_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, '.' and Backspace pass. Any other key, such as 'a', is replaced with
            // the character for Keys.None (code 0). Several '.' characters can still be typed.
            if (!char.IsDigit(e.KeyChar) && !e.KeyChar.Equals('.'))
            {
                if (!e.KeyChar.Equals((char)Keys.Back))
                    e.KeyChar = Convert.ToChar(Keys.None);
            }
        }

        private void txtPreferredHours_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !e.KeyChar.Equals('.'))
            {
                if (!e.KeyChar.Equals((char)Keys.Back))
                    e.KeyChar = Convert.ToChar(Keys.None);
            }
        }

        private void cmbWorkingHours_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnPropertyChanged("cmbWorkingHours");
        }

        private void cmbWorkingHours_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires only for a user's choice, so this refreshes the combo
            // error only after user input.
            errorProviderSal.SetError(cmbWorkingHours, ErrorProviderString.VerifyComboBoxSelection(cmbWorkingHours));
        }
    }
}

using System;
using System.Windows.Forms;

namespace WorkforceManagement.Core
{
    /// <summary>
    /// The error text an ErrorProvider shows for a control: empty when the control's value is good.
    /// </summary>
    public static class ErrorProviderString
    {
        /// <summary>
        /// The control's text must be a T from min to max.
        /// </summary>
        public static string VerifyRange<T>(T min, T max, Control control) where T : IComparable<T>
        {
            try
            {
                T value = (T)Convert.ChangeType(control.Text, typeof(T));
                if (value.CompareTo(min) >= 0 && value.CompareTo(max) <= 0) return string.Empty;
            }
            catch (FormatException)
            {
            }
            catch (OverflowException)
            {
            }
            return string.Format("{0} must be a number from {1} to {2}", control.Tag ?? control.Name, min, max);
        }

        public static string VerifyComboBoxSelection(ComboBox comboBox)
        {
            return comboBox.SelectedIndex < 0 ? "Please select a value" : string.Empty;
        }
    }
}

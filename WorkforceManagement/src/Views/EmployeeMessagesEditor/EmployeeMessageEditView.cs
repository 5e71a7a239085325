/*
 * Modal editor for an employee message: subject, body, optional expiry date and the ticked
 * recipients. Display copies the message into the controls, waits for the dialog, and only on Send
 * or Save Draft writes the edits back into the message and the recipient collection; IsSending
 * then tells which of the two was pressed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Workforce.LorlaTor.Core;
using Workforce.Views.Interfaces;
using WorkforceManagement.Core;

namespace WorkforceManagement.Views.EmployeeMessagesEditor
{
    /// <summary>
    /// A message to employees: subject, body, expiry and the recipients ticked among the employees,
    /// with Send, Save Draft and Cancel (plain form: the program's own design of this screen is not
    /// in the repository).
    /// </summary>
    public class EmployeeMessageEditView : Form, IEmployeeMessageEditView
    {
        private readonly TextBox txtSubject = new TextBox { Dock = DockStyle.Top, MaxLength = 50 };
        private readonly TextBox txtBody = new TextBox { Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Vertical };
        private readonly DateTimePicker dtpExpiry = new DateTimePicker { Format = DateTimePickerFormat.Short, ShowCheckBox = true, Width = 130 };
        private readonly CheckedListBox lstRecipients = new CheckedListBox { Dock = DockStyle.Right, Width = 220, CheckOnClick = true };
        private readonly Button btnSend = new Button { Text = "&Send" }, btnDraft = new Button { Text = "Save &Draft" }, btnCancel = new Button { Text = "&Cancel", DialogResult = DialogResult.Cancel };

        public EmployeeMessageEditView()
        {
            Font = FontHelper.Default;
            Text = "Employee Message";
            Icon = IconHandler.ExtractSmallIconFromLibrary(Application.ExecutablePath);
            Width = 700;
            Height = 450;
            StartPosition = FormStartPosition.CenterParent;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36 };
            buttons.Controls.AddRange(new Control[] { new Label { Text = "Expires:", AutoSize = true, Margin = new Padding(3, 8, 3, 3) }, dtpExpiry, btnSend, btnDraft, btnCancel });
            // The Fill body is added first so the docked subject, its label, the recipient list
            // and the button row take their edges and the body gets the space left over.
            Controls.Add(txtBody);
            Controls.Add(txtSubject);
            Controls.Add(new Label { Text = "Subject:", Dock = DockStyle.Top, Height = 18 });
            Controls.Add(lstRecipients);
            Controls.Add(buttons);
            CancelButton = btnCancel;
            btnSend.Click += (s, e) => Close(true);
            btnDraft.Click += (s, e) => Close(false);
        }

        /// <summary>
        /// True after Send, false after Save Draft; meaningful only when Display has returned true.
        /// </summary>
        public bool IsSending { get; private set; }

        public bool Display(EmployeeMessage message, IEnumerable<Employee> employees, ICollection<Guid> recipients)
        {
            txtSubject.Text = message.Subject;
            txtBody.Text = message.Body;
            // DateTime.MinValue stands for no expiry and leaves the picker's box unchecked.
            dtpExpiry.Checked = message.MessageExpiry != DateTime.MinValue;
            if (dtpExpiry.Checked) dtpExpiry.Value = message.MessageExpiry;
            lstRecipients.Items.Clear();
            foreach (Employee employee in employees)
                lstRecipients.Items.Add(employee, recipients.Contains(employee.Id));
            // Cancel or closing the window returns false with the message and recipients
            // untouched.
            if (ShowDialog() != DialogResult.OK) return false;
            message.Subject = txtSubject.Text;
            message.Body = txtBody.Text;
            // Only the date part is kept, and an unchecked picker writes DateTime.MinValue back.
            message.MessageExpiry = dtpExpiry.Checked ? dtpExpiry.Value.Date : DateTime.MinValue;
            // The caller's collection is changed in place: cleared and refilled with the Ids of
            // the ticked employees.
            recipients.Clear();
            foreach (Employee employee in lstRecipients.CheckedItems.Cast<Employee>())
                recipients.Add(employee.Id);
            return true;
        }

        /// <summary>
        /// Setting DialogResult on the modal form closes it, so ShowDialog in Display returns OK
        /// for both Send and Save Draft.
        /// </summary>
        private void Close(bool sending)
        {
            IsSending = sending;
            DialogResult = DialogResult.OK;
        }
    }
}

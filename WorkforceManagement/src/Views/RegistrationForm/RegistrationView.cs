/*
 * Shows the group's details, which the presenter supplies through AddDetail, and sends them for
 * registration when Register is pressed. The presenter reports the server's answer through
 * ShowResult, which shows the text in red unless registration succeeded. AttachPresenter must come
 * before Register is clicked, because the click handler calls the presenter directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Workforce.Views.Interfaces;
using Workforce.Views.Presenters;
using WorkforceManagement.Core;

namespace WorkforceManagement.Views.RegistrationForm
{
    /// <summary>
    /// The registration screen (Setup > Registration): the group's details, Register, and the
    /// registration server's answer.
    /// </summary>
    public class RegistrationView : Form, IRegistrationView
    {
        private RegistrationPresenter m_presenter;
        private readonly ListView lstDetails = new ListView { Name = "lstDetails", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
        private readonly TextBox txtResult = new TextBox { Name = "txtResult", Dock = DockStyle.Bottom, Height = 80, Multiline = true, ReadOnly = true };
        private readonly Button btnRegister = new Button { Name = "btnRegister", Text = "Register", Width = 90 };
        /// <summary>
        /// DialogResult OK closes the modal dialog. As CancelButton, Close is also triggered by
        /// Esc.
        /// </summary>
        private readonly Button btnClose = new Button { Name = "btnClose", Text = "Close", Width = 90, DialogResult = DialogResult.OK };

        public RegistrationView()
        {
            Font = FontHelper.Default;
            Text = "Group Registration";
            Icon = IconHandler.ExtractSmallIconFromLibrary(Application.ExecutablePath);
            ClientSize = new Size(480, 320);
            StartPosition = FormStartPosition.CenterParent;
            lstDetails.Columns.Add("Detail", 180);
            lstDetails.Columns.Add("Value", 280);

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(btnClose);
            buttons.Controls.Add(btnRegister);
            // The Fill list is added first, so it gets only the space left after the result box
            // and the button strip have docked to the bottom.
            Controls.Add(lstDetails);
            Controls.Add(txtResult);
            Controls.Add(buttons);
            // Enter triggers Register.
            AcceptButton = btnRegister;
            CancelButton = btnClose;

            btnRegister.Click += delegate
            {
                // The finally block restores the cursor even when Register throws; the exception
                // still reaches the caller.
                Cursor = Cursors.WaitCursor;
                try { m_presenter.Register(); }
                finally { Cursor = Cursors.Default; }
            };
        }

        public void AttachPresenter(RegistrationPresenter presenter)
        {
            // A null presenter is refused here, so the Register handler cannot be left with one.
            if (presenter == null) throw new ArgumentNullException("presenter");
            m_presenter = presenter;
        }

        public void RemovePresenter()
        {
            m_presenter = null;
        }

        public void Display()
        {
            ShowDialog();
        }

        public void AddDetail(string name, string value)
        {
            lstDetails.Items.Add(new ListViewItem(new[] { name, value }));
        }

        public void ShowResult(string text, bool isRegistered)
        {
            // Text is red when not registered and the normal window text colour otherwise.
            txtResult.ForeColor = isRegistered ? SystemColors.WindowText : Color.Red;
            txtResult.Text = text;
        }
    }
}

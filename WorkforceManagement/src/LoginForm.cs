/*
 * A modal log-on dialog. OK, or Enter as the accept button, passes the typed name and password to
 * Login.LogOn. Only a returned user sets DialogResult to OK, which closes the dialog and leaves
 * that user in User.
 */
using System.Drawing;
using System.Windows.Forms;
using Workforce.LorlaTor.Core;
using WorkforceManagement.Core;

namespace WorkforceManagement
{
    /// <summary>
    /// Asks for a user name and password until they match a user (OK) or the user cancels.
    /// </summary>
    public class LoginForm : Form
    {
        private readonly Login m_login;
        private readonly TextBox txtUserName = new TextBox();
        private readonly TextBox txtPassword = new TextBox();
        private readonly Label lblMessage = new Label();

        public LoginForm(Login login)
        {
            m_login = login;
            Text = "Workforce Management - Log On";
            Font = FontHelper.Default;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(300, 130);
            txtPassword.UseSystemPasswordChar = true;
            Button btnOK = new Button { Text = "OK", Location = new Point(130, 95), Size = new Size(75, 25) };
            // Its DialogResult closes the dialog as Cancel without a log-on. As the cancel button
            // it also answers Escape.
            Button btnCancel = new Button { Text = "Cancel", Location = new Point(215, 95), Size = new Size(75, 25), DialogResult = DialogResult.Cancel };
            // Click runs LogOn rather than setting a DialogResult, so a failed attempt keeps the
            // dialog open.
            btnOK.Click += delegate { LogOn(); };
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] {
                new Label { Text = "User name", Location = new Point(10, 13), AutoSize = true },
                new Label { Text = "Password", Location = new Point(10, 41), AutoSize = true },
                txtUserName, txtPassword, lblMessage, btnOK, btnCancel });
            txtUserName.SetBounds(90, 10, 200, 20);
            txtPassword.SetBounds(90, 38, 200, 20);
            lblMessage.SetBounds(10, 68, 280, 20);
            lblMessage.ForeColor = Color.Red;
        }

        public SecurityUser User { get; private set; }

        private void LogOn()
        {
            // User is overwritten on every attempt, so after a failure it is null.
            User = m_login.LogOn(txtUserName.Text, txtPassword.Text);
            if (User == null)
            {
                lblMessage.Text = "Wrong user name or password.";
                // The password is selected and focused so it can be retyped straight away; the
                // user name is kept.
                txtPassword.SelectAll();
                txtPassword.Focus();
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}

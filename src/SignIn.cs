/*
 * Shows a modal email and password form laid out by DialogLayout. Its editors write into an
 * AuthenticationViewModel as the user types, so Authenticate sees the current text when Sign In is
 * clicked. A "Successful" result stores the returned JWT in the user settings and closes the form
 * with OK; any other message is shown and the form stays open.
 */
using ClientManager.Utilities;
using ClientManager.ViewModels;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace ClientManager
{
    public class SignIn : XtraForm
    {
        private AuthenticationViewModel _vm;

        private TextEdit txtEmail = new TextEdit();
        private TextEdit txtPassword = new TextEdit();
        private SimpleButton btnSignIn = new SimpleButton();
        private SimpleButton btnCancel = new SimpleButton();

        public SignIn()
        {
            _vm = new AuthenticationViewModel();
            DialogLayout.Build(this, "Sign In", btnSignIn, btnCancel, ("Email", txtEmail), ("Password", txtPassword));
            // Build names its first button Save, so the caption is replaced after the call.
            btnSignIn.Text = "Sign In";
            txtPassword.Properties.PasswordChar = '*';
            DialogLayout.Bind(txtEmail, _vm, "Email");
            DialogLayout.Bind(txtPassword, _vm, "Password");
            AcceptButton = btnSignIn;
            btnSignIn.Click += btnSignIn_Click;
            btnCancel.Click += btnCancel_Click;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal form, and Program.Main then returns without
            // opening MainWindow.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Keeps the token that later calls send, and closes only when sign-in succeeded.
        /// </summary>
        private async void btnSignIn_Click(object sender, EventArgs e)
        {
            var result = await _vm.Authenticate();
            if (result.ResultMessage != "Successful")
            {
                XtraMessageBox.Show(result.ResultMessage);
                return;
            }

            Properties.Settings.Default.UserToken = result.Authentication.JwtToken;
            DialogResult = DialogResult.OK;
        }
    }
}

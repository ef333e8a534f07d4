/*
 * Drives the sign-in form and the client list against the live service: a wrong password shows one
 * message and leaves the form open, a correct one stores a new non-blank token, and a token the
 * service never issued loads no companies.
 */
using System.Threading.Tasks;
using ClientManager.Properties;
using ClientManager.ViewModels;
using DevExpress.XtraEditors;
using Xunit;

namespace ClientManager.Tests
{
    /// <summary>
    /// Tests in the "api" collection run one at a time, which matters here because both tests read
    /// and write the shared Settings.Default.UserToken.
    /// </summary>
    [Collection("api")]
    public class SignInTests
    {
        [Fact]
        public void SignIn_keeps_the_token_on_success_and_refuses_a_wrong_password()
        {
            Ui.Run(async () =>
            {
                var messages = Ui.CollectMessages();
                var signIn = new SignIn();
                signIn.Show();
                // Taken before either attempt, so the check at the end shows that the correct
                // password replaced the token.
                var previous = Settings.Default.UserToken;
                Ui.Get<TextEdit>(signIn, "txtEmail").EditValue = ApiFixture.Email;
                Ui.Get<TextEdit>(signIn, "txtPassword").EditValue = "wrong";
                Ui.Raise(signIn, "btnSignIn_Click");
                await Ui.Until(() => messages.Count == 1);
                Assert.Equal("Authentication Failed", messages[0]);
                Assert.True(signIn.Visible);

                Ui.Get<TextEdit>(signIn, "txtPassword").EditValue = ApiFixture.Password;
                Ui.Raise(signIn, "btnSignIn_Click");
                await Ui.Until(() => signIn.DialogResult == System.Windows.Forms.DialogResult.OK);
                Assert.NotEqual(previous, Settings.Default.UserToken);
                Assert.False(string.IsNullOrWhiteSpace(Settings.Default.UserToken));
            });
        }

        [Fact]
        public async Task Companies_load_only_with_a_token_the_service_issued()
        {
            var token = Settings.Default.UserToken;
            var vm = new ClientSelectionViewModel();
            Settings.Default.UserToken = "made-up";
            vm.GetClients();
            // A fixed wait is used because polling for an empty list would pass at once.
            await Task.Delay(500);
            Assert.Empty(vm.Companies);
            Settings.Default.UserToken = token;
        }
    }
}

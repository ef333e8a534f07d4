/*
 * Checks that DbUpdateScriptViewModel.EncryptPayload hides the text, that DecryptPayload restores
 * line breaks and non-ASCII characters exactly, and that one added space changes the stored form.
 */
using ClientManager.ViewModels;
using Xunit;

namespace ClientManager.Tests
{
    public class DbUpdateScriptTests
    {
        [Fact]
        public void A_payload_is_stored_encrypted_and_decrypts_back()
        {
            var vm = new DbUpdateScriptViewModel();
            var payload = "CREATE TABLE [Tills] ([Id] INT)\r\nGO\r\nüñí";
            var stored = vm.EncryptPayload(payload);
            Assert.DoesNotContain("Tills", stored);
            Assert.Equal(payload, vm.DecryptPayload(stored));
            Assert.NotEqual(stored, vm.EncryptPayload(payload + " "));
        }
    }
}

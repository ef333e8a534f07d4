/*
 * Holds the fields sent to register an account and the message returned for it.
 */
using Newtonsoft.Json;

namespace ClientManager.Models
{
    public class RegisterRequest
    {
        public RegisterRequest(string title, string firstName, string lastName, string email, string password, string confirmPassword)
        {
            // A null title becomes an empty string; the other arguments are stored as given, null
            // included.
            Title = title ?? string.Empty;
            FirstName = firstName;
            LastName = lastName;
            Email = email;
            Password = password;
            ConfirmPassword = confirmPassword;
        }

        /// <summary>
        /// No JsonProperty attributes, so these serialize under their C# names.
        /// </summary>
        public string Title { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
        public string ConfirmPassword { get; set; }
    }

    /// <summary>
    /// Same shape as APIResult: one Message under the key "message".
    /// </summary>
    public class RegisterResponse
    {
        [JsonProperty("message")]
        public string Message { get; set; }
    }
}

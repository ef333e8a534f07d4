/*
 * Defines the email and password sent to log in, the account data and JWT token returned for it,
 * and a result object that pairs that data with a message.
 */
using Newtonsoft.Json;
using System;

namespace ClientManager.Models
{
    public class AuthenticationRequest
    {
        public AuthenticationRequest(string email, string password)
        {
            Email = email;
            Password = password;
        }

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("password")]
        public string Password { get; set; }
    }

    /// <summary>
    /// No JsonProperty attributes here, so keys bind by property name, which Newtonsoft.Json
    /// matches case-insensitively; Role is a string, not the Role enum.
    /// </summary>
    public class AuthenticationResponse
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string Role { get; set; }
        public DateTime Created { get; set; }
        public DateTime? Updated { get; set; }
        public string JwtToken { get; set; }
    }

    public class AuthenticationResult
    {
        public string ResultMessage { get; set; }
        public AuthenticationResponse Authentication { get; set; }
    }
}

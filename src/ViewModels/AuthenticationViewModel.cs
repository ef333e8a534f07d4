/*
 * Signs a user in by posting Email and Password to /Accounts/authenticate at
 * Settings.Default.API_URI. Authenticate wraps the private AuthenticateWithAPI call and turns its
 * outcome into an AuthenticationResult with a result message. It catches any exception instead of
 * letting it escape.
 */
using ClientManager.Models;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace ClientManager.ViewModels
{
    public class AuthenticationViewModel :BaseViewModel
    {
        private string _email;
        private string _password;

        public AuthenticationViewModel() { }

        public string Email
        {
            get
            {
                return _email;
            }
            set
            {
                _email = value;
                NotifyPropertyChanged("Email");
            }
        }
        public string Password
        {
            get
            {
                return _password;
            }
            set
            {
                _password = value;
                NotifyPropertyChanged("Password");
            }
        }

        /// <summary>
        /// Set only when Authenticate catches an exception. A later successful call does not clear
        /// it, so it can hold a message from an earlier attempt.
        /// </summary>
        public string Error { get; private set; }

        public async Task<AuthenticationResult> Authenticate() {
            var result = new AuthenticationResult();
            try {
                var tempResult = await AuthenticateWithAPI(new AuthenticationRequest(Email, Password), Properties.Settings.Default.API_URI);
                // Success needs both a parsed reply and a JwtToken that is not empty or
                // whitespace. A reply without a token, whatever its status, ends as
                // "Authentication Failed".
                if (tempResult != null && !string.IsNullOrWhiteSpace(tempResult.JwtToken)) {
                    result.Authentication = tempResult;
                    result.ResultMessage = "Successful";
                }else
                    result.ResultMessage = "Authentication Failed";
            } catch (Exception ex) {
                Error = ex.Message;
                result.ResultMessage = Error;
            }
            return result;
        }

        /// <summary>
        /// Unlike the other requests in these view models, this one sets no bearer header. The body
        /// is parsed as an AuthenticationResponse whatever the status code, so an error reply
        /// reaches Authenticate as an object whose token is checked there.
        /// </summary>
        private async Task<AuthenticationResponse> AuthenticateWithAPI(AuthenticationRequest authRequest, string uri)
        {
            using HttpClientHandler handler = new HttpClientHandler();
            using var client = new HttpClient(handler)
            {
                BaseAddress = new Uri(uri)
            };

            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
           
            client.DefaultRequestHeaders.CacheControl = new System.Net.Http.Headers.CacheControlHeaderValue();
            client.DefaultRequestHeaders.CacheControl.NoCache = true;

            var jsonBody = JsonConvert.SerializeObject(authRequest);
            var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
            var postEndPoint = "/Accounts/authenticate";
            
            using HttpResponseMessage response = await client.PostAsync(postEndPoint, stringContent);
            if (response != null) {
                string body = response.Content.ReadAsStringAsync().Result;

                AuthenticationResponse wsResponse = JsonConvert.DeserializeObject<AuthenticationResponse>(body);
                return wsResponse;
            } else
                return null;
            
        }

    }
    
}

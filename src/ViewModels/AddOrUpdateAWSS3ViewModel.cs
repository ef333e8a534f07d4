/*
 * Backs an add or edit form for an AWS S3 settings record that belongs to a company and client,
 * and sends the record to a web service. The constructor that is chosen sets IsUpdate. The id pair
 * starts an empty add form, while passing an existing AWSS3 fills the fields through the base view
 * model for editing. CreateAWSS3 posts a new record and parses the reply. UpdateAWSS3 sends the
 * record with its Id to a route keyed by that Id and returns the raw reply text. Both send the
 * bearer token saved in the application settings.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using ClientManager.Models;
using ClientManager.Properties;
using ClientManager.Utilities;
using Newtonsoft.Json;

namespace ClientManager.ViewModels
{
    public class AddOrUpdateAWSS3ViewModel : AWSS3ViewModel
    {
        /// <summary>
        /// Backing field for IsUpdate; its setter raises a change notice so bound controls can show
        /// add or edit mode.
        /// </summary>
        private bool _isUpdate;

        
        /// <summary>
        /// Add mode: only the owning company and client are set here, and every other field is left
        /// as the base class leaves it.
        /// </summary>
        public AddOrUpdateAWSS3ViewModel(int companyId, string clientId)
        {
            IsUpdate = false;
            this.CompanyId = companyId;
            this.Client_Id = clientId;
        }

        /// <summary>
        /// Edit mode: the base constructor fills the fields from the existing record before the
        /// flag is set.
        /// </summary>
        public AddOrUpdateAWSS3ViewModel(AWSS3 awss3) : base(awss3)
        {
            IsUpdate = true;
        }

        public bool IsUpdate
        {
            get { return _isUpdate; }
            set
            {
                _isUpdate = value;
                NotifyPropertyChanged("IsUpdate");
            }
        }

        /// <summary>
        /// Builds the record from the form without Id and posts it. Returns the service's copy, or
        /// null if no response object or a failed status came back. The secret key travels in the JSON body.
        /// </summary>
        public async Task<AWSS3> CreateAWSS3(string uri)
        {
            AWSS3 awss3 = new AWSS3()
            {
                CompanyId = this.CompanyId,
                Client_Id = this.Client_Id,
                AccountNumber = this.AccountNumber,
                AccessKey = this.AccessKey,
                S3BucketName = this.S3BucketName,
                IsDefault = this.IsDefault,
                UseTheseCredentials = this.UseTheseCredentials,
                SecretAccessKey = this.SecretAccessKey
            };

            HttpClient client = HttpUtility.BuildHttpClient(uri);
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.Default.UserToken);
            var jsonBody = JsonConvert.SerializeObject(awss3);
            var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
            string postEndPoint = "/AWSS3";
            var response = await client.PostAsync(postEndPoint, stringContent);
            if (response != null && response.IsSuccessStatusCode)
            {
                var body = response.Content.ReadAsStringAsync().Result;
                AWSS3 wsResponse = JsonConvert.DeserializeObject<AWSS3>(body);
                return wsResponse;
            }

            return null;
        }

        /// <summary>
        /// Sends every form field, Id included, with PUT on its own client that asks for JSON and
        /// turns off caching. The reply body comes back as a string whatever the HTTP status, so
        /// the caller must read it to tell success from failure; null comes back only when there is
        /// no response object.
        /// </summary>
        public async Task<string> UpdateAWSS3(string uri)
        {
            AWSS3 awss3 = new AWSS3()
            {
                Id = this.Id,
                CompanyId = this.CompanyId,
                Client_Id = this.Client_Id,
                AccountNumber = this.AccountNumber,
                AccessKey = this.AccessKey,
                S3BucketName = this.S3BucketName,
                IsDefault = this.IsDefault,
                UseTheseCredentials = this.UseTheseCredentials,
                SecretAccessKey = this.SecretAccessKey               
            };

            using HttpClientHandler handler = new HttpClientHandler();
            using HttpClient client = new HttpClient(handler) { BaseAddress = new Uri(uri) };
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue();
            client.DefaultRequestHeaders.CacheControl.NoCache = true;
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.Default.UserToken);
            var jsonBody = JsonConvert.SerializeObject(awss3);
            var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
            
            // With Id 7 the route becomes /AWSS3/7; an Id left at 0 gives /AWSS3/0.
            string postEndPoint = $"/AWSS3/{this.Id}";
            var response = await client.PutAsync(postEndPoint, stringContent);
            if (response != null)
            {
                var body = response.Content.ReadAsStringAsync().Result;
                return body;
            }

            return null;
        }
    }
}

/*
 * Holds one company's S3 bucket settings, account number and keys, mapped to JSON keys by
 * Newtonsoft.Json attributes.
 */
using Newtonsoft.Json;
using System;

namespace ClientManager.Models
{
    public class AWSS3
    {
        /// <summary>
        /// Left out of serialized output when it is 0.
        /// </summary>
        [JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int Id { get; set; }

        [JsonProperty("companyId")]
        public int CompanyId { get; set; }

        /// <summary>
        /// The JSON key here is "client_Id", unlike the "clientId" key used by the other models.
        /// </summary>
        [JsonProperty("client_Id")]
        public string Client_Id { get; set; }

        [JsonProperty("accountNumber")]
        public string AccountNumber { get; set; }

        [JsonProperty("accessKey")]
        public string AccessKey { get; set; }

        [JsonProperty("s3BucketName")]
        public string S3BucketName { get; set; }

        [JsonProperty("isDefault")]
        public bool IsDefault { get; set; }

        /// <summary>
        /// The property is CreateDate but its JSON key is "createdDate"; ModifyDate keeps a
        /// matching key.
        /// </summary>
        [JsonProperty("createdDate")]
        public DateTime CreateDate { get; set; }

        [JsonProperty("modifyDate")]
        public DateTime ModifyDate { get; set; }

        [JsonProperty("useTheseCredentials")]
        public bool UseTheseCredentials { get; set; }

        [JsonProperty("secretAccessKey")]
        public string SecretAccessKey { get; set; }
    }
}

/*
 * Creates an HttpClient whose base address is the given absolute URI and whose default headers ask
 * for JSON and forbid cached responses.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;

namespace ClientManager.Utilities
{
    public static class HttpUtility
    {
        public static HttpClient BuildHttpClient(string uri)
        {

            // Null, empty or whitespace input fails here; a non-empty relative string passes this
            // check, but new Uri then throws UriFormatException.
            if (string.IsNullOrWhiteSpace(uri))
            {
                throw new Exception("uri cannot be null");
            }
            var httpClientHandler = new System.Net.Http.HttpClientHandler();

            var client = new HttpClient(httpClientHandler) { BaseAddress = new Uri(uri) };
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue();
            client.DefaultRequestHeaders.CacheControl.NoCache = true;
            return client;
        }
    }
}

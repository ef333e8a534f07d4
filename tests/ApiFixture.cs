using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using ClientManager.Properties;
using ClientManager.ViewModels;
using Xunit;

namespace ClientManager.Tests
{
    /// <summary>
    /// Starts the web API stand-in on a free loopback port, points API_URI at it and signs in
    /// with the seeded account, so UserToken holds a token the stand-in issued.
    /// </summary>
    public class ApiFixture : IDisposable
    {
        public const string Email = "admin@example.com";
        public const string Password = "admin123";
        private readonly ApiServer.Server _server;

        public ApiFixture()
        {
            int port = FreePort();
            _server = new ApiServer.Server(port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "accounts.json"));
            Settings.Default.API_URI = $"http://127.0.0.1:{port}";
            var vm = new AuthenticationViewModel { Email = Email, Password = Password };
            Settings.Default.UserToken = vm.Authenticate().Result.Authentication.JwtToken;
        }

        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>An address on this machine where nothing listens, as when the service is down.</summary>
        public static string Unreachable() => $"http://127.0.0.1:{FreePort()}";

        public void Dispose() => _server.Dispose();
    }

    [CollectionDefinition("api")]
    public class ApiCollection : ICollectionFixture<ApiFixture> { }
}

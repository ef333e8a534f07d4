// Stand-in for the product's web API, which cannot be had here: serves the calls that
// ClientManager makes (shared/API.md) on loopback, keeping everything it is sent in memory and
// checking the Bearer token against the tokens it issued at sign-in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ApiServer
{
    public class Server : IDisposable
    {
        private const string Updated = "Updated Successfully";

        /// <summary>
        /// Each kind of record: its route, the key of its id, the route a create posts to, and
        /// whether its list is served without a token.
        /// </summary>
        private static readonly (string Route, string Key, string CreateRoute, bool OpenList)[] Kinds =
        {
            ("Accounts", "Id", null, false),
            ("Companies", "companyId", "Companies/create-company", false),
            ("InventoryGroups", "id", "InventoryGroups/create", false),
            ("Workstations", "workstationId", "Workstations/create", false),
            ("AWSS3", "id", "AWSS3", false),
            ("AppPermissions", "id", "AppPermissions/create", false),
            ("DbUpdateScripts", "id", "DbUpdateScripts", false),
            ("Layouts", "layoutId", "Layouts/create", false),
            ("Localities", "id", "Localities", true),
            ("OrderStatus", "Id", "OrderStatus", true),
            ("OrderTypes", "id", "OrderTypes", true),
            ("PrinterLayouts", "id", "PrinterLayouts", true),
            ("PrinterTypes", "id", "PrinterTypes", true),
            ("ProductStatus", "id", "ProductStatus", true),
            ("ProductTypes", "id", "ProductTypes", true),
            ("QtyChangedReasons", "id", "QtyChangedReasons", true),
            ("QuantityTypes", "id", "QuantityTypes", true),
            ("ReportDefinitions", "id", "ReportDefinitions/create", true),
            ("ReturnReasons", "id", "ReturnReasons", true),
            ("ReturnTypes", "id", "ReturnTypes", true),
            ("TenderTypes", "id", "TenderTypes", true),
            ("TransactionTypes", "id", "TransactionTypes", false),
        };

        private readonly Dictionary<string, List<JObject>> _records = Kinds.ToDictionary(k => k.Route, k => new List<JObject>(), StringComparer.OrdinalIgnoreCase);
        private readonly HashSet<string> _tokens = new HashSet<string>();
        private readonly HttpListener _listener = new HttpListener();
        private readonly object _lock = new object();

        /// <summary>Starts serving on http://127.0.0.1:{port}/ with the accounts of the seed file.</summary>
        public Server(int port, string accountsFile)
        {
            _records["Accounts"].AddRange(JArray.Parse(File.ReadAllText(accountsFile)).Cast<JObject>());
            _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            _listener.Start();
            _listener.BeginGetContext(OnRequest, null);
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 5080;
            string seed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "accounts.json");
            using (new Server(port, seed))
            {
                Console.WriteLine($"Web API stand-in listening on http://127.0.0.1:{port}/ (Ctrl+C stops it)");
                System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            }
        }

        public void Dispose() => _listener.Close();

        private void OnRequest(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = _listener.EndGetContext(result);
                _listener.BeginGetContext(OnRequest, null);
            }
            catch (Exception) { return; }

            int status;
            object reply;
            try
            {
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                lock (_lock)
                    (status, reply) = Handle(context.Request.HttpMethod, context.Request.Url.AbsolutePath.Trim('/'), context.Request.Headers["Authorization"], body);
            }
            catch (JsonException ex)
            {
                (status, reply) = (400, new { message = ex.Message });
            }

            var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(reply));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private (int, object) Handle(string method, string path, string authorization, string body)
        {
            var parts = path.Split('/');
            var kind = Kinds.FirstOrDefault(k => k.Route.Equals(parts[0], StringComparison.OrdinalIgnoreCase));
            if (kind.Route == null) return (404, new { message = "Not found" });
            var records = _records[kind.Route];

            if (method == "POST" && Is(path, "Accounts/authenticate")) return Authenticate(JObject.Parse(body));
            if (method == "POST" && Is(path, "AWSS3/get-settings"))
            {
                var settings = records.FirstOrDefault(r => Same(r, "client_Id", JObject.Parse(body)["clientId"]));
                return settings == null ? (404, new { message = "No settings stored for this client" }) : (200, settings);
            }
            bool openList = method == "GET" && parts.Length == 1 && kind.OpenList;
            if (!openList && !_tokens.Contains(authorization?.StartsWith("Bearer ") == true ? authorization.Substring(7) : ""))
                return (401, new { message = "Unauthorized" });

            if (method == "GET" && parts.Length == 1)
                return (200, records.Select(Shown));
            if (method == "GET" && Is(path, "InventoryGroups/by-company/*"))
                return (200, records.Where(r => Same(r, "companyId", parts[2])));
            if (method == "GET" && parts.Length == 2 && kind.Route == "PrinterTypes")
            {
                var found = records.FirstOrDefault(r => Same(r, kind.Key, parts[1]));
                return found == null ? (404, new { message = "Not found" }) : (200, found);
            }
            if (method == "POST" && Is(path, "Workstations/by-store"))
            {
                var request = JObject.Parse(body);
                return (200, records.Where(r => Same(r, "clientId", request["clientId"]) && Same(r, "inventoryGroupId", request["inventoryGroupId"])));
            }
            if (method == "PUT" && Is(path, "Workstations/clear-license-registration"))
            {
                var workstation = records.FirstOrDefault(r => Same(r, kind.Key, JObject.Parse(body)["workstationId"]));
                if (workstation == null) return (404, new { message = "Not found" });
                Remove(workstation, "machineName");
                workstation["machineName"] = null;
                return (200, Updated);
            }
            if (method == "POST" && Is(path, kind.CreateRoute ?? ""))
            {
                var record = JObject.Parse(body);
                int next = records.Select(r => (int?)Get(r, kind.Key)).Max() + 1 ?? 1;
                Remove(record, kind.Key);
                record[kind.Key] = next;
                records.Add(record);
                return (200, record);
            }
            if (method == "PUT" && parts.Length == 2)
            {
                int index = records.FindIndex(r => Same(r, kind.Key, parts[1]));
                if (index < 0) return (404, new { message = "Not found" });
                var record = JObject.Parse(body);
                if (kind.Route == "Accounts")
                {
                    // Only the fields the accounts screen edits change.
                    foreach (var field in new[] { "Title", "FirstName", "LastName", "Role" })
                        records[index][field] = Get(record, field);
                    return (200, Updated);
                }
                Remove(record, kind.Key);
                record[kind.Key] = Get(records[index], kind.Key);
                records[index] = record;
                return (200, Updated);
            }
            return (404, new { message = "Not found" });
        }

        private (int, object) Authenticate(JObject request)
        {
            var account = _records["Accounts"].FirstOrDefault(a =>
                string.Equals((string)a["Email"], (string)request["email"], StringComparison.OrdinalIgnoreCase)
                && (string)a["Password"] == (string)request["password"]);
            if (account == null) return (400, new { message = "Email or password is incorrect" });
            var token = Convert.ToBase64String(Guid.NewGuid().ToByteArray()) + Convert.ToBase64String(Guid.NewGuid().ToByteArray());
            _tokens.Add(token);
            var reply = Shown(account);
            reply["Role"] = Enum.GetName(typeof(Role), (int)account["Role"]);
            reply["JwtToken"] = token;
            return (200, reply);
        }

        private enum Role { Admin, User, Application }

        /// <summary>A record as it is sent out: accounts without their password.</summary>
        private static JObject Shown(JObject record)
        {
            var copy = (JObject)record.DeepClone();
            copy.Remove("Password");
            return copy;
        }

        private static bool Is(string path, string pattern)
        {
            var a = path.Split('/');
            var b = pattern.Split('/');
            return a.Length == b.Length && a.Zip(b, (x, y) => y == "*" || x.Equals(y, StringComparison.OrdinalIgnoreCase)).All(x => x);
        }

        private static JToken Get(JObject record, string key) => record.GetValue(key, StringComparison.OrdinalIgnoreCase);

        private static void Remove(JObject record, string key)
        {
            foreach (var property in record.Properties().Where(p => p.Name.Equals(key, StringComparison.OrdinalIgnoreCase)).ToList())
                property.Remove();
        }

        private static bool Same(JObject record, string key, object value) =>
            string.Equals(Get(record, key)?.ToString(), value?.ToString(), StringComparison.OrdinalIgnoreCase);
    }
}

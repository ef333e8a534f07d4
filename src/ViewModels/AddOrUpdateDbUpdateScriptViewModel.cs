/*
 * Backs the add or edit form for database update scripts and sends them to a web service. Each of
 * its three constructors sets IsUpdate and fills ScriptTypes, the fixed picker list. Edit mode
 * copies fields through the base view model from either a model or a view model.
 * CreateDbUpdateScript splits a payload on GO separator lines, makes sure each piece it posts ends
 * with GO, encrypts it through the base EncryptPayload, and posts one record per piece.
 * UpdateDbUpdateScript encrypts the whole payload as entered and puts it to a route keyed by Id,
 * returning the reply text.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using ClientManager.Enums;
using ClientManager.Models;
using ClientManager.Properties;
using ClientManager.Utilities;
using Newtonsoft.Json;

namespace ClientManager.ViewModels
{
    public class AddOrUpdateDbUpdateScriptViewModel : DbUpdateScriptViewModel
    {
        private bool _isUpdate;
        private ObservableCollection<GeneralLookupViewModel> _scriptTypes;
        /// <summary>
        /// The batch separator: payloads are tested against it with a case-sensitive EndsWith, and
        /// it is appended on its own line when missing.
        /// </summary>
        private string GO = "GO";

        /// <summary>
        /// Add mode; ScriptTypes is rebuilt in every constructor, so each form gets its own list
        /// instance.
        /// </summary>
        public AddOrUpdateDbUpdateScriptViewModel()
        {
            IsUpdate = false;
            ScriptTypes = PopulateScriptTypes();
        }

        /// <summary>
        /// Edit mode from a stored record; the base constructor fills the fields.
        /// </summary>
        public AddOrUpdateDbUpdateScriptViewModel(DbUpdateScript dbUpdateScript) :base(dbUpdateScript)
        {
            IsUpdate = true;
            ScriptTypes = PopulateScriptTypes();
        }

        /// <summary>
        /// Same as the model overload, but it starts from a view model that already wraps a record.
        /// </summary>
        public AddOrUpdateDbUpdateScriptViewModel(DbUpdateScriptViewModel dbUpdateScript) : base(dbUpdateScript)
        {
            IsUpdate = true;
            ScriptTypes = PopulateScriptTypes();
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

        public ObservableCollection<GeneralLookupViewModel> ScriptTypes
        {
            get { return _scriptTypes; }
            set
            {
                _scriptTypes = value;
                NotifyPropertyChanged("ScriptTypes");
            }
        }

        /// <summary>
        /// Fixed list for the script-type picker. The DbUpdateTypeEnum values are the values stored
        /// in ScriptType.
        /// </summary>
        private ObservableCollection<GeneralLookupViewModel> PopulateScriptTypes()
        {
            ObservableCollection<GeneralLookupViewModel> scriptTypes = new ObservableCollection<GeneralLookupViewModel>();
            scriptTypes.Add(new GeneralLookupViewModel((int)DbUpdateTypeEnum.Table, "Table"));
            scriptTypes.Add(new GeneralLookupViewModel((int)DbUpdateTypeEnum.View, "View"));
            scriptTypes.Add(new GeneralLookupViewModel((int)DbUpdateTypeEnum.StoredProceedure, "StoredProceedure"));
            return scriptTypes;
        }

        /// <summary>
        /// Posts a script. If splitting on "GO" lines yields two or more pieces, each piece is
        /// posted as its own record named Name_1, Name_2 and so on; otherwise the whole payload is
        /// posted once. Both paths return true only on success statuses.
        /// </summary>
        public async Task<bool> CreateDbUpdateScript(string uri)
        {
            // Case-sensitive split on lines that hold only "GO", dropping empty pieces. For example,
            // "A\nGO\nB\nGO" gives "A\n" and "\nB\n", so two records, while a word such as
            // CATEGORY is not cut. A null payload gives no pieces, and the single path runs.
            var processedScripts = Regex.Split(this.ScriptPayload ?? string.Empty, @"^\s*GO\s*$", RegexOptions.Multiline).Where(i => i.Length > 0).ToList();
            // Two or more pieces take the batch path. Zero or one piece fall through and the
            // payload is posted whole, so a script with no GO line, or with one GO only at its end
            // ("A\nGO" leaves just "A\n"), goes as one record.
            if (processedScripts.Count > 1)
            {
                try
                {
                    // Pieces are posted in order, one request each. A non-success reply or an
                    // exception returns false, and pieces already posted are not withdrawn.
                    for (int i= 0; i < processedScripts.Count; i++)
                    {
                        DbUpdateScript dbUpdateScript = new DbUpdateScript()
                        {
                            Name = $"{this.Name}_{i+1}",
                            ScriptType = this.ScriptType,
                            ScriptPayload = processedScripts[i],
                            AllowAlpha = this.AllowAlpha,
                            AllowBeta = this.AllowBeta,
                            AllowProd = this.AllowProd
                        };

                         // Adds a line break and GO when the piece does not already end with GO.
                         // For example, a piece "A\n" becomes "A\n", a line break, then "GO"; Trim
                         // next strips only outer white space, so GO stays last.
                         if (!processedScripts[i].EndsWith(this.GO))
                                dbUpdateScript.ScriptPayload = $"{processedScripts[i]}{Environment.NewLine}{GO}";
                        // Trimmed before encryption so that line breaks left at the ends of a
                        // piece by the split are not stored; from here the record's ScriptPayload
                        // holds the encrypted text, not the plain script.
                        dbUpdateScript.ScriptPayload = this.EncryptPayload(dbUpdateScript.ScriptPayload.Trim());
                        
                        using HttpClient client = HttpUtility.BuildHttpClient(uri);
                        client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.Default.UserToken);
                        string jsonBody = JsonConvert.SerializeObject(dbUpdateScript);
                        StringContent stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
                        string postEndPoint = "/DbUpdateScripts";
                        using HttpResponseMessage response = await client.PostAsync(postEndPoint, stringContent);
                        if (response != null)
                        {
                            if (!response.IsSuccessStatusCode)
                                return false;
                            var body = response.Content.ReadAsStringAsync().Result;
                            DbUpdateScript wsResponse = JsonConvert.DeserializeObject<DbUpdateScript>(body);
                        }
                    
                    }
                    
                    
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    return false;
                }
                // Reached once the loop finishes, which means every piece either got a success
                // status or got no response object at all.
                return true;
            }

                // Single-record path. The record is built before the GO check, and its
                // ScriptPayload is overwritten further down with the encrypted form.
                DbUpdateScript dbUpdateScriptS = new DbUpdateScript()
                {
                    Name = this.Name,
                    ScriptType = this.ScriptType,
                    ScriptPayload = this.ScriptPayload,
                    AllowAlpha = this.AllowAlpha,
                    AllowBeta = this.AllowBeta,
                    AllowProd = this.AllowProd
                };
                    // This appends to this.ScriptPayload itself, so the form field keeps the added
                    // GO after the call. There is nothing to post without a payload.
                    if (this.ScriptPayload == null)
                            return false;
                    if (!this.ScriptPayload.EndsWith(this.GO))
                            this.ScriptPayload = $"{this.ScriptPayload}{Environment.NewLine}{GO}";

                // Encrypts the form's own payload, which by now ends with GO, and not the copy
                // taken into dbUpdateScriptS when it was built.
                dbUpdateScriptS.ScriptPayload = this.EncryptPayload(this.ScriptPayload.Trim());

                HttpClient clientS = HttpUtility.BuildHttpClient(uri);
                clientS.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.Default.UserToken);
                string jsonBodyS = JsonConvert.SerializeObject(dbUpdateScriptS);
                StringContent stringContentS = new StringContent(jsonBodyS, Encoding.UTF8, "application/json");
                string postEndPointS = "/DbUpdateScripts";
                HttpResponseMessage responseS = await clientS.PostAsync(postEndPointS, stringContentS);
                if (responseS != null)
                {
                    if (responseS.IsSuccessStatusCode)
                    {
                        var body = responseS.Content.ReadAsStringAsync().Result;
                        DbUpdateScript wsResponse = JsonConvert.DeserializeObject<DbUpdateScript>(body);
                        return true;
                    }
                    else
                    {
                        Console.WriteLine(responseS.Content);
                        return false;
                    }
                }

                Console.WriteLine("Response was null");
                return false;
        }

        /// <summary>
        /// Edit path: no GO splitting or appending is done, and the payload is encrypted as
        /// entered. It is sent with PUT to /DbUpdateScripts/{Id} on a client that asks for JSON and
        /// turns off caching. Returns the reply text for any status, or null when there is no
        /// response object.
        /// </summary>
        public async Task<string> UpdateDbUpdateScript(string uri)
        {
            DbUpdateScript dbUpdateScript = new DbUpdateScript()
            {
                Id = this.Id,
                Name = this.Name,
                ScriptType = this.ScriptType,
                ScriptPayload = this.EncryptPayload(this.ScriptPayload),
                AllowAlpha = this.AllowAlpha,
                AllowBeta = this.AllowBeta,
                AllowProd = this.AllowProd
            };

            using HttpClientHandler handler = new HttpClientHandler();
            using HttpClient client = new HttpClient(handler) { BaseAddress = new Uri(uri) };
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue();
            client.DefaultRequestHeaders.CacheControl.NoCache = true;
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.Default.UserToken);
            var jsonBody = JsonConvert.SerializeObject(dbUpdateScript);
            var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
            
            string postEndPoint = $"/DbUpdateScripts/{this.Id}";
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

/*
 * Wraps one database update script for display and editing, holding its payload as plain text
 * while the stored form is encrypted. Building from a DbUpdateScript model decrypts the payload
 * with AesOperation and the two key fields. EncryptPayload turns edited text back into the stored
 * form with the same pair. IsChanged is raised only by edits to the three Allow flags.
 */
using ClientManager.Models;
using RT_Cryptography;

namespace ClientManager.ViewModels
{
    public class DbUpdateScriptViewModel : BaseViewModel
    {
        /// <summary>
        /// The two keys are passed together to AesOperation in both directions, so decrypting and
        /// encrypting depend on the same pair.
        /// </summary>
        private string _updateScriptPublicKey = "<UPDATE_SCRIPT_PUBLIC_KEY>";
        private string _updateScriptPrivateKey = "<UPDATE_SCRIPT_PRIVATE_KEY>";
        public DbUpdateScriptViewModel()
        {
        }

        /// <summary>
        /// The three Allow flags are set through their setters, so IsChanged is already true when
        /// this constructor returns. Decryption runs here, during construction, so any error
        /// AesOperation throws comes out of the constructor.
        /// </summary>
        public DbUpdateScriptViewModel(DbUpdateScript dbUpdateScript)
        {
            Id = dbUpdateScript.Id;
            Name = dbUpdateScript.Name;
            ScriptType = dbUpdateScript.ScriptType;
            ScriptPayload = DecryptPayload(dbUpdateScript.ScriptPayload);
            AllowAlpha = dbUpdateScript.AllowAlpha;
            AllowBeta = dbUpdateScript.AllowBeta;
            AllowProd = dbUpdateScript.AllowProd;
        }

        /// <summary>
        /// Copies another view model without decrypting again, since its payload is already plain
        /// text; IsChanged ends up true here too, whatever the source's value was.
        /// </summary>
        public DbUpdateScriptViewModel(DbUpdateScriptViewModel dbUpdateScript)
        {
            Id = dbUpdateScript.Id;
            Name = dbUpdateScript.Name;
            ScriptType = dbUpdateScript.ScriptType;
            ScriptPayload = dbUpdateScript.ScriptPayload;
            AllowAlpha = dbUpdateScript.AllowAlpha;
            AllowBeta = dbUpdateScript.AllowBeta;
            AllowProd = dbUpdateScript.AllowProd;
        }


        private int _id;
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                NotifyPropertyChanged("Id");
            }
        }
        
        private string _name;
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                NotifyPropertyChanged("Name");
            }
        }
        
        private int _scriptType;
        public int ScriptType
        {
            get { return _scriptType; }
            set
            {
                _scriptType = value;
                NotifyPropertyChanged("ScriptType");
            }
        }
        
        private string _scriptPayload;
        public string ScriptPayload
        {
            get { return _scriptPayload; }
            set
            {
                _scriptPayload = value;
                NotifyPropertyChanged("ScriptPayload");
            }
        }

        /// <summary>
        /// Backs AllowProd, not the property declared next to it; AllowAlpha uses _allowAlpha,
        /// declared further down.
        /// </summary>
        private bool _allowProd;
        public bool AllowAlpha
        {
            get { return _allowAlpha; }
            set
            {
                _allowAlpha = value;
                // Every assignment sets IsChanged, even one that repeats the current value; Name,
                // ScriptType and ScriptPayload do not touch it.
                IsChanged = true;
                NotifyPropertyChanged("AllowAlpha");
            }
        }
        
        private bool _allowBeta;
        public bool AllowBeta
        {
            get { return _allowBeta; }
            set
            {
                _allowBeta = value;
                IsChanged = true;
                NotifyPropertyChanged("AllowBeta");
            }
        }
        /// <summary>
        /// Backs AllowAlpha above; AllowProd uses _allowProd.
        /// </summary>
        private bool _allowAlpha;
        public bool AllowProd
        {
            get { return _allowProd; }
            set
            {
                _allowProd = value;
                IsChanged = true;
                NotifyPropertyChanged("AllowProd");
            }
        }

        /// <summary>
        /// Nothing in this class sets it back to false.
        /// </summary>
        private bool _isChanged;
        public bool IsChanged
        {
            get { return _isChanged; }
            set
            {
                _isChanged = value;
                NotifyPropertyChanged("IsChanged");
            }
        }

        public string DecryptPayload(string payload)
        {
            return AesOperation.DecryptString(_updateScriptPublicKey, _updateScriptPrivateKey, payload);
        }

        public string EncryptPayload(string payload)
        {
            return AesOperation.EncryptString(_updateScriptPublicKey, _updateScriptPrivateKey, payload);
        }
    }
}

/*
 * Holds one AWSS3 record as bindable properties for the UI. The copying constructor pulls every
 * field from an AWSS3 model through the property setters. Each setter stores its value and then
 * raises PropertyChanged through BaseViewModel with the property's name. The parameterless
 * constructor leaves all values at their defaults: null strings, false flags and DateTime.MinValue
 * dates. No value is validated or converted on the way in.
 */
using ClientManager.Models;
using System;

namespace ClientManager.ViewModels
{
    public class AWSS3ViewModel : BaseViewModel
    {
        private int _id;
        private int _companyId;
        /// <summary>
        /// Backs Client_Id. The property keeps the underscore in its name, and the name raised on
        /// change repeats it exactly, so a binding to ClientId would not match it.
        /// </summary>
        private string _clientId;
        private string _accountNumber;
        private string _accessKey;
        private string _s3BucketName;
        private bool _isDefault;
        private DateTime _createDate;
        private DateTime _modifyDate;
        private bool _useTheseCredentials;
        private string _secretAccessKey;

        public AWSS3ViewModel() {
        }
        /// <summary>
        /// The model must not be null, since the first member read would throw. Each assignment
        /// goes through a setter, so each one raises PropertyChanged. No handler can be attached
        /// before the constructor returns, so those events reach no listener.
        /// </summary>
        public AWSS3ViewModel(AWSS3 awss3) {
            this.Id = awss3.Id;
            this.CompanyId = awss3.CompanyId;
            this.Client_Id = awss3.Client_Id;
            this.AccountNumber = awss3.AccountNumber;
            this.AccessKey = awss3.AccessKey;
            this.S3BucketName = awss3.S3BucketName;
            this.IsDefault = awss3.IsDefault;
            this.CreateDate = awss3.CreateDate;
            this.ModifyDate = awss3.ModifyDate;
            this.UseTheseCredentials = awss3.UseTheseCredentials;
            this.SecretAccessKey = awss3.SecretAccessKey;
        }

        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                // The name is passed as a literal even though NotifyPropertyChanged would fill in
                // the caller's name by itself. The literal must match the property name exactly,
                // or bound controls stop refreshing after a rename.
                NotifyPropertyChanged("Id");
            }
        }
        public int CompanyId
        {
            get
            {
                return _companyId;
            }

            set
            {
                _companyId = value;
                NotifyPropertyChanged("CompanyId");
            }
        }
        public string Client_Id
        {
            get
            {
                return _clientId;
            }

            set
            {
                _clientId = value;
                NotifyPropertyChanged("Client_Id");
            }
        }       
        public string AccountNumber
        {
            get
            {
                return _accountNumber;
            }

            set
            {
                _accountNumber = value;
                NotifyPropertyChanged("AccountNumber");
            }
        }
        public string AccessKey
        {
            get
            {
                return _accessKey;
            }

            set
            {
                _accessKey = value;
                NotifyPropertyChanged("AccessKey");
            }
        }
        public string S3BucketName
        {
            get
            {
                return _s3BucketName;
            }

            set
            {
                _s3BucketName = value;
                NotifyPropertyChanged("S3BucketName");
            }
        }
        public bool IsDefault
        {
            get
            {
                return _isDefault;
            }

            set
            {
                _isDefault = value;
                NotifyPropertyChanged("IsDefault");
            }
        }
        public DateTime CreateDate
        {
            get
            {
                return _createDate;
            }

            set
            {
                _createDate = value;
                NotifyPropertyChanged("CreateDate");
            }
        }
        public DateTime ModifyDate
        {
            get
            {
                return _modifyDate;
            }

            set
            {
                _modifyDate = value;
                NotifyPropertyChanged("ModifyDate");
            }
        }
        public bool UseTheseCredentials
        {
            get
            {
                return _useTheseCredentials;
            }

            set
            {
                _useTheseCredentials = value;
                NotifyPropertyChanged("UseTheseCredentials");
            }
        }
        public string SecretAccessKey
        {
            get
            {
                return _secretAccessKey;
            }

            set
            {
                _secretAccessKey = value;
                NotifyPropertyChanged("SecretAccessKey");
            }
        }
    }

}

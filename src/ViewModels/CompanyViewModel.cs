/*
 * Holds one company's settings in bindable form for the company list and edit screen. The Company
 * constructor copies a model into the properties, and ClientSelectionViewModel.UpdateCompany
 * copies them back into a Company before sending it. Each setter stores the value and then raises
 * a change notification with the property's name, even when the value is unchanged, so bound
 * controls refresh on every assignment.
 */
using ClientManager.Models;
using System;
using System.Collections.ObjectModel;

namespace ClientManager.ViewModels
{
    public class CompanyViewModel : BaseViewModel
    {
        /// <summary>
        /// Leaves every field at its default: Id 0, strings null, flags false and InventoryGroups
        /// null; ClientSelectionViewModel uses this as its initial SelectedCompany.
        /// </summary>
        public CompanyViewModel() { }
        
        /// <summary>
        /// Copies every model field that has a matching property; CreateDate, ModifyDate and
        /// InventoryGroups are not set and keep their defaults. Two names differ between the types:
        /// ReceivesUpdates becomes ReceiveUpdates and OperatingVersion becomes OperationVersion. A
        /// null company throws NullReferenceException on the first read.
        /// </summary>
        public CompanyViewModel(Company company)
        {
            Id = company.CompanyId;
            CompanyName = company.CompanyName;
            ClientId = company.ClientId;
            ConnectionString = company.ConnectionString;
            IsLAN = company.IsLAN;
            ReceiveUpdates = company.ReceivesUpdates;
            Active = company.Active;
            EnableEstimates = company.EnableEstimates;
            EnableSalesOrders = company.EnableSalesOrders;
            EnableServiceOrders = company.EnableServiceOrders;
            EnableWebOrders = company.EnableWebOrders;
            EnableTransfers = company.EnableTransfers;
            EnableBi = company.EnableBi;
            AllowCreateInventory = company.AllowCreateInventory;
            RemoteBaseUrl = company.RemoteBaseUrl;
            EnableAccounting = company.EnableAccounting;
            OperationVersion = company.OperatingVersion;
        }
        private int _id;
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                // The name passed here is the one sent with the change notification; it is a plain
                // string, so renaming the property does not update it.
                NotifyPropertyChanged("Id");
            }
        }

        private string _companyName;
        public string CompanyName
        {
            get { return _companyName; }
            set
            {
                _companyName = value;
                NotifyPropertyChanged("CompanyName");
            }
        }

        private string _clientId;
        public string ClientId
        {
            get { return _clientId; }
            set
            {
                _clientId = value;
                NotifyPropertyChanged("ClientId");
            }
        }

        private string _connectionString;
        public string ConnectionString
        {
            get { return _connectionString; }
            set
            {
                _connectionString = value;
                NotifyPropertyChanged("ConnectionString");
            }
        }

        private string _remoteBaseUrl;
        public string RemoteBaseUrl
        {
            get { return _remoteBaseUrl; }
            set
            {
                _remoteBaseUrl = value;
                NotifyPropertyChanged("RemoteBaseUrl");
            }
        }

        private bool _isLAN;
        public bool IsLAN
        {
            get { return _isLAN; }
            set
            {
                _isLAN = value;
                NotifyPropertyChanged("IsLAN");
            }
        }

        /// <summary>
        /// Filled from the model's ReceivesUpdates and written back to it by UpdateCompany.
        /// </summary>
        private bool _receiveUpdates;
        public bool ReceiveUpdates
        {
            get { return _receiveUpdates; }
            set
            {
                _receiveUpdates = value;
                NotifyPropertyChanged("ReceiveUpdates");
            }
        }

        /// <summary>
        /// Named OperationVersion here but OperatingVersion on Company and on the other view
        /// models; the constructor and UpdateCompany bridge the two names.
        /// </summary>
        private string _operationVersion;
        public string OperationVersion
        {
            get { return _operationVersion; }
            set
            {
                _operationVersion = value;
                NotifyPropertyChanged("OperationVersion");
            }
        }
        


        private bool _active;
        public bool Active
        {
            get { return _active; }
            set
            {
                _active = value;
                NotifyPropertyChanged("Active");
            }
        }

        private bool _enableEstimates;
        public bool EnableEstimates
        {
            get { return _enableEstimates; }
            set
            {
                _enableEstimates = value;
                NotifyPropertyChanged("EnableEstimates");
            }
        }

        private bool _enableServiceOrders;
        public bool EnableServiceOrders
        {
            get { return _enableServiceOrders; }
            set
            {
                _enableServiceOrders = value;
                NotifyPropertyChanged("EnableServiceOrders");
            }
        }
        
        private bool _enableWebOrders;
        public bool EnableWebOrders
        {
            get { return _enableWebOrders; }
            set
            {
                _enableWebOrders = value;
                NotifyPropertyChanged("EnableWebOrders");
            }
        }

        private bool _enableSalesOrders;
        public bool EnableSalesOrders
        {
            get { return _enableSalesOrders; }
            set
            {
                _enableSalesOrders = value;
                NotifyPropertyChanged("EnableSalesOrders");
            }
        }

        private bool _enableTransfers;
        public bool EnableTransfers
        {
            get { return _enableTransfers; }
            set
            {
                _enableTransfers = value;
                NotifyPropertyChanged("EnableTransfers");
            }
        }

        private bool _enableBi;
        public bool EnableBi
        {
            get { return _enableBi; }
            set
            {
                _enableBi = value;
                NotifyPropertyChanged("EnableBi");
            }
        }

        private bool _allowCreateInventory;
        public bool AllowCreateInventory
        {
            get { return _allowCreateInventory; }
            set
            {
                _allowCreateInventory = value;
                NotifyPropertyChanged("AllowCreateInventory");
            }
        }

        private bool _enableAccounting;
        public bool EnableAccounting
        {
            get { return _enableAccounting; }
            set
            {
                _enableAccounting = value;
                NotifyPropertyChanged("EnableAccounting");
            }
        }

        /// <summary>
        /// Neither CreateDate nor ModifyDate is filled by the Company constructor or sent by
        /// UpdateCompany, so each keeps whatever is assigned directly, or DateTime.MinValue by
        /// default.
        /// </summary>
        private DateTime _createDate;
        public DateTime CreateDate
        {
            get { return _createDate; }
            set
            {
                _createDate = value;
                NotifyPropertyChanged("CreateDate");
            }
        }

        private DateTime _modifyDate;
        public DateTime ModifyDate
        {
            get { return _modifyDate; }
            set
            {
                _modifyDate = value;
                NotifyPropertyChanged("ModifyDate");
            }
        }





        /// <summary>
        /// Starts null in both constructors and nothing in this class fills it, unlike
        /// InventoryGroupViewModel's Workstations, which is created empty.
        /// </summary>
        private ObservableCollection<InventoryGroupViewModel> _inventoryGroups;
        public ObservableCollection<InventoryGroupViewModel> InventoryGroups
        {
            get { return _inventoryGroups; }
            set
            {
                _inventoryGroups = value;
                NotifyPropertyChanged("InventoryGroups");
            }
        }
    }
}

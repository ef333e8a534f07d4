/*
 * Holds one inventory group's details in bindable form, copied from an InventoryGroup model, plus
 * a Workstations collection for the view. ClientSelectionViewModel builds one of these for each
 * group returned for a company. Both constructors create an empty Workstations collection, so code
 * can add to it at once without a null check. Each setter raises a change notification with its
 * own name.
 */
using ClientManager.Models;
using System.Collections.ObjectModel;

namespace ClientManager.ViewModels
{
    public class InventoryGroupViewModel : BaseViewModel
    {
        /// <summary>
        /// Copies each model field by name with no renaming or conversion; a null inventoryGroup
        /// throws NullReferenceException on the first read.
        /// </summary>
        public InventoryGroupViewModel(InventoryGroup inventoryGroup)
        {
            Id = inventoryGroup.Id;
            InvGroupId = inventoryGroup.InvGroupId;
            CompanyId = inventoryGroup.CompanyId;
            ClientId = inventoryGroup.ClientId;
            Name = inventoryGroup.Name;
            StoreNumber = inventoryGroup.StoreNumber;
            Address1 = inventoryGroup.Address1;
            Address2 = inventoryGroup.Address2;
            City = inventoryGroup.City;
            State = inventoryGroup.State;
            Zip = inventoryGroup.Zip;
            Country = inventoryGroup.Country;
            RegionName = inventoryGroup.RegionName;
            AbbreviatedName = inventoryGroup.AbbreviatedName;
            Phone = inventoryGroup.Phone;
            WorkstationPrefix = inventoryGroup.WorkstationPrefix;
            // Starts empty; no workstations come from the model.
            Workstations = new ObservableCollection<WorkstationViewModel>();
        }

        /// <summary>
        /// Leaves Id, InvGroupId and CompanyId at 0 and every string null.
        /// </summary>
        public InventoryGroupViewModel()
        {
            Workstations = new ObservableCollection<WorkstationViewModel>();
        }

        /// <summary>
        /// Id is an int, while InvGroupId is a separate long; both are copied as given, and neither
        /// is derived from the other.
        /// </summary>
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

        private long _invGroupId;
        public long InvGroupId
        {
            get { return _invGroupId; }
            set
            {
                _invGroupId = value;
                NotifyPropertyChanged("InvGroupId");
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

        /// <summary>
        /// Copied from the model as is; ClientSelectionViewModel fetches groups by a company id but
        /// does not compare it with this value.
        /// </summary>
        private int _companyId;
        public int CompanyId
        {
            get { return _companyId; }
            set
            {
                _companyId = value;
                NotifyPropertyChanged("CompanyId");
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
        
        private string _address1;
        public string Address1
        {
            get { return _address1; }
            set
            {
                _address1 = value;
                NotifyPropertyChanged("Address1");
            }
        }
        
        private string _address2;
        public string Address2
        {
            get { return _address2; }
            set
            {
                _address2 = value;
                NotifyPropertyChanged("Address2");
            }
        }

        private string _city;
        public string City
        {
            get { return _city; }
            set
            {
                _city = value;
                NotifyPropertyChanged("City");
            }
        }

        private string _state;
        public string State
        {
            get { return _state; }
            set
            {
                _state = value;
                NotifyPropertyChanged("State");
            }
        }

        private string _zip;
        public string Zip
        {
            get { return _zip; }
            set
            {
                _zip = value;
                NotifyPropertyChanged("Zip");
            }
        }

        private string _country;
        public string Country
        {
            get { return _country; }
            set
            {
                _country = value;
                NotifyPropertyChanged("Country");
            }
        }

        private string _storeNumber;
        public string StoreNumber
        {
            get { return _storeNumber; }
            set
            {
                _storeNumber = value;
                NotifyPropertyChanged("StoreNumber");
            }
        }

        /// <summary>
        /// Replacing the whole collection raises a change notification here, while adding or
        /// removing items is reported by the ObservableCollection itself.
        /// </summary>
        private ObservableCollection<WorkstationViewModel> _workstations;
        public ObservableCollection<WorkstationViewModel> Workstations
        {
            get { return _workstations; }
            set
            {
                _workstations = value;
                NotifyPropertyChanged("Workstations");
            }
        }
        private string _abbreviatedName;
        public string AbbreviatedName
        {
            get { return _abbreviatedName; }
            set
            {
                _abbreviatedName = value;
                NotifyPropertyChanged("AbbreviatedName");
            }
        }
        /// <summary>
        /// Copied from the model like the other text fields; nothing in this class builds anything
        /// from it.
        /// </summary>
        private string _workstationPrefix;
        public string WorkstationPrefix
        {
            get { return _workstationPrefix; }
            set
            {
                _workstationPrefix = value;
                NotifyPropertyChanged("WorkstationPrefix");
            }
        }
        private string _phone;
        public string Phone
        {
            get { return _phone; }
            set
            {
                _phone = value;
                NotifyPropertyChanged("Phone");
            }
        }
        private string _regionName;
        public string RegionName
        {
            get { return _regionName; }
            set
            {
                _regionName = value;
                NotifyPropertyChanged("RegionName");
            }
        }
    }
}

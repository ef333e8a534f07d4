/*
 * Holds one AppPermission record as bindable properties. The copying constructor pulls Id,
 * Display, the IsEnabled, IsAlpha, IsBeta and IsProd flags and the Created and Updated dates from
 * the model through the setters. Each setter stores its value and raises PropertyChanged with the
 * property's name. The parameterless constructor leaves everything at its defaults, with the four
 * flags false and both dates DateTime.MinValue.
 */
using System;
using ClientManager.Models;

namespace ClientManager.ViewModels
{
    public class AppPermissionViewModel : BaseViewModel
    {
        private int _id;
        private string _display;
        private bool _isEnabled;
        private DateTime _created;
        private DateTime _updated;
        private bool _isAlpha;
        private bool _isBeta;
        private bool _isProd;

        public AppPermissionViewModel()
        {
        }

        /// <summary>
        /// appPermission must not be null. The flags are copied one by one with no link between
        /// them, so any mix of IsAlpha, IsBeta and IsProd values can be held at once.
        /// </summary>
        public AppPermissionViewModel(AppPermission appPermission)
        {
            this.Id = appPermission.Id;
            this.Display = appPermission.Display;
            this.IsEnabled = appPermission.IsEnabled;
            this.IsAlpha = appPermission.IsAlpha;
            this.IsBeta = appPermission.IsBeta;
            this.IsProd = appPermission.IsProd;
            this.Created = appPermission.Created;
            this.Updated = appPermission.Updated;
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
                NotifyPropertyChanged("Id");
            }
        }
        public string Display
        {
            get
            {
                return _display;
            }
            set
            {
                _display = value;
                // The raised name is a literal that must match the property name exactly for bound
                // controls to refresh.
                NotifyPropertyChanged("Display");
            }
        }
        public bool IsEnabled
        {
            get
            {
                return _isEnabled;
            }
            set
            {
                _isEnabled = value;
                NotifyPropertyChanged("IsEnabled");
            }
        }

        public bool IsAlpha
        {
            get
            {
                return _isAlpha;
            }
            set
            {
                _isAlpha = value;
                NotifyPropertyChanged("IsAlpha");
            }
        }
        public bool IsBeta
        {
            get
            {
                return _isBeta;
            }
            set
            {
                _isBeta = value;
                NotifyPropertyChanged("IsBeta");
            }
        }
        public bool IsProd
        {
            get
            {
                return _isProd;
            }
            set
            {
                _isProd = value;
                NotifyPropertyChanged("IsProd");
            }
        }
        public DateTime Created
        {
            get
            {
                return _created;
            }
            // Created and Updated are stored as given; neither setter stamps the current time or
            // compares the two dates.
            set
            {
                _created = value;
                NotifyPropertyChanged("Created");
            }
        }
        public DateTime Updated
        {
            get
            {
                return _updated;
            }
            set
            {
                _updated = value;
                NotifyPropertyChanged("Updated");
            }
        }
    }
}

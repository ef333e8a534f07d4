/*
 * Holds one locality's id, abbreviation, name and shipping-tax flag in bindable form, either
 * copied from a Locality model or left at defaults.
 */
using ClientManager.Models;

namespace ClientManager.ViewModels
{
    public class LocalityViewModel : BaseViewModel
    {
        /// <summary>
        /// Leaves Id at 0, both strings null and ShippingIsTaxable false.
        /// </summary>
        public LocalityViewModel()
        {

        }
        /// <summary>
        /// Copies the four model fields directly; a null locality throws NullReferenceException on
        /// the first read.
        /// </summary>
        public LocalityViewModel(Locality locality)
        {
            Id = locality.Id;
            Abbreviation = locality.Abbreviation;
            Name = locality.Name;
            ShippingIsTaxable = locality.ShippingIsTaxable;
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

        private string _abbreviation;
        public string Abbreviation
        {
            get { return _abbreviation; }
            set
            {
                _abbreviation = value;
                NotifyPropertyChanged("Abbreviation");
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

        private bool _shippingIsTaxable;
        public bool ShippingIsTaxable
        {
            get { return _shippingIsTaxable; }
            set
            {
                _shippingIsTaxable = value;
                NotifyPropertyChanged("ShippingIsTaxable");
            }
        }
    }
}

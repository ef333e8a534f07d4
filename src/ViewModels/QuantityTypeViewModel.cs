/*
 * Bindable copy of a QuantityType record. The constructor copies Id, QtyName, Description and
 * EnumValue through the setters, each of which stores the value and calls NotifyPropertyChanged
 * with the property's own name.
 */
using ClientManager.Models;

namespace ClientManager.ViewModels
{
    public class QuantityTypeViewModel : BaseViewModel
    {
        // ATTRIBUTES
        private int _id;
        private string _qtyName;
        private string _description;
        private int _enumValue;

        // CONSTRUCTORS
        public QuantityTypeViewModel(QuantityType quantityType)
        {
            this.Id = quantityType.Id;
            this.QtyName = quantityType.QtyName;
            this.Description = quantityType.Description;
            this.EnumValue = quantityType.EnumValue;
        }

        // PROPERTIES
        public int Id
        {
            get { return _id; }
            set { _id = value; this.NotifyPropertyChanged("Id"); }
        }

        public string QtyName
        {
            get { return _qtyName; }
            // The string "QtyName" must match the property name for bindings to refresh.
            set { _qtyName = value; this.NotifyPropertyChanged("QtyName"); }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; this.NotifyPropertyChanged("Description"); }
        }

        /// <summary>
        /// EnumValue is kept as a plain int; nothing here checks that it maps to a defined member
        /// of any enum.
        /// </summary>
        public int EnumValue
        {
            get { return _enumValue; }
            set { _enumValue = value; this.NotifyPropertyChanged("EnumValue"); }
        }
    }
}

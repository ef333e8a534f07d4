using ClientManager.Models;

namespace ClientManager.ViewModels
{
    /// <summary>
    /// Bindable copy of an OrderType record. Each setter raises a change notification under the
    /// property's own name, so bound controls refresh on every assignment.
    /// </summary>
    public class OrderTypeViewModel : BaseViewModel
    {
        // ATTRIBUTES
        private int _id;
        private string _description;
        private int _enumValue;


        // CONSTRUCTORS
        public OrderTypeViewModel(OrderType item)
        {
            this.Id = item.Id;
            this.Description = item.Description;
            this.EnumValue = item.EnumValue;
        }

        // PROPERTIES
        public int Id
        {
            get { return _id; }
            set { _id = value; this.NotifyPropertyChanged("Id"); }
        }
        public string Description
        {
            get { return _description; }
            set { _description = value; this.NotifyPropertyChanged("Description"); }
        }
        public int EnumValue
        {
            get { return _enumValue; }
            set { _enumValue = value; NotifyPropertyChanged("EnumValue"); }
        }
    }
}

using ClientManager.Models;

namespace ClientManager.ViewModels
{
    /// <summary>
    /// Bindable copy of a QtyChangedReason record. Each setter raises a change notification under
    /// the property's own name, so bound controls refresh on every assignment.
    /// </summary>
    public class QtyChangedReasonViewModel : BaseViewModel
    {
        // ATTRIBUTES
        private int _id;
        private string _name;
        private string _description;
        private int _enumValue;


        // CONSTRUCTORS
        public QtyChangedReasonViewModel(QtyChangedReason item)
        {
            this.Id = item.Id;
            this.Name = item.Name;
            this.Description = item.Description;
            this.EnumValue = item.EnumValue;
        }

        // PROPERTIES
        public int Id
        {
            get { return _id; }
            set { _id = value; this.NotifyPropertyChanged("Id"); }
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; this.NotifyPropertyChanged("Name"); }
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

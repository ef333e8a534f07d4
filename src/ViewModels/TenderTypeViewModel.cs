using ClientManager.Models;

namespace ClientManager.ViewModels
{
    /// <summary>
    /// Bindable copy of a TenderType record. Each setter raises a change notification under the
    /// property's own name, so bound controls refresh on every assignment.
    /// </summary>
    public class TenderTypeViewModel : BaseViewModel
    {
        // ATTRIBUTES
        private int _id;
        private string _name;


        // CONSTRUCTORS
        public TenderTypeViewModel(TenderType item)
        {
            this.Id = item.Id;
            this.Name = item.Name;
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
    }
}

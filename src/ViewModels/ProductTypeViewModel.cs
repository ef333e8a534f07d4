/*
 * Bindable copy of a ProductType record that holds only Id and TypeName. The constructor copies
 * both through setters that call NotifyPropertyChanged, and a null argument throws.
 */
using ClientManager.Models;

namespace ClientManager.ViewModels
{
    public class ProductTypeViewModel : BaseViewModel
    {
        private string _typeName;
        private int _id;

        // CONSTRUCTOR
        public ProductTypeViewModel(ProductType productType)
        {
            this.Id = productType.Id;
            // Set after Id, so listeners see the Id notification first.
            this.TypeName = productType.TypeName;
        }
        // PROPERTIES
        public int Id
        {
            get { return _id; }
            set { _id = value; this.NotifyPropertyChanged("Id"); }
        }
        public string TypeName
        {
            get { return _typeName; }
            set { _typeName = value; this.NotifyPropertyChanged("TypeName"); }
        }
    }
}

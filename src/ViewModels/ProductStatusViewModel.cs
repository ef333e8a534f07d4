/*
 * Mirrors a ProductStatus record as a bindable object with a name, a description, an Inactive flag
 * and six AllowOn flags. The constructor copies every model field through the matching setter, so
 * each copy calls NotifyPropertyChanged. A null argument throws before any property is set.
 */
using ClientManager.Models;

namespace ClientManager.ViewModels
{
    public class ProductStatusViewModel : BaseViewModel
    {
        // ATTRIBUTES
        private string _name;
        private int _id;
        private string _description;
        /// <summary>
        /// These flags have no access modifier, so they default to private like the fields above.
        /// </summary>
        bool _inactive;
        bool _allowOnNormalPO;
        bool _allowOnSalesPO;
        bool _allowOnSales;
        bool _allowOnSalesOrder;
        bool _allowOnServiceOrder;
        /// <summary>
        /// Backs AllowOnTransafer, which keeps that spelling in the property, the model member and
        /// the notification string below.
        /// </summary>
        bool _allowOnTransfer;

        // CONSTRUCTORS
        public ProductStatusViewModel(ProductStatus productStatus)
        {
            this.Id = productStatus.Id;
            this.Name = productStatus.Name;
            this.Description = productStatus.Description;
            this.Inactive = productStatus.Inactive;
            this.AllowOnNormalPO = productStatus.AllowOnNormalPO;
            this.AllowOnSalesPO = productStatus.AllowOnSalesPO;
            this.AllowOnSales = productStatus.AllowOnSales;
            this.AllowOnSalesOrder = productStatus.AllowOnSalesOrder;
            this.AllowOnServiceOrder = productStatus.AllowOnServiceOrder;
            this.AllowOnTransafer = productStatus.AllowOnTransafer;
        }
        // PROPERTIES
        public int Id
        {
            get { return _id; }
            // Each setter stores the value and then notifies with no equality check, so assigning
            // the same value still raises a notification.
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
        public bool Inactive
        {
            get { return _inactive; }
            // Inactive is stored as given; nothing here stops a status marked inactive from also
            // having AllowOn flags set.
            set { _inactive = value; this.NotifyPropertyChanged("Inactive"); }
        }
        public bool AllowOnNormalPO
        {
            get { return _allowOnNormalPO; }
            set { _allowOnNormalPO = value; this.NotifyPropertyChanged("AllowOnNormalPO"); }
        }
        public bool AllowOnSalesPO
        {
            get { return _allowOnSalesPO; }
            set { _allowOnSalesPO = value; this.NotifyPropertyChanged("AllowOnSalesPO"); }
        }
        public bool AllowOnSales
        {
            get { return _allowOnSales; }
            set { _allowOnSales = value; this.NotifyPropertyChanged("AllowOnSales"); }
        }
        public bool AllowOnSalesOrder
        {
            get { return _allowOnSalesOrder; }
            set { _allowOnSalesOrder = value; this.NotifyPropertyChanged("AllowOnSalesOrder"); }
        }
        public bool AllowOnServiceOrder
        {
            get { return _allowOnServiceOrder; }
            set { _allowOnServiceOrder = value; this.NotifyPropertyChanged("AllowOnServiceOrder"); }
        }
        public bool AllowOnTransafer
        {
            get { return _allowOnTransfer; }
            // The notification string must stay identical to the property name, or bindings to
            // AllowOnTransafer will not refresh.
            set { _allowOnTransfer = value; this.NotifyPropertyChanged("AllowOnTransafer"); }
        }
    }
}

/*
 * Holds a bindable copy of a PrinterType record's Id, TypeName and IsEnabled.
 * PrinterLayoutViewModel builds one from an API result and exposes its TypeName as
 * PrinterTypeName.
 */
using ClientManager.Models;

namespace ClientManager.ViewModels
{
    public class PrinterTypeViewModel : BaseViewModel
    {
        // ATTRIBUTES
        private int _id;
        private string _typeName;
        private bool _isEnabled;

        // CONSTRUCTORS
        public PrinterTypeViewModel(PrinterType printerType)
        {
            this.Id = printerType.Id;
            this.TypeName = printerType.TypeName;
            this.IsEnabled = printerType.IsEnabled;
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
            // Changing TypeName raises only this object's notification. A PrinterLayoutViewModel's
            // PrinterTypeName is notified again only when that layout's PrinterType property
            // itself is set.
            set { _typeName = value; this.NotifyPropertyChanged("TypeName"); }
        }
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { _isEnabled = value; this.NotifyPropertyChanged("IsEnabled"); }
        }
    }
}

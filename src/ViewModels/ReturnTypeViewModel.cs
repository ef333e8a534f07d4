/*
 * Bindable copy of a ReturnType record. Its only constructor copies Id, Name, Definition and
 * EnumValue from the model through setters that call NotifyPropertyChanged, so an instance cannot
 * be made without a model.
 */
using ClientManager.Models;

namespace ClientManager.ViewModels
{
    public class ReturnTypeViewModel : BaseViewModel
    {
        // ATTRIBUTES
        private int _id;
        private string _name;
        private string _definition;
        private int _enumValue;

        // CONSTRUCTORS
        #region
        public ReturnTypeViewModel(ReturnType returnType)
        {
            this.Id = returnType.Id;
            this.Name = returnType.Name;
            this.Definition = returnType.Definition;
            // EnumValue is copied as a raw int with no range check.
            this.EnumValue = returnType.EnumValue;
        }
        #endregion
        // PROPERTIES
        #region
        public int Id
        {
            get { return _id; }
            set { _id = value; this.NotifyPropertyChanged("Id"); }
        }

        public int EnumValue
        {
            get { return _enumValue; }
            set { _enumValue = value; NotifyPropertyChanged("EnumValue"); }
        }
        public string Name
        {
            get { return _name; }
            // The notification string must equal the property name, or bound controls will not
            // refresh.
            set { _name = value; this.NotifyPropertyChanged("Name"); }
        }

        public string Definition
        {
            get { return _definition; }
            set { _definition = value; this.NotifyPropertyChanged("Definition"); }
        }
        #endregion
    }
}

/*
 * Bindable copy of a TransactionType record with Id, EnumValue, Display text and an Inactive flag.
 * It can be built empty, which leaves 0, 0, null and false. It can also be built from a model,
 * copying each value through setters that call NotifyPropertyChanged.
 */
using ClientManager.Models;

namespace ClientManager.ViewModels
{
    public class TransactionTypeViewModel : BaseViewModel
    {
        // ATTRIBUTES
        private int _id;
        private int _enumValue;
        private string _display;
        private bool _inactive;

        // CONSTRUCTORS
        #region
        public TransactionTypeViewModel()
        {
        }


        /// <summary>
        /// A null transactionType throws before any property is set.
        /// </summary>
        public TransactionTypeViewModel(TransactionType transactionType)
        {
            this.Id = transactionType.Id;
            this.EnumValue = transactionType.EnumValue;
            this.Display = transactionType.Display;
            this.Inactive = transactionType.Inactive;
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
            set { _enumValue = value; this.NotifyPropertyChanged("EnumValue"); }
        }

        public string Display
        {
            get { return _display; }
            set { _display = value; this.NotifyPropertyChanged("Display"); }
        }

        /// <summary>
        /// Inactive is only stored; nothing in this class hides or filters inactive types.
        /// </summary>
        public bool Inactive
        {
            get { return _inactive; }
            set { _inactive = value; this.NotifyPropertyChanged("Inactive"); }
        }
        #endregion
    }
}

/*
 * Wraps an OrderStatus model record in a bindable object. The constructor copies Id, StatusName
 * and EnumValue through the property setters, so each copy also calls NotifyPropertyChanged.
 */
using ClientManager.Models;

namespace ClientManager.ViewModels
{
    public class OrderStatusViewModel : BaseViewModel
    {
        // ATTRIBUTES
        private int _id;
        /// <summary>
        /// Backs StatusName, not a property named Description.
        /// </summary>
        private string _description;
        private int _enumValue;


        // CONSTRUCTORS
        public OrderStatusViewModel(OrderStatus item)
        {
            // Reads item directly, so a null argument throws NullReferenceException before any
            // property is set.
            this.Id = item.Id;
            this.StatusName = item.StatusName;
            this.EnumValue = item.EnumValue;
        }

        // PROPERTIES
        public int Id
        {
            get { return _id; }
            set { _id = value; this.NotifyPropertyChanged("Id"); }
        }
        public string StatusName
        {
            get { return _description; } 
            set { _description = value; this.NotifyPropertyChanged("StatusName"); }
        }
        public int EnumValue
        {
            get { return _enumValue; }
            set { _enumValue = value; NotifyPropertyChanged("EnumValue"); }
        }
    }
}

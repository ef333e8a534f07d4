/*
 * Bindable copy of a ReturnReason record with Id and ReasonDescription. The parameterless
 * constructor leaves Id at 0 and ReasonDescription null. The model constructor copies both values
 * through setters that call NotifyPropertyChanged.
 */
using ClientManager.Models;

namespace ClientManager.ViewModels
{
    public class ReturnReasonViewModel : BaseViewModel
    {
        // ATTRIBUTES
        private int _id;
        private string _reasonDescription;

        // CONSTRUCTORS
        #region 
        public ReturnReasonViewModel()
        {
        }

        public ReturnReasonViewModel(ReturnReason returnReason)
        {
            // A null returnReason throws here before either value is set.
            this.Id = returnReason.Id;
            this.ReasonDescription = returnReason.ReasonDescription;
        }
        #endregion

        // PROPERTIES
        public int Id
        {
            get { return _id; }
            set { _id = value; this.NotifyPropertyChanged("Id"); }
        }

        public string ReasonDescription
        {
            get { return _reasonDescription; }
            set { _reasonDescription = value; this.NotifyPropertyChanged("ReasonDescription"); }
        }
    }
}

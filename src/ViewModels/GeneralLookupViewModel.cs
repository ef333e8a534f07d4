/*
 * Pairs a numeric id with display text for choice lists such as the operating-version options; the
 * constructor sets both, and both notify on change.
 */
using ClientManager.Models;

namespace ClientManager.ViewModels
{
    public class GeneralLookupViewModel : BaseViewModel
    {
        /// <summary>
        /// There is no parameterless constructor, so both values must be given when the item is
        /// created.
        /// </summary>
        public GeneralLookupViewModel(long id,string display)
        {
            Id = id;
            Display = display;

        }
        private long _id;
        public long Id
        {
            get { return _id; }
            set
            {
                _id = value;
                NotifyPropertyChanged("Id");
            }
        }

        private string _display;
        public string Display
        {
            get { return _display; }
            set
            {
                _display = value;
                NotifyPropertyChanged("Display");
            }
        }
    }
}

/*
 * Base for the view models. It raises PropertyChanged with a property name so bound controls
 * refresh, and it adds a Selected flag that every derived view model shares.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ClientManager.ViewModels
{
    public class BaseViewModel : INotifyPropertyChanged
    {
        private bool _selected;

        public bool Selected
        {
            get
            {
                return _selected;
            }

            set
            {
                _selected = value;
                NotifyPropertyChanged("Selected");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// With no argument, CallerMemberName fills in the calling member's name.
        /// </summary>
        public void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

    }
}

/*
 * Holds a bindable list of AWSS3ViewModel items and the currently selected one. The constructor
 * starts with an empty collection, so bindings see an empty list rather than null from the start.
 */
using System.Collections.ObjectModel;

namespace ClientManager.ViewModels
{
    public class ViewAWSS3ViewModel : BaseViewModel
    {
        // ATTRIBUTES
        private ObservableCollection<AWSS3ViewModel> _awss3Items;
        private AWSS3ViewModel _selectedAWSS3Item;

        // CONSTRUCTORS
        #region
        public ViewAWSS3ViewModel()
        {
            this.AWSS3Items = new ObservableCollection<AWSS3ViewModel>();
        }
        #endregion

        // PROPERTIES
        public ObservableCollection<AWSS3ViewModel> AWSS3Items
        {
            get { return _awss3Items; }
            set { _awss3Items = value; this.NotifyPropertyChanged("AWSS3Items"); }
        }
        public AWSS3ViewModel SelectedAWSS3Item
        {
            get { return _selectedAWSS3Item; }
            // The selection starts null and is not checked to be a member of AWSS3Items.
            set { _selectedAWSS3Item = value; this.NotifyPropertyChanged("SelectedAWSS3Item"); }
        }
    }
}

/*
 * Pairs an id with a skin string for binding. The constructor takes both as given, with no check
 * for null or duplicates, and each setter calls NotifyPropertyChanged.
 */
namespace ClientManager.ViewModels
{
    public class SkinViewModel : BaseViewModel
    {
        // ATTRIBUTES
        private int _id;
        private string _skin;

        // CONSTRUCTORS
        public SkinViewModel(int id, string skin)
        {
            this.Id = id;
            this.Skin = skin;
        }

        // PROPERTIES
        public int Id
        {
            get { return _id; }
            set { _id = value; this.NotifyPropertyChanged("Id"); }
        }

        public string Skin
        {
            get { return _skin; }
            set { _skin = value; this.NotifyPropertyChanged("Skin"); }
        }
    }
}

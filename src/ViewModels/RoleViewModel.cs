/*
 * Pairs a numeric role with a display name for binding. ViewAccountsViewModel fills its Roles list
 * with three of these, numbered 0 to 2.
 */
namespace ClientManager.ViewModels
{
    public class RoleViewModel : BaseViewModel
    {
        // ATTRIBUTES
        private int _role;
        private string _name;

        // CONSTRUCTORS
        public RoleViewModel(int role, string name)
        {
            // The role number is stored without any range check.
            this.Role = role;
            this.Name = name;
        }

        // PROPERTIES
        public int Role
        {
            get { return _role; }
            set { _role = value; this.NotifyPropertyChanged("Role"); }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; this.NotifyPropertyChanged("Name"); }
        }
    }
}

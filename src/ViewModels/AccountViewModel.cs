/*
 * Wraps an Account model as a bindable view model. The constructor copies each account field into
 * a property, and every property setter raises a change notification through the base class so
 * that bound controls update. Role is kept as an int, cast from the account's Role value.
 */
using ClientManager.Models;

namespace ClientManager.ViewModels
{
    public class AccountViewModel : BaseViewModel
    {
        private int _id;
        private string _title;
        private int _role;
        private string _email;
        private string _lastName;
        private string _firstName;

        /// <summary>
        /// Assigns through the property setters rather than the backing fields, so each copied
        /// value raises NotifyPropertyChanged once. The account must not be null, because its
        /// members are read directly.
        /// </summary>
        public AccountViewModel(Account account)
        {
            Id = account.Id;
            Title = account.Title;
            FirstName = account.FirstName;
            LastName = account.LastName;
            Email = account.Email;
            Role = (int)account.Role;
        }

        public int Id
        {
            get { return _id; }
            set { _id = value; NotifyPropertyChanged("Id"); }
        }
        
        public string Title
        {
            get { return _title; }
            set { _title = value; NotifyPropertyChanged("Title"); }
        }
        
        public string FirstName
        {
            get { return _firstName; }
            set { _firstName = value; NotifyPropertyChanged("FirstName"); }
        }
        
        public string LastName
        {
            get { return _lastName; }
            set { _lastName = value; NotifyPropertyChanged("LastName"); }
        }
        
        public string Email
        {
            get { return _email; }
            set { _email = value; NotifyPropertyChanged("Email"); }
        }

        /// <summary>
        /// Holds the numeric value of the account's Role as cast in the constructor. Setting it
        /// raises a change notification but writes nothing back to any Account.
        /// </summary>
        public int Role
        {
            get { return _role; }
            set { _role = value; NotifyPropertyChanged("Role"); }
        }
    }
}

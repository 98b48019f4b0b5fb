/*
 * Holds a name and a password as bindable properties. Each setter stores the value and raises a
 * property-changed notification through DevExpress BindableBase, so bound views see every
 * assignment, even of an unchanged value.
 */
using DevExpress.Mvvm;

namespace Welnevel.Ted.Common.Models
{
    public class LoginDTO : BindableBase
    {
        private string _name;
        private string _password;

        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                RaisePropertyChanged(() => Name);
            }
        }

       
        public string Password
        {
            get { return _password; }
            set
            {
                _password = value;
                RaisePropertyChanged(() => Password);
            }
        }
    }
}

/*
 * Holds an employee's first and last name, age and marital flag; each setter stores the value and
 * then calls RaisePropertyChanged for that property.
 */
using Welnevel.Ted.Common.Models.Base;

namespace Welnevel.Ted.Common.Models
{
    public class EmployeeDTO:ModelBase
    {
        private string _firstName;
        private string _lastName;
        private int _age;
        private bool _married;

        public string FirstName
        {
            get { return _firstName; }
            set
            {
                _firstName = value;
                RaisePropertyChanged(() => FirstName);
            }
        }

        public string LastName
        {
            get { return _lastName; }
            set
            {
                _lastName = value;
                RaisePropertyChanged(() => LastName);
            }
        }

        /// <summary>
        /// A plain int with no range check, so zero or negative ages are accepted; assigning the
        /// same value again still notifies.
        /// </summary>
        public int Age
        {
            get { return _age; }
            set
            {
                _age = value;
                RaisePropertyChanged(() => Age);
            }
        }

        public bool Married
        {
            get { return _married; }
            set
            {
                _married = value;
                RaisePropertyChanged(() => Married);
            }
        }
    }
}

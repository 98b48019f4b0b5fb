/*
 * Holds one application user's profile, login, organization and access role as a bindable record.
 * Every setter stores its value and then calls RaisePropertyChanged without checking whether the
 * value changed, so bound views refresh on each assignment. All the role checks go through
 * HasAccessRole, which compares enum values rather than testing equality. ValidateProperty returns
 * an error message for each required field, checking either a supplied candidate value or the
 * current one. It hands any other property to the base class.
 */
using DevExpress.Mvvm;
using System.Linq.Expressions;
using Ted.Model.Enums;
using Welnevel.Ted.Common.Models.Base;

namespace Welnevel.Ted.Common.Models
{
    public class AppUserDTO : LightDeletableModel
    {
        #region Private Properties

        private string _firstName;
        private string _lastName;
        private string _externalId;
        private string _cellPhone;
        private int _organizationId;
        private TedAccessRoleEnum _accessRole;
        private string _firstLastName;
        private string _email;
        private string _userName;
        private string _userPassword;
        private string _organizationName;
        private string _lastFirstName;
        private string _lastFirstNameAndOrg;

        #endregion

        #region Public Properties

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
        /// Set independently of FirstName and LastName. Assigning either part does not update this
        /// value, LastFirstName or LastFirstNameAndOrg, so whoever fills the record has to keep
        /// them in step.
        /// </summary>
        public string FirstLastName
        {
            get { return _firstLastName; }
            set
            {
                _firstLastName = value;
                RaisePropertyChanged(() => FirstLastName);
            }
        }

        public string LastFirstName
        {
            get { return _lastFirstName; }
            set
            {
                _lastFirstName = value;
                RaisePropertyChanged(() => LastFirstName);
            }
        }

        public string LastFirstNameAndOrg
        {
            get { return _lastFirstNameAndOrg; }
            set
            {
                _lastFirstNameAndOrg = value;
                RaisePropertyChanged(() => LastFirstNameAndOrg);
            }
        }

        public string UserName
        {
            get { return _userName; }

            set
            {
                _userName = value;
                RaisePropertyChanged(() => UserName);
            }
        }

        public string UserPassword
        {
            get { return _userPassword; }
            set
            {
                _userPassword = value;
                RaisePropertyChanged(() => UserPassword);
            }
        }

        public string Email
        {
            get { return _email; }

            set
            {
                _email = value;
                RaisePropertyChanged(() => Email);
            }
        }

       public string ExternalId 
       { 
            get { return _externalId; } 
       
            set 
            { 
                _externalId = value; 
                RaisePropertyChanged(() => ExternalId); 
            } 
        }

        public string CellPhone
        {
            get { return _cellPhone; }

            set
            {
                _cellPhone = value;
                RaisePropertyChanged(() => CellPhone);
            }
        }

        /// <summary>
        /// Validation treats any value below 1 as no organization chosen, so 0, the default for a
        /// new record, fails.
        /// </summary>
        public int OrganizationId
        {
            get {
                return _organizationId;
            }
            set {
                _organizationId = value;
                RaisePropertyChanged(() => OrganizationId);
            }
        }

        public string OrganizationName
        {
            get { return _organizationName; }

            set
            {
                _organizationName = value;
                RaisePropertyChanged(() => OrganizationName);
            }
        }

        public TedAccessRoleEnum AccessRole
        {
            get { return _accessRole; }

            set
            {
                _accessRole = value;
                RaisePropertyChanged(() => AccessRole);
            }
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Returns true when the user's role value is less than or equal to the requested one, so a
        /// lower enum value means broader rights. With AccessRole at 1 and role at 3 the check
        /// passes; with AccessRole at 3 and role at 1 it fails. Reordering or renumbering the enum
        /// changes who passes.
        /// </summary>
        public bool HasAccessRole(TedAccessRoleEnum role)
        {
            return AccessRole <= role;
        }

        /// <summary>
        /// Each flag is true for the named role and for any role whose enum value is smaller, not
        /// only for an exact match.
        /// </summary>
        public bool IsAdmin { get { return HasAccessRole(TedAccessRoleEnum.Admin); } }
        public bool IsSupervizor { get { return HasAccessRole(TedAccessRoleEnum.Supervizor); } }
        public bool IsManager { get { return HasAccessRole(TedAccessRoleEnum.Manager); } }
        public bool IsOperator { get { return HasAccessRole(TedAccessRoleEnum.Operator); } }


        /// <summary>
        /// Returns an error message, or null when the value is accepted. When propertyValue is null
        /// the current property value is checked; otherwise the supplied candidate is checked,
        /// which lets a caller test a value before assigning it. Email, UserName and LastName fail
        /// when null, empty or whitespace only.
        /// </summary>
        public override string ValidateProperty(string propertyName, object propertyValue = null)
        {
            if (propertyName == GetPropertyName(() => Email))
            {
                if (string.IsNullOrWhiteSpace(propertyValue == null ? Email : propertyValue.ToString()))
                {
                    return ValidationMessages.RequiredEmail;
                }
            }
            else if (propertyName == GetPropertyName(() => UserName))
            {
                if (string.IsNullOrWhiteSpace(propertyValue == null ? UserName : propertyValue.ToString()))
                {
                    return ValidationMessages.RequiredUserName;
                }
            }
            else if (propertyName == GetPropertyName(() => LastName))
            {
                if (string.IsNullOrWhiteSpace(propertyValue == null ? LastName : propertyValue.ToString()))
                {
                    return ValidationMessages.RequiredLastName;
                }
            }
            else if (propertyName == GetPropertyName(() => OrganizationId))
            {
                // The candidate is unboxed straight to int, so it has to be a boxed int. A
                // candidate of 0 or a negative number returns RequiredOrganization.
                if ((propertyValue == null ? OrganizationId : (int)propertyValue) < 1)
                {
                    return ValidationMessages.RequiredOrganization;
                }
            }
            else
            {
                // Properties not listed above, including FirstName, fall through to the base class
                // rules.
                return base.ValidateProperty(propertyName, propertyValue);
            }

            // Reached only when a listed property passed its check.
            return null;
        }

        #endregion

    }
}

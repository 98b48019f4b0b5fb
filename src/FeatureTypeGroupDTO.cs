/*
 * Two bindable models describe a group of feature types with a name, a MinCode–MaxCode range and a
 * category. Both apply the same three rules in ValidateProperty and again in GetCanUpdate: the
 * name must not be blank, MaxCode must exceed MinCode, and the category id must be nonzero. They
 * differ in how they know their members. FeatureTypeGroupDTO holds the feature types and counts
 * the ones not marked deleted, while FeatureTypeGroupPlainDTO only stores a count supplied from
 * outside. Both refuse deletion while that count is above zero.
 */
namespace Welnevel.Ted.Common.Models
{
    using System.Collections.ObjectModel;
    using System.Linq;

    using DevExpress.Mvvm;

    using Enums;

    using Welnevel.Ted.Common.Models.Base;


    /// <summary>
    /// Full form of the group, carrying its own feature type list; FeatureTypeCount and
    /// GetCanDelete both read from that list.
    /// </summary>
    public class FeatureTypeGroupDTO : LightDeletableModel
    {
        #region Ctor

        public FeatureTypeGroupDTO()
        {
            // Starting with an empty collection rather than null lets callers add feature types
            // straight away; FeatureTypeCount still guards against null because the FeatureTypes
            // setter accepts null.
            _featureTypes = new ObservableCollection<FeatureTypeDTO>();
        }

        #endregion

        #region Private prop

        private string _name;
        private int _minCode;
        private int _maxCode;
        private int _featureTypeCategoryId;
        private string _featureTypeCategoryName;
        private ObservableCollection<FeatureTypeDTO> _featureTypes;
        private bool _isReplicated;

        #endregion

        #region Public prop

        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                RaisePropertyChanged(() => Name);
            }
        }

        public int MinCode
        {
            get { return _minCode; }
            set
            {
                _minCode = value;
                RaisePropertyChanged(() => MinCode);
            }
        }

        public int MaxCode
        {
            get { return _maxCode; }
            set
            {
                _maxCode = value;
                RaisePropertyChanged(() => MaxCode);
            }
        }

        public bool IsReplicated
        {
            get { return _isReplicated; }
            set
            {
                _isReplicated = value;
                RaisePropertyChanged(() => IsReplicated);
            }
        }

        public int FeatureTypeCategoryId
        {
            get { return _featureTypeCategoryId; }
            set
            {
                _featureTypeCategoryId = value; 
                RaisePropertyChanged(() => FeatureTypeCategoryId);
            }
        }

        public string FeatureTypeCategoryName
        {
            get { return _featureTypeCategoryName; }
            set
            {
                _featureTypeCategoryName = value;
                RaisePropertyChanged(() => FeatureTypeCategoryName);
            }
        }

        public ObservableCollection<FeatureTypeDTO> FeatureTypes
        {
            get { return _featureTypes; }
            set
            {
                _featureTypes = value;
                RaisePropertyChanged(() => FeatureTypes);
            }
        }

        /// <summary>
        /// Computed from the current FeatureTypes list on every read, with no backing field.
        /// </summary>
        public int FeatureTypeCount
        {
            get
            {
                if (FeatureTypes == null)
                {
                    return 0;
                }

                // Items flagged deleted stay in the collection but are not counted; for example,
                // three items with one deleted give 2.
                return FeatureTypes.Count(x => x.IsDeleted == false);
            }
        }

        #endregion

        #region DXValidation

        /// <summary>
        /// Called per property with either a proposed value or null, where null means check the
        /// value already stored. This lets the same method serve edit-time checks and rechecks of
        /// current state. Returns the message for the property's failing rule, or null when it
        /// passes or the property has no rule.
        /// </summary>
        public override string ValidateProperty(string propertyName, object propertyValue = null)
        {
            if (propertyName == GetPropertyName(() => Name))
            {
                // A non-null value is checked through ToString, so whitespace-only text such as "
                // " fails just as empty text does.
                if (string.IsNullOrWhiteSpace(propertyValue == null ? Name : propertyValue.ToString()))
                {
                    return ValidationMessages.RequiredName;
                }
            }
            else if (propertyName == GetPropertyName(() => MaxCode))
            {
                // Convert.ToInt64 accepts boxed numbers and numeric strings, but a non-numeric
                // string throws FormatException instead of returning a message. Only MaxCode is
                // compared against the stored MinCode: with MinCode 100, a MaxCode of 100 fails
                // and 101 passes.
                long maxCode = propertyValue != null ? System.Convert.ToInt64(propertyValue) : MaxCode;
                if (maxCode <= MinCode)
                {
                    return ValidationMessages.MaxCodeGreaterThenMinCode;
                }
            }
            else if (propertyName == GetPropertyName(() => FeatureTypeCategoryId))
            {
                var featureTypeCategoryId =
                    propertyValue != null ? System.Convert.ToInt64(propertyValue) : FeatureTypeCategoryId;
                // Zero is the default of an unset int, so it is treated as no category chosen.
                if (featureTypeCategoryId == 0)
                {
                    return ValidationMessages.RequiredFeatureTypeCategory;
                }
            }

            return null;
        }

        #endregion

        #region Override

        /// <summary>
        /// Deletion needs the base permission and no live feature types left in the group; items
        /// flagged deleted do not block it.
        /// </summary>
        public override bool GetCanDelete()
        {
            return base.GetCanDelete() && FeatureTypeCount == 0;
        }

        /// <summary>
        /// Re-applies all three validation rules to the stored values at once, so an object with
        /// any failing field cannot be updated even if per-property validation never ran.
        /// </summary>
        public override bool GetCanUpdate()
        {
            return base.GetCanUpdate() &&
                   (!string.IsNullOrWhiteSpace(Name)) && MaxCode > MinCode &&
                   FeatureTypeCategoryId != 0;
        }

        #endregion
    }

    #region FeatureTypeGroupPlainDTO

    /// <summary>
    /// Lighter form of the group without the feature type list; FeatureTypesCount is a plain value
    /// supplied from outside and is not recomputed here.
    /// </summary>
    public class FeatureTypeGroupPlainDTO : LightDeletableModel
    {
        #region Private prop

        private string _name;
        private int _minCode;
        private int _maxCode;
        private int _featureTypeCategoryId;
        private string _featureTypeCategoryName;
        private bool _isReplicated;
        private int _featureTypesCount;

        #endregion

        #region DXValidation

        /// <summary>
        /// Same rules and the same fallback to stored values as in FeatureTypeGroupDTO; a rule
        /// change made in one class is not picked up by the other.
        /// </summary>
        public override string ValidateProperty(string propertyName, object propertyValue = null)
        {
            if (propertyName == GetPropertyName(() => Name))
            {
                if (string.IsNullOrWhiteSpace(propertyValue == null ? Name : propertyValue.ToString()))
                {
                    return ValidationMessages.RequiredName;
                }
            }
            else if (propertyName == GetPropertyName(() => MaxCode))
            {
                long maxCode = propertyValue != null ? System.Convert.ToInt64(propertyValue) : MaxCode;
                if (maxCode <= MinCode)
                {
                    return ValidationMessages.MaxCodeGreaterThenMinCode;
                }
            }
            else if (propertyName == GetPropertyName(() => FeatureTypeCategoryId))
            {
                var featureTypeCategoryId =
                    propertyValue != null ? System.Convert.ToInt64(propertyValue) : FeatureTypeCategoryId;
                if (featureTypeCategoryId == 0)
                {
                    return ValidationMessages.RequiredFeatureTypeCategory;
                }
            }

            return null;
        }

        #endregion

        #region Public prop

        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                RaisePropertyChanged(() => Name);
            }
        }

        public int MinCode
        {
            get { return _minCode; }
            set
            {
                _minCode = value;
                RaisePropertyChanged(() => MinCode);
            }
        }

        public int MaxCode
        {
            get { return _maxCode; }
            set
            {
                _maxCode = value;
                RaisePropertyChanged(() => MaxCode);
            }
        }

        public bool IsReplicated
        {
            get { return _isReplicated; }
            set
            {
                _isReplicated = value;
                RaisePropertyChanged(() => IsReplicated);
            }
        }

        public int FeatureTypeCategoryId
        {
            get { return _featureTypeCategoryId; }
            set
            {
                _featureTypeCategoryId = value;
                RaisePropertyChanged(() => FeatureTypeCategoryId);
            }
        }

        public string FeatureTypeCategoryName
        {
            get { return _featureTypeCategoryName; }
            set
            {
                _featureTypeCategoryName = value;
                RaisePropertyChanged(() => FeatureTypeCategoryName);
            }
        }

        /// <summary>
        /// GetCanDelete relies on this stored number alone, so the delete check is only as accurate
        /// as whatever sets it.
        /// </summary>
        public int FeatureTypesCount
        {
            get { return _featureTypesCount; }
            set
            {
                _featureTypesCount = value; 
                RaisePropertyChanged(() => FeatureTypesCount);
            }
        }

        #endregion

        #region Override

        public override bool GetCanDelete()
        {
            return base.GetCanDelete() && FeatureTypesCount == 0;
        }

        public override bool GetCanUpdate()
        {
            return base.GetCanUpdate() &&
                   (!string.IsNullOrWhiteSpace(Name)) && MaxCode > MinCode &&
                   FeatureTypeCategoryId != 0;
        }

        #endregion
    }

    #endregion
}

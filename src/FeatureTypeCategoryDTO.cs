/*
 * Models a category that owns an observable list of feature type groups. The number of groups not
 * marked deleted decides whether the category may be deleted. A name that is not blank is required
 * both by the validation of Name and by the update check.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Welnevel.Ted.Common.Models.Base;

namespace Welnevel.Ted.Common.Models
{
    public class FeatureTypeCategoryDTO : LightDeletableModel
    {
        private string _name;
        private ObservableCollection<FeatureTypeGroupDTO> _featureTypeGroups;
        private bool _isUsed;

        public FeatureTypeCategoryDTO()
        {
            // Starting with an empty collection means the group count reads 0 for a new category,
            // so it can be deleted until groups are added.
            _featureTypeGroups = new ObservableCollection<FeatureTypeGroupDTO>();
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; RaisePropertyChanged(() => Name); }
        }

        public ObservableCollection<FeatureTypeGroupDTO> FeatureTypeGroups
        {
            get { return _featureTypeGroups; }
            set { _featureTypeGroups = value; RaisePropertyChanged(() => FeatureTypeGroups); }
        }

        public int FeatureTypeGroupCount
        {
            get
            {
                // The setter accepts null, so this guard returns 0 instead of throwing.
                if (FeatureTypeGroups == null) return 0;
                // Only groups whose IsDeleted is false are counted. For example, three groups with
                // two marked deleted give 1, which still blocks deletion.
                return FeatureTypeGroups.Count(x => !x.IsDeleted);
            }
        }

        

        public override string ValidateProperty(string propertyName, object propertyValue = null)
        {
            if (propertyName == "Name")
            {
                // A null propertyValue means the current Name is checked. Otherwise the candidate
                // value is checked, so a value of "   " is rejected before it is assigned.
                if (string.IsNullOrWhiteSpace(propertyValue == null ? Name : propertyValue.ToString()))
                    return ValidationMessages.RequiredName;
            }
            return null;
        }

        public override bool GetCanDelete()
        {
            return base.GetCanDelete() && FeatureTypeGroupCount == 0;
        }

        public override bool GetCanUpdate()
        {
            return base.GetCanUpdate() && !string.IsNullOrWhiteSpace(Name);
        }
    }
}

/*
 * A flat form of a category that carries a stored group count instead of the group collection. It
 * applies the same name and deletion rules as the full category model.
 */
using Welnevel.Ted.Common.Models.Base;

namespace Welnevel.Ted.Common.Models
{
    public class FeatureTypeCategoryPlainDTO : LightDeletableModel
    {
        private string _name;
        private bool _isUsed;
        private int _featureTypeGroupsCount;

        public string Name
        {
            get { return _name; }
            set { _name = value; RaisePropertyChanged(() => Name); }
        }

        /// <summary>
        /// Whoever fills this object supplies the count, and nothing here recomputes it.
        /// </summary>
        public int FeatureTypeGroupsCount
        {
            get { return _featureTypeGroupsCount; }
            set { _featureTypeGroupsCount = value; RaisePropertyChanged(() => FeatureTypeGroupsCount); }
        }

        public override string ValidateProperty(string propertyName, object propertyValue = null)
        {
            if (propertyName == "Name")
            {
                if (string.IsNullOrWhiteSpace(propertyValue == null ? Name : propertyValue.ToString()))
                    return ValidationMessages.RequiredName;
            }
            return null;
        }

        public override bool GetCanDelete()
        {
            // Deletion is allowed only when the base check passes and the supplied count is
            // exactly 0.
            return base.GetCanDelete() && FeatureTypeGroupsCount == 0;
        }

        public override bool GetCanUpdate()
        {
            // A blank or whitespace name blocks the update even if the base allows it.
            return base.GetCanUpdate() && !string.IsNullOrWhiteSpace(Name);
        }
    }
}

/*
 * A table-of-contents group node that holds child items, which may be further groups or other
 * ProjectTocItemDTO kinds. It can be tied to a feature-type category or group through nullable
 * ids.
 */
using System.Collections.ObjectModel;

namespace Welnevel.Ted.Common.Models
{
    public class ProjectTocGroupDTO : ProjectTocItemDTO
    {
        private bool? _isVisible;
        private ObservableCollection<ProjectTocItemDTO> _items;
        private int? _featureTypeCategoryId;
        private int? _featureTypeGroupId;

        /// <summary>
        /// Hides the base bool IsVisible with a nullable one, which allows a third, unset state.
        /// Code holding the group as a ProjectTocItemDTO uses the base field instead, so the two
        /// values can differ.
        /// </summary>
        public new bool? IsVisible
        {
            get { return _isVisible; }
            set
            {
                _isVisible = value;
                RaisePropertyChanged(() => IsVisible);
            }
        }

        /// <summary>
        /// Both ids are nullable, so a group may be tied to a category, a group, both or neither.
        /// </summary>
        public int? FeatureTypeCategoryId
        {
            get { return _featureTypeCategoryId; }
            set
            {
                _featureTypeCategoryId = value;
                RaisePropertyChanged(() => FeatureTypeCategoryId);
            }
        }

        public int? FeatureTypeGroupId
        {
            get { return _featureTypeGroupId; }
            set
            {
                _featureTypeGroupId = value;
                RaisePropertyChanged(() => FeatureTypeGroupId);
            }
        }

        public ObservableCollection<ProjectTocItemDTO> Items
        {
            // Never null on read: a null field is replaced by a new empty collection, without a
            // notification.
            get { return _items ?? (_items = new ObservableCollection<ProjectTocItemDTO>()); }
            set
            {
                _items = value;
                RaisePropertyChanged(() => Items);
            }
        }
    }
}

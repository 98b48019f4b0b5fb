/*
 * Abstract base for map layers, holding a name, description, filter, display scale range, order,
 * changeset type and a set of role flags. Subclasses fix LayerType in their constructors to say
 * whether the layer is tied to a feature class or a map service. The IsBasemap, IsAerial and
 * IsEditArea setters keep those roles exclusive by clearing the other flags through their setters.
 * Each cleared flag therefore raises its own change notice before the flag that was set does.
 * Validation only checks that the name is not blank.
 */
namespace Welnevel.Ted.Common.Models
{

    using Enums;

    using Welnevel.Ted.Common.Models.Base;

    public abstract class LayerDTO : LightDeletableModel
    {

        #region Private prop

        private string _name;
        private string _filterExpression;
        private bool _isManager;
        private bool _isEditable;
        private bool _isBasemap;
        private bool _isAerial;
        private bool _isEditArea;
        private int _changesetTypeId;
        private string _changesetTypeName;
        private bool _isUsed;
        private int _order;
        private int _minScale;
        private int _maxScale;
        private string _description;
        private bool _isVisible;

        #endregion

        public int ChangesetTypeId
        {
            get
            {
                return _changesetTypeId;
            }
            set
            {
                _changesetTypeId = value;
                RaisePropertyChanged(() => ChangesetTypeId);
            }
        }
        public string ChangesetTypeName
        {
            get
            {
                return _changesetTypeName;
            }
            set
            {
                _changesetTypeName = value;
                RaisePropertyChanged(() => ChangesetTypeName);
            }
        }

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

        public string Description
        {
            get { return _description; }
            set
            {
                _description = value;
                RaisePropertyChanged(() => Description);
            }
        }

        public string FilterExpression
        {
            get { return _filterExpression; }
            set
            {
                _filterExpression = value;
                RaisePropertyChanged(() => FilterExpression);
            }
        }

        public bool IsVisible
        {
            get { return _isVisible; }
            set
            {
                _isVisible = value;
                RaisePropertyChanged(() => IsVisible);
            }
        }

        public bool IsManager
        {
            get { return _isManager; }
            set { 
                _isManager = value;
                RaisePropertyChanged(()=>IsManager);
            }
        }
        
        public bool IsEditable
        {
            get { return _isEditable; }
            set { 
                _isEditable = value;
                RaisePropertyChanged(()=>IsEditable);
            }
        }
        
        /// <summary>
        /// Setting true clears the aerial, edit-area and editable flags, while setting false leaves
        /// them as they are. The cleared setters receive false, so they do no clearing of their own
        /// and the chain stops after one step.
        /// </summary>
        public bool IsBasemap
        {
            get { return _isBasemap; }
            set
            {
                _isBasemap = value;
                if (value)
                {
                    IsAerial = IsEditArea = IsEditable = false;
                }
                RaisePropertyChanged(() => IsBasemap);
            }
        }

        /// <summary>
        /// Mirrors IsBasemap: setting true clears the basemap, edit-area and editable flags.
        /// </summary>
        public bool IsAerial
        {
            get { return _isAerial; }
            set
            {
                _isAerial = value;
                if (value)
                {
                    IsBasemap = IsEditArea = IsEditable = false;
                }
                RaisePropertyChanged(() => IsAerial);
            }
        }

        /// <summary>
        /// Unlike the other two roles, an edit-area layer keeps IsEditable, and only IsAerial and
        /// IsBasemap are cleared. For example, an editable layer switched to edit area stays
        /// editable, while switching it to aerial clears IsEditable.
        /// </summary>
        public bool IsEditArea
        {
            get { return _isEditArea; }
            set
            {
                _isEditArea = value;
                if (value)
                {
                    IsAerial = IsBasemap = false;
                }
                RaisePropertyChanged(() => IsEditArea);
            }
        }

        public int MinScale
        {
            get { return _minScale; }
            set
            {
                _minScale = value;
                RaisePropertyChanged(() => MinScale);
            }
        }

        public int MaxScale
        {
            get { return _maxScale; }
            set
            {
                _maxScale = value;
                RaisePropertyChanged(() => MaxScale);
            }
        }

        public int Order 
        {
            get { return _order; }
            set
            {
                _order = value;
                RaisePropertyChanged(() => Order);
            }
        }

        /// <summary>
        /// Read-only type tells us what the layer relates to 
        /// </summary>
        public TedLayerTypeEnum LayerType { get; protected set; }

        #endregion

        #region DXValidation

        /// <summary>
        /// Checks only the property named by the literal "Name". A null propertyValue falls back to
        /// the stored _name, and a blank or whitespace name yields the required-name message. Every
        /// other property passes.
        /// </summary>
        public override string ValidateProperty(string propertyName, object propertyValue = null)
        {
            if (propertyName == "Name")
            {
                if (string.IsNullOrWhiteSpace((string)propertyValue ?? _name))
                {
                    return ValidationMessages.RequiredName;
                }
            }

            return null;
        }

        #endregion
    }
}

/*
 * Describes one feature type. It holds its numeric code and name, denormalised details of its
 * group, feature class and category, CAD drawing attributes, and a nested data object with the
 * symbol image. Each setter stores the value and raises a notification for it. ValidateProperty
 * checks one property at a time against either a candidate value or the current one. The group's
 * minimum and maximum codes must already be filled for the code range check to pass.
 */
using DevExpress.Mvvm;
using System;
using System.Windows.Media;
using Welnevel.Ted.Common.Models.Base;
using Welnevel.Ted.Model.Enums;

namespace Welnevel.Ted.Common.Models
{
    public class FeatureTypeDTO : LightDeletableModel
    {
        private int _code;
        private string _name;
        
        private int _featureTypeGroupId;
        private string _featureTypeGroupName;
        /// <summary>
        /// These bounds, together with the maximum below, form the inclusive range that
        /// ValidateProperty requires Code to fall in.
        /// </summary>
        private int _featureTypeGroupMinCode;
        private int _featureTypeGroupMaxCode;
        
        /// <summary>
        /// Nullable, so a feature type may have no feature class.
        /// </summary>
        private int? _featureClassId;
        private string _featureClassName;
        private bool _featureClassIsDeleted;
        private GeometryTypeEnum _featureClassGeometryType;

        private string _designedFeatureClassName;

        private int _featureTypeCategoryId;
        private string _featureTypeCategoryName;

        /// <summary>
        /// Holds the symbol image bytes and their content type, kept apart from the scalar fields
        /// here.
        /// </summary>
        private FeatureTypeDataDTO _data;

        private bool _hasSymbolImage;

        /// <summary>
        /// CAD drawing attributes. Only the level gets a non-zero default, in the constructor.
        /// </summary>
        private int _cadLevel;
        private int _cadColor;
        private double _cadWidth;
        private int _cadStyle;
        private string _cadCell;
        private int _cadFont;

        private bool _isPolygonizeInput;
        /// <summary>
        /// Nullable, so there are three states: unknown, true and false.
        /// </summary>
        private bool? _hasStyle;

        public FeatureTypeDTO()
        {
            // A new instance always starts with an empty data object rather than null, so code
            // that reads Data.SymbolImage does not first have to create it.
            Data = new FeatureTypeDataDTO();
            // CadLevel starts at 1, while the other CAD values keep their defaults of 0 or null.
            CadLevel = 1;
        }

        public int Code
        {
            get { return _code; }
            set { _code = value; RaisePropertyChanged(() => Code); }
        }

        public int? FeatureClassId
        {
            get { return _featureClassId; }
            set { _featureClassId = value; RaisePropertyChanged(() => FeatureClassId); }
        }

        public string FeatureClassName
        {
            get { return _featureClassName; }
            set { _featureClassName = value; RaisePropertyChanged(() => FeatureClassName); }
        }

        public bool FeatureClassIsDeleted
        {
            get { return _featureClassIsDeleted; }
            set { _featureClassIsDeleted = value; RaisePropertyChanged(() => FeatureClassIsDeleted); }
        }

        public GeometryTypeEnum FeatureClassGeometryType
        {
            get { return _featureClassGeometryType; }
            set { _featureClassGeometryType = value; RaisePropertyChanged(() => FeatureClassGeometryType); }
        }

        public int FeatureTypeGroupId
        {
            get { return _featureTypeGroupId; }
            set { _featureTypeGroupId = value; RaisePropertyChanged(() => FeatureTypeGroupId); }
        }

        public string FeatureTypeGroupName
        {
            get { return _featureTypeGroupName; }
            set { _featureTypeGroupName = value; RaisePropertyChanged(() => FeatureTypeGroupName); }
        }

        public int FeatureTypeGroupMinCode
        {
            get { return _featureTypeGroupMinCode;}
            set { _featureTypeGroupMinCode = value; RaisePropertyChanged(() => FeatureTypeGroupMinCode); }
        }

        public int FeatureTypeGroupMaxCode
        {
            get { return _featureTypeGroupMaxCode; }
            set { _featureTypeGroupMaxCode = value; RaisePropertyChanged(() => FeatureTypeGroupMaxCode); }
        }

        public int FeatureTypeCategoryId
        {
            get { return _featureTypeCategoryId; }
            set { _featureTypeCategoryId = value; RaisePropertyChanged(() => FeatureTypeCategoryId); }
        }

        public string FeatureTypeCategoryName
        {
            get { return _featureTypeCategoryName; }
            set { _featureTypeCategoryName = value; RaisePropertyChanged(() => FeatureTypeCategoryName); }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; RaisePropertyChanged(() => Name); }
        }

        public string DesignedFeatureClassName
        {
            get { return _designedFeatureClassName; }
            set { _designedFeatureClassName = value; RaisePropertyChanged(() => DesignedFeatureClassName); }
        }

        public bool HasSymbolImage
        {
            get { return _hasSymbolImage; }
            set { _hasSymbolImage = value; RaisePropertyChanged(() => HasSymbolImage); }
        }

        public int CadLevel
        {
            get { return _cadLevel; }
            set { _cadLevel = value; RaisePropertyChanged(() => CadLevel); }
        }

        public int CadColor
        {
            get { return _cadColor; }
            set { _cadColor = value; RaisePropertyChanged(() => CadColor); }
        }

        public double CadWidth
        {
            get { return _cadWidth; }
            set { _cadWidth = value; RaisePropertyChanged(() => CadWidth); }
        }

        public int CadStyle
        {
            get { return _cadStyle; }
            set { _cadStyle = value; RaisePropertyChanged(() => CadStyle); }
        }

        public string CadCell
        {
            get { return _cadCell; }
            set { _cadCell = value; RaisePropertyChanged(() => CadCell); }
        }

        public int CadFont
        {
            get { return _cadFont; }
            set { _cadFont = value; RaisePropertyChanged(() => CadFont); }
        }

        public bool IsPolygonizeInput
        {
            get { return _isPolygonizeInput; }
            set { _isPolygonizeInput = value; RaisePropertyChanged(() => IsPolygonizeInput); }
        }

        public bool? HasStyle
        {
            get { return _hasStyle; }
            set { _hasStyle = value; RaisePropertyChanged(() => HasStyle); }
        }

        public FeatureTypeDataDTO Data
        {
            get { return _data; }
            set { _data = value; RaisePropertyChanged(() => Data); }
        }

        public override string ValidateProperty(string propertyName, object propertyValue = null)
        {
            // Taking the names from lambdas keeps these comparisons correct if the properties are
            // renamed. Any other property name falls through and returns null.
            if (propertyName == BindableBase.GetPropertyName(() => Name))
            {
                if (string.IsNullOrWhiteSpace(propertyValue == null ? Name : propertyValue.ToString()))
                    return ValidationMessages.RequiredName;
            }
            else if (propertyName == BindableBase.GetPropertyName(() => Code))
            {
                // A null propertyValue checks the current Code. Otherwise the candidate is
                // converted, and a string that is not numeric makes Convert.ToInt32 throw a
                // FormatException instead of returning a message.
                var code = propertyValue == null ? Code : Convert.ToInt32(propertyValue);

                // Zero and negative codes are rejected first, with the plain message and no range.
                if (code <= 0)
                    return ValidationMessages.FeatureTypeCodeError;

                // The range is inclusive. For example, with min 100 and max 199, a code of 250
                // yields the error text followed by ": 100..199". If both bounds are still 0,
                // every positive code fails here.
                if (code < FeatureTypeGroupMinCode || code > FeatureTypeGroupMaxCode)
                    return ValidationMessages.FeatureTypeCodeError + string.Format(": {0}..{1}", FeatureTypeGroupMinCode, FeatureTypeGroupMaxCode);
            }
            else if (propertyName == BindableBase.GetPropertyName(() => FeatureTypeGroupId))
            {
                // Converted to a 64-bit value. The only value rejected is 0, which is also the
                // default of FeatureTypeGroupId before a group is assigned.
                var featureTypeGroupId = propertyValue == null ? FeatureTypeGroupId : Convert.ToInt64(propertyValue);
                if (featureTypeGroupId == 0)
                    return ValidationMessages.FeatureTypeGroupRelationError;
            }
            // A null result means the property is valid.
            return null;
        }

        /// <summary>
        /// A plain auto-property: assigning it raises no change notification, unlike the other
        /// properties, and nothing in this class sets it.
        /// </summary>
        public ImageSource SymbolImageSource { get; set; }
    }
    
}

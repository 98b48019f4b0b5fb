/*
 * Holds the settings of one map layer entry: its layer id, opacity, feature type id and code,
 * filter expression and polygonize flag. Every setter stores the given value unchecked and raises
 * PropertyChanged for that property, even when the value is unchanged.
 */
using Welnevel.Ted.Common.Models.Base;

namespace Welnevel.Ted.Common.Models
{
    public class ProjectTocLayerDTO : ProjectTocItemDTO
    {
        private int? _featureTypeId;
        private int _featureTypeCode;
        private double _opacity;
        private bool _isVisible;
        private int _layerId;
        private string _filterExpression;
        private bool _isPolygonizeInput;


        public int LayerId
        {
            get
            {
                return _layerId;
            }
            set
            {
                _layerId = value;
                RaisePropertyChanged(() => LayerId);
            }
        }

        /// <summary>
        /// Stored as given, with no clamping to any range.
        /// </summary>
        public double Opacity
        {
            get
            {
                return _opacity;
            }
            set
            {
                _opacity = value;
                RaisePropertyChanged(() => Opacity);
            }
        }

        /// <summary>
        /// Nullable, unlike FeatureTypeCode, so a layer can carry a code without an id; the code
        /// defaults to 0.
        /// </summary>
        public int? FeatureTypeId
        {
            get { return _featureTypeId; }
            set
            {
                _featureTypeId = value;
                RaisePropertyChanged(() => FeatureTypeId);
            }
        }

        public int FeatureTypeCode
        {
            get { return _featureTypeCode; }
            set
            {
                _featureTypeCode = value;
                RaisePropertyChanged(() => FeatureTypeCode);
            }
        }

        /// <summary>
        /// Kept as plain text; nothing in this class parses or checks it.
        /// </summary>
        public string FilterExpression
        {
            get { return _filterExpression; }
            set
            {
                _filterExpression = value;
                RaisePropertyChanged(() => FilterExpression);
            }
        }

        public bool IsPolygonizeInput
        {
            get { return _isPolygonizeInput; }
            set
            {
                _isPolygonizeInput = value;
                RaisePropertyChanged(() => IsPolygonizeInput);
            }
        }
    }
}

/*
 * Abstract base for the layers a project lists. It carries a numeric Id and a string Uid, a
 * description, basemap and editable flags, and a geometry type. ProjectDTO.Layers holds layers
 * through this type, and the map-service and Mpk subclasses add their source details. Each setter
 * stores the value and raises a change notification.
 */
using DevExpress.Mvvm;
using Welnevel.Ted.Model.Enums;

namespace Welnevel.Ted.Common.Models
{
    public abstract class ProjectLayerDTO : BindableBase
    {
        private int _id;
        /// <summary>
        /// A string identifier held alongside the numeric Id; nothing here keeps the two in step.
        /// </summary>
        private string _uid;
        private string _description;
        private bool _isBasemap;
        /// <summary>
        /// IsBasemap and IsEditable are independent flags; the class does not stop a layer from
        /// being both.
        /// </summary>
        private bool _isEditable;
        /// <summary>
        /// Until it is set, this holds the enum's zero value.
        /// </summary>
        private GeometryTypeEnum _geometryType;

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChanged(() => Id);
            }
        }

        public string Uid
        {
            get { return _uid; }
            set
            {
                _uid = value;
                RaisePropertyChanged(() => Uid);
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

        public bool IsBasemap
        {
            get { return _isBasemap; }
            set
            {
                _isBasemap = value;
                RaisePropertyChanged(() => IsBasemap);
            }
        }

        public bool IsEditable
        {
            get { return _isEditable; }
            set
            {
                _isEditable = value;
                RaisePropertyChanged(() => IsEditable);
            }
        }

        public GeometryTypeEnum GeometryType
        {
            get { return _geometryType; }
            set
            {
                _geometryType = value;
                RaisePropertyChanged(() => GeometryType);
            }
        }

    }
}

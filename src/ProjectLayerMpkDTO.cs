/*
 * A project layer backed by a file. It names the file and a feature class, and can hold a dynamic
 * feature-service object.
 */
using Newtonsoft.Json;
using Welnevel.Ted.Model.Enums;

namespace Welnevel.Ted.Common.Models
{
    public class ProjectLayerMpkDTO : ProjectLayerDTO
    {
        private string _fileName;
        private string _featureClassName;
        private GeometryTypeEnum _featureClassGeometryType;

        public string FileName
        {
            get { return _fileName; }
            set
            {
                _fileName = value;
                RaisePropertyChanged(() => FileName);
            }
        }

        public string FeatureClassName
        {
            get { return _featureClassName; }
            set
            {
                _featureClassName = value;
                RaisePropertyChanged(() => FeatureClassName);
            }
        }

        /// <summary>
        /// JsonIgnore keeps this dynamic object out of Json.NET serialization. As an auto-property,
        /// it also raises no change notification.
        /// </summary>
        [JsonIgnore]
        public dynamic FeatureService { get; set; }
    }
}

/*
 * A project layer served by a map service. It holds a URL, the visible layer ids kept as one
 * string, a service type, and a username and password.
 */
using Welnevel.Ted.Model.Enums;

namespace Welnevel.Ted.Common.Models
{
    public class ProjectLayerMapServiceDTO : ProjectLayerDTO
    {
        /// <summary>
        /// All the ids sit in a single string; no separator or format is defined or checked here.
        /// </summary>
        private string _visibleLayersIds;
        private MapServiceTypeEnum _mapServiceType;
        private string _username;
        private string _password;

        /// <summary>
        /// An auto-property, so unlike the other properties, setting Url raises no change
        /// notification.
        /// </summary>
        public string Url { get; set; }

        public string VisibleLayersIds
        {
            get { return _visibleLayersIds; }
            set
            {
                _visibleLayersIds = value;
                RaisePropertyChanged(() => VisibleLayersIds);
            }
        }

        public MapServiceTypeEnum MapServiceType
        {
            get { return _mapServiceType; }
            set
            {
                _mapServiceType = value;
                RaisePropertyChanged(() => MapServiceType);
            }
        }

        public string Username
        {
            get { return _username; }
            set
            {
                _username = value;
                RaisePropertyChanged(() => Username);
            }
        }

        public string Password
        {
            get { return _password; }
            set
            {
                _password = value;
                RaisePropertyChanged(() => Password);
            }
        }
    }
}

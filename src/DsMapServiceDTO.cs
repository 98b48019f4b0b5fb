/*
 * Holds one map service's settings (name, type, server, relative URL, folder, chosen visible layer
 * ids) together with its layer description and comparison and error flags. Three members keep the
 * visible layers in step: VisibleLayersIds is the comma-separated id text, VisibleLayers holds the
 * matching ServiceLayerDTO objects, and VisibleLayersNames holds their names in the same id order.
 * Assigning AgsMapServiceDesc turns the id text into layer objects, and assigning VisibleLayers
 * turns the layer objects back into id text. Every plain setter stores its value and then calls
 * RaisePropertyChanged for that property.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Welnevel.Ags.Model.DTOs;
using Welnevel.Ted.Common.Models.Base;
using Welnevel.Ted.Model.Enums;

namespace Welnevel.Ted.Common.Models
{
    public class DsMapServiceDTO: LightDeletableModel
    {
        private MapServiceTypeEnum _mapServiceType;
        private string _relativeUrl;
        /// <summary>
        /// Comma-separated layer ids, e.g. "1,3"; it is the only layer field written to JSON.
        /// </summary>
        private string _visibleLayersIds;
        private string _description;
        private string _name;
        private int _mapServerId;
        private DscMapServerDTO _mapServer;
        private bool _isAdded;
        private bool _isRemoved;
        private bool _isSameOrUpdated;
        private bool _hasError;
        private string _errorMessage;
        private string _url;
        /// <summary>
        /// Typed as object, but both setters that fill it put ServiceLayerDTO instances in it and
        /// cast them back on read.
        /// </summary>
        private IList<object> _visibleLayers;
        private ServiceDescDTO _agsMapServiceDesc;
        private string _visibleLayersNames;
        private string _folder;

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

        public MapServiceTypeEnum MapServiceType
        {
            get { return _mapServiceType; }
            set
            {
                _mapServiceType = value;
                RaisePropertyChanged(() => MapServiceType);
            }
        }

        public int MapServerId
        {
            get { return _mapServerId; }
            set
            {
                _mapServerId = value;
                RaisePropertyChanged(() => MapServerId);
            }
        }

        public virtual DscMapServerDTO MapServer
        {
            get { return _mapServer; }
            set
            {
                _mapServer = value;
                RaisePropertyChanged(() => MapServer);
            }
        }

        public string RelativeUrl
        {
            get { return _relativeUrl; }
            set
            {
                _relativeUrl = value;
                RaisePropertyChanged(() => RelativeUrl);
            }
        }

        public string Folder
        {
            get { return _folder; }
            set
            {
                _folder = value;
                RaisePropertyChanged(() => Folder);
            }
        }

        public string VisibleLayersIds
        {
            get { return _visibleLayersIds; }
            set
            {
                _visibleLayersIds = value;
                RaisePropertyChanged(() => VisibleLayersIds);
            }
        }

        /// <summary>
        /// Not serialized. If the id text is blank it is first filled from the layers marked
        /// DefaultVisibility, so saved ids win over the service defaults.
        /// </summary>
        [JsonIgnore, ValidationIgnore]
        public ServiceDescDTO AgsMapServiceDesc
        {
            get { return _agsMapServiceDesc; }
            set
            {
                _agsMapServiceDesc = value;
                if (_agsMapServiceDesc != null)
                {
                    // Computed on every non-null assignment, though it is used only when no ids
                    // are stored yet.
                    var agsVisibleLayerIds = _agsMapServiceDesc.Layers.Where(x => x.DefaultVisibility).Select(x => x.Id).ToList();
                    if (string.IsNullOrWhiteSpace(_visibleLayersIds))
                    {
                        // Writes the field directly, so no VisibleLayersIds notification is raised
                        // for these default ids.
                        _visibleLayersIds = string.Join(",", agsVisibleLayerIds);
                    }

                    // Still blank when the service marks no layer as visible by default;
                    // VisibleLayers and the names then keep their earlier values.
                    if (!string.IsNullOrWhiteSpace(_visibleLayersIds))
                    {
                        // long.Parse throws on any entry that is not a whole number; empty
                        // entries, as in "1,,3", are dropped first.
                        var ids = System.Array.ConvertAll(_visibleLayersIds.Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries), long.Parse).ToList();
                        // Ids with no matching layer are ignored. Example: ids "3,1" against
                        // layers 1, 2 and 3 give layers 1 and 3, in that order.
                        _visibleLayers = _agsMapServiceDesc.Layers.Where(x => ids.Contains(x.Id)).OrderBy(x => x.Id).Cast<object>().ToList();
                        // Names of the same layers, in the same order, as the VisibleLayers setter
                        // writes them.
                        _visibleLayersNames = string.Join(",", _visibleLayers.Cast<ServiceLayerDTO>().Select(x => x.Name).ToArray());
                    }
                }
                // Raised even when the description is null, in which case VisibleLayers keeps its
                // previous list.
                RaisePropertyChanged(() => VisibleLayers);
                RaisePropertyChanged(() => AgsMapServiceDesc);

            }
        }

        /// <summary>
        /// Every item must be a ServiceLayerDTO, or the Cast in the setter throws
        /// InvalidCastException.
        /// </summary>
        [JsonIgnore, ValidationIgnore]
        public IList<object> VisibleLayers
        {
            get { return _visibleLayers; }
            set
            {
                _visibleLayers = value;
                if (_visibleLayers != null && _visibleLayers.Count > 0)
                {
                    // Sorted by Id before joining, so layers 3 and 1 become "1,3", the same text
                    // the AgsMapServiceDesc setter reads back.
                    var newVisibleLayerIds = string.Join(",", _visibleLayers.Cast<ServiceLayerDTO>().Select(x => x.Id).OrderBy(x => x).ToArray());
                    // Going through the property only when the text differs means VisibleLayersIds
                    // is notified only on a real change.
                    if (_visibleLayersIds != newVisibleLayerIds) VisibleLayersIds = newVisibleLayerIds;
                    // Ordered by Id like the id text, so the names line up with the ids position
                    // by position.
                    _visibleLayersNames = string.Join(",", _visibleLayers.Cast<ServiceLayerDTO>().OrderBy(x => x.Id).Select(x => x.Name).ToArray());
                }
                else
                {
                    // A null or empty list clears ids and names together, but only when ids are
                    // set; no VisibleLayers notification is raised by this setter.
                    if (_visibleLayersIds != null)
                    {
                        VisibleLayersIds = null;
                        _visibleLayersNames = null;
                    }
                }
            }
        }

        [JsonIgnore, ValidationIgnore]
        public string VisibleLayersNames
        {
            // Falls back to the raw id text while no names have been built, e.g. after JSON load,
            // which restores the ids but not the names.
            get { return _visibleLayersNames ?? _visibleLayersIds; }
            set { _visibleLayersNames = value; }
        }

        /// <summary>
        /// Written to JSON, unlike the flags below.
        /// </summary>
        [ValidationIgnore]
        public string Url
        {
            get { return _url; }
            set
            {
                _url = value;
                RaisePropertyChanged(() => Url);
            }
        }

        /// <summary>
        /// The status flags and ErrorMessage below are kept out of JSON, so they never travel with
        /// the saved settings.
        /// </summary>
        [JsonIgnore, ValidationIgnore]
        public bool IsAdded
        {
            get { return _isAdded; }
            set
            {
                _isAdded = value;
                RaisePropertyChanged(() => IsAdded);
            }
        }

        [JsonIgnore, ValidationIgnore]
        public bool IsRemoved
        {
            get { return _isRemoved; }
            set
            {
                _isRemoved = value;
                RaisePropertyChanged(() => IsRemoved);
            }
        }

        [JsonIgnore, ValidationIgnore]
        public bool IsSameOrUpdated
        {
            get { return _isSameOrUpdated; }
            set
            {
                _isSameOrUpdated = value;
                RaisePropertyChanged(() => IsSameOrUpdated);
            }
        }

        [JsonIgnore, ValidationIgnore]
        public bool HasError
        {
            get { return _hasError; }
            set
            {
                _hasError = value;
                RaisePropertyChanged(() => HasError);
            }
        }

        [JsonIgnore, ValidationIgnore]
        public string ErrorMessage
        {
            get { return _errorMessage; }
            set
            {
                _errorMessage = value;
                RaisePropertyChanged(() => ErrorMessage);
            }
        }
    }
}

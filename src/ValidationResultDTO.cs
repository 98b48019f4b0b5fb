/*
 * Holds one finding of a validation run. It records the run, validation, changeset, feature type
 * code and feature id it refers to, a description, and whether it is a warning or resolved.
 * Details holds the coordinate points of the finding. IsLocal and LocalError are auto-properties
 * excluded from JSON, so they raise no notifications and do not affect dirty tracking.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using Newtonsoft.Json;
using Welnevel.Ted.Common.Models.Base;

namespace Welnevel.Ted.Common.Models
{
    public class ValidationResultDTO : ModelBase
    {
        private int _validationRunId;
        private int _validationId;
        private string _description;
        private int _changesetId;
        private int _featureTypeCode;
        private Guid _featureGuid;
        private bool _isResolved;
        private ObservableCollection<ValidationResultDetailDTO> _details;
        private bool _isWarning;
        private bool _isLocal;


        public int ChangesetId
        {
            get { return _changesetId; }
            set
            {
                _changesetId = value;
                RaisePropertyChanged(() => ChangesetId);
            }
        }

        public int ValidationId
        {
            get { return _validationId; }
            set
            {
                _validationId = value;
                RaisePropertyChanged(() => ValidationId);
            }
        }

        public int ValidationRunId
        {
            get { return _validationRunId; }
            set
            {
                _validationRunId = value;
                RaisePropertyChanged(() => ValidationRunId);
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

        public Guid FeatureGuid
        {
            get
            {
                return _featureGuid;
            }
            set
            {
                _featureGuid = value;
                RaisePropertyChanged(() => FeatureGuid);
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

        /// <summary>
        /// Decides whether ValidationRunDTO counts this finding in ErrorCount or in WarnCount.
        /// </summary>
        public bool IsWarning
        {
            get { return _isWarning; }
            set
            {
                _isWarning = value;
                RaisePropertyChanged(() => IsWarning);
            }
        }

        public bool IsResolved
        {
            get { return _isResolved; }
            set
            {
                _isResolved = value;
                RaisePropertyChanged(() => IsResolved);
            }
        }

        [JsonIgnore]
        public bool IsLocal { get; set; }

        /// <summary>
        /// Typed as object, so any error value can be kept here; nothing in this class reads it.
        /// </summary>
        [JsonIgnore]
        public object LocalError { get; set; }

        /// <summary>
        /// The setter raises only Details, not changes inside the list;
        /// ValidationRunDTO.CanBeVisibleInMap reads the list's contents.
        /// </summary>
        public ObservableCollection<ValidationResultDetailDTO> Details
        {
            get
            {
                return _details;
            }
            set
            {
                _details = value;
                RaisePropertyChanged(() => Details);
            }
        }

        public ValidationResultDTO()
        {
            // Starting with an empty list means a new result has no points and never makes a run
            // map-visible until points are added.
            Details = new ObservableCollection<ValidationResultDetailDTO>();
        }
    }
}

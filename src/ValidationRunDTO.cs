/*
 * Records one run of a single validation and its findings. It derives total, error and warning
 * counts from Results. It shows on the map only when its flag is set and at least one finding has
 * coordinate points. Replacing Results re-raises the three counts. Adding to or removing from the
 * existing list does not re-raise them here.
 */
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using System.Linq;

namespace Welnevel.Ted.Common.Models
{
    public class ValidationRunDTO : ValidationRunBase
    {

        private int _validationId;
        private string _validationName;
        /// <summary>
        /// Starts empty, so the counts read 0 and CanBeVisibleInMap reads false before any results
        /// arrive.
        /// </summary>
        private ObservableCollection<ValidationResultDTO> _results = new ObservableCollection<ValidationResultDTO>();
        private bool _isVisibleInMap;

        public int ValidationId
        {
            get { return _validationId; }
            set
            {
                _validationId = value;
                RaisePropertyChanged(() => ValidationId);
            }
        }

        public string ValidationName
        {
            get { return _validationName; }
            set
            {
                _validationName = value;
                RaisePropertyChanged(() => ValidationName);
            }
        }

        public ObservableCollection<ValidationResultDTO> Results
        {
            get
            {
                return _results;
            }
            set
            {
                _results = value;
                RaisePropertyChanged(() => Results);
                RaisePropertyChanged(() => ResultsCount);
                RaisePropertyChanged(() => ErrorCount);
                RaisePropertyChanged(() => WarnCount);
            }
        }

        public int ResultsCount
        {
            get { return Results.Count; }
        }

        /// <summary>
        /// Example: three results, one of them a warning, give ResultsCount 3, ErrorCount 2 and
        /// WarnCount 1.
        /// </summary>
        public int ErrorCount
        {
            get { return Results.Count(x => !x.IsWarning); }
        }

        public int WarnCount
        {
            get { return Results.Count(x => x.IsWarning); }
        }

        public bool IsVisibleInMap
        {
            get
            {
                // The stored flag is combined with CanBeVisibleInMap. Setting true on a run whose
                // results have no points still reads false.
                return _isVisibleInMap && CanBeVisibleInMap;
            } 
            set
            {
                _isVisibleInMap = value;
                RaisePropertyChanged(() => IsVisibleInMap);
            }
        }

        public bool CanBeVisibleInMap
        {
            get
            {
                // True when any result has at least one detail point; evaluated on every read.
                return Results.Any(x => x.Details.Any());
            }
        }
    }
}

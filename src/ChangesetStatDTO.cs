using System;
using Welnevel.Ted.Common.Models.Base;
using Welnevel.Ted.Common.Properties;
using Welnevel.Ted.Model.Enums;
using DevExpress.XtraSpellChecker;

namespace Welnevel.Ted.Common.Models
{
	/// <summary>
	/// Per-changeset, per-feature-type counts of created, updated and deleted features on the
	/// source and target sides.
	/// </summary>
	public class ChangesetStatDTO : RecordableModel
	{
		#region Mapped properties 

		private int _changesetId;
		/// <summary>
		/// ID of the changeset for which the statistics are reported
		/// </summary>
		public int ChangesetId
		{
			get { return _changesetId; }
			set
			{
				_changesetId = value;
				RaisePropertyChanged(() => ChangesetId);
			}
		}

		private int _featureTypeId;
		/// <summary>
		/// Unique identifier of the Feature Type
		/// </summary>
		public int FeatureTypeId
		{
			get { return _featureTypeId; }
			set
			{
				_featureTypeId = value;
				RaisePropertyChanged(() => FeatureTypeId);
			}
		}

		/// <summary>
		/// Typed with a spell-checker result enum; the value is stored as given, with no extra
		/// check.
		/// </summary>
		private CheckSpellingResultType _statRecType;
		/// <summary>
		/// Denotes the type of the stat record
		/// </summary>
		public CheckSpellingResultType StatRecType
		{
			get { return _statRecType; }
			set
			{
				_statRecType = value;
				RaisePropertyChanged(() => StatRecType);
			}
		}

		/// <summary>
		/// Counts are plain ints with no range check, so negative values are accepted.
		/// </summary>
		private int _sourceCreatedCount;
		/// <summary>
		/// Number of source features that were created
		/// </summary>
		public int SourceCreatedCount
		{
			get { return _sourceCreatedCount; }
			set
			{
				_sourceCreatedCount = value;
				RaisePropertyChanged(() => SourceCreatedCount);
			}
		}

		private int _sourceUpdatedCount;
		/// <summary>
		/// Number of source features that were updated
		/// </summary>
		public int SourceUpdatedCount
		{
			get { return _sourceUpdatedCount; }
			set
			{
				_sourceUpdatedCount = value;
				RaisePropertyChanged(() => SourceUpdatedCount);
			}
		}

		private int _sourceDeletedCount;
		/// <summary>
		/// Number of source features that were deleted
		/// </summary>
		public int SourceDeletedCount
		{
			get { return _sourceDeletedCount; }
			set
			{
				_sourceDeletedCount = value;
				RaisePropertyChanged(() => SourceDeletedCount);
			}
		}

		/// <summary>
		/// Target counts are kept apart from source counts; nothing here ties the two together.
		/// </summary>
		private int _targetCreatedCount;
		/// <summary>
		/// Number of target features that were created
		/// </summary>
		public int TargetCreatedCount
		{
			get { return _targetCreatedCount; }
			set
			{
				_targetCreatedCount = value;
				RaisePropertyChanged(() => TargetCreatedCount);
			}
		}

		private int _targetUpdatedCount;
		/// <summary>
		/// Number of target features that were updated
		/// </summary>
		public int TargetUpdatedCount
		{
			get { return _targetUpdatedCount; }
			set
			{
				_targetUpdatedCount = value;
				RaisePropertyChanged(() => TargetUpdatedCount);
			}
		}

		private int _targetDeletedCount;
		/// <summary>
		/// Number of target features that were deleted
		/// </summary>
		public int TargetDeletedCount
		{
			get { return _targetDeletedCount; }
			set
			{
				_targetDeletedCount = value;
				RaisePropertyChanged(() => TargetDeletedCount);
			}
		}

		#endregion Mapped properties
	}
}

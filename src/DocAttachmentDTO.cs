using System;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using Welnevel.Ted.Common.Models.Base;
using Welnevel.Ted.Common.Properties;

namespace Welnevel.Ted.Common.Models
{
	/// <summary>
	/// An attachment's metadata only; the file bytes are held separately in DocAttachmentDataDTO.
	/// </summary>
	public class DocAttachmentDTO : RecordableModel, ILightDeletableModel
	{
		#region softdeletion

		private bool _isDeleted;
		public bool IsDeleted
		{
			get { return _isDeleted; }
			set
			{
				// IsImportableSource depends on this flag, so its change is raised here as well.
				_isDeleted = value;
			    RaisePropertyChanged(() => IsDeleted);
			    RaisePropertyChanged(() => IsImportableSource);
			}
		}

		/// <summary>
		/// A row that is already soft-deleted cannot be deleted again.
		/// </summary>
		public override bool GetCanDelete()
		{
		    return !IsDeleted;
		}
		#endregion softdeletion

		#region Mapped properties 

		private int _documentId;
		/// <summary>
		/// Specific document to which the attachment belongs
		/// </summary>
		public int DocumentId
		{
			get { return _documentId; }
			set
			{
				_documentId = value;
				RaisePropertyChanged(() => DocumentId);
			}
		}

		private string _fileName;
		/// <summary>
		/// Name of the file
		/// </summary>
		public string FileName
		{
			get { return _fileName; }
			set
			{
				// IsImportableSource and FileNameExt derive from the name, so both are re-raised
				// here.
				_fileName = value;
				RaisePropertyChanged(() => FileName);
				RaisePropertyChanged(() => IsImportableSource);
				RaisePropertyChanged(() => FileNameExt);
			}
		}

		private string _fileDir;
		/// <summary>
		/// Directory (relative to datasets root) where file is stored (I.e., "1\2016\12")
		/// </summary>
		public string FileDir
		{
			get { return _fileDir; }
			set
			{
				_fileDir = value;
				RaisePropertyChanged(() => FileDir);
			}
		}

		private bool _isSource;
		/// <summary>
		/// Flag to indicate whether the attachment is source data
		/// </summary>
		public bool IsSource
		{
			get { return _isSource; }
			set
			{
				_isSource = value;
				RaisePropertyChanged(() => IsSource);
			}
		}

		private string _description;
		/// <summary>
		/// String describing the contents of the file.  Limit 1000 chars
		/// </summary>
		public string Description
		{
			get { return _description; }
			set
			{
				_description = value;
				RaisePropertyChanged(() => Description);
			}
		}

		private string _mimeType;
		/// <summary>
		/// MIME type of the file
		/// </summary>
		public string MimeType
		{
			get { return _mimeType; }
			set
			{
				_mimeType = value;
				RaisePropertyChanged(() => MimeType);
			}
		}

		/// <summary>
		/// Held as int, so sizes above about 2 GB cannot be stored.
		/// </summary>
		private int _fileSize;
		/// <summary>
		/// File size in bytes (optional)
		/// </summary>
		public int FileSize
		{
			get { return _fileSize; }
			set
			{
				_fileSize = value;
				RaisePropertyChanged(() => FileSize);
			}
		}

		private DateTime? _sourceProcessed;
		/// <summary>
		/// DateTime that the source file was scanned
		/// </summary>
		public DateTime? SourceProcessed
		{
			get { return _sourceProcessed; }
			set
			{
				_sourceProcessed = value;
				RaisePropertyChanged(() => SourceProcessed);
			}
		}

		private bool? _lastSourceResult;
		/// <summary>
		/// Result of last attempt to import the source data file
		/// </summary>
		public bool? LastSourceResult
		{
			get { return _lastSourceResult; }
			set
			{
				_lastSourceResult = value;
				RaisePropertyChanged(() => LastSourceResult);
			}
		}

		private DateTime? _draftProcessed;
		/// <summary>
		/// DateTime that the draft file was scanned
		/// </summary>
		public DateTime? DraftProcessed
		{
			get { return _draftProcessed; }
			set
			{
				_draftProcessed = value;
				RaisePropertyChanged(() => DraftProcessed);
			}
		}

		private bool? _lastDraftResult;
		/// <summary>
		/// Result of last attempt to import the draft file
		/// </summary>
		public bool? LastDraftResult
		{
			get { return _lastDraftResult; }
			set
			{
				_lastDraftResult = value;
				RaisePropertyChanged(() => LastDraftResult);
			}
		}

		private DateTime? _coordsProcessed;
		/// <summary>
		/// DateTime that the coords file was scanned
		/// </summary>
		public DateTime? CoordsProcessed
		{
			get { return _coordsProcessed; }
			set
			{
				_coordsProcessed = value;
				RaisePropertyChanged(() => CoordsProcessed);
			}
		}

		private bool? _lastCoordsResult;
		/// <summary>
		/// Result of last attempt to import the coords file
		/// </summary>
		public bool? LastCoordsResult
		{
			get { return _lastCoordsResult; }
			set
			{
				_lastCoordsResult = value;
				RaisePropertyChanged(() => LastCoordsResult);
			}
		}

		private string _importSourceToolName;
		/// <summary>
		/// The name of the tool that was used to import the shapefiles in the input.
		/// </summary>
		public string ImportSourceToolName
		{
			get { return _importSourceToolName; }
			set
			{
				_importSourceToolName = value;
				RaisePropertyChanged(() => ImportSourceToolName);
			}
		}

		private bool _hasFileData;
	    /// <summary>
		/// Flag used to determine if data has been uploaded for the attachment
		/// </summary>
		public bool HasFileData
		{
			get { return _hasFileData; }
			set
			{
				_hasFileData = value;
				RaisePropertyChanged(() => HasFileData);
			}
		}

        /// <summary>
        /// Whether the file extension of teh attached file supports data processing
        /// </summary>
	    public bool IsImportableSource
	    {
	        get
	        {
	            // Deleted attachments and missing names are never importable.
	            if (IsDeleted || string.IsNullOrWhiteSpace(FileName))
	                return false;

	            // GetExtension includes the dot, so "plan.DWG" yields ".DWG" and then ".dwg".
	            var ext = Path.GetExtension(FileName);
	            // A name with no extension, such as "README", is not importable.
	            if (string.IsNullOrWhiteSpace(ext))
	                return false;
	            // Lower-casing makes the match case-insensitive, since the lists below are lower
	            // case.
	            ext = ext.ToLower();

                // Each list is split on '|' and matched exactly, so ".dwgx" is not matched.
                bool bDesLicense = ".dgn|.dwg|.dxf".Split('|').Contains(ext);
                bool msOfficeSource = ".csv|.xls|.txt".Split('|').Contains(ext);
                bool esriSource = ".shp".Split('|').Contains(ext);

                return bDesLicense || msOfficeSource || esriSource;
	        }
	    }

	    #endregion Mapped properties

		#region Non-mapped properties 

		private bool _isDownloading;
		/// <summary>
		/// Download and upload state is transient and left out of dirty tracking.
		/// </summary>
		[DirtyIgnore]
		public bool IsDownloading
		{
			get { return _isDownloading; }
			set
			{
				_isDownloading = value;
				RaisePropertyChanged(() => IsDownloading);
			}
		}

        private bool _isUploading;
        [DirtyIgnore]
        public bool IsUploading
        {
            get { return _isUploading; }
            set
            {
                _isUploading = value;
                RaisePropertyChanged(() => IsUploading);
            }
        }

        /// <summary>
        /// Upper-case extension of the attached file
        /// </summary>
        public string FileNameExt
        {
            get
            {
                // Yields null for a missing name, but an empty string for a name without an
                // extension.
                if (string.IsNullOrWhiteSpace(FileName))
                    return null;

                // Upper case, unlike the lower-case form used in IsImportableSource.
                return Path.GetExtension(FileName).ToUpper();
            }
        }
		#endregion Non-mapped properties
	}

	#region DocAttachmentDataDTO

	/// <summary>
	/// Holds the raw file bytes on their own, apart from the attachment metadata.
	/// </summary>
	public class DocAttachmentDataDTO : ModelBase
	{
		private byte[] _fileData;
		public byte[] FileData
		{
			get { return _fileData; }
			set
			{
				_fileData = value;
				RaisePropertyChanged(() => FileData);
			}
		}
	}

	#endregion DocAttachmentDataDTO

}

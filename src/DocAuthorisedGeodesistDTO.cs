using System.Collections.ObjectModel;
using System.Linq;
using Welnevel.Ted.Common.Models.Base;

namespace Welnevel.Ted.Common.Models
{
	public class DocAuthorisedGeodesistDTO : LightDeletableModel
	{
		/// <summary>
		/// The collection is created here so DocumentsCount never sees null on a new object.
		/// </summary>
		public DocAuthorisedGeodesistDTO()
		{
			Documents = new ObservableCollection<DocDocumentDTO>();
		}

		#region Mapped properties 

		private string _name;
		/// <summary>
		/// Name (limit 200 characters)
		/// </summary>
		public string Name
		{
			get { return _name; }
			set
			{
				_name = value;
				RaisePropertyChanged(() => Name);
			}
		}

		private string _address;
		/// <summary>
		/// Address
		/// </summary>
		public string Address
		{
			get { return _address; }
			set
			{
				_address = value;
				RaisePropertyChanged(() => Address);
			}
		}

		private string _authorizationScope;
		/// <summary>
		/// Scópa d’autorização: a (tipo 1); a e b (tipo 2) ou a, b e c (tipo 3).  Limit 10 chars.
		/// </summary>
		public string AuthorizationScope
		{
			get { return _authorizationScope; }
			set
			{
				_authorizationScope = value;
				RaisePropertyChanged(() => AuthorizationScope);
			}
		}

		private int? _officialVerificationNumber;
		/// <summary>
		/// Número de verificação oficial
		/// </summary>
		public int? OfficialVerificationNumber
		{
			get { return _officialVerificationNumber; }
			set
			{
				_officialVerificationNumber = value;
				RaisePropertyChanged(() => OfficialVerificationNumber);
			}
		}

		private string _county;
		/// <summary>
		/// Concelho: name or code of the county.  Limit 250 chars
		/// </summary>
		public string County
		{
			get { return _county; }
			set
			{
				_county = value;
				RaisePropertyChanged(() => County);
			}
		}

		private string _district;
		/// <summary>
		/// Distrito: name or code of the district. Limit 100 chars
		/// </summary>
		public string District
		{
			get { return _district; }
			set
			{
				_district = value;
				RaisePropertyChanged(() => District);
			}
		}

		private ObservableCollection<DocDocumentDTO> _documents;
		/// <summary>
		/// Each new collection gets the CollectionChanged handler, so adding or removing documents
		/// raises DocumentsCount too.
		/// </summary>
		public virtual ObservableCollection<DocDocumentDTO> Documents
		{
			get { return _documents; }
			set
			{
				if (value != null && value != _documents)
				{
					value.CollectionChanged += (sender, args) =>
					{
						RaisePropertyChanged(() => DocumentsCount);
					};
				}
				_documents = value;
				RaisePropertyChanged(() => Documents);
				RaisePropertyChanged(() => DocumentsCount);
			}
		}

		public int DocumentsCount
		{
			// Soft-deleted documents are not counted; throws if Documents is set to null.
			get { return Documents.Count(x => !x.IsDeleted); }
		}
		#endregion Mapped properties
	}
}

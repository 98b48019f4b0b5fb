/*
 * Defines bindable data models for companies, documents, document types and regions. Each property
 * is backed by a private field, and its setter stores the value and then calls
 * RaisePropertyChanged with a lambda naming the property. A company holds a list of full documents
 * and counts those not flagged IsDeleted. A full document holds related objects and observable
 * collections of attachments and regions, while the plain document carries ids, a company name and
 * stored counts instead. No setter validates or compares values, and no setter links an id to its
 * matching object, so callers keep pairs such as AuthorCompanyId and AuthorCompany consistent
 * themselves.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Ted.Model.Enums;
using Welnevel.Ted.Common.Models.Base;

namespace Welnevel.Ted.Common.Models
{
    /// <summary>
    /// Company record that owns a list of full document models. Apart from the Documents list and
    /// the count derived from it, every member is a plain field with a notifying setter.
    /// </summary>
    public class DocCompanyDTO : LightDeletableModel
    {
        /// <summary>
        /// Starts with an empty List rather than null, so DocumentsCount on a new instance returns
        /// 0 instead of making LINQ's Count throw on a null source.
        /// </summary>
        public DocCompanyDTO()
        {
            Documents = new List<DocDocumentDTO>();
        }

        /// <summary>
        /// Kept as free text with no format or length check, so leading zeros and spaces stay
        /// exactly as entered.
        /// </summary>
        private string _ic;
        /// <summary>
        /// IČ - identifikační číslo
        /// </summary>
        public string IC
        {
            get
            {
                return _ic;
            }
            set
            {
                // The value is assigned without comparing it to the old one, so
                // RaisePropertyChanged runs on every set, even when the same value is set again;
                // every notifying setter in this file behaves this way.
                _ic = value;
                // The lambda refers to the property itself rather than a string literal, so
                // renaming the property through the compiler keeps the notification name in step;
                // the same pattern is used throughout the file.
                RaisePropertyChanged(() => IC);
            }
        }

        private string _name;
        /// <summary>
        /// Firma 2
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
                RaisePropertyChanged(() => Name);
            }
        }

        private string _address;
        /// <summary>
        /// Adresa 3
        /// </summary>
        public string Address
        {
            get
            {
                return _address;
            }
            set
            {
                _address = value;
                RaisePropertyChanged(() => Address);
            }
        }

        private string _dic;
        /// <summary>
        /// DIČ - daňové identifikační číslo
        /// </summary>
        public string DIC
        {
            get
            {
                return _dic;
            }
            set
            {
                _dic = value;
                RaisePropertyChanged(() => DIC);
            }
        }

        private string _contact;
        /// <summary>
        /// Kontakt 5
        /// </summary>
        public string Contact
        {
            get
            {
                return _contact;
            }
            set
            {
                _contact = value;
                RaisePropertyChanged(() => Contact);
            }
        }

        private string _phone;
        /// <summary>
        /// Telefon 4
        /// </summary>
        public string Phone
        {
            get
            {
                return _phone;
            }
            set
            {
                _phone = value;
                RaisePropertyChanged(() => Phone);
            }
        }

        /// <summary>
        /// Plain bool, so it defaults to false until set and cannot express an unknown state.
        /// </summary>
        private bool _isResValidated;
        /// <summary>
        /// Autorizace k tvorbě veřejnoprávních námitek
        /// </summary>
        public bool IsResValidated
        {
            get
            {
                return _isResValidated;
            }
            set
            {
                _isResValidated = value;
                RaisePropertyChanged(() => IsResValidated);
            }
        }

        private string _description;
        /// <summary>
        /// Popis
        /// </summary>
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
                RaisePropertyChanged(() => Description);
            }
        }

        /// <summary>
        /// The constructor fills this with a List, which raises no change events, so adding or
        /// removing documents is not announced. Only assigning a whole new list through the setter
        /// calls RaisePropertyChanged.
        /// </summary>
        private IList<DocDocumentDTO> _documents;
        public virtual IList<DocDocumentDTO> Documents
        {
            get
            {
                return _documents;
            }
            set
            {
                _documents = value;
                RaisePropertyChanged(() => Documents);
            }
        }

        public int DocumentsCount
        {
            // Counted afresh on every read by walking Documents and skipping entries whose
            // IsDeleted is true. For example, three documents with one flagged deleted give 2.
            // Nothing raises a notification for DocumentsCount, not even the Documents setter, so
            // bound views see a new value only when they read it again. If Documents is set to
            // null, the LINQ Count call throws ArgumentNullException.
            get { return Documents.Count(x => !x.IsDeleted); }
        }

        /// <summary>
        /// Holds the enum's zero value until set. ExtSource and ExtId are assigned separately, and
        /// nothing here keeps them consistent with each other.
        /// </summary>
        private DocExternalSourceEnum _extSource;
        /// <summary>
        /// Source of external id
        /// </summary>
        public DocExternalSourceEnum ExtSource
        {
            get
            {
                return _extSource;
            }
            set
            {
                _extSource = value;
                RaisePropertyChanged(() => ExtSource);
            }
        }

        /// <summary>
        /// Null means no external id is stored. 0 is a distinct, non-null value.
        /// </summary>
        private int? _extId;
        /// <summary>
        /// External client Id ID_TED_FIRMA
        /// </summary>
        public int? ExtId
        {
            get
            {
                return _extId;
            }
            set
            {
                _extId = value;
                RaisePropertyChanged(() => ExtId);
            }
        }
    }

    /// <summary>
    /// Flat form of a document. Related objects are replaced by ids, the company name, stored
    /// attachment and region counts, the changeset state and the last results of four changeset
    /// analyses or validations. Only this class has DisplayNumber, which the full DocDocumentDTO
    /// lacks.
    /// </summary>
    public class DocDocumentPlainDTO : LightDeletableModel
    {
        public DocDocumentPlainDTO()
        {
            // YearNumber defaults to the current local year through DateTime.Now, so a new
            // instance displays as 0/ followed by that year until DocNumber is set. Because the
            // assignment goes through the setter, notifications for YearNumber and DisplayNumber
            // already fire during construction.
            YearNumber = DateTime.Now.Year;
        }
        /// <summary>
        /// Non-nullable, so a new instance starts at 0 until a real type id is assigned.
        /// </summary>
        private int _documentTypeId;
        /// <summary>
        /// Typ tisku
        /// </summary>
        public int DocumentTypeId
        {
            get
            {
                return _documentTypeId;
            }
            set
            {
                _documentTypeId = value;
                RaisePropertyChanged(() => DocumentTypeId);
            }
        }

        /// <summary>
        /// Kept beside DocumentTypeId with no link between them; setting one leaves the other
        /// unchanged.
        /// </summary>
        private DocDocumentTypeDTO _documentType;
        /// <summary>
        /// Typ tisku
        /// </summary>
        
        public virtual DocDocumentTypeDTO DocumentType
        {
            get
            {
                return _documentType;
            }
            set
            {
                _documentType = value;
                RaisePropertyChanged(() => DocumentType);
            }
        }

        /// <summary>
        /// Null means no changeset id is stored. ChangesetState and the four ChangesetLast results
        /// are separate fields and are not cleared when this id changes.
        /// </summary>
        private int? _changesetId;
        /// <summary>
        /// Changeset k zadanému dokumentu
        /// </summary>
        public int? ChangesetId
        {
            get
            {
                return _changesetId;
            }
            set
            {
                _changesetId = value;
                RaisePropertyChanged(() => ChangesetId);
            }
        }

        /// <summary>
        /// Holds the enum's zero value until set; it is not derived from ChangesetId.
        /// </summary>
        private ChangesetStateEnum _changesetState;
        /// <summary>
        /// Stav zakázky
        /// </summary>
        public ChangesetStateEnum ChangesetState
        {
            get
            {
                return _changesetState;
            }
            set
            {
                _changesetState = value;
                RaisePropertyChanged(() => ChangesetState);
            }
        }

        private string _description;
        /// <summary>
        /// Popis
        /// </summary>
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
                RaisePropertyChanged(() => Description);
            }
        }

        /// <summary>
        /// Free text kept beside the numeric BuildingId; neither is updated from the other.
        /// </summary>
        private string _building;
        /// <summary>
        /// Budova
        /// </summary>
        public string Building
        {
            get
            {
                return _building;
            }
            set
            {
                _building = value;
                RaisePropertyChanged(() => Building);
            }
        }

        private string _parcel;
        /// <summary>
        /// Pozemek
        /// </summary>
        public string Parcel
        {
            get
            {
                return _parcel;
            }
            set
            {
                _parcel = value;
                RaisePropertyChanged(() => Parcel);
            }
        }

        private int? _authorCompanyId;
        /// <summary>
        /// Firma
        /// </summary>
        public int? AuthorCompanyId
        {
            get
            {
                return _authorCompanyId;
            }
            set
            {
                _authorCompanyId = value;
                RaisePropertyChanged(() => AuthorCompanyId);
            }
        }

        /// <summary>
        /// Carries the company name directly instead of a company object. It is set independently
        /// of AuthorCompanyId and does not follow changes to it.
        /// </summary>
        private string _authorCompanyName;
        public string AuthorCompanyName
        {
            get
            {
                return _authorCompanyName;
            }
            set
            {
                _authorCompanyName = value;
                RaisePropertyChanged(()=>AuthorCompanyName);
            }
        }
        private int? _authorGeodesistId;
        /// <summary>
        /// Osoba autorizovaného zeměměřického inženýra
        /// </summary>
        public int? AuthorGeodesistId
        {
            get
            {
                return _authorGeodesistId;
            }
            set
            {
                _authorGeodesistId = value;
                RaisePropertyChanged(() => AuthorGeodesistId);
            }
        }

        /// <summary>
        /// Year and month are separate nullable ints with no range check, so a month of 13, or a
        /// month without a year, is accepted as is.
        /// </summary>
        private int? _authorYear;
        /// <summary>
        /// Rok autorizace
        /// </summary>
        public int? AuthorYear
        {
            get
            {
                return _authorYear;
            }
            set
            {
                _authorYear = value;
                RaisePropertyChanged(() => AuthorYear);
            }
        }

        private int? _authorMonth;
        /// <summary>
        /// Měsíc autorizace
        /// </summary>
        public int? AuthorMonth
        {
            get
            {
                return _authorMonth;
            }
            set
            {
                _authorMonth = value;
                RaisePropertyChanged(() => AuthorMonth);
            }
        }

        private int? _dspsId;
        /// <summary>
        /// ID fyzického objektu v němž je plocha obsažena
        /// </summary>
        public int? DspsId
        {
            get
            {
                return _dspsId;
            }
            set
            {
                _dspsId = value;
                RaisePropertyChanged(() => DspsId);
            }
        }

        /// <summary>
        /// The numeric GIS ids sit next to the Building and Parcel text fields, and nothing
        /// synchronises them.
        /// </summary>
        private int? _buildingId;
        /// <summary>
        /// Id budovy v GIS údajích
        /// </summary>
        public int? BuildingId
        {
            get
            {
                return _buildingId;
            }
            set
            {
                _buildingId = value;
                RaisePropertyChanged(() => BuildingId);
            }
        }

        private int? _parcelId;
        /// <summary>
        /// Id parcely v GIS údajích
        /// </summary>
        public int? ParcelId
        {
            get
            {
                return _parcelId;
            }
            set
            {
                _parcelId = value;
                RaisePropertyChanged(() => ParcelId);
            }
        }

        /// <summary>
        /// Stored as given; it is not used in DisplayNumber.
        /// </summary>
        private string _referenceCode;
        /// <summary>
        /// Spisová značka
        /// </summary>
        public string ReferenceCode
        {
            get
            {
                return _referenceCode;
            }
            set
            {
                _referenceCode = value;
                RaisePropertyChanged(() => ReferenceCode);
            }
        }

        private int _docNumber;
        /// <summary>
        /// Čislo
        /// </summary>
        public int DocNumber
        {
            get
            {
                return _docNumber;
            }
            set
            {
                _docNumber = value;
                RaisePropertyChanged(() => DocNumber);
                // DisplayNumber has no field or setter of its own, so each of its inputs announces
                // it explicitly. Without this line, a bound display would keep showing the old
                // number after DocNumber changes.
                RaisePropertyChanged(()=>DisplayNumber);
            }
        }

        private int _yearNumber;
        /// <summary>
        /// Číslo za rok
        /// </summary>
        public int YearNumber
        {
            get
            {
                return _yearNumber;
            }
            set
            {
                _yearNumber = value;
                RaisePropertyChanged(() => YearNumber);
                // YearNumber is the other input of DisplayNumber, so it raises that notification
                // as well.
                RaisePropertyChanged(()=>DisplayNumber);
            }
        }

        /// <summary>
        /// Only the user ids are kept in this flat model, with no user objects; null means no id is
        /// stored.
        /// </summary>
        private int? _creatorId;
        /// <summary>
        /// Autor - uživatel. very
        /// </summary>
        public int? CreatorId
        {
            get
            {
                return _creatorId;
            }
            set
            {
                _creatorId = value;
                RaisePropertyChanged(() => CreatorId);
            }
        }

        private int? _editorId;
        /// <summary>
        /// Editor - uživatel acl
        /// </summary>
        public int? EditorId
        {
            get
            {
                return _editorId;
            }
            set
            {
                _editorId = value;
                RaisePropertyChanged(() => EditorId);
            }
        }

        /// <summary>
        /// A stored number, not derived from any collection here. It keeps whatever value was
        /// assigned, even if the document's attachments change later.
        /// </summary>
        private int _attachmentsCount;
        /// <summary>
        /// Počet příloh
        /// </summary>
        public int AttachmentsCount
        {
            get
            {
                return _attachmentsCount;
            }
            set
            {
                _attachmentsCount = value;
                RaisePropertyChanged(() => AttachmentsCount);
            }
        }

        /// <summary>
        /// Stored count like AttachmentsCount; it is not computed from any region list.
        /// </summary>
        private int _regionsCount;
        /// <summary>
        /// Počet ploch dokumentu
        /// </summary>
        public int RegionsCount
        {
            get
            {
                return _regionsCount;
            }
            set
            {
                _regionsCount = value;
                RaisePropertyChanged(() => RegionsCount);
            }
        }

        /// <summary>
        /// Three states: null holds no stored result, while true and false hold the outcome.
        /// Callers must treat null separately from false. The draft, checkout and checkin results
        /// below follow the same rule.
        /// </summary>
        private bool? _changesetLastSourceResult;
        /// <summary>
        /// Source analysis last result
        /// </summary>
        public bool? ChangesetLastSourceResult
        {
            get
            {
                return _changesetLastSourceResult;
            }
            set
            {
                _changesetLastSourceResult = value;
                RaisePropertyChanged(() => ChangesetLastSourceResult);
            }
        }

        private bool? _changesetLastDraftResult;
        /// <summary>
        /// Draft analysis last result
        /// </summary>
        public bool? ChangesetLastDraftResult
        {
            get
            {
                return _changesetLastDraftResult;
            }
            set
            {
                _changesetLastDraftResult = value;
                RaisePropertyChanged(() => ChangesetLastDraftResult);
            }
        }

        private bool? _changesetLastCheckOutResult;
        /// <summary>
        /// Last checkout validation result
        /// </summary>
        public bool? ChangesetLastCheckOutResult
        {
            get
            {
                return _changesetLastCheckOutResult;
            }
            set
            {
                _changesetLastCheckOutResult = value;
                RaisePropertyChanged(() => ChangesetLastCheckOutResult);
            }
        }

        private bool? _changesetLastCheckInResult;
        /// <summary>
        /// Last CheckIn validation result
        /// </summary>
        public bool? ChangesetLastCheckInResult
        {
            get
            {
                return _changesetLastCheckInResult;
            }
            set
            {
                _changesetLastCheckInResult = value;
                RaisePropertyChanged(() => ChangesetLastCheckInResult);
            }
        }

        private DocExternalSourceEnum _extSource;
        /// <summary>
        /// Source of external id
        /// </summary>
        public DocExternalSourceEnum ExtSource
        {
            get
            {
                return _extSource;
            }
            set
            {
                _extSource = value;
                RaisePropertyChanged(() => ExtSource);
            }
        }

        private int? _extId;
        /// <summary>
        /// ExtId document in external system
        /// </summary>
        public int? ExtId
        {
            get
            {
                return _extId;
            }
            set
            {
                _extId = value;
                RaisePropertyChanged(() => ExtId);
            }
        }

        private string _extCode;
        /// <summary>
        /// Public code of document in external system
        /// </summary>
        public string ExtCode
        {
            get
            {
                return _extCode;
            }
            set
            {
                _extCode = value;
                RaisePropertyChanged(() => ExtCode);
            }
        }

        /// <summary>
        /// Stored exactly as given, with no time-zone or DateTimeKind conversion.
        /// </summary>
        private DateTime? _extEdited;
        /// <summary>
        /// Date of last edit in external system
        /// </summary>
        public DateTime? ExtEdited
        {
            get
            {
                return _extEdited;
            }
            set
            {
                _extEdited = value;
                RaisePropertyChanged(() => ExtEdited);
            }
        }

        /// <summary>
        /// Independent of the inherited IsDeleted flag; setting this does not change IsDeleted.
        /// </summary>
        private bool _extIsDeleted;
        /// <summary>
        /// External system observed object was deleted
        /// </summary>
        public bool ExtIsDeleted
        {
            get
            {
                return _extIsDeleted;
            }
            set
            {
                _extIsDeleted = value;
                RaisePropertyChanged(() => ExtIsDeleted);
            }
        }

        /// <summary>
        /// Holds the enum's zero value until set; nothing in this class changes it when other
        /// External fields change.
        /// </summary>
        private ExternalSyncStateEnum _extSyncState;
        /// <summary>
        /// Synchronization state of local OSS with remote OSS
        /// </summary>
        public ExternalSyncStateEnum ExtSyncState
        {
            get
            {
                return _extSyncState;
            }
            set
            {
                _extSyncState = value;
                RaisePropertyChanged(() => ExtSyncState);
            }
        }

        /// <summary>
        /// Spojení čísla a roku v reportu
        /// </summary>
        public string DisplayNumber
        {
            // Recomputed on every read as number, slash, year. For example, DocNumber 42 gives 42/
            // followed by YearNumber. Neither part is padded, so 7 prints as 7, not 007.
            get { return string.Format("{0}/{1}", DocNumber, YearNumber); }
        }
    }

    /// <summary>
    /// Full form of a document, with related objects and child collections. Unlike
    /// DocDocumentPlainDTO, it has no DisplayNumber, changeset state, stored counts or changeset
    /// results, and its number setters raise only their own notification.
    /// </summary>
    public class DocDocumentDTO : LightDeletableModel
    {
        /// <summary>
        /// Both collections start empty rather than null, and YearNumber starts at the current
        /// local year; DocNumber stays 0 until set.
        /// </summary>
        public DocDocumentDTO()
        {
            Attachments = new ObservableCollection<DocAttachmentDTO>();
            Regions = new ObservableCollection<DocRegionDTO>();
            YearNumber = DateTime.Now.Year;
        }
        private int _documentTypeId;
        /// <summary>
        /// Typ tisku
        /// </summary>
        public int DocumentTypeId
        {
            get
            {
                return _documentTypeId;
            }
            set
            {
                _documentTypeId = value;
                RaisePropertyChanged(() => DocumentTypeId);
            }
        }

        private DocDocumentTypeDTO _documentType;
        /// <summary>
        /// Typ tisku
        /// </summary>
        
        public virtual DocDocumentTypeDTO DocumentType
        {
            get
            {
                return _documentType;
            }
            set
            {
                _documentType = value;
                RaisePropertyChanged(() => DocumentType);
            }
        }

        private int? _changesetId;
        /// <summary>
        /// Changeset k zadanému dokumentu
        /// </summary>
        public int? ChangesetId
        {
            get
            {
                return _changesetId;
            }
            set
            {
                _changesetId = value;
                RaisePropertyChanged(() => ChangesetId);
            }
        }

        private string _description;
        /// <summary>
        /// Popis
        /// </summary>
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
                RaisePropertyChanged(() => Description);
            }
        }

        private string _building;
        /// <summary>
        /// Budova
        /// </summary>
        public string Building
        {
            get
            {
                return _building;
            }
            set
            {
                _building = value;
                RaisePropertyChanged(() => Building);
            }
        }

        private string _parcel;
        /// <summary>
        /// Pozemek
        /// </summary>
        public string Parcel
        {
            get
            {
                return _parcel;
            }
            set
            {
                _parcel = value;
                RaisePropertyChanged(() => Parcel);
            }
        }

        private int? _authorCompanyId;
        /// <summary>
        /// Firma
        /// </summary>
        public int? AuthorCompanyId
        {
            get
            {
                return _authorCompanyId;
            }
            set
            {
                _authorCompanyId = value;
                RaisePropertyChanged(() => AuthorCompanyId);
            }
        }

        /// <summary>
        /// Object counterpart of AuthorCompanyId. The setter does not copy the company's id into
        /// AuthorCompanyId, so both must be set together. A DocCompanyDTO can also list this
        /// document in its Documents, and nothing here keeps the two directions in step.
        /// </summary>
        private DocCompanyDTO _authorCompany;
        /// <summary>
        /// Firma
        /// </summary>
        
        public virtual DocCompanyDTO AuthorCompany
        {
            get
            {
                return _authorCompany;
            }
            set
            {
                _authorCompany = value;
                RaisePropertyChanged(() => AuthorCompany);
            }
        }

        private int? _authorGeodesistId;
        /// <summary>
        /// Osoba autorizovaného zeměměřického inženýra
        /// </summary>
        public int? AuthorGeodesistId
        {
            get
            {
                return _authorGeodesistId;
            }
            set
            {
                _authorGeodesistId = value;
                RaisePropertyChanged(() => AuthorGeodesistId);
            }
        }

        /// <summary>
        /// Backs the AuthorGeodesist property even though the names differ. The object is set
        /// independently of AuthorGeodesistId.
        /// </summary>
        private DocAuthorisedGeodesistDTO _authorisedGeodesist;
        /// <summary>
        /// Osoba autorizovaného zeměměřického inženýra
        /// </summary>
        
        public virtual DocAuthorisedGeodesistDTO AuthorGeodesist
        {
            get
            {
                return _authorisedGeodesist;
            }
            set
            {
                _authorisedGeodesist = value;
                RaisePropertyChanged(() => AuthorGeodesist);
            }
        }

        private int? _authorYear;
        /// <summary>
        /// Rok autorizace
        /// </summary>
        public int? AuthorYear
        {
            get
            {
                return _authorYear;
            }
            set
            {
                _authorYear = value;
                RaisePropertyChanged(() => AuthorYear);
            }
        }

        private int? _authorMonth;
        /// <summary>
        /// Měsíc autorizace
        /// </summary>
        public int? AuthorMonth
        {
            get
            {
                return _authorMonth;
            }
            set
            {
                _authorMonth = value;
                RaisePropertyChanged(() => AuthorMonth);
            }
        }

        private int? _dspsId;
        /// <summary>
        /// ID fyzického objektu v němž je plocha obsažena
        /// </summary>
        public int? DspsId
        {
            get
            {
                return _dspsId;
            }
            set
            {
                _dspsId = value;
                RaisePropertyChanged(() => DspsId);
            }
        }

        private int? _buildingId;
        /// <summary>
        /// Id budovy v GIS údajích
        /// </summary>
        public int? BuildingId
        {
            get
            {
                return _buildingId;
            }
            set
            {
                _buildingId = value;
                RaisePropertyChanged(() => BuildingId);
            }
        }

        private int? _parcelId;
        /// <summary>
        /// Id parcely v GIS údajích
        /// </summary>
        public int? ParcelId
        {
            get
            {
                return _parcelId;
            }
            set
            {
                _parcelId = value;
                RaisePropertyChanged(() => ParcelId);
            }
        }

        private string _referenceCode;
        /// <summary>
        /// Spisová značka
        /// </summary>
        public string ReferenceCode
        {
            get
            {
                return _referenceCode;
            }
            set
            {
                _referenceCode = value;
                RaisePropertyChanged(() => ReferenceCode);
            }
        }

        /// <summary>
        /// Unlike the plain model, this setter raises only DocNumber, because this class has no
        /// DisplayNumber.
        /// </summary>
        private int _docNumber;
        /// <summary>
        /// Čislo
        /// </summary>
        public int DocNumber
        {
            get
            {
                return _docNumber;
            }
            set
            {
                _docNumber = value;
                RaisePropertyChanged(() => DocNumber);
            }
        }

        /// <summary>
        /// Set to the current local year by the constructor and overwritten by any later
        /// assignment.
        /// </summary>
        private int _yearNumber;
        /// <summary>
        /// Číslo za rok
        /// </summary>
        public int YearNumber
        {
            get
            {
                return _yearNumber;
            }
            set
            {
                _yearNumber = value;
                RaisePropertyChanged(() => YearNumber);
            }
        }

        private int? _creatorId;
        /// <summary>
        /// Autor - uživatel. very
        /// </summary>
        public int? CreatorId
        {
            get
            {
                return _creatorId;
            }
            set
            {
                _creatorId = value;
                RaisePropertyChanged(() => CreatorId);
            }
        }

        /// <summary>
        /// Creator and Editor are the user objects beside CreatorId and EditorId; setting either
        /// object leaves its id untouched.
        /// </summary>
        private AppUserDTO _creator;
        /// <summary>
        /// Autor - uživatel. very
        /// </summary>
        
        public AppUserDTO Creator
        {
            get
            {
                return _creator;
            }
            set
            {
                _creator = value;
                RaisePropertyChanged(() => Creator);
            }
        }

        private int? _editorId;
        /// <summary>
        /// Editor - uživatel acl
        /// </summary>
        public int? EditorId
        {
            get
            {
                return _editorId;
            }
            set
            {
                _editorId = value;
                RaisePropertyChanged(() => EditorId);
            }
        }

        private AppUserDTO _editor;
        /// <summary>
        /// Editor - uživatel acl
        /// </summary>
        
        public AppUserDTO Editor
        {
            get
            {
                return _editor;
            }
            set
            {
                _editor = value;
                RaisePropertyChanged(() => Editor);
            }
        }

        /// <summary>
        /// ObservableCollection raises its own collection-change events for adds and removes, while
        /// this setter's notification fires only when the whole collection is replaced. After a
        /// replacement, handlers subscribed to the old collection's events stay attached to the old
        /// instance.
        /// </summary>
        private ObservableCollection<DocAttachmentDTO> _attachments;
        /// <summary>
        /// Attachments
        /// </summary>
        public virtual ObservableCollection<DocAttachmentDTO> Attachments
        {
            get
            {
                return _attachments;
            }
            set
            {
                _attachments = value;
                RaisePropertyChanged(() => Attachments);
            }
        }

        /// <summary>
        /// Regions added here are not given this document's id automatically;
        /// DocRegionDTO.DocumentId is a separate field that the caller sets.
        /// </summary>
        private ObservableCollection<DocRegionDTO> _regions;
        /// <summary>
        /// Dotčené oblasti
        /// </summary>
        public virtual ObservableCollection<DocRegionDTO> Regions
        {
            get
            {
                return _regions;
            }
            set
            {
                _regions = value;
                RaisePropertyChanged(() => Regions);
            }
        }

        private DocExternalSourceEnum _extSource;
        /// <summary>
        /// Source of external id
        /// </summary>
        public DocExternalSourceEnum ExtSource
        {
            get
            {
                return _extSource;
            }
            set
            {
                _extSource = value;
                RaisePropertyChanged(() => ExtSource);
            }
        }

        private int? _extId;
        /// <summary>
        /// ExtId document in external system
        /// </summary>
        public int? ExtId
        {
            get
            {
                return _extId;
            }
            set
            {
                _extId = value;
                RaisePropertyChanged(() => ExtId);
            }
        }

        private string _extCode;
        /// <summary>
        /// Public code of document in external system
        /// </summary>
        public string ExtCode
        {
            get
            {
                return _extCode;
            }
            set
            {
                _extCode = value;
                RaisePropertyChanged(() => ExtCode);
            }
        }

        private DateTime? _extEdited;
        /// <summary>
        /// Date of last edit in external system
        /// </summary>
        public DateTime? ExtEdited
        {
            get
            {
                return _extEdited;
            }
            set
            {
                _extEdited = value;
                RaisePropertyChanged(() => ExtEdited);
            }
        }

        /// <summary>
        /// Independent of the inherited IsDeleted flag, so the company's DocumentsCount still
        /// counts a document flagged only here.
        /// </summary>
        private bool _extIsDeleted;
        /// <summary>
        /// External system observed object was deleted
        /// </summary>
        public bool ExtIsDeleted
        {
            get
            {
                return _extIsDeleted;
            }
            set
            {
                _extIsDeleted = value;
                RaisePropertyChanged(() => ExtIsDeleted);
            }
        }

        private ExternalSyncStateEnum _extSyncState;
        /// <summary>
        /// Synchronization state of local OSS with remote OSS
        /// </summary>
        public ExternalSyncStateEnum ExtSyncState
        {
            get
            {
                return _extSyncState;
            }
            set
            {
                _extSyncState = value;
                RaisePropertyChanged(() => ExtSyncState);
            }
        }
    }

    /// <summary>
    /// Lookup entry with a name and description, both of which notify on change.
    /// </summary>
    public class DocDocumentTypeDTO : LightDeletableModel
    {
        private string _name;
        /// <summary>
        /// Název
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
                RaisePropertyChanged(() => Name);
            }
        }

        private string _description;
        /// <summary>
        /// Popis
        /// </summary>
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
                RaisePropertyChanged(() => Description);
            }
        }
    }

    /// <summary>
    /// Area attached to a document through DocumentId. It derives from ModelBase rather than
    /// LightDeletableModel. Its shape bytes live in the separate Data object, which may be null.
    /// </summary>
    public class DocRegionDTO : ModelBase
    {
        private int _regionTypeId;
        /// <summary>
        /// Typ plochy
        /// </summary>
        public int RegionTypeId
        {
            get
            {
                return _regionTypeId;
            }
            set
            {
                _regionTypeId = value;
                RaisePropertyChanged(() => RegionTypeId);
            }
        }

        /// <summary>
        /// Stored text beside RegionTypeId, not looked up from it; setting the id leaves the name
        /// unchanged.
        /// </summary>
        private string _regionTypeName;
        /// <summary>
        /// Typ plochy
        /// </summary>
        public virtual string RegionTypeName
        {
            get
            {
                return _regionTypeName;
            }
            set
            {
                _regionTypeName = value;
                RaisePropertyChanged(() => RegionTypeName);
            }
        }

        /// <summary>
        /// Non-nullable, so a new region has DocumentId 0 until the caller assigns its document's
        /// id.
        /// </summary>
        private int _documentId;

        /// <summary>
        /// Dokument, do kterého je plocha připojena
        /// </summary>
        public int DocumentId
        {
            get{ return _documentId;}
            set
            {
                _documentId = value;
                RaisePropertyChanged(()=>DocumentId);
            }
        }

        private string _name;
        /// <summary>
        /// Název
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
                RaisePropertyChanged(() => Name);
            }
        }

        /// <summary>
        /// Stored as given, with no uniqueness or format check here.
        /// </summary>
        private string _code;
        /// <summary>
        /// Kód pozice
        /// </summary>
        public string Code
        {
            get
            {
                return _code;
            }
            set
            {
                _code = value;
                RaisePropertyChanged(() => Code);
            }
        }

        /// <summary>
        /// The field initializer gives each new instance a fresh GUID string in the default
        /// hyphenated 36-character form, before any constructor or object-initializer code runs.
        /// Assigning a stored value through the setter replaces it, so two independently built
        /// regions share an id only if one is copied from the other.
        /// </summary>
        private string _originGlobalId = Guid.NewGuid().ToString();
        public string OriginGlobalId
        {
            get
            {
                return _originGlobalId;
            }
            set
            {
                _originGlobalId = value;
                RaisePropertyChanged(() => OriginGlobalId);
            }
        }

        /// <summary>
        /// A stored flag set by the caller. It is not computed from Data or ShapeWkb, so it can be
        /// true while Data is null.
        /// </summary>
        private bool _hasShape;
        /// <summary>
        /// Flag if region has shape
        /// </summary>
        public bool HasShape
        {
            get { return _hasShape; }
            set { _hasShape = value; RaisePropertyChanged(()=>HasShape); }
        }

        /// <summary>
        /// May be null; replacing it notifies only for Data, not for HasShape.
        /// </summary>
        private DocRegionDataDTO _data;
        /// <summary>
        /// Additional data stored in region storage
        /// </summary>
        public DocRegionDataDTO Data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
                RaisePropertyChanged(() => Data);
            }
        }
    }

    /// <summary>
    /// Holds only a region's raw shape bytes and serves as the Data property of DocRegionDTO.
    /// </summary>
    public class DocRegionDataDTO : ModelBase
    {
        /// <summary>
        /// The setter keeps the array reference it receives, so later writes into that array by the
        /// caller change the stored bytes without any notification. Null and empty arrays are
        /// accepted.
        /// </summary>
        private byte[] _shapeWkb;
        /// <summary>
        /// ShapeWKB
        /// </summary>
        public byte[] ShapeWkb
        {
            get
            {
                return _shapeWkb;
            }
            set
            {
                _shapeWkb = value;
                RaisePropertyChanged(() => ShapeWkb);
            }
        }
    }

    /// <summary>
    /// Lookup entry with a name only.
    /// </summary>
    public class DocRegionTypeDTO : LightDeletableModel
    {
        private string _name;
        public string Name
        {
            get { return _name; }
            // Unlike every other setter in this file, Name stores the value without calling
            // RaisePropertyChanged, so listeners bound to Name are not told when it changes.
            set
            {
                _name = value;
            }
        }
    }
}

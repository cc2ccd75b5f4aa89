using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace EVVOZO.Dal{
/// <summary>
/// Maps one row of the Documents table. Each column has a backing field and a flag that records
/// whether it was set since the last clean. Those flags decide which columns an insert or update
/// writes, and which conditions a loadData call filters on.
/// </summary>
public class Documents {
	#region private member variables
	/// <summary>
	/// Used for insert/update.
	/// </summary>
	bool isNew;
	/// <summary>
	/// Assume properties are uninitialized until a load data method is run. If is new is 
	/// false when save is called then the where clause to use the data
	/// will just be the prepopulated fields, so don't populate the primary key or any 
	/// identity fields. 
	/// </summary>
	bool _archived;
	/// <summary>
	/// Tracks whether archived has been changed since the last load data method was run.
	/// </summary>
	bool archivedChanged;
	/// <summary>
	/// Assume properties are uninitialized until a load data method is run. If is new is 
	/// false when save is called then the where clause to use the data
	/// will just be the prepopulated fields, so don't populate the primary key or any 
	/// identity fields. 
	/// </summary>
	DateTime? _checkedOutDateTime;
	/// <summary>
	/// Tracks whether checkedOutDateTime has been changed since the last load data method was run.
	/// </summary>
	bool checkedOutDateTimeChanged;
	/// <summary>
	/// Assume properties are uninitialized until a load data method is run. If is new is 
	/// false when save is called then the where clause to use the data
	/// will just be the prepopulated fields, so don't populate the primary key or any 
	/// identity fields. 
	/// </summary>
	string _checkedOutType;
	/// <summary>
	/// Tracks whether checkedOutType has been changed since the last load data method was run.
	/// </summary>
	bool checkedOutTypeChanged;
	/// <summary>
	/// Assume properties are uninitialized until a load data method is run. If is new is 
	/// false when save is called then the where clause to use the data
	/// will just be the prepopulated fields, so don't populate the primary key or any 
	/// identity fields. 
	/// </summary>
	int _checkedOutUserID;
	/// <summary>
	/// Tracks whether checkedOutUserID has been changed since the last load data method was run.
	/// </summary>
	bool checkedOutUserIDChanged;
	/// <summary>
	/// Assume properties are uninitialized until a load data method is run. If is new is 
	/// false when save is called then the where clause to use the data
	/// will just be the prepopulated fields, so don't populate the primary key or any 
	/// identity fields. 
	/// </summary>
	int _createdByUserID;
	/// <summary>
	/// Tracks whether createdByUserID has been changed since the last load data method was run.
	/// </summary>
	bool createdByUserIDChanged;
	/// <summary>
	/// Assume properties are uninitialized until a load data method is run. If is new is 
	/// false when save is called then the where clause to use the data
	/// will just be the prepopulated fields, so don't populate the primary key or any 
	/// identity fields. 
	/// </summary>
	int _currentProcessLevel;
	/// <summary>
	/// Tracks whether currentProcessLevel has been changed since the last load data method was run.
	/// </summary>
	bool currentProcessLevelChanged;
	/// <summary>
	/// Assume properties are uninitialized until a load data method is run. If is new is 
	/// false when save is called then the where clause to use the data
	/// will just be the prepopulated fields, so don't populate the primary key or any 
	/// identity fields. 
	/// </summary>
	string _dataFilename;
	/// <summary>
	/// Tracks whether dataFilename has been changed since the last load data method was run.
	/// </summary>
	bool dataFilenameChanged;
	/// <summary>
	/// Assume properties are uninitialized until a load data method is run. If is new is 
	/// false when save is called then the where clause to use the data
	/// will just be the prepopulated fields, so don't populate the primary key or any 
	/// identity fields. 
	/// </summary>
	string _dataFilenameExt;
	/// <summary>
	/// Tracks whether dataFilenameExt has been changed since the last load data method was run.
	/// </summary>
	bool dataFilenameExtChanged;
	/// <summary>
	/// Assume properties are uninitialized until a load data method is run. If is new is 
	/// false when save is called then the where clause to use the data
	/// will just be the prepopulated fields, so don't populate the primary key or any 
	/// identity fields. 
	/// </summary>
	bool _dataIsPopulated;
	/// <summary>
	/// Tracks whether dataIsPopulated has been changed since the last load data method was run.
	/// </summary>
	bool dataIsPopulatedChanged;
	/// <summary>
	/// Assume properties are uninitialized until a load data method is run. If is new is 
	/// false when save is called then the where clause to use the data
	/// will just be the prepopulated fields, so don't populate the primary key or any 
	/// identity fields. 
	/// </summary>
	string _dataLength;
	/// <summary>
	/// Tracks whether dataLength has been changed since the last load data method was run.
	/// </summary>
	bool dataLengthChanged;
	/// <summary>
	/// Assume properties are uninitialized until a load data method is run. If is new is 
	/// false when save is called then the where clause to use the data
	/// will just be the prepopulated fields, so don't populate the primary key or any 
	/// identity fields. 
	/// </summary>
	string _dataText;
	/// <summary>
	/// Tracks whether dataText has been changed since the last load data method was run.
	/// </summary>
	bool dataTextChanged;
	/// <summary>
	/// Assume properties are uninitialized until a load data method is run. If is new is 
	/// false when save is called then the where clause to use the data
	/// will just be the prepopulated fields, so don't populate the primary key or any 
	/// identity fields. 
	/// </summary>
	string _dataType;
	/// <summary>
	/// Tracks whether dataType has been changed since the last load data method was run.
	/// </summary>
	bool dataTypeChanged;
	/// <summary>
	/// Assume properties are uninitialized until a load data method is run. If is new is 
	/// false when save is called then the where clause to use the data
	/// will just be the prepopulated fields, so don't populate the primary key or any 
	/// identity fields. 
	/// </summary>
	DateTime? _dateApproved;
	/// <summary>
	/// Tracks whether dateApproved has been changed since the last load data method was run.
	/// </summary>
	bool dateApprovedChanged;
	/// <summary>
	/// Assume properties are uninitialized until a load data method is run. If is new is 
	/// false when save is called then the where clause to use the data
	/// will just be the prepopulated fields, so don't populate the primary key or any 
	/// identity fields. 
	/// </summary>
	DateTime? _dateArchived;
	/// <summary>
	/// Tracks whether dateArchived has been changed since the last load data method was run.
	/// </summary>
	bool dateArchivedChanged;
	/// <summary>
	/// Assume properties are uninitialized until a load data method is run. If is new is 
	/// false when save is called then the where clause to use the data
	/// will just be the prepopulated fields, so don't populate the primary key or any 
	/// identity fields. 
	/// </summary>
	DateTime? _dateCreated;
	/// <summary>
	/// Tracks whether dateCreated has been changed since the last load data method was run.
	/// </summary>
	bool dateCreatedChanged;
	/// <summary>
	/// Assume properties are uninitialized until a load data method is run. If is new is 
	/// false when save is called then the where clause to use the data
	/// will just be the prepopulated fields, so don't populate the primary key or any 
	/// identity fields. 
	/// </summary>
	DateTime? _dateExpire;
	/// <summary>
	/// Tracks whether dateExpire has been changed since the last load data method was run.
	/// </summary>
	bool dateExpireChanged;
	/// <summary>
	/// Assume properties are uninitialized until a load data method is run. If is new is 
	/// false when save is called then the where clause to use the data
	/// will just be the prepopulated fields, so don't populate the primary key or any 
	/// identity fields. 
	/// </summary>
	DateTime? _dateStateChanged;
	/// <summary>
	/// Tracks whether dateStateChanged has been changed since the last load data method was run.
	/// </summary>
	bool dateStateChangedChanged;
	/// <summary>
	/// Assume properties are uninitialized until a load data method is run. If is new is 
	/// false when save is called then the where clause to use the data
	/// will just be the prepopulated fields, so don't populate the primary key or any 
	/// identity fields. 
	/// </summary>
	DateTime? _dateSubmit;
	/// <summary>
	/// Tracks whether dateSubmit has been changed since the last load data method was run.
	/// </summary>
	bool dateSubmitChanged;
	/// <summary>
	/// Assume properties are uninitialized until a load data method is run. If is new is 
	/// false when save is called then the where clause to use the data
	/// will just be the prepopulated fields, so don't populate the primary key or any 
	/// identity fields. 
	/// </summary>
	bool _deleted;
	/// <summary>
	/// Tracks whether deleted has been changed since the last load data method was run.
	/// </summary>
	bool deletedChanged;
	/// <summary>
	/// Assume properties are uninitialized until a load data method is run. If is new is 
	/// false when save is called then the where clause to use the data
	/// will just be the prepopulated fields, so don't populate the primary key or any 
	/// identity fields. 
	/// </summary>
	int _documentID;
	/// <summary>
	/// Tracks whether documentID has been changed since the last load data method was run.
	/// </summary>
	bool documentIDChanged;
	/// <summary>
	/// Assume properties are uninitialized until a load data method is run. If is new is 
	/// false when save is called then the where clause to use the data
	/// will just be the prepopulated fields, so don't populate the primary key or any 
	/// identity fields. 
	/// </summary>
	DateTime? _effectiveDate;
	/// <summary>
	/// Tracks whether effectiveDate has been changed since the last load data method was run.
	/// </summary>
	bool effectiveDateChanged;
	/// <summary>
	/// Assume properties are uninitialized until a load data method is run. If is new is 
	/// false when save is called then the where clause to use the data
	/// will just be the prepopulated fields, so don't populate the primary key or any 
	/// identity fields. 
	/// </summary>
	bool _inactive;
	/// <summary>
	/// Tracks whether inactive has been changed since the last load data method was run.
	/// </summary>
	bool inactiveChanged;
	/// <summary>
	/// Assume properties are uninitialized until a load data method is run. If is new is 
	/// false when save is called then the where clause to use the data
	/// will just be the prepopulated fields, so don't populate the primary key or any 
	/// identity fields. 
	/// </summary>
	int _internalProcessNumber;
	/// <summary>
	/// Tracks whether internalProcessNumber has been changed since the last load data method was run.
	/// </summary>
	bool internalProcessNumberChanged;
	/// <summary>
	/// Assume properties are uninitialized until a load data method is run. If is new is 
	/// false when save is called then the where clause to use the data
	/// will just be the prepopulated fields, so don't populate the primary key or any 
	/// identity fields. 
	/// </summary>
	bool _isJTDeptSpecific;
	/// <summary>
	/// Tracks whether isJTDeptSpecific has been changed since the last load data method was run.
	/// </summary>
	bool isJTDeptSpecificChanged;
	/// <summary>
	/// Assume properties are uninitialized until a load data method is run. If is new is 
	/// false when save is called then the where clause to use the data
	/// will just be the prepopulated fields, so don't populate the primary key or any 
	/// identity fields. 
	/// </summary>
	bool _isTemplate;
	/// <summary>
	/// Tracks whether isTemplate has been changed since the last load data method was run.
	/// </summary>
	bool isTemplateChanged;
	/// <summary>
	/// Assume properties are uninitialized until a load data method is run. If is new is 
	/// false when save is called then the where clause to use the data
	/// will just be the prepopulated fields, so don't populate the primary key or any 
	/// identity fields. 
	/// </summary>
	string _keywords;
	/// <summary>
	/// Tracks whether keywords has been changed since the last load data method was run.
	/// </summary>
	bool keywordsChanged;
	/// <summary>
	/// Assume properties are uninitialized until a load data method is run. If is new is 
	/// false when save is called then the where clause to use the data
	/// will just be the prepopulated fields, so don't populate the primary key or any 
	/// identity fields. 
	/// </summary>
	int _ownerUserID;
	/// <summary>
	/// Tracks whether ownerUserID has been changed since the last load data method was run.
	/// </summary>
	bool ownerUserIDChanged;
	/// <summary>
	/// Assume properties are uninitialized until a load data method is run. If is new is 
	/// false when save is called then the where clause to use the data
	/// will just be the prepopulated fields, so don't populate the primary key or any 
	/// identity fields. 
	/// </summary>
	int _parentDocumentID;
	/// <summary>
	/// Tracks whether parentDocumentID has been changed since the last load data method was run.
	/// </summary>
	bool parentDocumentIDChanged;
	/// <summary>
	/// Assume properties are uninitialized until a load data method is run. If is new is 
	/// false when save is called then the where clause to use the data
	/// will just be the prepopulated fields, so don't populate the primary key or any 
	/// identity fields. 
	/// </summary>
	DateTime? _pDFUpdated;
	/// <summary>
	/// Tracks whether pDFUpdated has been changed since the last load data method was run.
	/// </summary>
	bool pDFUpdatedChanged;
	/// <summary>
	/// Assume properties are uninitialized until a load data method is run. If is new is 
	/// false when save is called then the where clause to use the data
	/// will just be the prepopulated fields, so don't populate the primary key or any 
	/// identity fields. 
	/// </summary>
	int _readInterval;
	/// <summary>
	/// Tracks whether readInterval has been changed since the last load data method was run.
	/// </summary>
	bool readIntervalChanged;
	/// <summary>
	/// Assume properties are uninitialized until a load data method is run. If is new is 
	/// false when save is called then the where clause to use the data
	/// will just be the prepopulated fields, so don't populate the primary key or any 
	/// identity fields. 
	/// </summary>
	int _refNumInt;
	/// <summary>
	/// Tracks whether refNumInt has been changed since the last load data method was run.
	/// </summary>
	bool refNumIntChanged;
	/// <summary>
	/// Assume properties are uninitialized until a load data method is run. If is new is 
	/// false when save is called then the where clause to use the data
	/// will just be the prepopulated fields, so don't populate the primary key or any 
	/// identity fields. 
	/// </summary>
	string _refNumPost;
	/// <summary>
	/// Tracks whether refNumPost has been changed since the last load data method was run.
	/// </summary>
	bool refNumPostChanged;
	/// <summary>
	/// Assume properties are uninitialized until a load data method is run. If is new is 
	/// false when save is called then the where clause to use the data
	/// will just be the prepopulated fields, so don't populate the primary key or any 
	/// identity fields. 
	/// </summary>
	string _refNumPre;
	/// <summary>
	/// Tracks whether refNumPre has been changed since the last load data method was run.
	/// </summary>
	bool refNumPreChanged;
	/// <summary>
	/// Assume properties are uninitialized until a load data method is run. If is new is 
	/// false when save is called then the where clause to use the data
	/// will just be the prepopulated fields, so don't populate the primary key or any 
	/// identity fields. 
	/// </summary>
	DateTime? _reminderEmailSent;
	/// <summary>
	/// Tracks whether reminderEmailSent has been changed since the last load data method was run.
	/// </summary>
	bool reminderEmailSentChanged;
	/// <summary>
	/// Assume properties are uninitialized until a load data method is run. If is new is 
	/// false when save is called then the where clause to use the data
	/// will just be the prepopulated fields, so don't populate the primary key or any 
	/// identity fields. 
	/// </summary>
	int _reviewInterval;
	/// <summary>
	/// Tracks whether reviewInterval has been changed since the last load data method was run.
	/// </summary>
	bool reviewIntervalChanged;
	/// <summary>
	/// Assume properties are uninitialized until a load data method is run. If is new is 
	/// false when save is called then the where clause to use the data
	/// will just be the prepopulated fields, so don't populate the primary key or any 
	/// identity fields. 
	/// </summary>
	string _status;
	/// <summary>
	/// Tracks whether status has been changed since the last load data method was run.
	/// </summary>
	bool statusChanged;
	/// <summary>
	/// Assume properties are uninitialized until a load data method is run. If is new is 
	/// false when save is called then the where clause to use the data
	/// will just be the prepopulated fields, so don't populate the primary key or any 
	/// identity fields. 
	/// </summary>
	int _templateID;
	/// <summary>
	/// Tracks whether templateID has been changed since the last load data method was run.
	/// </summary>
	bool templateIDChanged;
	/// <summary>
	/// Assume properties are uninitialized until a load data method is run. If is new is 
	/// false when save is called then the where clause to use the data
	/// will just be the prepopulated fields, so don't populate the primary key or any 
	/// identity fields. 
	/// </summary>
	string _title;
	/// <summary>
	/// Tracks whether title has been changed since the last load data method was run.
	/// </summary>
	bool titleChanged;
	/// <summary>
	/// Assume properties are uninitialized until a load data method is run. If is new is 
	/// false when save is called then the where clause to use the data
	/// will just be the prepopulated fields, so don't populate the primary key or any 
	/// identity fields. 
	/// </summary>
	bool _updateWord;
	/// <summary>
	/// Tracks whether updateWord has been changed since the last load data method was run.
	/// </summary>
	bool updateWordChanged;
	/// <summary>
	/// Assume properties are uninitialized until a load data method is run. If is new is 
	/// false when save is called then the where clause to use the data
	/// will just be the prepopulated fields, so don't populate the primary key or any 
	/// identity fields. 
	/// </summary>
	bool _useFileForData;
	/// <summary>
	/// Tracks whether useFileForData has been changed since the last load data method was run.
	/// </summary>
	bool useFileForDataChanged;
	/// <summary>
	/// Assume properties are uninitialized until a load data method is run. If is new is 
	/// false when save is called then the where clause to use the data
	/// will just be the prepopulated fields, so don't populate the primary key or any 
	/// identity fields. 
	/// </summary>
	int _version;
	/// <summary>
	/// Tracks whether version has been changed since the last load data method was run.
	/// </summary>
	bool versionChanged;
	/// <summary>
	/// Assume properties are uninitialized until a load data method is run. If is new is 
	/// false when save is called then the where clause to use the data
	/// will just be the prepopulated fields, so don't populate the primary key or any 
	/// identity fields. 
	/// </summary>
	string _versionChangeSummary;
	/// <summary>
	/// Tracks whether versionChangeSummary has been changed since the last load data method was run.
	/// </summary>
	bool versionChangeSummaryChanged;
	/// <summary>
	/// Assume properties are uninitialized until a load data method is run. If is new is 
	/// false when save is called then the where clause to use the data
	/// will just be the prepopulated fields, so don't populate the primary key or any 
	/// identity fields. 
	/// </summary>
	string _viewType;
	/// <summary>
	/// Tracks whether viewType has been changed since the last load data method was run.
	/// </summary>
	bool viewTypeChanged;
	#endregion
	#region public properties
	/// <summary>
	/// The setter flags the column even when the new value equals the old one, so assigning a
	/// loaded value back still makes save write it. Reading never sets a flag. Every property below
	/// follows this pattern.
	/// </summary>
	public bool archived {
		set{
			_archived = value;
			archivedChanged = true;
		}
		get {return _archived;}
	}
	public DateTime? checkedOutDateTime {
		set{
			_checkedOutDateTime = value;
			checkedOutDateTimeChanged = true;
		}
		get {return _checkedOutDateTime;}
	}
	public string checkedOutType {
		set{
			_checkedOutType = value;
			checkedOutTypeChanged = true;
		}
		get {return _checkedOutType;}
	}
	public int checkedOutUserID {
		set{
			_checkedOutUserID = value;
			checkedOutUserIDChanged = true;
		}
		get {return _checkedOutUserID;}
	}
	public int createdByUserID {
		set{
			_createdByUserID = value;
			createdByUserIDChanged = true;
		}
		get {return _createdByUserID;}
	}
	public int currentProcessLevel {
		set{
			_currentProcessLevel = value;
			currentProcessLevelChanged = true;
		}
		get {return _currentProcessLevel;}
	}
	public string dataFilename {
		set{
			_dataFilename = value;
			dataFilenameChanged = true;
		}
		get {return _dataFilename;}
	}
	public string dataFilenameExt {
		set{
			_dataFilenameExt = value;
			dataFilenameExtChanged = true;
		}
		get {return _dataFilenameExt;}
	}
	public bool dataIsPopulated {
		set{
			_dataIsPopulated = value;
			dataIsPopulatedChanged = true;
		}
		get {return _dataIsPopulated;}
	}
	public string dataLength {
		set{
			_dataLength = value;
			dataLengthChanged = true;
		}
		get {return _dataLength;}
	}
	public string dataText {
		set{
			_dataText = value;
			dataTextChanged = true;
		}
		get {return _dataText;}
	}
	public string dataType {
		set{
			_dataType = value;
			dataTypeChanged = true;
		}
		get {return _dataType;}
	}
	public DateTime? dateApproved {
		set{
			_dateApproved = value;
			dateApprovedChanged = true;
		}
		get {return _dateApproved;}
	}
	public DateTime? dateArchived {
		set{
			_dateArchived = value;
			dateArchivedChanged = true;
		}
		get {return _dateArchived;}
	}
	public DateTime? dateCreated {
		set{
			_dateCreated = value;
			dateCreatedChanged = true;
		}
		get {return _dateCreated;}
	}
	public DateTime? dateExpire {
		set{
			_dateExpire = value;
			dateExpireChanged = true;
		}
		get {return _dateExpire;}
	}
	public DateTime? dateStateChanged {
		set{
			_dateStateChanged = value;
			dateStateChangedChanged = true;
		}
		get {return _dateStateChanged;}
	}
	public DateTime? dateSubmit {
		set{
			_dateSubmit = value;
			dateSubmitChanged = true;
		}
		get {return _dateSubmit;}
	}
	public bool deleted {
		set{
			_deleted = value;
			deletedChanged = true;
		}
		get {return _deleted;}
	}
	/// <summary>
	/// Setting this flags it like any other column. That is what makes the id constructor's where
	/// clause work.
	/// </summary>
	public int documentID {
		set{
			_documentID = value;
			documentIDChanged = true;
		}
		get {return _documentID;}
	}
	public DateTime? effectiveDate {
		set{
			_effectiveDate = value;
			effectiveDateChanged = true;
		}
		get {return _effectiveDate;}
	}
	public bool inactive {
		set{
			_inactive = value;
			inactiveChanged = true;
		}
		get {return _inactive;}
	}
	public int internalProcessNumber {
		set{
			_internalProcessNumber = value;
			internalProcessNumberChanged = true;
		}
		get {return _internalProcessNumber;}
	}
	public bool isJTDeptSpecific {
		set{
			_isJTDeptSpecific = value;
			isJTDeptSpecificChanged = true;
		}
		get {return _isJTDeptSpecific;}
	}
	public bool isTemplate {
		set{
			_isTemplate = value;
			isTemplateChanged = true;
		}
		get {return _isTemplate;}
	}
	public string keywords {
		set{
			_keywords = value;
			keywordsChanged = true;
		}
		get {return _keywords;}
	}
	public int ownerUserID {
		set{
			_ownerUserID = value;
			ownerUserIDChanged = true;
		}
		get {return _ownerUserID;}
	}
	public int parentDocumentID {
		set{
			_parentDocumentID = value;
			parentDocumentIDChanged = true;
		}
		get {return _parentDocumentID;}
	}
	public DateTime? pDFUpdated {
		set{
			_pDFUpdated = value;
			pDFUpdatedChanged = true;
		}
		get {return _pDFUpdated;}
	}
	public int readInterval {
		set{
			_readInterval = value;
			readIntervalChanged = true;
		}
		get {return _readInterval;}
	}
	public int refNumInt {
		set{
			_refNumInt = value;
			refNumIntChanged = true;
		}
		get {return _refNumInt;}
	}
	public string refNumPost {
		set{
			_refNumPost = value;
			refNumPostChanged = true;
		}
		get {return _refNumPost;}
	}
	public string refNumPre {
		set{
			_refNumPre = value;
			refNumPreChanged = true;
		}
		get {return _refNumPre;}
	}
	public DateTime? reminderEmailSent {
		set{
			_reminderEmailSent = value;
			reminderEmailSentChanged = true;
		}
		get {return _reminderEmailSent;}
	}
	public int reviewInterval {
		set{
			_reviewInterval = value;
			reviewIntervalChanged = true;
		}
		get {return _reviewInterval;}
	}
	public string status {
		set{
			_status = value;
			statusChanged = true;
		}
		get {return _status;}
	}
	public int templateID {
		set{
			_templateID = value;
			templateIDChanged = true;
		}
		get {return _templateID;}
	}
	public string title {
		set{
			_title = value;
			titleChanged = true;
		}
		get {return _title;}
	}
	public bool updateWord {
		set{
			_updateWord = value;
			updateWordChanged = true;
		}
		get {return _updateWord;}
	}
	public bool useFileForData {
		set{
			_useFileForData = value;
			useFileForDataChanged = true;
		}
		get {return _useFileForData;}
	}
	public int version {
		set{
			_version = value;
			versionChanged = true;
		}
		get {return _version;}
	}
	public string versionChangeSummary {
		set{
			_versionChangeSummary = value;
			versionChangeSummaryChanged = true;
		}
		get {return _versionChangeSummary;}
	}
	public string viewType {
		set{
			_viewType = value;
			viewTypeChanged = true;
		}
		get {return _viewType;}
	}
	#endregion
	#region loaddata methods
	
	/// <summary>
	/// <para>Loads a record that match the primary key.</para>
	/// <para>If the selected record is not found, then the object is marked as new, so a 
	/// later save inserts a record.</para>
	/// </summary>
	public Documents (int documentID) {
		// Assigned through the property, not the field, so documentIDChanged is set and the where
		// clause becomes "Documents.documentID=N". Writing _documentID directly would leave the
		// clause empty.
		this.documentID = documentID;
		// If no row has this id, isNew becomes true and a later save inserts. The insert never
		// writes documentID, so the stored row gets the id the database hands back, not the one
		// passed in.
		loadData();
	}
	/// <summary>
	/// Starts as a new record with nothing flagged. A save with no properties set builds an insert
	/// with empty column and value lists.
	/// </summary>
	public Documents () {
	isNew = true;
	}
	/// <summary>
	/// Loads the first row matching the currently set fields. The parameterless constructor can be
	/// used this way: set one or more properties, then call loadData.
	/// </summary>
	public void loadData() {
		// The where clause comes from whatever fields are flagged at this moment, so the
		// constructor or caller must set them through the properties before this runs.
		string sql = generateWhereClause();
		// The select names columns in PascalCase while the loader indexes them in lower camel
		// case. This works because DataColumnCollection falls back to a case-insensitive match.
		// Every name the loader reads must appear in this list; a missing one makes the row
		// indexer throw ArgumentException.
		sql = string.Format(@"select Documents.Archived,Documents.CheckedOutDateTime,Documents.CheckedOutType,Documents.CheckedOutUserID,Documents.CreatedByUserID,Documents.CurrentProcessLevel,Documents.DataFilename,Documents.DataFilenameExt,Documents.DataIsPopulated,Documents.DataLength,Documents.DataText,Documents.DataType,Documents.DateApproved,Documents.DateArchived,Documents.DateCreated,Documents.DateExpire,Documents.DateStateChanged,Documents.DateSubmit,Documents.Deleted,Documents.DocumentID,Documents.EffectiveDate,Documents.Inactive,Documents.InternalProcessNumber,Documents.IsJTDeptSpecific,Documents.IsTemplate,Documents.Keywords,Documents.OwnerUserID,Documents.ParentDocumentID,Documents.PDFUpdated,Documents.ReadInterval,Documents.RefNumInt,Documents.RefNumPost,Documents.RefNumPre,Documents.ReminderEmailSent,Documents.ReviewInterval,Documents.Status,Documents.TemplateID,Documents.Title,Documents.UpdateWord,Documents.UseFileForData,Documents.Version,Documents.VersionChangeSummary,Documents.ViewType from Documents where {0}", sql);

		// assignClassVarsFromDataSet looks up the table named "ds", so the set returned here must
		// name its result table that way.
		DataSet ds = DB.getDataSet(sql);
		// Also sets isNew: false when a row was found, true when none was.
		assignClassVarsFromDataSet(ds);
		// Must come after the assignment. The loader writes through the properties and flags every
		// non-null column, so without this the next save would rewrite every loaded column and the
		// next loadData would filter on all of them.
		cleanVars();
	}
	#endregion
	#region delete methods	
	/// <summary>
	/// Deletes by the current documentID only. The fields and isNew keep their values afterwards,
	/// so this object still holds the deleted row's data.
	/// </summary>
	public void delete() {
		string sqlDel = string.Format("delete from Documents where "+
			" documentID={0} ",documentID);
		DB.execute(sqlDel);
	}
	#endregion
	#region save methods	
	
	/// <summary>
	/// Inserts when isNew is true, otherwise updates the row with the current documentID. Either
	/// way, only columns whose flag is set are written, so unset columns keep their database
	/// default on insert and their stored value on update.
	/// </summary>
	public void save() {
		if(isNew) {
			// columns and values are built in the same order, so each column lines up with its
			// value by position. Any new column has to be added to both strings within one branch.
			string columns = "";
			string values = "";
			if(archivedChanged) {
				columns += "archived,";
				// Bools are written as 0 or 1.
				values += String.Format("{0},", Convert.ToInt32(archived));
			}
			if(checkedOutDateTimeChanged) {
				columns += "checkedOutDateTime,";
				// The helper's output is placed into the statement with no quotes around it, so it
				// must be a complete SQL literal by itself. The same holds for every DB.fixQuotes
				// and DB.getDateFormat call here, in the update and in the where clause.
				values += String.Format("{0},", DB.getDateFormat(checkedOutDateTime));
			}
			if(checkedOutTypeChanged) {
				columns += "checkedOutType,";
				values += String.Format("{0},", DB.fixQuotes(checkedOutType));
			}
			if(checkedOutUserIDChanged) {
				columns += "checkedOutUserID,";
				values += String.Format("{0},", Convert.ToInt32(checkedOutUserID));
			}
			if(createdByUserIDChanged) {
				columns += "createdByUserID,";
				values += String.Format("{0},", Convert.ToInt32(createdByUserID));
			}
			if(currentProcessLevelChanged) {
				columns += "currentProcessLevel,";
				values += String.Format("{0},", Convert.ToInt32(currentProcessLevel));
			}
			if(dataFilenameChanged) {
				columns += "dataFilename,";
				values += String.Format("{0},", DB.fixQuotes(dataFilename));
			}
			if(dataFilenameExtChanged) {
				columns += "dataFilenameExt,";
				values += String.Format("{0},", DB.fixQuotes(dataFilenameExt));
			}
			if(dataIsPopulatedChanged) {
				columns += "dataIsPopulated,";
				values += String.Format("{0},", Convert.ToInt32(dataIsPopulated));
			}
			if(dataLengthChanged) {
				columns += "dataLength,";
				values += String.Format("{0},", DB.fixQuotes(dataLength));
			}
			if(dataTextChanged) {
				columns += "dataText,";
				values += String.Format("{0},", DB.fixQuotes(dataText));
			}
			if(dataTypeChanged) {
				columns += "dataType,";
				values += String.Format("{0},", DB.fixQuotes(dataType));
			}
			if(dateApprovedChanged) {
				columns += "dateApproved,";
				values += String.Format("{0},", DB.getDateFormat(dateApproved));
			}
			if(dateArchivedChanged) {
				columns += "dateArchived,";
				values += String.Format("{0},", DB.getDateFormat(dateArchived));
			}
			if(dateCreatedChanged) {
				columns += "dateCreated,";
				values += String.Format("{0},", DB.getDateFormat(dateCreated));
			}
			if(dateExpireChanged) {
				columns += "dateExpire,";
				values += String.Format("{0},", DB.getDateFormat(dateExpire));
			}
			if(dateStateChangedChanged) {
				columns += "dateStateChanged,";
				values += String.Format("{0},", DB.getDateFormat(dateStateChanged));
			}
			if(dateSubmitChanged) {
				columns += "dateSubmit,";
				values += String.Format("{0},", DB.getDateFormat(dateSubmit));
			}
			if(deletedChanged) {
				columns += "deleted,";
				values += String.Format("{0},", Convert.ToInt32(deleted));
			}
			if(effectiveDateChanged) {
				columns += "effectiveDate,";
				values += String.Format("{0},", DB.getDateFormat(effectiveDate));
			}
			if(inactiveChanged) {
				columns += "inactive,";
				values += String.Format("{0},", Convert.ToInt32(inactive));
			}
			if(internalProcessNumberChanged) {
				columns += "internalProcessNumber,";
				values += String.Format("{0},", Convert.ToInt32(internalProcessNumber));
			}
			if(isJTDeptSpecificChanged) {
				columns += "isJTDeptSpecific,";
				values += String.Format("{0},", Convert.ToInt32(isJTDeptSpecific));
			}
			if(isTemplateChanged) {
				columns += "isTemplate,";
				values += String.Format("{0},", Convert.ToInt32(isTemplate));
			}
			if(keywordsChanged) {
				columns += "keywords,";
				values += String.Format("{0},", DB.fixQuotes(keywords));
			}
			if(ownerUserIDChanged) {
				columns += "ownerUserID,";
				values += String.Format("{0},", Convert.ToInt32(ownerUserID));
			}
			if(parentDocumentIDChanged) {
				columns += "parentDocumentID,";
				values += String.Format("{0},", Convert.ToInt32(parentDocumentID));
			}
			if(pDFUpdatedChanged) {
				columns += "pDFUpdated,";
				values += String.Format("{0},", DB.getDateFormat(pDFUpdated));
			}
			if(readIntervalChanged) {
				columns += "readInterval,";
				values += String.Format("{0},", Convert.ToInt32(readInterval));
			}
			if(refNumIntChanged) {
				columns += "refNumInt,";
				values += String.Format("{0},", Convert.ToInt32(refNumInt));
			}
			if(refNumPostChanged) {
				columns += "refNumPost,";
				values += String.Format("{0},", DB.fixQuotes(refNumPost));
			}
			if(refNumPreChanged) {
				columns += "refNumPre,";
				values += String.Format("{0},", DB.fixQuotes(refNumPre));
			}
			if(reminderEmailSentChanged) {
				columns += "reminderEmailSent,";
				values += String.Format("{0},", DB.getDateFormat(reminderEmailSent));
			}
			if(reviewIntervalChanged) {
				columns += "reviewInterval,";
				values += String.Format("{0},", Convert.ToInt32(reviewInterval));
			}
			if(statusChanged) {
				columns += "status,";
				values += String.Format("{0},", DB.fixQuotes(status));
			}
			if(templateIDChanged) {
				columns += "templateID,";
				values += String.Format("{0},", Convert.ToInt32(templateID));
			}
			if(titleChanged) {
				columns += "title,";
				values += String.Format("{0},", DB.fixQuotes(title));
			}
			if(updateWordChanged) {
				columns += "updateWord,";
				values += String.Format("{0},", Convert.ToInt32(updateWord));
			}
			if(useFileForDataChanged) {
				columns += "useFileForData,";
				values += String.Format("{0},", Convert.ToInt32(useFileForData));
			}
			if(versionChanged) {
				columns += "version,";
				values += String.Format("{0},", Convert.ToInt32(version));
			}
			if(versionChangeSummaryChanged) {
				columns += "versionChangeSummary,";
				values += String.Format("{0},", DB.fixQuotes(versionChangeSummary));
			}
			if(viewTypeChanged) {
				columns += "viewType,";
				values += String.Format("{0},", DB.fixQuotes(viewType));
			}
			// Drops the trailing comma that each step adds. For example, "archived,title," becomes
			// "archived,title", and values such as "0,'x'," become "0,'x'".
			columns = columns.Trim(new char[] {','} );
			values = values.Trim (new char[] {','} );			
			string sqlInsert = string.Format("insert into Documents ({0}) values ({1}) ", columns, values);
			// documentID is never in the insert column list, even if it was set. The value that
			// DB.executeWithIdentity returns replaces it. Because this assigns through the
			// property it flags documentIDChanged, which the next line clears.
			documentID = DB.executeWithIdentity(sqlInsert);
			cleanVars();
		// From here on the object refers to the inserted row, so a second save runs an update
		// against the new id.
		isNew=false;
		} else {
			// The update writes only flagged columns as "name=value" pairs. Columns not set since
			// the last load or save are left unchanged in the database.
			string columns = "";
			if(archivedChanged) {
				columns += String.Format("archived={0},", Convert.ToInt32(archived));
			}
			if(checkedOutDateTimeChanged) {
				columns += String.Format("checkedOutDateTime={0},", DB.getDateFormat(checkedOutDateTime));
			}
			if(checkedOutTypeChanged) {
				columns += String.Format("checkedOutType={0},", DB.fixQuotes(checkedOutType));
			}
			if(checkedOutUserIDChanged) {
				// Ints go in as their decimal text. The insert branch wraps them in
				// Convert.ToInt32, which returns an int unchanged, so both branches write the same
				// text.
				columns += String.Format("checkedOutUserID={0},", checkedOutUserID);
			}
			if(createdByUserIDChanged) {
				columns += String.Format("createdByUserID={0},", createdByUserID);
			}
			if(currentProcessLevelChanged) {
				columns += String.Format("currentProcessLevel={0},", currentProcessLevel);
			}
			if(dataFilenameChanged) {
				columns += String.Format("dataFilename={0},", DB.fixQuotes(dataFilename));
			}
			if(dataFilenameExtChanged) {
				columns += String.Format("dataFilenameExt={0},", DB.fixQuotes(dataFilenameExt));
			}
			if(dataIsPopulatedChanged) {
				columns += String.Format("dataIsPopulated={0},", Convert.ToInt32(dataIsPopulated));
			}
			if(dataLengthChanged) {
				columns += String.Format("dataLength={0},", DB.fixQuotes(dataLength));
			}
			if(dataTextChanged) {
				columns += String.Format("dataText={0},", DB.fixQuotes(dataText));
			}
			if(dataTypeChanged) {
				columns += String.Format("dataType={0},", DB.fixQuotes(dataType));
			}
			if(dateApprovedChanged) {
				columns += String.Format("dateApproved={0},", DB.getDateFormat(dateApproved));
			}
			if(dateArchivedChanged) {
				columns += String.Format("dateArchived={0},", DB.getDateFormat(dateArchived));
			}
			if(dateCreatedChanged) {
				columns += String.Format("dateCreated={0},", DB.getDateFormat(dateCreated));
			}
			if(dateExpireChanged) {
				columns += String.Format("dateExpire={0},", DB.getDateFormat(dateExpire));
			}
			if(dateStateChangedChanged) {
				columns += String.Format("dateStateChanged={0},", DB.getDateFormat(dateStateChanged));
			}
			if(dateSubmitChanged) {
				columns += String.Format("dateSubmit={0},", DB.getDateFormat(dateSubmit));
			}
			if(deletedChanged) {
				columns += String.Format("deleted={0},", Convert.ToInt32(deleted));
			}
			if(documentIDChanged) {
				columns += String.Format("documentID={0},", documentID);
			}
			if(effectiveDateChanged) {
				columns += String.Format("effectiveDate={0},", DB.getDateFormat(effectiveDate));
			}
			if(inactiveChanged) {
				columns += String.Format("inactive={0},", Convert.ToInt32(inactive));
			}
			if(internalProcessNumberChanged) {
				columns += String.Format("internalProcessNumber={0},", internalProcessNumber);
			}
			if(isJTDeptSpecificChanged) {
				columns += String.Format("isJTDeptSpecific={0},", Convert.ToInt32(isJTDeptSpecific));
			}
			if(isTemplateChanged) {
				columns += String.Format("isTemplate={0},", Convert.ToInt32(isTemplate));
			}
			if(keywordsChanged) {
				columns += String.Format("keywords={0},", DB.fixQuotes(keywords));
			}
			if(ownerUserIDChanged) {
				columns += String.Format("ownerUserID={0},", ownerUserID);
			}
			if(parentDocumentIDChanged) {
				columns += String.Format("parentDocumentID={0},", parentDocumentID);
			}
			if(pDFUpdatedChanged) {
				columns += String.Format("pDFUpdated={0},", DB.getDateFormat(pDFUpdated));
			}
			if(readIntervalChanged) {
				columns += String.Format("readInterval={0},", readInterval);
			}
			if(refNumIntChanged) {
				columns += String.Format("refNumInt={0},", refNumInt);
			}
			if(refNumPostChanged) {
				columns += String.Format("refNumPost={0},", DB.fixQuotes(refNumPost));
			}
			if(refNumPreChanged) {
				columns += String.Format("refNumPre={0},", DB.fixQuotes(refNumPre));
			}
			if(reminderEmailSentChanged) {
				columns += String.Format("reminderEmailSent={0},", DB.getDateFormat(reminderEmailSent));
			}
			if(reviewIntervalChanged) {
				columns += String.Format("reviewInterval={0},", reviewInterval);
			}
			if(statusChanged) {
				columns += String.Format("status={0},", DB.fixQuotes(status));
			}
			if(templateIDChanged) {
				columns += String.Format("templateID={0},", templateID);
			}
			if(titleChanged) {
				columns += String.Format("title={0},", DB.fixQuotes(title));
			}
			if(updateWordChanged) {
				columns += String.Format("updateWord={0},", Convert.ToInt32(updateWord));
			}
			if(useFileForDataChanged) {
				columns += String.Format("useFileForData={0},", Convert.ToInt32(useFileForData));
			}
			if(versionChanged) {
				columns += String.Format("version={0},", version);
			}
			if(versionChangeSummaryChanged) {
				columns += String.Format("versionChangeSummary={0},", DB.fixQuotes(versionChangeSummary));
			}
			if(viewTypeChanged) {
				columns += String.Format("viewType={0},", DB.fixQuotes(viewType));
			}
			// Same trailing-comma trim as the insert. For example, "title='x',version=3," becomes
			// "title='x',version=3".
			columns = columns.Trim(new char[] {','});
			string sqlUpdate = string.Format("update Documents set {0} ", columns);
			// The row is chosen by documentID as it stands now, after any changes to it.
			string sqlWhere = string.Format("documentID={0} ", documentID);
			DB.execute(string.Format("{0} where {1}", sqlUpdate, sqlWhere));

		}
		// Clears the flags after either branch, so a later save sends only fields set after this
		// one.
		cleanVars();
}
#endregion
	#region helper methods
	/// <summary>
	/// Resets every change flag. A flag left set would be written again on every save and would
	/// narrow every later loadData. When a column is added, it must be added to the field pair, its
	/// property, the select list, both save branches, the where clause, the loader and this method.
	/// </summary>
	private void cleanVars() {
		archivedChanged = false;
		checkedOutDateTimeChanged = false;
		checkedOutTypeChanged = false;
		checkedOutUserIDChanged = false;
		createdByUserIDChanged = false;
		currentProcessLevelChanged = false;
		dataFilenameChanged = false;
		dataFilenameExtChanged = false;
		dataIsPopulatedChanged = false;
		dataLengthChanged = false;
		dataTextChanged = false;
		dataTypeChanged = false;
		dateApprovedChanged = false;
		dateArchivedChanged = false;
		dateCreatedChanged = false;
		dateExpireChanged = false;
		dateStateChangedChanged = false;
		dateSubmitChanged = false;
		deletedChanged = false;
		documentIDChanged = false;
		effectiveDateChanged = false;
		inactiveChanged = false;
		internalProcessNumberChanged = false;
		isJTDeptSpecificChanged = false;
		isTemplateChanged = false;
		keywordsChanged = false;
		ownerUserIDChanged = false;
		parentDocumentIDChanged = false;
		pDFUpdatedChanged = false;
		readIntervalChanged = false;
		refNumIntChanged = false;
		refNumPostChanged = false;
		refNumPreChanged = false;
		reminderEmailSentChanged = false;
		reviewIntervalChanged = false;
		statusChanged = false;
		templateIDChanged = false;
		titleChanged = false;
		updateWordChanged = false;
		useFileForDataChanged = false;
		versionChanged = false;
		versionChangeSummaryChanged = false;
		viewTypeChanged = false;
	}
	/// <summary>
	/// Assume properties are uninitialized until a load data method is run. If is new is 
	/// false when save is called then the where clause to use the data
	/// will just be the prepopulated fields, so don't populate the primary key or any 
	/// identity fields. 
	/// </summary>
	private string generateWhereClause() {
		// Each field set since the last cleanVars becomes one equality condition joined by "and".
		// Fields never set do not restrict the match, so the result is a query by example. With no
		// field set this returns an empty string.
		string where = "";
		if(archivedChanged) {
			// A false bool also matches null. A null column loads as false (the loader skips
			// DBNull), so searching for false finds the same rows that would load as false. A true
			// search matches only 1.
			if (archived == false)  {
				where += string.Format("( Documents.archived={0} or Documents.archived is null ) and ", Convert.ToInt32(archived));
			} else {
				where += string.Format("Documents.archived={0} and ", Convert.ToInt32(archived));
			}
		}
		if(checkedOutDateTimeChanged) {
			where += string.Format("Documents.checkedOutDateTime={0} and ", DB.getDateFormat(checkedOutDateTime));
		}
		if(checkedOutTypeChanged) {
			where += string.Format("Documents.checkedOutType={0} and ", DB.fixQuotes(checkedOutType));
		}
		if(checkedOutUserIDChanged) {
			where += string.Format("Documents.checkedOutUserID={0} and ", checkedOutUserID);
		}
		if(createdByUserIDChanged) {
			where += string.Format("Documents.createdByUserID={0} and ", createdByUserID);
		}
		if(currentProcessLevelChanged) {
			where += string.Format("Documents.currentProcessLevel={0} and ", currentProcessLevel);
		}
		if(dataFilenameChanged) {
			where += string.Format("Documents.dataFilename={0} and ", DB.fixQuotes(dataFilename));
		}
		if(dataFilenameExtChanged) {
			where += string.Format("Documents.dataFilenameExt={0} and ", DB.fixQuotes(dataFilenameExt));
		}
		if(dataIsPopulatedChanged) {
			if (dataIsPopulated == false)  {
				where += string.Format("( Documents.dataIsPopulated={0} or Documents.dataIsPopulated is null ) and ", Convert.ToInt32(dataIsPopulated));
			} else {
				where += string.Format("Documents.dataIsPopulated={0} and ", Convert.ToInt32(dataIsPopulated));
			}
		}
		if(dataLengthChanged) {
			where += string.Format("Documents.dataLength={0} and ", DB.fixQuotes(dataLength));
		}
		if(dataTextChanged) {
			where += string.Format("Documents.dataText={0} and ", DB.fixQuotes(dataText));
		}
		if(dataTypeChanged) {
			where += string.Format("Documents.dataType={0} and ", DB.fixQuotes(dataType));
		}
		if(dateApprovedChanged) {
			where += string.Format("Documents.dateApproved={0} and ", DB.getDateFormat(dateApproved));
		}
		if(dateArchivedChanged) {
			where += string.Format("Documents.dateArchived={0} and ", DB.getDateFormat(dateArchived));
		}
		if(dateCreatedChanged) {
			where += string.Format("Documents.dateCreated={0} and ", DB.getDateFormat(dateCreated));
		}
		if(dateExpireChanged) {
			where += string.Format("Documents.dateExpire={0} and ", DB.getDateFormat(dateExpire));
		}
		if(dateStateChangedChanged) {
			where += string.Format("Documents.dateStateChanged={0} and ", DB.getDateFormat(dateStateChanged));
		}
		if(dateSubmitChanged) {
			where += string.Format("Documents.dateSubmit={0} and ", DB.getDateFormat(dateSubmit));
		}
		if(deletedChanged) {
			if (deleted == false)  {
				where += string.Format("( Documents.deleted={0} or Documents.deleted is null ) and ", Convert.ToInt32(deleted));
			} else {
				where += string.Format("Documents.deleted={0} and ", Convert.ToInt32(deleted));
			}
		}
		// The id constructor sets only documentID, so for that path this is the only condition.
		if(documentIDChanged) {
			where += string.Format("Documents.documentID={0} and ", documentID);
		}
		if(effectiveDateChanged) {
			where += string.Format("Documents.effectiveDate={0} and ", DB.getDateFormat(effectiveDate));
		}
		if(inactiveChanged) {
			if (inactive == false)  {
				where += string.Format("( Documents.inactive={0} or Documents.inactive is null ) and ", Convert.ToInt32(inactive));
			} else {
				where += string.Format("Documents.inactive={0} and ", Convert.ToInt32(inactive));
			}
		}
		if(internalProcessNumberChanged) {
			where += string.Format("Documents.internalProcessNumber={0} and ", internalProcessNumber);
		}
		if(isJTDeptSpecificChanged) {
			if (isJTDeptSpecific == false)  {
				where += string.Format("( Documents.isJTDeptSpecific={0} or Documents.isJTDeptSpecific is null ) and ", Convert.ToInt32(isJTDeptSpecific));
			} else {
				where += string.Format("Documents.isJTDeptSpecific={0} and ", Convert.ToInt32(isJTDeptSpecific));
			}
		}
		if(isTemplateChanged) {
			if (isTemplate == false)  {
				where += string.Format("( Documents.isTemplate={0} or Documents.isTemplate is null ) and ", Convert.ToInt32(isTemplate));
			} else {
				where += string.Format("Documents.isTemplate={0} and ", Convert.ToInt32(isTemplate));
			}
		}
		if(keywordsChanged) {
			where += string.Format("Documents.keywords={0} and ", DB.fixQuotes(keywords));
		}
		if(ownerUserIDChanged) {
			where += string.Format("Documents.ownerUserID={0} and ", ownerUserID);
		}
		if(parentDocumentIDChanged) {
			where += string.Format("Documents.parentDocumentID={0} and ", parentDocumentID);
		}
		if(pDFUpdatedChanged) {
			where += string.Format("Documents.pDFUpdated={0} and ", DB.getDateFormat(pDFUpdated));
		}
		if(readIntervalChanged) {
			where += string.Format("Documents.readInterval={0} and ", readInterval);
		}
		if(refNumIntChanged) {
			where += string.Format("Documents.refNumInt={0} and ", refNumInt);
		}
		if(refNumPostChanged) {
			where += string.Format("Documents.refNumPost={0} and ", DB.fixQuotes(refNumPost));
		}
		if(refNumPreChanged) {
			where += string.Format("Documents.refNumPre={0} and ", DB.fixQuotes(refNumPre));
		}
		if(reminderEmailSentChanged) {
			where += string.Format("Documents.reminderEmailSent={0} and ", DB.getDateFormat(reminderEmailSent));
		}
		if(reviewIntervalChanged) {
			where += string.Format("Documents.reviewInterval={0} and ", reviewInterval);
		}
		if(statusChanged) {
			where += string.Format("Documents.status={0} and ", DB.fixQuotes(status));
		}
		if(templateIDChanged) {
			where += string.Format("Documents.templateID={0} and ", templateID);
		}
		if(titleChanged) {
			where += string.Format("Documents.title={0} and ", DB.fixQuotes(title));
		}
		if(updateWordChanged) {
			if (updateWord == false)  {
				where += string.Format("( Documents.updateWord={0} or Documents.updateWord is null ) and ", Convert.ToInt32(updateWord));
			} else {
				where += string.Format("Documents.updateWord={0} and ", Convert.ToInt32(updateWord));
			}
		}
		if(useFileForDataChanged) {
			if (useFileForData == false)  {
				where += string.Format("( Documents.useFileForData={0} or Documents.useFileForData is null ) and ", Convert.ToInt32(useFileForData));
			} else {
				where += string.Format("Documents.useFileForData={0} and ", Convert.ToInt32(useFileForData));
			}
		}
		if(versionChanged) {
			where += string.Format("Documents.version={0} and ", version);
		}
		if(versionChangeSummaryChanged) {
			where += string.Format("Documents.versionChangeSummary={0} and ", DB.fixQuotes(versionChangeSummary));
		}
		if(viewTypeChanged) {
			where += string.Format("Documents.viewType={0} and ", DB.fixQuotes(viewType));
		}
		// Removes the trailing "and " (four characters) and leaves its leading space. For example,
		// "Documents.documentID=5 and " becomes "Documents.documentID=5 ". The length check keeps
		// an empty string from being cut.
		if(where.Length > 4) where = where.Substring(0,where.Length-4);
		return where;
	}
	/// <summary>
	/// Converts one raw column value by the type name passed in. Only "bool" and "DateTime?" are
	/// transformed; any other name passes the value through. fromValue must not be null, since
	/// ToString is called on it; callers guard against DBNull before calling.
	/// </summary>
	private object assignVar(object fromValue,string expectedType) {
		object obj = null;
		switch (expectedType) {
			case "bool":
				// Only "1" or "true" in any letter case gives true. Every other text, including
				// "0", "false" and "-1", gives false. A bit column arrives as a bool whose text is
				// "True", so it passes the second test.
				if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true") {
					obj = true;
				} else {
					obj = false;
				}
				break;
			case "DateTime?":
				// The sentinel is compared as exact text. Any other value is turned into text and
				// parsed back with DateTime.Parse under the current culture, so an unparseable
				// string throws FormatException. Because DateTime.ToString() has no fractional
				// seconds, loaded dates lose their sub-second part. For example, 10:15:30.250
				// comes back as 10:15:30.
				if (fromValue.ToString() == "0/0/0000 0:00:00 AM") {
					obj = null;
				} else {
					obj = DateTime.Parse(fromValue.ToString());
				}
				break;
			default:
				// string and int, etc...
				obj = fromValue;
				break;
		}
		return obj;
	}
	private void assignClassVarsFromDataSet(DataSet ds) {
			// Only the first row is read. If the where clause built from the set fields matches
			// several rows, the others are ignored and this object takes whichever row the
			// database returned first. When no row matches, the fields are left untouched and
			// isNew is set, so the next save inserts instead of updating.
			if (ds.Tables["ds"].Rows.Count > 0) {
				// Columns holding DBNull are skipped, so the field keeps its prior value, which on
				// a fresh object is the type default (false, 0 or null). This is why
				// generateWhereClause lets a false bool also match null.
				isNew = false;
				//  loop through all fields available and create and set
				//  the Get/Set properties for each.
				if (ds.Tables["ds"].Rows[0]["archived"] != DBNull.Value) {
					// Every assignment goes through the public property, which sets the matching
					// change flag. loadData therefore has to call cleanVars afterwards.
					archived = (bool)assignVar(ds.Tables["ds"].Rows[0]["archived"],"bool");
				}
				if (ds.Tables["ds"].Rows[0]["checkedOutDateTime"] != DBNull.Value) {
					checkedOutDateTime = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["checkedOutDateTime"],"DateTime?");
				}
				if (ds.Tables["ds"].Rows[0]["checkedOutType"] != DBNull.Value) {
					// Strings are returned as stored, with no trimming. A fixed-width char column
					// keeps its trailing padding.
					checkedOutType = (string)assignVar(ds.Tables["ds"].Rows[0]["checkedOutType"],"string");
				}
				if (ds.Tables["ds"].Rows[0]["checkedOutUserID"] != DBNull.Value) {
					// The cast unboxes the object assignVar returns unchanged. It succeeds only if
					// the column arrives as a boxed int. A column typed bigint, smallint or
					// decimal would throw InvalidCastException here, and the same holds for every
					// int field below.
					checkedOutUserID = (int)assignVar(ds.Tables["ds"].Rows[0]["checkedOutUserID"],"int");
				}
				if (ds.Tables["ds"].Rows[0]["createdByUserID"] != DBNull.Value) {
					createdByUserID = (int)assignVar(ds.Tables["ds"].Rows[0]["createdByUserID"],"int");
				}
				if (ds.Tables["ds"].Rows[0]["currentProcessLevel"] != DBNull.Value) {
					currentProcessLevel = (int)assignVar(ds.Tables["ds"].Rows[0]["currentProcessLevel"],"int");
				}
				if (ds.Tables["ds"].Rows[0]["dataFilename"] != DBNull.Value) {
					dataFilename = (string)assignVar(ds.Tables["ds"].Rows[0]["dataFilename"],"string");
				}
				if (ds.Tables["ds"].Rows[0]["dataFilenameExt"] != DBNull.Value) {
					dataFilenameExt = (string)assignVar(ds.Tables["ds"].Rows[0]["dataFilenameExt"],"string");
				}
				if (ds.Tables["ds"].Rows[0]["dataIsPopulated"] != DBNull.Value) {
					dataIsPopulated = (bool)assignVar(ds.Tables["ds"].Rows[0]["dataIsPopulated"],"bool");
				}
				if (ds.Tables["ds"].Rows[0]["dataLength"] != DBNull.Value) {
					dataLength = (string)assignVar(ds.Tables["ds"].Rows[0]["dataLength"],"string");
				}
				if (ds.Tables["ds"].Rows[0]["dataText"] != DBNull.Value) {
					dataText = (string)assignVar(ds.Tables["ds"].Rows[0]["dataText"],"string");
				}
				if (ds.Tables["ds"].Rows[0]["dataType"] != DBNull.Value) {
					dataType = (string)assignVar(ds.Tables["ds"].Rows[0]["dataType"],"string");
				}
				if (ds.Tables["ds"].Rows[0]["dateApproved"] != DBNull.Value) {
					dateApproved = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["dateApproved"],"DateTime?");
				}
				if (ds.Tables["ds"].Rows[0]["dateArchived"] != DBNull.Value) {
					dateArchived = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["dateArchived"],"DateTime?");
				}
				if (ds.Tables["ds"].Rows[0]["dateCreated"] != DBNull.Value) {
					dateCreated = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["dateCreated"],"DateTime?");
				}
				if (ds.Tables["ds"].Rows[0]["dateExpire"] != DBNull.Value) {
					dateExpire = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["dateExpire"],"DateTime?");
				}
				if (ds.Tables["ds"].Rows[0]["dateStateChanged"] != DBNull.Value) {
					dateStateChanged = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["dateStateChanged"],"DateTime?");
				}
				if (ds.Tables["ds"].Rows[0]["dateSubmit"] != DBNull.Value) {
					dateSubmit = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["dateSubmit"],"DateTime?");
				}
				if (ds.Tables["ds"].Rows[0]["deleted"] != DBNull.Value) {
					deleted = (bool)assignVar(ds.Tables["ds"].Rows[0]["deleted"],"bool");
				}
				if (ds.Tables["ds"].Rows[0]["documentID"] != DBNull.Value) {
					documentID = (int)assignVar(ds.Tables["ds"].Rows[0]["documentID"],"int");
				}
				if (ds.Tables["ds"].Rows[0]["effectiveDate"] != DBNull.Value) {
					effectiveDate = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["effectiveDate"],"DateTime?");
				}
				if (ds.Tables["ds"].Rows[0]["inactive"] != DBNull.Value) {
					inactive = (bool)assignVar(ds.Tables["ds"].Rows[0]["inactive"],"bool");
				}
				if (ds.Tables["ds"].Rows[0]["internalProcessNumber"] != DBNull.Value) {
					internalProcessNumber = (int)assignVar(ds.Tables["ds"].Rows[0]["internalProcessNumber"],"int");
				}
				if (ds.Tables["ds"].Rows[0]["isJTDeptSpecific"] != DBNull.Value) {
					isJTDeptSpecific = (bool)assignVar(ds.Tables["ds"].Rows[0]["isJTDeptSpecific"],"bool");
				}
				if (ds.Tables["ds"].Rows[0]["isTemplate"] != DBNull.Value) {
					isTemplate = (bool)assignVar(ds.Tables["ds"].Rows[0]["isTemplate"],"bool");
				}
				if (ds.Tables["ds"].Rows[0]["keywords"] != DBNull.Value) {
					keywords = (string)assignVar(ds.Tables["ds"].Rows[0]["keywords"],"string");
				}
				if (ds.Tables["ds"].Rows[0]["ownerUserID"] != DBNull.Value) {
					ownerUserID = (int)assignVar(ds.Tables["ds"].Rows[0]["ownerUserID"],"int");
				}
				if (ds.Tables["ds"].Rows[0]["parentDocumentID"] != DBNull.Value) {
					parentDocumentID = (int)assignVar(ds.Tables["ds"].Rows[0]["parentDocumentID"],"int");
				}
				if (ds.Tables["ds"].Rows[0]["pDFUpdated"] != DBNull.Value) {
					pDFUpdated = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["pDFUpdated"],"DateTime?");
				}
				if (ds.Tables["ds"].Rows[0]["readInterval"] != DBNull.Value) {
					readInterval = (int)assignVar(ds.Tables["ds"].Rows[0]["readInterval"],"int");
				}
				if (ds.Tables["ds"].Rows[0]["refNumInt"] != DBNull.Value) {
					refNumInt = (int)assignVar(ds.Tables["ds"].Rows[0]["refNumInt"],"int");
				}
				if (ds.Tables["ds"].Rows[0]["refNumPost"] != DBNull.Value) {
					refNumPost = (string)assignVar(ds.Tables["ds"].Rows[0]["refNumPost"],"string");
				}
				if (ds.Tables["ds"].Rows[0]["refNumPre"] != DBNull.Value) {
					refNumPre = (string)assignVar(ds.Tables["ds"].Rows[0]["refNumPre"],"string");
				}
				if (ds.Tables["ds"].Rows[0]["reminderEmailSent"] != DBNull.Value) {
					reminderEmailSent = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["reminderEmailSent"],"DateTime?");
				}
				if (ds.Tables["ds"].Rows[0]["reviewInterval"] != DBNull.Value) {
					reviewInterval = (int)assignVar(ds.Tables["ds"].Rows[0]["reviewInterval"],"int");
				}
				if (ds.Tables["ds"].Rows[0]["status"] != DBNull.Value) {
					status = (string)assignVar(ds.Tables["ds"].Rows[0]["status"],"string");
				}
				if (ds.Tables["ds"].Rows[0]["templateID"] != DBNull.Value) {
					templateID = (int)assignVar(ds.Tables["ds"].Rows[0]["templateID"],"int");
				}
				if (ds.Tables["ds"].Rows[0]["title"] != DBNull.Value) {
					title = (string)assignVar(ds.Tables["ds"].Rows[0]["title"],"string");
				}
				if (ds.Tables["ds"].Rows[0]["updateWord"] != DBNull.Value) {
					updateWord = (bool)assignVar(ds.Tables["ds"].Rows[0]["updateWord"],"bool");
				}
				if (ds.Tables["ds"].Rows[0]["useFileForData"] != DBNull.Value) {
					useFileForData = (bool)assignVar(ds.Tables["ds"].Rows[0]["useFileForData"],"bool");
				}
				if (ds.Tables["ds"].Rows[0]["version"] != DBNull.Value) {
					version = (int)assignVar(ds.Tables["ds"].Rows[0]["version"],"int");
				}
				if (ds.Tables["ds"].Rows[0]["versionChangeSummary"] != DBNull.Value) {
					versionChangeSummary = (string)assignVar(ds.Tables["ds"].Rows[0]["versionChangeSummary"],"string");
				}
				if (ds.Tables["ds"].Rows[0]["viewType"] != DBNull.Value) {
					viewType = (string)assignVar(ds.Tables["ds"].Rows[0]["viewType"],"string");
				}
			} else {
				isNew = true;
			}
	}
#endregion
#region utility methods
/// <summary>
/// Concatenates prefix, number and suffix with no separators, skipping a null prefix or suffix. For
/// example, refNumPre "QA-", refNumInt 42 and refNumPost "-B" give "QA-42-B". With both null the
/// result is "42".
/// </summary>
public string referenceNumber {
	get {
		string refNum = "";
		if (refNumPre != null) {
			refNum += refNumPre;
		}
		// The number is always included, even when it is 0, and is not zero-padded, so 7 appears
		// as "7".
		refNum += refNumInt.ToString();
		if (refNumPost != null) {
			refNum += refNumPost;
		}
		return refNum;
		}
}
#endregion
} //end of class

}

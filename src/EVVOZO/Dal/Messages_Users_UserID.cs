/*
 * Loads one joined Messages/Users row into a pair of entity objects, using whichever properties
 * were assigned beforehand as equality filters. Each public property reads or writes a field of
 * _Messages or _Users, and its setter raises a matching *Changed flag. loadData checks every flag
 * in a fixed order, builds a where clause from the flagged values, and runs a single select over
 * Messages inner-joined to Users. It then copies the first returned row back into the same two
 * entities through assignVar. Callers set criteria, call loadData, then read the properties or
 * fetch the entities with getUsersObject and getMessagesObject.
 */
using System;
using System.Data;
using EVVOZO.Bll;

namespace EVVOZO.Dal
{
  /// <summary>
  /// State lives in three groups: the flags, _Messages and _Users. No member of this class clears a
  /// flag, so a new instance is the only way to start a lookup with no criteria.
  /// </summary>
  public class Messages_Users_UserID
  {
    /// <summary>
    /// There is one flag per property, and only that property's setter sets it to true. loadData
    /// reads the flags to decide which columns join the where clause. Nothing here resets them, so
    /// a criterion stays active for every later loadData call on the same instance. It is then
    /// compared against whatever the entity field holds at that time, which after a load is the
    /// loaded row's value.
    /// </summary>
    bool Messages_bodyChanged;
    bool Messages_dateTimeSentChanged;
    bool Messages_deletedChanged;
    bool Messages_documentIDChanged;
    bool Messages_messageIDChanged;
    bool Messages_sendStatusChanged;
    bool Messages_subjectChanged;
    bool Messages_unreadChanged;
    bool Messages_userIDChanged;
    bool Users_alwaysApproverChanged;
    bool Users_alwaysReviewerChanged;
    bool Users_archivedChanged;
    bool Users_changePasswordAuthStringChanged;
    bool Users_customUniqueIDChanged;
    bool Users_dateFormatChanged;
    bool Users_dateImportedChanged;
    bool Users_defaultFilterChanged;
    bool Users_defaultSortChanged;
    bool Users_deletedChanged;
    bool Users_emailChanged;
    bool Users_failedLoginCtChanged;
    bool Users_failedLoginDateTimeChanged;
    bool Users_firstNameChanged;
    bool Users_inactiveChanged;
    bool Users_isApproverChanged;
    bool Users_isDocumentOwnerChanged;
    bool Users_isLoggedInChanged;
    bool Users_isReviewerChanged;
    bool Users_languageCodeChanged;
    bool Users_lastNameChanged;
    bool Users_lastPasswordUpdatedChanged;
    bool Users_lockoutChanged;
    bool Users_loggedInSessionIDChanged;
    bool Users_loginDateTimeChanged;
    bool Users_manualInputChanged;
    bool Users_middleNameChanged;
    bool Users_pageAccessDateTimeChanged;
    bool Users_passwordChanged;
    bool Users_reminderEmailSentChanged;
    bool Users_timeFormatChanged;
    bool Users_timeZoneChanged;
    bool Users_titleChangedChanged;
    bool Users_userIDChanged;
    bool Users_usernameChanged;
    /// <summary>
    /// Both entities are created in the constructor. They serve as the storage behind the
    /// properties and as the target loadData writes into, so values a caller set as filters are
    /// overwritten by the row that is found.
    /// </summary>
    MessagesEntity _Messages;
    UsersEntity _Users;
    /// <summary>
    /// The setter writes into _Messages and raises Messages_bodyChanged, so any assignment, even of
    /// the value already held, makes loadData add a Messages.body condition. The getter only reads
    /// the field: before a load it returns the entity's initial value, and after a successful load
    /// it returns the row's value.
    /// </summary>
    public string Messages_body
    {
      get
      {
        return _Messages.body;
      }
      set
      {
        _Messages.body = value;
        Messages_bodyChanged = true;
      }
    }

    /// <summary>
    /// This is a nullable date, and the setter flags it even when the value is null. loadData then
    /// hands the nullable value straight to DB.fixQuotes to build the comparison.
    /// </summary>
    public DateTime? Messages_dateTimeSent
    {
      get
      {
        return _Messages.dateTimeSent;
      }
      set
      {
        _Messages.dateTimeSent = value;
        Messages_dateTimeSentChanged = true;
      }
    }

    /// <summary>
    /// Messages.deleted is an int here while Users.deleted is a bool. So this one is filtered with
    /// a plain equality and gets no null-matching branch in loadData.
    /// </summary>
    public int Messages_deleted
    {
      get
      {
        return _Messages.deleted;
      }
      set
      {
        _Messages.deleted = value;
        Messages_deletedChanged = true;
      }
    }

    /// <summary>
    /// Int criteria such as this are appended with their default ToString, so setting 42 adds
    /// "Messages.documentID=42 and " to the clause.
    /// </summary>
    public int Messages_documentID
    {
      get
      {
        return _Messages.documentID;
      }
      set
      {
        _Messages.documentID = value;
        Messages_documentIDChanged = true;
      }
    }

    public int Messages_messageID
    {
      get
      {
        return _Messages.messageID;
      }
      set
      {
        _Messages.messageID = value;
        Messages_messageIDChanged = true;
      }
    }

    public string Messages_sendStatus
    {
      get
      {
        return _Messages.sendStatus;
      }
      set
      {
        _Messages.sendStatus = value;
        Messages_sendStatusChanged = true;
      }
    }

    public string Messages_subject
    {
      get
      {
        return _Messages.subject;
      }
      set
      {
        _Messages.subject = value;
        Messages_subjectChanged = true;
      }
    }

    public int Messages_unread
    {
      get
      {
        return _Messages.unread;
      }
      set
      {
        _Messages.unread = value;
        Messages_unreadChanged = true;
      }
    }

    /// <summary>
    /// Messages_userID and Users_userID are flagged and filtered independently, even though the
    /// select joins the two tables on their user ids.
    /// </summary>
    public int Messages_userID
    {
      get
      {
        return _Messages.userID;
      }
      set
      {
        _Messages.userID = value;
        Messages_userIDChanged = true;
      }
    }

    /// <summary>
    /// Bool properties get special handling in loadData. Assigning false matches rows where the
    /// column is 0 or NULL, while assigning true matches only 1. When a row is loaded, a cell whose
    /// text is "1" or "true" in any letter case becomes true, and anything else becomes false.
    /// </summary>
    public bool Users_alwaysApprover
    {
      get
      {
        return _Users.alwaysApprover;
      }
      set
      {
        _Users.alwaysApprover = value;
        Users_alwaysApproverChanged = true;
      }
    }

    public bool Users_alwaysReviewer
    {
      get
      {
        return _Users.alwaysReviewer;
      }
      set
      {
        _Users.alwaysReviewer = value;
        Users_alwaysReviewerChanged = true;
      }
    }

    public bool Users_archived
    {
      get
      {
        return _Users.archived;
      }
      set
      {
        _Users.archived = value;
        Users_archivedChanged = true;
      }
    }

    /// <summary>
    /// String criteria such as this are passed through DB.fixQuotes before being appended. Int
    /// criteria, by contrast, are concatenated directly.
    /// </summary>
    public string Users_changePasswordAuthString
    {
      get
      {
        return _Users.changePasswordAuthString;
      }
      set
      {
        _Users.changePasswordAuthString = value;
        Users_changePasswordAuthStringChanged = true;
      }
    }

    public string Users_customUniqueID
    {
      get
      {
        return _Users.customUniqueID;
      }
      set
      {
        _Users.customUniqueID = value;
        Users_customUniqueIDChanged = true;
      }
    }

    public string Users_dateFormat
    {
      get
      {
        return _Users.dateFormat;
      }
      set
      {
        _Users.dateFormat = value;
        Users_dateFormatChanged = true;
      }
    }

    public DateTime? Users_dateImported
    {
      get
      {
        return _Users.dateImported;
      }
      set
      {
        _Users.dateImported = value;
        Users_dateImportedChanged = true;
      }
    }

    public string Users_defaultFilter
    {
      get
      {
        return _Users.defaultFilter;
      }
      set
      {
        _Users.defaultFilter = value;
        Users_defaultFilterChanged = true;
      }
    }

    public string Users_defaultSort
    {
      get
      {
        return _Users.defaultSort;
      }
      set
      {
        _Users.defaultSort = value;
        Users_defaultSortChanged = true;
      }
    }

    public bool Users_deleted
    {
      get
      {
        return _Users.deleted;
      }
      set
      {
        _Users.deleted = value;
        Users_deletedChanged = true;
      }
    }

    public string Users_email
    {
      get
      {
        return _Users.email;
      }
      set
      {
        _Users.email = value;
        Users_emailChanged = true;
      }
    }

    /// <summary>
    /// This int criterion is concatenated directly, so setting 3 adds "Users.failedLoginCt=3 and ".
    /// On load, the cell must hold a boxed Int32 for the (int) cast to succeed.
    /// </summary>
    public int Users_failedLoginCt
    {
      get
      {
        return _Users.failedLoginCt;
      }
      set
      {
        _Users.failedLoginCt = value;
        Users_failedLoginCtChanged = true;
      }
    }

    public DateTime? Users_failedLoginDateTime
    {
      get
      {
        return _Users.failedLoginDateTime;
      }
      set
      {
        _Users.failedLoginDateTime = value;
        Users_failedLoginDateTimeChanged = true;
      }
    }

    public string Users_firstName
    {
      get
      {
        return _Users.firstName;
      }
      set
      {
        _Users.firstName = value;
        Users_firstNameChanged = true;
      }
    }

    public bool Users_inactive
    {
      get
      {
        return _Users.inactive;
      }
      set
      {
        _Users.inactive = value;
        Users_inactiveChanged = true;
      }
    }

    public bool Users_isApprover
    {
      get
      {
        return _Users.isApprover;
      }
      set
      {
        _Users.isApprover = value;
        Users_isApproverChanged = true;
      }
    }

    public bool Users_isDocumentOwner
    {
      get
      {
        return _Users.isDocumentOwner;
      }
      set
      {
        _Users.isDocumentOwner = value;
        Users_isDocumentOwnerChanged = true;
      }
    }

    public bool Users_isLoggedIn
    {
      get
      {
        return _Users.isLoggedIn;
      }
      set
      {
        _Users.isLoggedIn = value;
        Users_isLoggedInChanged = true;
      }
    }

    public bool Users_isReviewer
    {
      get
      {
        return _Users.isReviewer;
      }
      set
      {
        _Users.isReviewer = value;
        Users_isReviewerChanged = true;
      }
    }

    public string Users_languageCode
    {
      get
      {
        return _Users.languageCode;
      }
      set
      {
        _Users.languageCode = value;
        Users_languageCodeChanged = true;
      }
    }

    public string Users_lastName
    {
      get
      {
        return _Users.lastName;
      }
      set
      {
        _Users.lastName = value;
        Users_lastNameChanged = true;
      }
    }

    public DateTime? Users_lastPasswordUpdated
    {
      get
      {
        return _Users.lastPasswordUpdated;
      }
      set
      {
        _Users.lastPasswordUpdated = value;
        Users_lastPasswordUpdatedChanged = true;
      }
    }

    public bool Users_lockout
    {
      get
      {
        return _Users.lockout;
      }
      set
      {
        _Users.lockout = value;
        Users_lockoutChanged = true;
      }
    }

    public string Users_loggedInSessionID
    {
      get
      {
        return _Users.loggedInSessionID;
      }
      set
      {
        _Users.loggedInSessionID = value;
        Users_loggedInSessionIDChanged = true;
      }
    }

    public DateTime? Users_loginDateTime
    {
      get
      {
        return _Users.loginDateTime;
      }
      set
      {
        _Users.loginDateTime = value;
        Users_loginDateTimeChanged = true;
      }
    }

    public bool Users_manualInput
    {
      get
      {
        return _Users.manualInput;
      }
      set
      {
        _Users.manualInput = value;
        Users_manualInputChanged = true;
      }
    }

    public string Users_middleName
    {
      get
      {
        return _Users.middleName;
      }
      set
      {
        _Users.middleName = value;
        Users_middleNameChanged = true;
      }
    }

    public DateTime? Users_pageAccessDateTime
    {
      get
      {
        return _Users.pageAccessDateTime;
      }
      set
      {
        _Users.pageAccessDateTime = value;
        Users_pageAccessDateTimeChanged = true;
      }
    }

    public string Users_password
    {
      get
      {
        return _Users.password;
      }
      set
      {
        _Users.password = value;
        Users_passwordChanged = true;
      }
    }

    public DateTime? Users_reminderEmailSent
    {
      get
      {
        return _Users.reminderEmailSent;
      }
      set
      {
        _Users.reminderEmailSent = value;
        Users_reminderEmailSentChanged = true;
      }
    }

    public string Users_timeFormat
    {
      get
      {
        return _Users.timeFormat;
      }
      set
      {
        _Users.timeFormat = value;
        Users_timeFormatChanged = true;
      }
    }

    public string Users_timeZone
    {
      get
      {
        return _Users.timeZone;
      }
      set
      {
        _Users.timeZone = value;
        Users_timeZoneChanged = true;
      }
    }

    /// <summary>
    /// The property is named Users_titleChanged, so its flag is Users_titleChangedChanged. That
    /// flag works like every other flag and has no link to the value of the entity field.
    /// </summary>
    public bool Users_titleChanged
    {
      get
      {
        return _Users.titleChanged;
      }
      set
      {
        _Users.titleChanged = value;
        Users_titleChangedChanged = true;
      }
    }

    public int Users_userID
    {
      get
      {
        return _Users.userID;
      }
      set
      {
        _Users.userID = value;
        Users_userIDChanged = true;
      }
    }

    public string Users_username
    {
      get
      {
        return _Users.username;
      }
      set
      {
        _Users.username = value;
        Users_usernameChanged = true;
      }
    }

    /// <summary>
    /// Both entities are created up front so every getter, setter and loadData can use _Messages
    /// and _Users without null checks. Until a load assigns them, the getters return whatever the
    /// entity constructors leave in place.
    /// </summary>
    public Messages_Users_UserID()
    {
      _Messages = new MessagesEntity();
      _Users = new UsersEntity();
    }

    /// <summary>
    /// This overload is for callers that need no ordering. It passes an empty string, which
    /// loadData(string) treats as no order by clause, so the database decides which matching row
    /// comes first.
    /// </summary>
    public void loadData()
    {
      loadData("");
    }

    /// <summary>
    /// Converts one raw cell value to the shape its target field needs, keyed by a type-name
    /// string. Only "bool" and "DateTime?" are converted. Any other name, including the "string"
    /// and "int" that loadData passes, returns the object unchanged for the caller's cast. Both
    /// converting branches call ToString on the value, so it must be non-null. loadData is the only
    /// caller here, and it skips DBNull cells before calling.
    /// </summary>
    object assignVar(object fromValue, string expectedType)
    {
      object retval = null;
      switch (expectedType)
      {
        // Accepts numeric and text forms alike. A cell of 1 or "1" gives true, as do "True" and
        // "TRUE" after ToLower, while 0, "false" or any other text gives false. A boxed bool also
        // works, since its ToString is "True" or "False".
        case "bool":
          if (fromValue.ToString() == "1" ||
              fromValue.ToString().ToLower() == "true")
            retval = true;
          else
            retval = false;
          break;
        // The exact text "0/0/0000 0:00:00 AM" becomes null. Any other text goes through
        // DateTime.Parse with the current culture, which throws FormatException if it cannot read
        // the text as a date. A cell that already holds a DateTime is round-tripped through its
        // culture-formatted string.
        case "DateTime?":
          if (fromValue.ToString() == "0/0/0000 0:00:00 AM")
            retval = null;
          else
            retval = DateTime.Parse(fromValue.ToString());
          break;
        // String and int cells are returned as they arrived. The caller's cast then needs the
        // cell's runtime type to match exactly, so an int column delivered as another numeric type
        // throws InvalidCastException at the (int) unbox.
        default:
          retval = fromValue;
          break;
      }
      return retval;
    }
    /// <summary>
    /// Builds and runs the query, then fills the entities from the first row. orderByField is
    /// appended after " order by " exactly as given, so it must already be valid SQL for this
    /// select, for example "Messages.dateTimeSent desc". A null or empty value means no ordering.
    /// </summary>
    public void loadData(string orderByField)
    {
      // Each flagged criterion appends "column=value and ". The conditions follow the fixed order
      // of the checks below, not the order in which the properties were set, and unflagged
      // properties contribute nothing.
      string whereClause = "";
      // String and nullable-date values are passed through DB.fixQuotes before concatenation,
      // while int values are appended as they are.
      if (Messages_bodyChanged)
        whereClause += "Messages.body=" + DB.fixQuotes(_Messages.body) + " and ";
      if (Messages_dateTimeSentChanged)
        whereClause += "Messages.dateTimeSent=" + DB.fixQuotes(_Messages.dateTimeSent) + " and ";
      // Inclusion depends on the flag, not the value, so a deliberately set 0 still produces a
      // real condition: "Messages.deleted=0".
      if (Messages_deletedChanged)
        whereClause += "Messages.deleted=" + _Messages.deleted + " and ";
      if (Messages_documentIDChanged)
        whereClause += "Messages.documentID=" + _Messages.documentID + " and ";
      if (Messages_messageIDChanged)
        whereClause += "Messages.messageID=" + _Messages.messageID + " and ";
      if (Messages_sendStatusChanged)
        whereClause += "Messages.sendStatus=" + DB.fixQuotes(_Messages.sendStatus) + " and ";
      if (Messages_subjectChanged)
        whereClause += "Messages.subject=" + DB.fixQuotes(_Messages.subject) + " and ";
      if (Messages_unreadChanged)
        whereClause += "Messages.unread=" + _Messages.unread + " and ";
      if (Messages_userIDChanged)
        whereClause += "Messages.userID=" + _Messages.userID + " and ";
      // For a false bool, the condition also admits NULL. With alwaysApprover false this appends
      // "(Users.alwaysApprover=0 or Users.alwaysApprover is null) and ", and with true it appends
      // "Users.alwaysApprover=1 and ". Convert.ToInt32 turns the bool into 0 or 1, and the same
      // pattern repeats for every bool column below.
      if (Users_alwaysApproverChanged)
        if (_Users.alwaysApprover==false)
          whereClause += "(Users.alwaysApprover=" + Convert.ToInt32(_Users.alwaysApprover) + " or Users.alwaysApprover is null) and ";
        else
          whereClause += "Users.alwaysApprover=" + Convert.ToInt32(_Users.alwaysApprover) + " and ";
      if (Users_alwaysReviewerChanged)
        if (_Users.alwaysReviewer==false)
          whereClause += "(Users.alwaysReviewer=" + Convert.ToInt32(_Users.alwaysReviewer) + " or Users.alwaysReviewer is null) and ";
        else
          whereClause += "Users.alwaysReviewer=" + Convert.ToInt32(_Users.alwaysReviewer) + " and ";
      if (Users_archivedChanged)
        if (_Users.archived==false)
          whereClause += "(Users.archived=" + Convert.ToInt32(_Users.archived) + " or Users.archived is null) and ";
        else
          whereClause += "Users.archived=" + Convert.ToInt32(_Users.archived) + " and ";
      if (Users_changePasswordAuthStringChanged)
        whereClause += "Users.changePasswordAuthString=" + DB.fixQuotes(_Users.changePasswordAuthString) + " and ";
      if (Users_customUniqueIDChanged)
        whereClause += "Users.customUniqueID=" + DB.fixQuotes(_Users.customUniqueID) + " and ";
      if (Users_dateFormatChanged)
        whereClause += "Users.dateFormat=" + DB.fixQuotes(_Users.dateFormat) + " and ";
      if (Users_dateImportedChanged)
        whereClause += "Users.dateImported=" + DB.fixQuotes(_Users.dateImported) + " and ";
      if (Users_defaultFilterChanged)
        whereClause += "Users.defaultFilter=" + DB.fixQuotes(_Users.defaultFilter) + " and ";
      if (Users_defaultSortChanged)
        whereClause += "Users.defaultSort=" + DB.fixQuotes(_Users.defaultSort) + " and ";
      if (Users_deletedChanged)
        if (_Users.deleted==false)
          whereClause += "(Users.deleted=" + Convert.ToInt32(_Users.deleted) + " or Users.deleted is null) and ";
        else
          whereClause += "Users.deleted=" + Convert.ToInt32(_Users.deleted) + " and ";
      if (Users_emailChanged)
        whereClause += "Users.email=" + DB.fixQuotes(_Users.email) + " and ";
      if (Users_failedLoginCtChanged)
        whereClause += "Users.failedLoginCt=" + _Users.failedLoginCt + " and ";
      if (Users_failedLoginDateTimeChanged)
        whereClause += "Users.failedLoginDateTime=" + DB.fixQuotes(_Users.failedLoginDateTime) + " and ";
      if (Users_firstNameChanged)
        whereClause += "Users.firstName=" + DB.fixQuotes(_Users.firstName) + " and ";
      if (Users_inactiveChanged)
        if (_Users.inactive==false)
          whereClause += "(Users.inactive=" + Convert.ToInt32(_Users.inactive) + " or Users.inactive is null) and ";
        else
          whereClause += "Users.inactive=" + Convert.ToInt32(_Users.inactive) + " and ";
      if (Users_isApproverChanged)
        if (_Users.isApprover==false)
          whereClause += "(Users.isApprover=" + Convert.ToInt32(_Users.isApprover) + " or Users.isApprover is null) and ";
        else
          whereClause += "Users.isApprover=" + Convert.ToInt32(_Users.isApprover) + " and ";
      if (Users_isDocumentOwnerChanged)
        if (_Users.isDocumentOwner==false)
          whereClause += "(Users.isDocumentOwner=" + Convert.ToInt32(_Users.isDocumentOwner) + " or Users.isDocumentOwner is null) and ";
        else
          whereClause += "Users.isDocumentOwner=" + Convert.ToInt32(_Users.isDocumentOwner) + " and ";
      if (Users_isLoggedInChanged)
        if (_Users.isLoggedIn==false)
          whereClause += "(Users.isLoggedIn=" + Convert.ToInt32(_Users.isLoggedIn) + " or Users.isLoggedIn is null) and ";
        else
          whereClause += "Users.isLoggedIn=" + Convert.ToInt32(_Users.isLoggedIn) + " and ";
      if (Users_isReviewerChanged)
        if (_Users.isReviewer==false)
          whereClause += "(Users.isReviewer=" + Convert.ToInt32(_Users.isReviewer) + " or Users.isReviewer is null) and ";
        else
          whereClause += "Users.isReviewer=" + Convert.ToInt32(_Users.isReviewer) + " and ";
      if (Users_languageCodeChanged)
        whereClause += "Users.languageCode=" + DB.fixQuotes(_Users.languageCode) + " and ";
      if (Users_lastNameChanged)
        whereClause += "Users.lastName=" + DB.fixQuotes(_Users.lastName) + " and ";
      if (Users_lastPasswordUpdatedChanged)
        whereClause += "Users.lastPasswordUpdated=" + DB.fixQuotes(_Users.lastPasswordUpdated) + " and ";
      if (Users_lockoutChanged)
        if (_Users.lockout==false)
          whereClause += "(Users.lockout=" + Convert.ToInt32(_Users.lockout) + " or Users.lockout is null) and ";
        else
          whereClause += "Users.lockout=" + Convert.ToInt32(_Users.lockout) + " and ";
      if (Users_loggedInSessionIDChanged)
        whereClause += "Users.loggedInSessionID=" + DB.fixQuotes(_Users.loggedInSessionID) + " and ";
      if (Users_loginDateTimeChanged)
        whereClause += "Users.loginDateTime=" + DB.fixQuotes(_Users.loginDateTime) + " and ";
      if (Users_manualInputChanged)
        if (_Users.manualInput==false)
          whereClause += "(Users.manualInput=" + Convert.ToInt32(_Users.manualInput) + " or Users.manualInput is null) and ";
        else
          whereClause += "Users.manualInput=" + Convert.ToInt32(_Users.manualInput) + " and ";
      if (Users_middleNameChanged)
        whereClause += "Users.middleName=" + DB.fixQuotes(_Users.middleName) + " and ";
      if (Users_pageAccessDateTimeChanged)
        whereClause += "Users.pageAccessDateTime=" + DB.fixQuotes(_Users.pageAccessDateTime) + " and ";
      if (Users_passwordChanged)
        whereClause += "Users.password=" + DB.fixQuotes(_Users.password) + " and ";
      if (Users_reminderEmailSentChanged)
        whereClause += "Users.reminderEmailSent=" + DB.fixQuotes(_Users.reminderEmailSent) + " and ";
      if (Users_timeFormatChanged)
        whereClause += "Users.timeFormat=" + DB.fixQuotes(_Users.timeFormat) + " and ";
      if (Users_timeZoneChanged)
        whereClause += "Users.timeZone=" + DB.fixQuotes(_Users.timeZone) + " and ";
      if (Users_titleChangedChanged)
        if (_Users.titleChanged==false)
          whereClause += "(Users.titleChanged=" + Convert.ToInt32(_Users.titleChanged) + " or Users.titleChanged is null) and ";
        else
          whereClause += "Users.titleChanged=" + Convert.ToInt32(_Users.titleChanged) + " and ";
      if (Users_userIDChanged)
        whereClause += "Users.userID=" + _Users.userID + " and ";
      if (Users_usernameChanged)
        whereClause += "Users.username=" + DB.fixQuotes(_Users.username) + " and ";
      // Strips the final "and " (four characters) and prefixes " where ". With only
      // Messages_userID = 5 set, "Messages.userID=5 and " becomes " where Messages.userID=5 ",
      // keeping the trailing space. With no flags set, the string is empty, the test fails and the
      // select returns every joined row.
      if (whereClause.Length > 4)
       whereClause = " where " + whereClause.Substring(0, whereClause.Length - 4);
      // Each column is aliased as Table_column, and those aliases are exactly the names the row
      // reader below looks up. Renaming one side without the other makes the DataRow lookup throw.
      // The inner join leaves out messages with no matching user and users with no messages.
      string sql = @"select Messages.body as Messages_body,Messages.dateTimeSent as Messages_dateTimeSent,Messages.deleted as Messages_deleted,Messages.documentID as Messages_documentID,Messages.messageID as Messages_messageID,Messages.sendStatus as Messages_sendStatus,Messages.subject as Messages_subject,Messages.unread as Messages_unread,Messages.userID as Messages_userID,Users.alwaysApprover as Users_alwaysApprover,Users.alwaysReviewer as Users_alwaysReviewer,Users.archived as Users_archived,Users.changePasswordAuthString as Users_changePasswordAuthString,Users.customUniqueID as Users_customUniqueID,Users.dateFormat as Users_dateFormat,Users.dateImported as Users_dateImported,Users.defaultFilter as Users_defaultFilter,Users.defaultSort as Users_defaultSort,Users.deleted as Users_deleted,Users.email as Users_email,Users.failedLoginCt as Users_failedLoginCt,Users.failedLoginDateTime as Users_failedLoginDateTime,Users.firstName as Users_firstName,Users.inactive as Users_inactive,Users.isApprover as Users_isApprover,Users.isDocumentOwner as Users_isDocumentOwner,Users.isLoggedIn as Users_isLoggedIn,Users.isReviewer as Users_isReviewer,Users.languageCode as Users_languageCode,Users.lastName as Users_lastName,Users.lastPasswordUpdated as Users_lastPasswordUpdated,Users.lockout as Users_lockout,Users.loggedInSessionID as Users_loggedInSessionID,Users.loginDateTime as Users_loginDateTime,Users.manualInput as Users_manualInput,Users.middleName as Users_middleName,Users.pageAccessDateTime as Users_pageAccessDateTime,Users.password as Users_password,Users.reminderEmailSent as Users_reminderEmailSent,Users.timeFormat as Users_timeFormat,Users.timeZone as Users_timeZone,Users.titleChanged as Users_titleChanged,Users.userID as Users_userID,Users.username as Users_username from Messages inner join Users on Messages.UserID = Users.UserID "
 + whereClause;
      // The order by clause is only added for a non-empty field, and it goes after the where
      // clause, as SQL requires.
      if (!string.IsNullOrEmpty(orderByField))
        sql += " order by " + orderByField;
      // The code that follows expects the result table to be named "ds". DataSet.Tables returns
      // null for an unknown name, and the Rows access would then throw.
      DataSet ds = DB.getDataSet(sql);
      // Only row 0 is read, and any further matches are ignored. With no match nothing is
      // assigned, so both entities keep their prior values, including the caller's filter values,
      // and the properties alone do not show that nothing was found.
      if (ds.Tables["ds"].Rows.Count > 0)
      {
        // A DBNull cell is skipped rather than assigned, so the entity field keeps its prior value
        // for that column. Skipping also keeps DBNull away from the casts, where (string), (int)
        // or (bool) on DBNull would throw InvalidCastException.
        if (ds.Tables["ds"].Rows[0]["Messages_body"] != DBNull.Value)
          _Messages.body = (string) assignVar(ds.Tables["ds"].Rows[0]["Messages_body"], "string");
        if (ds.Tables["ds"].Rows[0]["Messages_dateTimeSent"] != DBNull.Value)
          _Messages.dateTimeSent = (DateTime?) assignVar(ds.Tables["ds"].Rows[0]["Messages_dateTimeSent"], "DateTime?");
        // Messages.deleted is read through an unboxing (int) cast, so the column's value in the
        // DataTable must be an Int32.
        if (ds.Tables["ds"].Rows[0]["Messages_deleted"] != DBNull.Value)
          _Messages.deleted = (int) assignVar(ds.Tables["ds"].Rows[0]["Messages_deleted"], "int");
        if (ds.Tables["ds"].Rows[0]["Messages_documentID"] != DBNull.Value)
          _Messages.documentID = (int) assignVar(ds.Tables["ds"].Rows[0]["Messages_documentID"], "int");
        if (ds.Tables["ds"].Rows[0]["Messages_messageID"] != DBNull.Value)
          _Messages.messageID = (int) assignVar(ds.Tables["ds"].Rows[0]["Messages_messageID"], "int");
        if (ds.Tables["ds"].Rows[0]["Messages_sendStatus"] != DBNull.Value)
          _Messages.sendStatus = (string) assignVar(ds.Tables["ds"].Rows[0]["Messages_sendStatus"], "string");
        if (ds.Tables["ds"].Rows[0]["Messages_subject"] != DBNull.Value)
          _Messages.subject = (string) assignVar(ds.Tables["ds"].Rows[0]["Messages_subject"], "string");
        if (ds.Tables["ds"].Rows[0]["Messages_unread"] != DBNull.Value)
          _Messages.unread = (int) assignVar(ds.Tables["ds"].Rows[0]["Messages_unread"], "int");
        if (ds.Tables["ds"].Rows[0]["Messages_userID"] != DBNull.Value)
          _Messages.userID = (int) assignVar(ds.Tables["ds"].Rows[0]["Messages_userID"], "int");
        // Bool columns go through assignVar's "bool" branch, so a 1/0 cell and a true/false cell
        // both end up as the right bool.
        if (ds.Tables["ds"].Rows[0]["Users_alwaysApprover"] != DBNull.Value)
          _Users.alwaysApprover = (bool) assignVar(ds.Tables["ds"].Rows[0]["Users_alwaysApprover"], "bool");
        if (ds.Tables["ds"].Rows[0]["Users_alwaysReviewer"] != DBNull.Value)
          _Users.alwaysReviewer = (bool) assignVar(ds.Tables["ds"].Rows[0]["Users_alwaysReviewer"], "bool");
        if (ds.Tables["ds"].Rows[0]["Users_archived"] != DBNull.Value)
          _Users.archived = (bool) assignVar(ds.Tables["ds"].Rows[0]["Users_archived"], "bool");
        if (ds.Tables["ds"].Rows[0]["Users_changePasswordAuthString"] != DBNull.Value)
          _Users.changePasswordAuthString = (string) assignVar(ds.Tables["ds"].Rows[0]["Users_changePasswordAuthString"], "string");
        if (ds.Tables["ds"].Rows[0]["Users_customUniqueID"] != DBNull.Value)
          _Users.customUniqueID = (string) assignVar(ds.Tables["ds"].Rows[0]["Users_customUniqueID"], "string");
        if (ds.Tables["ds"].Rows[0]["Users_dateFormat"] != DBNull.Value)
          _Users.dateFormat = (string) assignVar(ds.Tables["ds"].Rows[0]["Users_dateFormat"], "string");
        // Dates go through the "DateTime?" branch. A real date is re-parsed from its string form,
        // and only the literal "0/0/0000 0:00:00 AM" text becomes null.
        if (ds.Tables["ds"].Rows[0]["Users_dateImported"] != DBNull.Value)
          _Users.dateImported = (DateTime?) assignVar(ds.Tables["ds"].Rows[0]["Users_dateImported"], "DateTime?");
        if (ds.Tables["ds"].Rows[0]["Users_defaultFilter"] != DBNull.Value)
          _Users.defaultFilter = (string) assignVar(ds.Tables["ds"].Rows[0]["Users_defaultFilter"], "string");
        if (ds.Tables["ds"].Rows[0]["Users_defaultSort"] != DBNull.Value)
          _Users.defaultSort = (string) assignVar(ds.Tables["ds"].Rows[0]["Users_defaultSort"], "string");
        if (ds.Tables["ds"].Rows[0]["Users_deleted"] != DBNull.Value)
          _Users.deleted = (bool) assignVar(ds.Tables["ds"].Rows[0]["Users_deleted"], "bool");
        if (ds.Tables["ds"].Rows[0]["Users_email"] != DBNull.Value)
          _Users.email = (string) assignVar(ds.Tables["ds"].Rows[0]["Users_email"], "string");
        // failedLoginCt follows the int rule: it is unboxed straight from the cell with no
        // conversion.
        if (ds.Tables["ds"].Rows[0]["Users_failedLoginCt"] != DBNull.Value)
          _Users.failedLoginCt = (int) assignVar(ds.Tables["ds"].Rows[0]["Users_failedLoginCt"], "int");
        if (ds.Tables["ds"].Rows[0]["Users_failedLoginDateTime"] != DBNull.Value)
          _Users.failedLoginDateTime = (DateTime?) assignVar(ds.Tables["ds"].Rows[0]["Users_failedLoginDateTime"], "DateTime?");
        if (ds.Tables["ds"].Rows[0]["Users_firstName"] != DBNull.Value)
          _Users.firstName = (string) assignVar(ds.Tables["ds"].Rows[0]["Users_firstName"], "string");
        if (ds.Tables["ds"].Rows[0]["Users_inactive"] != DBNull.Value)
          _Users.inactive = (bool) assignVar(ds.Tables["ds"].Rows[0]["Users_inactive"], "bool");
        if (ds.Tables["ds"].Rows[0]["Users_isApprover"] != DBNull.Value)
          _Users.isApprover = (bool) assignVar(ds.Tables["ds"].Rows[0]["Users_isApprover"], "bool");
        if (ds.Tables["ds"].Rows[0]["Users_isDocumentOwner"] != DBNull.Value)
          _Users.isDocumentOwner = (bool) assignVar(ds.Tables["ds"].Rows[0]["Users_isDocumentOwner"], "bool");
        if (ds.Tables["ds"].Rows[0]["Users_isLoggedIn"] != DBNull.Value)
          _Users.isLoggedIn = (bool) assignVar(ds.Tables["ds"].Rows[0]["Users_isLoggedIn"], "bool");
        if (ds.Tables["ds"].Rows[0]["Users_isReviewer"] != DBNull.Value)
          _Users.isReviewer = (bool) assignVar(ds.Tables["ds"].Rows[0]["Users_isReviewer"], "bool");
        if (ds.Tables["ds"].Rows[0]["Users_languageCode"] != DBNull.Value)
          _Users.languageCode = (string) assignVar(ds.Tables["ds"].Rows[0]["Users_languageCode"], "string");
        if (ds.Tables["ds"].Rows[0]["Users_lastName"] != DBNull.Value)
          _Users.lastName = (string) assignVar(ds.Tables["ds"].Rows[0]["Users_lastName"], "string");
        if (ds.Tables["ds"].Rows[0]["Users_lastPasswordUpdated"] != DBNull.Value)
          _Users.lastPasswordUpdated = (DateTime?) assignVar(ds.Tables["ds"].Rows[0]["Users_lastPasswordUpdated"], "DateTime?");
        if (ds.Tables["ds"].Rows[0]["Users_lockout"] != DBNull.Value)
          _Users.lockout = (bool) assignVar(ds.Tables["ds"].Rows[0]["Users_lockout"], "bool");
        if (ds.Tables["ds"].Rows[0]["Users_loggedInSessionID"] != DBNull.Value)
          _Users.loggedInSessionID = (string) assignVar(ds.Tables["ds"].Rows[0]["Users_loggedInSessionID"], "string");
        if (ds.Tables["ds"].Rows[0]["Users_loginDateTime"] != DBNull.Value)
          _Users.loginDateTime = (DateTime?) assignVar(ds.Tables["ds"].Rows[0]["Users_loginDateTime"], "DateTime?");
        if (ds.Tables["ds"].Rows[0]["Users_manualInput"] != DBNull.Value)
          _Users.manualInput = (bool) assignVar(ds.Tables["ds"].Rows[0]["Users_manualInput"], "bool");
        if (ds.Tables["ds"].Rows[0]["Users_middleName"] != DBNull.Value)
          _Users.middleName = (string) assignVar(ds.Tables["ds"].Rows[0]["Users_middleName"], "string");
        if (ds.Tables["ds"].Rows[0]["Users_pageAccessDateTime"] != DBNull.Value)
          _Users.pageAccessDateTime = (DateTime?) assignVar(ds.Tables["ds"].Rows[0]["Users_pageAccessDateTime"], "DateTime?");
        if (ds.Tables["ds"].Rows[0]["Users_password"] != DBNull.Value)
          _Users.password = (string) assignVar(ds.Tables["ds"].Rows[0]["Users_password"], "string");
        if (ds.Tables["ds"].Rows[0]["Users_reminderEmailSent"] != DBNull.Value)
          _Users.reminderEmailSent = (DateTime?) assignVar(ds.Tables["ds"].Rows[0]["Users_reminderEmailSent"], "DateTime?");
        if (ds.Tables["ds"].Rows[0]["Users_timeFormat"] != DBNull.Value)
          _Users.timeFormat = (string) assignVar(ds.Tables["ds"].Rows[0]["Users_timeFormat"], "string");
        if (ds.Tables["ds"].Rows[0]["Users_timeZone"] != DBNull.Value)
          _Users.timeZone = (string) assignVar(ds.Tables["ds"].Rows[0]["Users_timeZone"], "string");
        if (ds.Tables["ds"].Rows[0]["Users_titleChanged"] != DBNull.Value)
          _Users.titleChanged = (bool) assignVar(ds.Tables["ds"].Rows[0]["Users_titleChanged"], "bool");
        // Fields are filled in this fixed sequence. If an earlier cast or parse throws, the method
        // stops with the fields before it already overwritten and these later ones still holding
        // their prior values.
        if (ds.Tables["ds"].Rows[0]["Users_userID"] != DBNull.Value)
          _Users.userID = (int) assignVar(ds.Tables["ds"].Rows[0]["Users_userID"], "int");
        if (ds.Tables["ds"].Rows[0]["Users_username"] != DBNull.Value)
          _Users.username = (string) assignVar(ds.Tables["ds"].Rows[0]["Users_username"], "string");
      }
    }
    /// <summary>
    /// Returns the entity in _Users that the properties and loadData use. Assigning fields on the
    /// returned object raises none of the change flags, so those values never become criteria for
    /// loadData.
    /// </summary>
    public UsersEntity getUsersObject()
    {
      return _Users;
    }
    /// <summary>
    /// The counterpart for _Messages, with the same rule: after loadData it gives the loaded
    /// message fields, and writing through it raises no flag.
    /// </summary>
    public MessagesEntity getMessagesObject()
    {
      return _Messages;
    }
  }
}

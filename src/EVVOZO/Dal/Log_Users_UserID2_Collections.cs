/*
 * Runs a filtered SELECT over Log rows inner-joined to Users on Log.UserID2 = Users.UserID and
 * turns each result row into a Log_Users_UserID2 object. Callers first set any of the Log_ or
 * Users_ properties. Each setter stores the value in the private _Log or _Users instance and
 * raises a matching Changed flag. loadData turns every raised flag into an equality test in the
 * WHERE clause, may add an ORDER BY, runs the query through DB.getDataSet, converts each column
 * with assignVar and adds the new object to collectionItems. getArrayList returns that list, so it
 * is read after loadData.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Linq;
using System.Text.RegularExpressions;

namespace EVVOZO.Dal
{
 /// <summary>
 /// One instance does two jobs: _Log and _Users hold the query criteria, and collectionItems holds
 /// the rows loaded with them. Filtering and loading therefore share state, and every criterion set
 /// on the instance affects each later loadData call.
 /// </summary>
 public class Log_Users_UserID2_Collections
{
    /// <summary>
    /// Each filterable column has one flag. Only the matching property setter raises a flag, and
    /// nothing in this class clears one, so a value set once stays a filter for the life of the
    /// instance. All flags start false, so an instance with no setters called loads every joined
    /// row.
    /// </summary>
    private bool Log_actionChanged;
    private bool Log_assnTypeChanged;
    private bool Log_documentID1Changed;
    private bool Log_documentID2Changed;
    private bool Log_doneByUserIDChanged;
    private bool Log_groupID1Changed;
    private bool Log_groupID2Changed;
    private bool Log_logIDChanged;
    private bool Log_occuredDateTimeChanged;
    private bool Log_relationshipChanged;
    private bool Log_textValueChanged;
    private bool Log_userID1Changed;
    /// <summary>
    /// Log_userID2 holds the same log column that the query joins on, so a filter on it also limits
    /// which user row each result is paired with.
    /// </summary>
    private bool Log_userID2Changed;
    private bool Users_alwaysApproverChanged;
    private bool Users_alwaysReviewerChanged;
    private bool Users_archivedChanged;
    private bool Users_changePasswordAuthStringChanged;
    private bool Users_customUniqueIDChanged;
    private bool Users_dateFormatChanged;
    private bool Users_dateImportedChanged;
    private bool Users_defaultFilterChanged;
    private bool Users_defaultSortChanged;
    private bool Users_deletedChanged;
    private bool Users_emailChanged;
    private bool Users_failedLoginCtChanged;
    private bool Users_failedLoginDateTimeChanged;
    private bool Users_firstNameChanged;
    private bool Users_inactiveChanged;
    private bool Users_isApproverChanged;
    private bool Users_isDocumentOwnerChanged;
    private bool Users_isLoggedInChanged;
    private bool Users_isReviewerChanged;
    private bool Users_languageCodeChanged;
    private bool Users_lastNameChanged;
    private bool Users_lastPasswordUpdatedChanged;
    private bool Users_lockoutChanged;
    private bool Users_loggedInSessionIDChanged;
    private bool Users_loginDateTimeChanged;
    private bool Users_manualInputChanged;
    private bool Users_middleNameChanged;
    private bool Users_pageAccessDateTimeChanged;
    private bool Users_passwordChanged;
    private bool Users_reminderEmailSentChanged;
    private bool Users_timeFormatChanged;
    private bool Users_timeZoneChanged;
    private bool Users_titleChangedChanged;
    private bool Users_userIDChanged;
    private bool Users_usernameChanged;
    /// <summary>
    /// These two objects hold the criteria values that loadData reads when it builds the WHERE
    /// clause. The constructor creates them and nothing reassigns them, and every property getter
    /// and setter goes straight through them.
    /// </summary>
    private Log _Log;
	private Users _Users;

    /// <summary>
    /// Setting a property, even to the value it already has, makes it a filter. The getter returns
    /// whatever _Log holds, whether or not a setter was called.
    /// </summary>
    public string Log_action
    {
        set {
           _Log.action = value; Log_actionChanged = true; }
        get { return _Log.action; }
    }

    /// <summary>
    /// String criteria are matched exactly with = in loadData. There is no LIKE or partial match,
    /// so "Edit" does not match "Edited".
    /// </summary>
    public string Log_assnType
    {
        set {
           _Log.assnType = value; Log_assnTypeChanged = true; }
        get { return _Log.assnType; }
    }

    /// <summary>
    /// Int criteria are written into the SQL as bare numbers. Setting Log_documentID1 = 0 therefore
    /// adds "Log.documentID1=0" and does not mean "no filter".
    /// </summary>
    public int Log_documentID1
    {
        set {
           _Log.documentID1 = value; Log_documentID1Changed = true; }
        get { return _Log.documentID1; }
    }

    public int Log_documentID2
    {
        set {
           _Log.documentID2 = value; Log_documentID2Changed = true; }
        get { return _Log.documentID2; }
    }

    public int Log_doneByUserID
    {
        set {
           _Log.doneByUserID = value; Log_doneByUserIDChanged = true; }
        get { return _Log.doneByUserID; }
    }

    public int Log_groupID1
    {
        set {
           _Log.groupID1 = value; Log_groupID1Changed = true; }
        get { return _Log.groupID1; }
    }

    public int Log_groupID2
    {
        set {
           _Log.groupID2 = value; Log_groupID2Changed = true; }
        get { return _Log.groupID2; }
    }

    public int Log_logID
    {
        set {
           _Log.logID = value; Log_logIDChanged = true; }
        get { return _Log.logID; }
    }

    /// <summary>
    /// Setting this property to null still raises the flag. loadData then hands the null DateTime?
    /// to DB.fixQuotes like any other date.
    /// </summary>
    public DateTime? Log_occuredDateTime
    {
        set {
           _Log.occuredDateTime = value; Log_occuredDateTimeChanged = true; }
        get { return _Log.occuredDateTime; }
    }

    public string Log_relationship
    {
        set {
           _Log.relationship = value; Log_relationshipChanged = true; }
        get { return _Log.relationship; }
    }

    /// <summary>
    /// The textValue filter is an exact match on the whole stored text. loadData builds it in the
    /// same way as the other string criteria.
    /// </summary>
    public string Log_textValue
    {
        set {
           _Log.textValue = value; Log_textValueChanged = true; }
        get { return _Log.textValue; }
    }

    public int Log_userID1
    {
        set {
           _Log.userID1 = value; Log_userID1Changed = true; }
        get { return _Log.userID1; }
    }

    public int Log_userID2
    {
        set {
           _Log.userID2 = value; Log_userID2Changed = true; }
        get { return _Log.userID2; }
    }

    /// <summary>
    /// Boolean criteria are not handled the same way for both values in loadData. A false value
    /// also matches rows where the column is NULL, while true matches only rows holding 1.
    /// </summary>
    public bool Users_alwaysApprover
    {
        set {
           _Users.alwaysApprover = value; Users_alwaysApproverChanged = true; }
        get { return _Users.alwaysApprover; }
    }

    public bool Users_alwaysReviewer
    {
        set {
           _Users.alwaysReviewer = value; Users_alwaysReviewerChanged = true; }
        get { return _Users.alwaysReviewer; }
    }

    public bool Users_archived
    {
        set {
           _Users.archived = value; Users_archivedChanged = true; }
        get { return _Users.archived; }
    }

    /// <summary>
    /// This value, like every string criterion, is passed through DB.fixQuotes before it goes into
    /// the query text.
    /// </summary>
    public string Users_changePasswordAuthString
    {
        set {
           _Users.changePasswordAuthString = value; Users_changePasswordAuthStringChanged = true; }
        get { return _Users.changePasswordAuthString; }
    }

    public string Users_customUniqueID
    {
        set {
           _Users.customUniqueID = value; Users_customUniqueIDChanged = true; }
        get { return _Users.customUniqueID; }
    }

    public string Users_dateFormat
    {
        set {
           _Users.dateFormat = value; Users_dateFormatChanged = true; }
        get { return _Users.dateFormat; }
    }

    /// <summary>
    /// Date criteria are compared with = against the whole stored value, so a date with a time part
    /// matches only rows with exactly that time.
    /// </summary>
    public DateTime? Users_dateImported
    {
        set {
           _Users.dateImported = value; Users_dateImportedChanged = true; }
        get { return _Users.dateImported; }
    }

    public string Users_defaultFilter
    {
        set {
           _Users.defaultFilter = value; Users_defaultFilterChanged = true; }
        get { return _Users.defaultFilter; }
    }

    public string Users_defaultSort
    {
        set {
           _Users.defaultSort = value; Users_defaultSortChanged = true; }
        get { return _Users.defaultSort; }
    }

    public bool Users_deleted
    {
        set {
           _Users.deleted = value; Users_deletedChanged = true; }
        get { return _Users.deleted; }
    }

    public string Users_email
    {
        set {
           _Users.email = value; Users_emailChanged = true; }
        get { return _Users.email; }
    }

    /// <summary>
    /// The failed-login count is an exact match. Setting 3 selects only rows whose count is exactly
    /// 3; there is no range test.
    /// </summary>
    public int Users_failedLoginCt
    {
        set {
           _Users.failedLoginCt = value; Users_failedLoginCtChanged = true; }
        get { return _Users.failedLoginCt; }
    }

    public DateTime? Users_failedLoginDateTime
    {
        set {
           _Users.failedLoginDateTime = value; Users_failedLoginDateTimeChanged = true; }
        get { return _Users.failedLoginDateTime; }
    }

    public string Users_firstName
    {
        set {
           _Users.firstName = value; Users_firstNameChanged = true; }
        get { return _Users.firstName; }
    }

    public bool Users_inactive
    {
        set {
           _Users.inactive = value; Users_inactiveChanged = true; }
        get { return _Users.inactive; }
    }

    public bool Users_isApprover
    {
        set {
           _Users.isApprover = value; Users_isApproverChanged = true; }
        get { return _Users.isApprover; }
    }

    public bool Users_isDocumentOwner
    {
        set {
           _Users.isDocumentOwner = value; Users_isDocumentOwnerChanged = true; }
        get { return _Users.isDocumentOwner; }
    }

    /// <summary>
    /// isLoggedIn uses the boolean rule: a false value also selects users whose column is NULL.
    /// </summary>
    public bool Users_isLoggedIn
    {
        set {
           _Users.isLoggedIn = value; Users_isLoggedInChanged = true; }
        get { return _Users.isLoggedIn; }
    }

    public bool Users_isReviewer
    {
        set {
           _Users.isReviewer = value; Users_isReviewerChanged = true; }
        get { return _Users.isReviewer; }
    }

    public string Users_languageCode
    {
        set {
           _Users.languageCode = value; Users_languageCodeChanged = true; }
        get { return _Users.languageCode; }
    }

    public string Users_lastName
    {
        set {
           _Users.lastName = value; Users_lastNameChanged = true; }
        get { return _Users.lastName; }
    }

    public DateTime? Users_lastPasswordUpdated
    {
        set {
           _Users.lastPasswordUpdated = value; Users_lastPasswordUpdatedChanged = true; }
        get { return _Users.lastPasswordUpdated; }
    }

    /// <summary>
    /// lockout follows the same boolean rule as the other flags: a false value selects rows holding
    /// 0 or NULL.
    /// </summary>
    public bool Users_lockout
    {
        set {
           _Users.lockout = value; Users_lockoutChanged = true; }
        get { return _Users.lockout; }
    }

    /// <summary>
    /// Session IDs are compared as plain strings through DB.fixQuotes, the same as every other
    /// string column.
    /// </summary>
    public string Users_loggedInSessionID
    {
        set {
           _Users.loggedInSessionID = value; Users_loggedInSessionIDChanged = true; }
        get { return _Users.loggedInSessionID; }
    }

    public DateTime? Users_loginDateTime
    {
        set {
           _Users.loginDateTime = value; Users_loginDateTimeChanged = true; }
        get { return _Users.loginDateTime; }
    }

    public bool Users_manualInput
    {
        set {
           _Users.manualInput = value; Users_manualInputChanged = true; }
        get { return _Users.manualInput; }
    }

    public string Users_middleName
    {
        set {
           _Users.middleName = value; Users_middleNameChanged = true; }
        get { return _Users.middleName; }
    }

    public DateTime? Users_pageAccessDateTime
    {
        set {
           _Users.pageAccessDateTime = value; Users_pageAccessDateTimeChanged = true; }
        get { return _Users.pageAccessDateTime; }
    }

    public string Users_password
    {
        set {
           _Users.password = value; Users_passwordChanged = true; }
        get { return _Users.password; }
    }

    /// <summary>
    /// reminderEmailSent is a date column, not a boolean. It is filtered by exact DateTime equality
    /// and, when loaded, goes through the date branch of assignVar.
    /// </summary>
    public DateTime? Users_reminderEmailSent
    {
        set {
           _Users.reminderEmailSent = value; Users_reminderEmailSentChanged = true; }
        get { return _Users.reminderEmailSent; }
    }

    public string Users_timeFormat
    {
        set {
           _Users.timeFormat = value; Users_timeFormatChanged = true; }
        get { return _Users.timeFormat; }
    }

    public string Users_timeZone
    {
        set {
           _Users.timeZone = value; Users_timeZoneChanged = true; }
        get { return _Users.timeZone; }
    }

    /// <summary>
    /// The flag for this property is Users_titleChangedChanged, because the column name
    /// titleChanged already ends in Changed.
    /// </summary>
    public bool Users_titleChanged
    {
        set {
           _Users.titleChanged = value; Users_titleChangedChanged = true; }
        get { return _Users.titleChanged; }
    }

    public int Users_userID
    {
        set {
           _Users.userID = value; Users_userIDChanged = true; }
        get { return _Users.userID; }
    }

    /// <summary>
    /// Like every setter here, this one writes to _Users and raises the flag in one step, so the
    /// value and its flag cannot get out of step.
    /// </summary>
    public string Users_username
    {
        set {
           _Users.username = value; Users_usernameChanged = true; }
        get { return _Users.username; }
    }

    /// <summary>
    /// Results collect here. loadData only adds to this list and never clears it, so a second call
    /// on the same instance adds its rows after those of the first call.
    /// </summary>
    private ArrayList collectionItems = new ArrayList();
    /// <summary>
    /// The constructor creates the two criteria holders that every property accessor relies on. It
    /// raises no flags.
    /// </summary>
    public Log_Users_UserID2_Collections()
	{
        _Log = new Log();
		_Users = new Users();
	}

    /// <summary>
    /// Loads without ordering: passing the empty string makes loadData(string) skip the ORDER BY
    /// step.
    /// </summary>
    public void loadData()
    {
        loadData("");
    }

    /// <summary>
    /// Converts one non-DBNull column value so that the caller can cast it. Only "bool" and
    /// "DateTime?" are converted. Every other type name, including "int" and "string", falls to the
    /// default case and gets the boxed object back unchanged. The caller's (int) or (string) cast
    /// then only works if the data provider returned exactly that CLR type for the column.
    /// </summary>
    private object assignVar(object fromValue, string expectedType)
    {
        object toValue = null;
        switch (expectedType)
        {
            // The test works on text. An Int32 1 or the string "1" gives "1", and a Boolean true
            // gives "True", which lowercases to "true". Anything else, such as 0, "0", "False",
            // "yes" or an empty string, becomes false.
            case "bool":
                if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true")
                {
                    toValue = true;
                }
                else
                {
                    toValue = false;
                }
                break;
            // The sentinel comparison is on exact text, so it matches only when the value's
            // ToString produces that string. Any other value is turned into text and read back by
            // DateTime.Parse, which uses the current culture and throws FormatException on text it
            // cannot read; that exception would end the whole loadData loop.
            case "DateTime?":
                if (fromValue.ToString() == "0/0/0000 0:00:00 AM")
                {   // timestamp in mysql couldn't take on null value
                    toValue = null;
                }
                else
                {
                    toValue = DateTime.Parse(fromValue.ToString());
                }
                break;
            default:
                toValue = fromValue;
                break;
        }
        // The result is boxed. For the bool and date branches it is always a bool, a DateTime or
        // null, which suits the callers' (bool) and (DateTime?) casts.
        return toValue;
    }        

    /// <summary>
    /// Accepts only a non-empty string made of ASCII letters, digits, underscores, dots, commas and
    /// whitespace. For example, "Users.lastName, Log.logID desc" passes, while "Users.lastName;"
    /// and "a-b" fail. The null check runs first, so a null argument never reaches Regex.IsMatch
    /// and returns false.
    /// </summary>
    private static bool isSafeOrderBy(string orderByField)
    {
        return orderByField != null && Regex.IsMatch(orderByField, @"^[A-Za-z0-9_.,\s]+$");
    }
           
    /// <summary>
    /// Builds the WHERE clause from the raised flags in a fixed order: Log columns first, then
    /// Users columns, each in declaration order. Every test ends in " and ", and the last one is
    /// trimmed afterwards. The method then puts the query together, runs it and adds one
    /// Log_Users_UserID2 per returned row to collectionItems.
    /// </summary>
    public void loadData(string orderByField)
    {
            string whereClause = "";
            // No quote marks are added here. The text DB.fixQuotes returns is placed straight
            // after the = sign.
            if (Log_actionChanged)
            {
                whereClause = whereClause + "Log.action=" + DB.fixQuotes( _Log.action) + " and ";
            }
            
            if (Log_assnTypeChanged)
            {
                whereClause = whereClause + "Log.assnType=" + DB.fixQuotes( _Log.assnType) + " and ";
            }
            
            // Numeric criteria are added as their decimal text. For example, documentID1 = 42 adds
            // "Log.documentID1=42 and ".
            if (Log_documentID1Changed)
            {
                whereClause = whereClause + "Log.documentID1=" + _Log.documentID1 + " and ";
            }
            
            if (Log_documentID2Changed)
            {
                whereClause = whereClause + "Log.documentID2=" + _Log.documentID2 + " and ";
            }
            
            if (Log_doneByUserIDChanged)
            {
                whereClause = whereClause + "Log.doneByUserID=" + _Log.doneByUserID + " and ";
            }
            
            if (Log_groupID1Changed)
            {
                whereClause = whereClause + "Log.groupID1=" + _Log.groupID1 + " and ";
            }
            
            if (Log_groupID2Changed)
            {
                whereClause = whereClause + "Log.groupID2=" + _Log.groupID2 + " and ";
            }
            
            if (Log_logIDChanged)
            {
                whereClause = whereClause + "Log.logID=" + _Log.logID + " and ";
            }
            
            // For date criteria, DB.fixQuotes gets the DateTime? value itself, and its result goes
            // in the same place as the string criteria.
            if (Log_occuredDateTimeChanged)
            {
                whereClause = whereClause + "Log.occuredDateTime=" + DB.fixQuotes(_Log.occuredDateTime) + " and ";
            }
            
            if (Log_relationshipChanged)
            {
                whereClause = whereClause + "Log.relationship=" + DB.fixQuotes( _Log.relationship) + " and ";
            }
            
            if (Log_textValueChanged)
            {
                whereClause = whereClause + "Log.textValue=" + DB.fixQuotes( _Log.textValue) + " and ";
            }
            
            if (Log_userID1Changed)
            {
                whereClause = whereClause + "Log.userID1=" + _Log.userID1 + " and ";
            }
            
            if (Log_userID2Changed)
            {
                whereClause = whereClause + "Log.userID2=" + _Log.userID2 + " and ";
            }
            
            // For booleans, Convert.ToInt32 gives 0 or 1. A false criterion also accepts NULL, so
            // rows where the column was never set count as false. alwaysApprover = false adds
            // "(Users.alwaysApprover=0 or Users.alwaysApprover is null) and ", while true adds
            // "Users.alwaysApprover=1 and ". The parentheses stop the "or" from binding to the
            // neighbouring "and" terms.
            if (Users_alwaysApproverChanged)
            {
                if (!_Users.alwaysApprover)
                {
				whereClause = whereClause + "(Users.alwaysApprover=" + Convert.ToInt32(_Users.alwaysApprover) + " or Users.alwaysApprover is null) and ";
				}
				else
				{
				whereClause = whereClause + "Users.alwaysApprover=" + Convert.ToInt32(_Users.alwaysApprover) + " and ";
				}
            }
            
            if (Users_alwaysReviewerChanged)
            {
                if (!_Users.alwaysReviewer)
                {
				whereClause = whereClause + "(Users.alwaysReviewer=" + Convert.ToInt32(_Users.alwaysReviewer) + " or Users.alwaysReviewer is null) and ";
				}
				else
				{
				whereClause = whereClause + "Users.alwaysReviewer=" + Convert.ToInt32(_Users.alwaysReviewer) + " and ";
				}
            }
            
            // archived follows the same two-way rule, so a filter of false also picks up users
            // whose archived column is NULL.
            if (Users_archivedChanged)
            {
                if (!_Users.archived)
                {
				whereClause = whereClause + "(Users.archived=" + Convert.ToInt32(_Users.archived) + " or Users.archived is null) and ";
				}
				else
				{
				whereClause = whereClause + "Users.archived=" + Convert.ToInt32(_Users.archived) + " and ";
				}
            }
            
            // String criteria from the Users table are built in the same way as those from Log:
            // the column name, then "=", then DB.fixQuotes on the stored value.
            if (Users_changePasswordAuthStringChanged)
            {
                whereClause = whereClause + "Users.changePasswordAuthString=" + DB.fixQuotes( _Users.changePasswordAuthString) + " and ";
            }
            
            if (Users_customUniqueIDChanged)
            {
                whereClause = whereClause + "Users.customUniqueID=" + DB.fixQuotes( _Users.customUniqueID) + " and ";
            }
            
            if (Users_dateFormatChanged)
            {
                whereClause = whereClause + "Users.dateFormat=" + DB.fixQuotes( _Users.dateFormat) + " and ";
            }
            
            if (Users_dateImportedChanged)
            {
                whereClause = whereClause + "Users.dateImported=" + DB.fixQuotes(_Users.dateImported) + " and ";
            }
            
            if (Users_defaultFilterChanged)
            {
                whereClause = whereClause + "Users.defaultFilter=" + DB.fixQuotes( _Users.defaultFilter) + " and ";
            }
            
            if (Users_defaultSortChanged)
            {
                whereClause = whereClause + "Users.defaultSort=" + DB.fixQuotes( _Users.defaultSort) + " and ";
            }
            
            // deleted follows the boolean rule, so a filter of deleted = false keeps rows whose
            // deleted column is NULL as well as those holding 0.
            if (Users_deletedChanged)
            {
                if (!_Users.deleted)
                {
				whereClause = whereClause + "(Users.deleted=" + Convert.ToInt32(_Users.deleted) + " or Users.deleted is null) and ";
				}
				else
				{
				whereClause = whereClause + "Users.deleted=" + Convert.ToInt32(_Users.deleted) + " and ";
				}
            }
            
            if (Users_emailChanged)
            {
                whereClause = whereClause + "Users.email=" + DB.fixQuotes( _Users.email) + " and ";
            }
            
            // Only an exact count matches. For example, failedLoginCt = 3 adds
            // "Users.failedLoginCt=3 and ".
            if (Users_failedLoginCtChanged)
            {
                whereClause = whereClause + "Users.failedLoginCt=" + _Users.failedLoginCt + " and ";
            }
            
            if (Users_failedLoginDateTimeChanged)
            {
                whereClause = whereClause + "Users.failedLoginDateTime=" + DB.fixQuotes(_Users.failedLoginDateTime) + " and ";
            }
            
            if (Users_firstNameChanged)
            {
                whereClause = whereClause + "Users.firstName=" + DB.fixQuotes( _Users.firstName) + " and ";
            }
            
            if (Users_inactiveChanged)
            {
                if (!_Users.inactive)
                {
				whereClause = whereClause + "(Users.inactive=" + Convert.ToInt32(_Users.inactive) + " or Users.inactive is null) and ";
				}
				else
				{
				whereClause = whereClause + "Users.inactive=" + Convert.ToInt32(_Users.inactive) + " and ";
				}
            }
            
            if (Users_isApproverChanged)
            {
                if (!_Users.isApprover)
                {
				whereClause = whereClause + "(Users.isApprover=" + Convert.ToInt32(_Users.isApprover) + " or Users.isApprover is null) and ";
				}
				else
				{
				whereClause = whereClause + "Users.isApprover=" + Convert.ToInt32(_Users.isApprover) + " and ";
				}
            }
            
            if (Users_isDocumentOwnerChanged)
            {
                if (!_Users.isDocumentOwner)
                {
				whereClause = whereClause + "(Users.isDocumentOwner=" + Convert.ToInt32(_Users.isDocumentOwner) + " or Users.isDocumentOwner is null) and ";
				}
				else
				{
				whereClause = whereClause + "Users.isDocumentOwner=" + Convert.ToInt32(_Users.isDocumentOwner) + " and ";
				}
            }
            
            // isLoggedIn = true adds "Users.isLoggedIn=1 and ". A false value produces the
            // parenthesised "=0 or is null" form.
            if (Users_isLoggedInChanged)
            {
                if (!_Users.isLoggedIn)
                {
				whereClause = whereClause + "(Users.isLoggedIn=" + Convert.ToInt32(_Users.isLoggedIn) + " or Users.isLoggedIn is null) and ";
				}
				else
				{
				whereClause = whereClause + "Users.isLoggedIn=" + Convert.ToInt32(_Users.isLoggedIn) + " and ";
				}
            }
            
            if (Users_isReviewerChanged)
            {
                if (!_Users.isReviewer)
                {
				whereClause = whereClause + "(Users.isReviewer=" + Convert.ToInt32(_Users.isReviewer) + " or Users.isReviewer is null) and ";
				}
				else
				{
				whereClause = whereClause + "Users.isReviewer=" + Convert.ToInt32(_Users.isReviewer) + " and ";
				}
            }
            
            if (Users_languageCodeChanged)
            {
                whereClause = whereClause + "Users.languageCode=" + DB.fixQuotes( _Users.languageCode) + " and ";
            }
            
            if (Users_lastNameChanged)
            {
                whereClause = whereClause + "Users.lastName=" + DB.fixQuotes( _Users.lastName) + " and ";
            }
            
            if (Users_lastPasswordUpdatedChanged)
            {
                whereClause = whereClause + "Users.lastPasswordUpdated=" + DB.fixQuotes(_Users.lastPasswordUpdated) + " and ";
            }
            
            if (Users_lockoutChanged)
            {
                if (!_Users.lockout)
                {
				whereClause = whereClause + "(Users.lockout=" + Convert.ToInt32(_Users.lockout) + " or Users.lockout is null) and ";
				}
				else
				{
				whereClause = whereClause + "Users.lockout=" + Convert.ToInt32(_Users.lockout) + " and ";
				}
            }
            
            if (Users_loggedInSessionIDChanged)
            {
                whereClause = whereClause + "Users.loggedInSessionID=" + DB.fixQuotes( _Users.loggedInSessionID) + " and ";
            }
            
            if (Users_loginDateTimeChanged)
            {
                whereClause = whereClause + "Users.loginDateTime=" + DB.fixQuotes(_Users.loginDateTime) + " and ";
            }
            
            if (Users_manualInputChanged)
            {
                if (!_Users.manualInput)
                {
				whereClause = whereClause + "(Users.manualInput=" + Convert.ToInt32(_Users.manualInput) + " or Users.manualInput is null) and ";
				}
				else
				{
				whereClause = whereClause + "Users.manualInput=" + Convert.ToInt32(_Users.manualInput) + " and ";
				}
            }
            
            if (Users_middleNameChanged)
            {
                whereClause = whereClause + "Users.middleName=" + DB.fixQuotes( _Users.middleName) + " and ";
            }
            
            if (Users_pageAccessDateTimeChanged)
            {
                whereClause = whereClause + "Users.pageAccessDateTime=" + DB.fixQuotes(_Users.pageAccessDateTime) + " and ";
            }
            
            if (Users_passwordChanged)
            {
                // The password criterion is compared as plain text with = against the stored
                // column, after passing through DB.fixQuotes.
                whereClause = whereClause + "Users.password=" + DB.fixQuotes( _Users.password) + " and ";
            }
            
            if (Users_reminderEmailSentChanged)
            {
                whereClause = whereClause + "Users.reminderEmailSent=" + DB.fixQuotes(_Users.reminderEmailSent) + " and ";
            }
            
            if (Users_timeFormatChanged)
            {
                whereClause = whereClause + "Users.timeFormat=" + DB.fixQuotes( _Users.timeFormat) + " and ";
            }
            
            if (Users_timeZoneChanged)
            {
                whereClause = whereClause + "Users.timeZone=" + DB.fixQuotes( _Users.timeZone) + " and ";
            }
            
            // The flag checked here is Users_titleChangedChanged, which the Users_titleChanged
            // setter raises. The column itself is titleChanged.
            if (Users_titleChangedChanged)
            {
                if (!_Users.titleChanged)
                {
				whereClause = whereClause + "(Users.titleChanged=" + Convert.ToInt32(_Users.titleChanged) + " or Users.titleChanged is null) and ";
				}
				else
				{
				whereClause = whereClause + "Users.titleChanged=" + Convert.ToInt32(_Users.titleChanged) + " and ";
				}
            }
            
            if (Users_userIDChanged)
            {
                whereClause = whereClause + "Users.userID=" + _Users.userID + " and ";
            }
            
            // This is the last test added. Whichever test ends up last, its trailing " and " is
            // cut back by the trimming step below.
            if (Users_usernameChanged)
            {
                whereClause = whereClause + "Users.username=" + DB.fixQuotes( _Users.username) + " and ";
            }
            
            // Every test ends with " and " (five characters). Cutting four leaves a trailing
            // space, so "Log.logID=7 and " becomes " where Log.logID=7 ". With no flags raised the
            // string stays empty and the query has no WHERE clause. Any single test is long enough
            // to pass the > 4 guard.
            if (whereClause.Length > 4)
            {
                whereClause = " where " +  whereClause.Substring(0, whereClause.Length - 4);
            }
        // The ORDER BY is used only when the argument is non-empty and passes isSafeOrderBy. A
        // null argument or a rejected one such as "name;" is dropped without an error, and rows
        // come back in whatever order the database returns.
        string orderByString = "";
        if (orderByField != "" && isSafeOrderBy(orderByField))
        {
            orderByString = "order by " + orderByField;
        }

           // Each column gets the alias Table_column so the row lookups below can tell Log and
           // Users fields apart; every name read in the loop must match an alias here. The inner
           // join drops log rows whose UserID2 has no matching Users.UserID. When whereClause and
           // orderByString are unused they are empty, which leaves only spaces in the query text.
           string query = "select Log.action as Log_action" +
",Log.assnType as Log_assnType" +
",Log.documentID1 as Log_documentID1" +
",Log.documentID2 as Log_documentID2" +
",Log.doneByUserID as Log_doneByUserID" +
",Log.groupID1 as Log_groupID1" +
",Log.groupID2 as Log_groupID2" +
",Log.logID as Log_logID" +
",Log.occuredDateTime as Log_occuredDateTime" +
",Log.relationship as Log_relationship" +
",Log.textValue as Log_textValue" +
",Log.userID1 as Log_userID1" +
",Log.userID2 as Log_userID2" +
",Users.alwaysApprover as Users_alwaysApprover" +
",Users.alwaysReviewer as Users_alwaysReviewer" +
",Users.archived as Users_archived" +
",Users.changePasswordAuthString as Users_changePasswordAuthString" +
",Users.customUniqueID as Users_customUniqueID" +
",Users.dateFormat as Users_dateFormat" +
",Users.dateImported as Users_dateImported" +
",Users.defaultFilter as Users_defaultFilter" +
",Users.defaultSort as Users_defaultSort" +
",Users.deleted as Users_deleted" +
",Users.email as Users_email" +
",Users.failedLoginCt as Users_failedLoginCt" +
",Users.failedLoginDateTime as Users_failedLoginDateTime" +
",Users.firstName as Users_firstName" +
",Users.inactive as Users_inactive" +
",Users.isApprover as Users_isApprover" +
",Users.isDocumentOwner as Users_isDocumentOwner" +
",Users.isLoggedIn as Users_isLoggedIn" +
",Users.isReviewer as Users_isReviewer" +
",Users.languageCode as Users_languageCode" +
",Users.lastName as Users_lastName" +
",Users.lastPasswordUpdated as Users_lastPasswordUpdated" +
",Users.lockout as Users_lockout" +
",Users.loggedInSessionID as Users_loggedInSessionID" +
",Users.loginDateTime as Users_loginDateTime" +
",Users.manualInput as Users_manualInput" +
",Users.middleName as Users_middleName" +
",Users.pageAccessDateTime as Users_pageAccessDateTime" +
",Users.password as Users_password" +
",Users.reminderEmailSent as Users_reminderEmailSent" +
",Users.timeFormat as Users_timeFormat" +
",Users.timeZone as Users_timeZone" +
",Users.titleChanged as Users_titleChanged" +
",Users.userID as Users_userID" +
",Users.username as Users_username from Log inner join Users on Log.UserID2 = Users.UserID " + whereClause + " " + orderByString + "";
           // The whole query is passed to DB.getDataSet as a single string. The loop then reads
           // the table named "ds" from the returned DataSet.
           DataSet ds = DB.getDataSet(query);
           foreach (DataRow row in ds.Tables["ds"].Rows)
           {
               // A new object is made for each row. A column that comes back as DBNull is skipped
               // and keeps whatever value Log_Users_UserID2 gives it when constructed.
               Log_Users_UserID2 aLog_Users_UserID2 = new Log_Users_UserID2();
                // The DBNull check comes before assignVar for a reason. DBNull.Value.ToString() is
                // an empty string, which assignVar would turn into false for a bool and could not
                // parse for a date.
                if (row["Log_action"]!= System.DBNull.Value)
                {
                    aLog_Users_UserID2.Log_action = (string)assignVar(row["Log_action"], "string");
                }
                if (row["Log_assnType"]!= System.DBNull.Value)
                {
                    aLog_Users_UserID2.Log_assnType = (string)assignVar(row["Log_assnType"], "string");
                }
                if (row["Log_documentID1"]!= System.DBNull.Value)
                {
                    // The (int) cast unboxes the value that assignVar returns unchanged. It only
                    // succeeds when the provider returned an Int32 for this column; a boxed long
                    // or decimal raises InvalidCastException.
                    aLog_Users_UserID2.Log_documentID1 = (int)assignVar(row["Log_documentID1"], "int");
                }
                if (row["Log_documentID2"]!= System.DBNull.Value)
                {
                    aLog_Users_UserID2.Log_documentID2 = (int)assignVar(row["Log_documentID2"], "int");
                }
                if (row["Log_doneByUserID"]!= System.DBNull.Value)
                {
                    aLog_Users_UserID2.Log_doneByUserID = (int)assignVar(row["Log_doneByUserID"], "int");
                }
                if (row["Log_groupID1"]!= System.DBNull.Value)
                {
                    aLog_Users_UserID2.Log_groupID1 = (int)assignVar(row["Log_groupID1"], "int");
                }
                if (row["Log_groupID2"]!= System.DBNull.Value)
                {
                    aLog_Users_UserID2.Log_groupID2 = (int)assignVar(row["Log_groupID2"], "int");
                }
                if (row["Log_logID"]!= System.DBNull.Value)
                {
                    aLog_Users_UserID2.Log_logID = (int)assignVar(row["Log_logID"], "int");
                }
                if (row["Log_occuredDateTime"]!= System.DBNull.Value)
                {
                    // The date arrives as the result of DateTime.Parse on the value's text, or as
                    // null when the text equals the sentinel checked in assignVar.
                    aLog_Users_UserID2.Log_occuredDateTime = (DateTime?)assignVar(row["Log_occuredDateTime"], "DateTime?");
                }
                if (row["Log_relationship"]!= System.DBNull.Value)
                {
                    aLog_Users_UserID2.Log_relationship = (string)assignVar(row["Log_relationship"], "string");
                }
                if (row["Log_textValue"]!= System.DBNull.Value)
                {
                    aLog_Users_UserID2.Log_textValue = (string)assignVar(row["Log_textValue"], "string");
                }
                if (row["Log_userID1"]!= System.DBNull.Value)
                {
                    aLog_Users_UserID2.Log_userID1 = (int)assignVar(row["Log_userID1"], "int");
                }
                if (row["Log_userID2"]!= System.DBNull.Value)
                {
                    aLog_Users_UserID2.Log_userID2 = (int)assignVar(row["Log_userID2"], "int");
                }
                // Bool columns may arrive as numbers or as booleans. assignVar maps 1 or true to
                // true and every other non-null value to false.
                if (row["Users_alwaysApprover"]!= System.DBNull.Value)
                {
                    aLog_Users_UserID2.Users_alwaysApprover = (bool)assignVar(row["Users_alwaysApprover"], "bool");
                }
                if (row["Users_alwaysReviewer"]!= System.DBNull.Value)
                {
                    aLog_Users_UserID2.Users_alwaysReviewer = (bool)assignVar(row["Users_alwaysReviewer"], "bool");
                }
                if (row["Users_archived"]!= System.DBNull.Value)
                {
                    aLog_Users_UserID2.Users_archived = (bool)assignVar(row["Users_archived"], "bool");
                }
                if (row["Users_changePasswordAuthString"]!= System.DBNull.Value)
                {
                    aLog_Users_UserID2.Users_changePasswordAuthString = (string)assignVar(row["Users_changePasswordAuthString"], "string");
                }
                if (row["Users_customUniqueID"]!= System.DBNull.Value)
                {
                    aLog_Users_UserID2.Users_customUniqueID = (string)assignVar(row["Users_customUniqueID"], "string");
                }
                if (row["Users_dateFormat"]!= System.DBNull.Value)
                {
                    aLog_Users_UserID2.Users_dateFormat = (string)assignVar(row["Users_dateFormat"], "string");
                }
                if (row["Users_dateImported"]!= System.DBNull.Value)
                {
                    aLog_Users_UserID2.Users_dateImported = (DateTime?)assignVar(row["Users_dateImported"], "DateTime?");
                }
                if (row["Users_defaultFilter"]!= System.DBNull.Value)
                {
                    aLog_Users_UserID2.Users_defaultFilter = (string)assignVar(row["Users_defaultFilter"], "string");
                }
                if (row["Users_defaultSort"]!= System.DBNull.Value)
                {
                    aLog_Users_UserID2.Users_defaultSort = (string)assignVar(row["Users_defaultSort"], "string");
                }
                if (row["Users_deleted"]!= System.DBNull.Value)
                {
                    aLog_Users_UserID2.Users_deleted = (bool)assignVar(row["Users_deleted"], "bool");
                }
                if (row["Users_email"]!= System.DBNull.Value)
                {
                    aLog_Users_UserID2.Users_email = (string)assignVar(row["Users_email"], "string");
                }
                if (row["Users_failedLoginCt"]!= System.DBNull.Value)
                {
                    aLog_Users_UserID2.Users_failedLoginCt = (int)assignVar(row["Users_failedLoginCt"], "int");
                }
                if (row["Users_failedLoginDateTime"]!= System.DBNull.Value)
                {
                    aLog_Users_UserID2.Users_failedLoginDateTime = (DateTime?)assignVar(row["Users_failedLoginDateTime"], "DateTime?");
                }
                if (row["Users_firstName"]!= System.DBNull.Value)
                {
                    aLog_Users_UserID2.Users_firstName = (string)assignVar(row["Users_firstName"], "string");
                }
                if (row["Users_inactive"]!= System.DBNull.Value)
                {
                    aLog_Users_UserID2.Users_inactive = (bool)assignVar(row["Users_inactive"], "bool");
                }
                if (row["Users_isApprover"]!= System.DBNull.Value)
                {
                    aLog_Users_UserID2.Users_isApprover = (bool)assignVar(row["Users_isApprover"], "bool");
                }
                if (row["Users_isDocumentOwner"]!= System.DBNull.Value)
                {
                    aLog_Users_UserID2.Users_isDocumentOwner = (bool)assignVar(row["Users_isDocumentOwner"], "bool");
                }
                if (row["Users_isLoggedIn"]!= System.DBNull.Value)
                {
                    aLog_Users_UserID2.Users_isLoggedIn = (bool)assignVar(row["Users_isLoggedIn"], "bool");
                }
                if (row["Users_isReviewer"]!= System.DBNull.Value)
                {
                    aLog_Users_UserID2.Users_isReviewer = (bool)assignVar(row["Users_isReviewer"], "bool");
                }
                if (row["Users_languageCode"]!= System.DBNull.Value)
                {
                    aLog_Users_UserID2.Users_languageCode = (string)assignVar(row["Users_languageCode"], "string");
                }
                if (row["Users_lastName"]!= System.DBNull.Value)
                {
                    aLog_Users_UserID2.Users_lastName = (string)assignVar(row["Users_lastName"], "string");
                }
                if (row["Users_lastPasswordUpdated"]!= System.DBNull.Value)
                {
                    aLog_Users_UserID2.Users_lastPasswordUpdated = (DateTime?)assignVar(row["Users_lastPasswordUpdated"], "DateTime?");
                }
                if (row["Users_lockout"]!= System.DBNull.Value)
                {
                    aLog_Users_UserID2.Users_lockout = (bool)assignVar(row["Users_lockout"], "bool");
                }
                if (row["Users_loggedInSessionID"]!= System.DBNull.Value)
                {
                    aLog_Users_UserID2.Users_loggedInSessionID = (string)assignVar(row["Users_loggedInSessionID"], "string");
                }
                if (row["Users_loginDateTime"]!= System.DBNull.Value)
                {
                    aLog_Users_UserID2.Users_loginDateTime = (DateTime?)assignVar(row["Users_loginDateTime"], "DateTime?");
                }
                if (row["Users_manualInput"]!= System.DBNull.Value)
                {
                    aLog_Users_UserID2.Users_manualInput = (bool)assignVar(row["Users_manualInput"], "bool");
                }
                if (row["Users_middleName"]!= System.DBNull.Value)
                {
                    aLog_Users_UserID2.Users_middleName = (string)assignVar(row["Users_middleName"], "string");
                }
                if (row["Users_pageAccessDateTime"]!= System.DBNull.Value)
                {
                    aLog_Users_UserID2.Users_pageAccessDateTime = (DateTime?)assignVar(row["Users_pageAccessDateTime"], "DateTime?");
                }
                if (row["Users_password"]!= System.DBNull.Value)
                {
                    aLog_Users_UserID2.Users_password = (string)assignVar(row["Users_password"], "string");
                }
                if (row["Users_reminderEmailSent"]!= System.DBNull.Value)
                {
                    aLog_Users_UserID2.Users_reminderEmailSent = (DateTime?)assignVar(row["Users_reminderEmailSent"], "DateTime?");
                }
                if (row["Users_timeFormat"]!= System.DBNull.Value)
                {
                    aLog_Users_UserID2.Users_timeFormat = (string)assignVar(row["Users_timeFormat"], "string");
                }
                if (row["Users_timeZone"]!= System.DBNull.Value)
                {
                    aLog_Users_UserID2.Users_timeZone = (string)assignVar(row["Users_timeZone"], "string");
                }
                if (row["Users_titleChanged"]!= System.DBNull.Value)
                {
                    // The column alias is Users_titleChanged, and it is copied into the property
                    // of the same name on the result object.
                    aLog_Users_UserID2.Users_titleChanged = (bool)assignVar(row["Users_titleChanged"], "bool");
                }
                if (row["Users_userID"]!= System.DBNull.Value)
                {
                    aLog_Users_UserID2.Users_userID = (int)assignVar(row["Users_userID"], "int");
                }
                if (row["Users_username"]!= System.DBNull.Value)
                {
                    aLog_Users_UserID2.Users_username = (string)assignVar(row["Users_username"], "string");
                }
               // The object is added only after all its columns are copied. The list keeps rows in
               // the order the DataTable holds them, which follows the ORDER BY when one was used.
               collectionItems.Add(aLog_Users_UserID2);
           }
    }

    /// <summary>
    /// Returns the live list, not a copy. Changes a caller makes are seen by this instance, and
    /// rows from later loadData calls appear in a list obtained earlier.
    /// </summary>
    public ArrayList getArrayList()
    {
       return collectionItems;
    }
}
}

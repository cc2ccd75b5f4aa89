/*
 * Looks up one row of the Log table joined to the Groups table on Log.GroupID2 = Groups.GroupID,
 * using query-by-example. Callers set any of the Log_ or Groups_ properties, which write into two
 * held entity objects and mark that field as changed. loadData then turns every marked field into
 * an equality condition, runs the joined select and copies the first returned row back into the
 * same entities. The change flags and the two entities are the state shared by the setters,
 * loadData and the two getters, so properties must be set before loadData is called if they are to
 * act as filters.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace EVVOZO.Dal {
    public class Log_Groups_GroupID2 {
        /// <summary>
        /// One flag per exposed column, raised by that column's setter and read by loadData to
        /// decide which columns become WHERE conditions. A flag is needed because a value alone
        /// cannot show intent: setting Log_logID to 0 filters on logID=0, while never setting it
        /// leaves logID out of the query. No code in the class clears a flag, so a filter stays in
        /// force for every later loadData call on the same instance.
        /// </summary>
        private bool Log_actionChanged = false;
        private bool Log_assnTypeChanged = false;
        private bool Log_documentID1Changed = false;
        private bool Log_documentID2Changed = false;
        private bool Log_doneByUserIDChanged = false;
        private bool Log_groupID1Changed = false;
        private bool Log_groupID2Changed = false;
        private bool Log_logIDChanged = false;
        private bool Log_occuredDateTimeChanged = false;
        private bool Log_relationshipChanged = false;
        private bool Log_textValueChanged = false;
        private bool Log_userID1Changed = false;
        private bool Log_userID2Changed = false;
        private bool Groups_archivedChanged = false;
        private bool Groups_commentsChanged = false;
        private bool Groups_dateFormatChanged = false;
        private bool Groups_defaultSortChanged = false;
        private bool Groups_deletedChanged = false;
        private bool Groups_groupIDChanged = false;
        private bool Groups_groupNameChanged = false;
        private bool Groups_groupTypeIDChanged = false;
        private bool Groups_inactiveChanged = false;
        private bool Groups_languageCodeChanged = false;
        private bool Groups_listOrderChanged = false;
        private bool Groups_selectionTypeChanged = false;
        private bool Groups_timeFormatChanged = false;
        private bool Groups_timeZoneChanged = false;
        /// <summary>
        /// Backing entities for the Log and Groups halves of the join. Every property reads and
        /// writes through them, and loadData both reads them to build filters and overwrites them
        /// with the fetched row.
        /// </summary>
        private Bll.LogEntity _Log;
        private Bll.GroupsEntity _Groups;
        /// <summary>
        /// Each setter does the same two steps: store the value in the entity, then raise the
        /// matching flag. Getters never touch flags, so reading a property does not add a filter.
        /// </summary>
        public string Log_action {
            get { return _Log.action; }
            set 
            { 
                _Log.action = value;
                Log_actionChanged = true;
            }
        }
        public string Log_assnType {
            get { return _Log.assnType; }
            set 
            { 
                _Log.assnType = value;
                Log_assnTypeChanged = true;
            }
        }
        public int Log_documentID1 {
            get { return _Log.documentID1; }
            set 
            { 
                _Log.documentID1 = value;
                Log_documentID1Changed = true;
            }
        }
        public int Log_documentID2 {
            get { return _Log.documentID2; }
            set 
            { 
                _Log.documentID2 = value;
                Log_documentID2Changed = true;
            }
        }
        public int Log_doneByUserID {
            get { return _Log.doneByUserID; }
            set 
            { 
                _Log.doneByUserID = value;
                Log_doneByUserIDChanged = true;
            }
        }
        public int Log_groupID1 {
            get { return _Log.groupID1; }
            set 
            { 
                _Log.groupID1 = value;
                Log_groupID1Changed = true;
            }
        }
        public int Log_groupID2 {
            get { return _Log.groupID2; }
            set 
            { 
                _Log.groupID2 = value;
                Log_groupID2Changed = true;
            }
        }
        public int Log_logID {
            get { return _Log.logID; }
            set 
            { 
                _Log.logID = value;
                Log_logIDChanged = true;
            }
        }
        /// <summary>
        /// Assigning null still raises the flag; loadData then passes the nullable value to
        /// DB.fixQuotes as an object when building the condition.
        /// </summary>
        public DateTime? Log_occuredDateTime {
            get { return _Log.occuredDateTime; }
            set 
            { 
                _Log.occuredDateTime = value;
                Log_occuredDateTimeChanged = true;
            }
        }
        public string Log_relationship {
            get { return _Log.relationship; }
            set 
            { 
                _Log.relationship = value;
                Log_relationshipChanged = true;
            }
        }
        public string Log_textValue {
            get { return _Log.textValue; }
            set 
            { 
                _Log.textValue = value;
                Log_textValueChanged = true;
            }
        }
        public int Log_userID1 {
            get { return _Log.userID1; }
            set 
            { 
                _Log.userID1 = value;
                Log_userID1Changed = true;
            }
        }
        public int Log_userID2 {
            get { return _Log.userID2; }
            set 
            { 
                _Log.userID2 = value;
                Log_userID2Changed = true;
            }
        }
        /// <summary>
        /// Like Groups_deleted and Groups_inactive, a false value filters on 0 or NULL and a true
        /// value filters on 1 only, as built in loadData.
        /// </summary>
        public bool Groups_archived {
            get { return _Groups.archived; }
            set 
            { 
                _Groups.archived = value;
                Groups_archivedChanged = true;
            }
        }
        public string Groups_comments {
            get { return _Groups.comments; }
            set 
            { 
                _Groups.comments = value;
                Groups_commentsChanged = true;
            }
        }
        public string Groups_dateFormat {
            get { return _Groups.dateFormat; }
            set 
            { 
                _Groups.dateFormat = value;
                Groups_dateFormatChanged = true;
            }
        }
        public string Groups_defaultSort {
            get { return _Groups.defaultSort; }
            set 
            { 
                _Groups.defaultSort = value;
                Groups_defaultSortChanged = true;
            }
        }
        public bool Groups_deleted {
            get { return _Groups.deleted; }
            set 
            { 
                _Groups.deleted = value;
                Groups_deletedChanged = true;
            }
        }
        /// <summary>
        /// Groups.groupID is the column the join compares against Log.GroupID2.
        /// </summary>
        public int Groups_groupID {
            get { return _Groups.groupID; }
            set 
            { 
                _Groups.groupID = value;
                Groups_groupIDChanged = true;
            }
        }
        public string Groups_groupName {
            get { return _Groups.groupName; }
            set 
            { 
                _Groups.groupName = value;
                Groups_groupNameChanged = true;
            }
        }
        public int Groups_groupTypeID {
            get { return _Groups.groupTypeID; }
            set 
            { 
                _Groups.groupTypeID = value;
                Groups_groupTypeIDChanged = true;
            }
        }
        public bool Groups_inactive {
            get { return _Groups.inactive; }
            set 
            { 
                _Groups.inactive = value;
                Groups_inactiveChanged = true;
            }
        }
        public string Groups_languageCode {
            get { return _Groups.languageCode; }
            set 
            { 
                _Groups.languageCode = value;
                Groups_languageCodeChanged = true;
            }
        }
        public int Groups_listOrder {
            get { return _Groups.listOrder; }
            set 
            { 
                _Groups.listOrder = value;
                Groups_listOrderChanged = true;
            }
        }
        public string Groups_selectionType {
            get { return _Groups.selectionType; }
            set 
            { 
                _Groups.selectionType = value;
                Groups_selectionTypeChanged = true;
            }
        }
        public string Groups_timeFormat {
            get { return _Groups.timeFormat; }
            set 
            { 
                _Groups.timeFormat = value;
                Groups_timeFormatChanged = true;
            }
        }
        public string Groups_timeZone {
            get { return _Groups.timeZone; }
            set 
            { 
                _Groups.timeZone = value;
                Groups_timeZoneChanged = true;
            }
        }
        /// <summary>
        /// Starts with fresh entities and all flags false, so calling loadData straight away adds
        /// no WHERE clause and loads the first row of the unfiltered join.
        /// </summary>
        public Log_Groups_GroupID2() {
            _Log = new Bll.LogEntity();
            _Groups = new Bll.GroupsEntity();
        }
        /// <summary>
        /// The empty string makes the other overload skip the order by clause, so which row comes
        /// first is left to the database.
        /// </summary>
        public void loadData() {
            loadData("");
        }
        /// <summary>
        /// Converts a raw column value into the form expected by the typed casts in loadData. For
        /// "bool", only "1" or a case-insensitive "true" give true; "0", "False" or any other text
        /// give false. For "DateTime?", one fixed literal maps to null and anything else goes
        /// through DateTime.Parse on its string form, which uses the current culture and throws on
        /// text it cannot read. In these two branches fromValue must not be null, since ToString is
        /// called on it.
        /// </summary>
        private object assignVar(object fromValue, string expectedType) {
            object toValue = null;
            switch (expectedType) {
                case "bool":
                    if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true") { toValue = true; }
                    else { toValue = false; }
                    break;
                case "DateTime?":
                    if (fromValue.ToString() == "0/0/0000 0:00:00 AM") { toValue = null; }
                    else { toValue = DateTime.Parse(fromValue.ToString()); }
                    break;
                default:
                    // Every other type name, including "int" and "string", returns the value
                    // unchanged, so the (int) casts in loadData are unboxing conversions and
                    // succeed only when the provider returns an Int32; a column of another numeric
                    // type would throw InvalidCastException.
                    toValue = fromValue;
                    break;
            }
            return toValue;
        }
        /// <summary>
        /// Builds a WHERE clause from the flagged fields, runs one joined select and copies the
        /// first matching row into the entities. orderByField is appended verbatim after " order by
        /// ", so it must be valid SQL for the joined query, for example "Log.occuredDateTime desc"
        /// to make the first row the most recent one.
        /// </summary>
        public void loadData(string orderByField) {
            string whereStr = "";
            // Each flagged field appends "column=value and "; string and date values go through
            // DB.fixQuotes, while int values are formatted straight into the text. Conditions
            // appear in this fixed order no matter in which order the properties were set.
            if (Log_actionChanged) { whereStr += string.Format("Log.action={0} and ", DB.fixQuotes(_Log.action)); }
            if (Log_assnTypeChanged) { whereStr += string.Format("Log.assnType={0} and ", DB.fixQuotes(_Log.assnType)); }
            if (Log_documentID1Changed) { whereStr += string.Format("Log.documentID1={0} and ", _Log.documentID1); }
            if (Log_documentID2Changed) { whereStr += string.Format("Log.documentID2={0} and ", _Log.documentID2); }
            if (Log_doneByUserIDChanged) { whereStr += string.Format("Log.doneByUserID={0} and ", _Log.doneByUserID); }
            if (Log_groupID1Changed) { whereStr += string.Format("Log.groupID1={0} and ", _Log.groupID1); }
            if (Log_groupID2Changed) { whereStr += string.Format("Log.groupID2={0} and ", _Log.groupID2); }
            if (Log_logIDChanged) { whereStr += string.Format("Log.logID={0} and ", _Log.logID); }
            if (Log_occuredDateTimeChanged) { whereStr += string.Format("Log.occuredDateTime={0} and ", DB.fixQuotes((object)_Log.occuredDateTime)); }
            if (Log_relationshipChanged) { whereStr += string.Format("Log.relationship={0} and ", DB.fixQuotes(_Log.relationship)); }
            if (Log_textValueChanged) { whereStr += string.Format("Log.textValue={0} and ", DB.fixQuotes(_Log.textValue)); }
            if (Log_userID1Changed) { whereStr += string.Format("Log.userID1={0} and ", _Log.userID1); }
            if (Log_userID2Changed) { whereStr += string.Format("Log.userID2={0} and ", _Log.userID2); }
            // For bool columns, false matches 0 or NULL, so rows that never got a value count as
            // not archived; true matches only 1. Convert.ToInt32 turns the bool into 0 or 1 for
            // the SQL text.
            if (Groups_archivedChanged) {
                if (!_Groups.archived) { whereStr += string.Format("(Groups.archived={0} or Groups.archived is null) and ", Convert.ToInt32(_Groups.archived)); }
                else { whereStr += string.Format("Groups.archived={0} and ", Convert.ToInt32(_Groups.archived)); }
            }
            if (Groups_commentsChanged) { whereStr += string.Format("Groups.comments={0} and ", DB.fixQuotes(_Groups.comments)); }
            if (Groups_dateFormatChanged) { whereStr += string.Format("Groups.dateFormat={0} and ", DB.fixQuotes(_Groups.dateFormat)); }
            if (Groups_defaultSortChanged) { whereStr += string.Format("Groups.defaultSort={0} and ", DB.fixQuotes(_Groups.defaultSort)); }
            if (Groups_deletedChanged) {
                if (!_Groups.deleted) { whereStr += string.Format("(Groups.deleted={0} or Groups.deleted is null) and ", Convert.ToInt32(_Groups.deleted)); }
                else { whereStr += string.Format("Groups.deleted={0} and ", Convert.ToInt32(_Groups.deleted)); }
            }
            if (Groups_groupIDChanged) { whereStr += string.Format("Groups.groupID={0} and ", _Groups.groupID); }
            if (Groups_groupNameChanged) { whereStr += string.Format("Groups.groupName={0} and ", DB.fixQuotes(_Groups.groupName)); }
            if (Groups_groupTypeIDChanged) { whereStr += string.Format("Groups.groupTypeID={0} and ", _Groups.groupTypeID); }
            if (Groups_inactiveChanged) {
                if (!_Groups.inactive) { whereStr += string.Format("(Groups.inactive={0} or Groups.inactive is null) and ", Convert.ToInt32(_Groups.inactive)); }
                else { whereStr += string.Format("Groups.inactive={0} and ", Convert.ToInt32(_Groups.inactive)); }
            }
            if (Groups_languageCodeChanged) { whereStr += string.Format("Groups.languageCode={0} and ", DB.fixQuotes(_Groups.languageCode)); }
            if (Groups_listOrderChanged) { whereStr += string.Format("Groups.listOrder={0} and ", _Groups.listOrder); }
            if (Groups_selectionTypeChanged) { whereStr += string.Format("Groups.selectionType={0} and ", DB.fixQuotes(_Groups.selectionType)); }
            if (Groups_timeFormatChanged) { whereStr += string.Format("Groups.timeFormat={0} and ", DB.fixQuotes(_Groups.timeFormat)); }
            if (Groups_timeZoneChanged) { whereStr += string.Format("Groups.timeZone={0} and ", DB.fixQuotes(_Groups.timeZone)); }
            // Strips the trailing "and " from the last condition. Example: with only Log_logID set
            // to 5, whereStr is "Log.logID=5 and " (16 characters); removing the last 4 leaves
            // "Log.logID=5 ", giving " where Log.logID=5 ". With no flags set the string stays
            // empty and no where keyword is added.
            if (whereStr.Length > 4) whereStr = " where " + whereStr.Substring(0, whereStr.Length - 4);
            // Every column is aliased as Table_column so the row can be read back under the same
            // names as the properties. The {0} slot takes the where clause followed by the
            // optional order by.
            string sql = string.Format(@"select Log.action as Log_action,Log.assnType as Log_assnType,Log.documentID1 as Log_documentID1,Log.documentID2 as Log_documentID2,Log.doneByUserID as Log_doneByUserID,Log.groupID1 as Log_groupID1,Log.groupID2 as Log_groupID2,Log.logID as Log_logID,Log.occuredDateTime as Log_occuredDateTime,Log.relationship as Log_relationship,Log.textValue as Log_textValue,Log.userID1 as Log_userID1,Log.userID2 as Log_userID2,Groups.archived as Groups_archived,Groups.comments as Groups_comments,Groups.dateFormat as Groups_dateFormat,Groups.defaultSort as Groups_defaultSort,Groups.deleted as Groups_deleted,Groups.groupID as Groups_groupID,Groups.groupName as Groups_groupName,Groups.groupTypeID as Groups_groupTypeID,Groups.inactive as Groups_inactive,Groups.languageCode as Groups_languageCode,Groups.listOrder as Groups_listOrder,Groups.selectionType as Groups_selectionType,Groups.timeFormat as Groups_timeFormat,Groups.timeZone as Groups_timeZone from Log inner join Groups on Log.GroupID2 = Groups.GroupID {0}"
                                , whereStr + (string.IsNullOrEmpty(orderByField) ? "" : " order by " + orderByField));
            // The rows are read from the table named "ds" in the returned DataSet, as every lookup
            // below does.
            DataSet ds = DB.getDataSet(sql);
            // Zero rows leave both entities untouched, so the properties keep whatever was set or
            // loaded before; rows beyond the first are ignored.
            if (ds.Tables["ds"].Rows.Count > 0) {
                // A DBNull column is skipped rather than assigned, so the entity keeps its earlier
                // value for that field instead of being cleared. Each non-null value goes through
                // assignVar with the type name matching the property's declared type and is then
                // cast to that type.
                if (ds.Tables["ds"].Rows[0]["Log_action"] != System.DBNull.Value) { _Log.action = (string)assignVar(ds.Tables["ds"].Rows[0]["Log_action"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Log_assnType"] != System.DBNull.Value) { _Log.assnType = (string)assignVar(ds.Tables["ds"].Rows[0]["Log_assnType"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Log_documentID1"] != System.DBNull.Value) { _Log.documentID1 = (int)assignVar(ds.Tables["ds"].Rows[0]["Log_documentID1"], "int"); }
                if (ds.Tables["ds"].Rows[0]["Log_documentID2"] != System.DBNull.Value) { _Log.documentID2 = (int)assignVar(ds.Tables["ds"].Rows[0]["Log_documentID2"], "int"); }
                if (ds.Tables["ds"].Rows[0]["Log_doneByUserID"] != System.DBNull.Value) { _Log.doneByUserID = (int)assignVar(ds.Tables["ds"].Rows[0]["Log_doneByUserID"], "int"); }
                if (ds.Tables["ds"].Rows[0]["Log_groupID1"] != System.DBNull.Value) { _Log.groupID1 = (int)assignVar(ds.Tables["ds"].Rows[0]["Log_groupID1"], "int"); }
                if (ds.Tables["ds"].Rows[0]["Log_groupID2"] != System.DBNull.Value) { _Log.groupID2 = (int)assignVar(ds.Tables["ds"].Rows[0]["Log_groupID2"], "int"); }
                if (ds.Tables["ds"].Rows[0]["Log_logID"] != System.DBNull.Value) { _Log.logID = (int)assignVar(ds.Tables["ds"].Rows[0]["Log_logID"], "int"); }
                // Because DBNull is skipped, this field can only become null from the database
                // through the fixed literal checked in assignVar.
                if (ds.Tables["ds"].Rows[0]["Log_occuredDateTime"] != System.DBNull.Value) { _Log.occuredDateTime = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Log_occuredDateTime"], "DateTime?"); }
                if (ds.Tables["ds"].Rows[0]["Log_relationship"] != System.DBNull.Value) { _Log.relationship = (string)assignVar(ds.Tables["ds"].Rows[0]["Log_relationship"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Log_textValue"] != System.DBNull.Value) { _Log.textValue = (string)assignVar(ds.Tables["ds"].Rows[0]["Log_textValue"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Log_userID1"] != System.DBNull.Value) { _Log.userID1 = (int)assignVar(ds.Tables["ds"].Rows[0]["Log_userID1"], "int"); }
                if (ds.Tables["ds"].Rows[0]["Log_userID2"] != System.DBNull.Value) { _Log.userID2 = (int)assignVar(ds.Tables["ds"].Rows[0]["Log_userID2"], "int"); }
                // Bool columns are read through their string form, so a value whose text is 1 or
                // True becomes true and anything else becomes false.
                if (ds.Tables["ds"].Rows[0]["Groups_archived"] != System.DBNull.Value) { _Groups.archived = (bool)assignVar(ds.Tables["ds"].Rows[0]["Groups_archived"], "bool"); }
                if (ds.Tables["ds"].Rows[0]["Groups_comments"] != System.DBNull.Value) { _Groups.comments = (string)assignVar(ds.Tables["ds"].Rows[0]["Groups_comments"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Groups_dateFormat"] != System.DBNull.Value) { _Groups.dateFormat = (string)assignVar(ds.Tables["ds"].Rows[0]["Groups_dateFormat"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Groups_defaultSort"] != System.DBNull.Value) { _Groups.defaultSort = (string)assignVar(ds.Tables["ds"].Rows[0]["Groups_defaultSort"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Groups_deleted"] != System.DBNull.Value) { _Groups.deleted = (bool)assignVar(ds.Tables["ds"].Rows[0]["Groups_deleted"], "bool"); }
                if (ds.Tables["ds"].Rows[0]["Groups_groupID"] != System.DBNull.Value) { _Groups.groupID = (int)assignVar(ds.Tables["ds"].Rows[0]["Groups_groupID"], "int"); }
                if (ds.Tables["ds"].Rows[0]["Groups_groupName"] != System.DBNull.Value) { _Groups.groupName = (string)assignVar(ds.Tables["ds"].Rows[0]["Groups_groupName"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Groups_groupTypeID"] != System.DBNull.Value) { _Groups.groupTypeID = (int)assignVar(ds.Tables["ds"].Rows[0]["Groups_groupTypeID"], "int"); }
                if (ds.Tables["ds"].Rows[0]["Groups_inactive"] != System.DBNull.Value) { _Groups.inactive = (bool)assignVar(ds.Tables["ds"].Rows[0]["Groups_inactive"], "bool"); }
                if (ds.Tables["ds"].Rows[0]["Groups_languageCode"] != System.DBNull.Value) { _Groups.languageCode = (string)assignVar(ds.Tables["ds"].Rows[0]["Groups_languageCode"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Groups_listOrder"] != System.DBNull.Value) { _Groups.listOrder = (int)assignVar(ds.Tables["ds"].Rows[0]["Groups_listOrder"], "int"); }
                if (ds.Tables["ds"].Rows[0]["Groups_selectionType"] != System.DBNull.Value) { _Groups.selectionType = (string)assignVar(ds.Tables["ds"].Rows[0]["Groups_selectionType"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Groups_timeFormat"] != System.DBNull.Value) { _Groups.timeFormat = (string)assignVar(ds.Tables["ds"].Rows[0]["Groups_timeFormat"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Groups_timeZone"] != System.DBNull.Value) { _Groups.timeZone = (string)assignVar(ds.Tables["ds"].Rows[0]["Groups_timeZone"], "string"); }
            }
        }
        /// <summary>
        /// Returns the held Groups entity. Setting fields on it directly does not raise any change
        /// flag, so such values are not used as filters by loadData.
        /// </summary>
        public Bll.GroupsEntity getGroupsObject() {
            return this._Groups;
        }
        /// <summary>
        /// Same as getGroupsObject, for the Log half of the joined row.
        /// </summary>
        public Bll.LogEntity getLogObject() {
            return this._Log;
        }
    }
}

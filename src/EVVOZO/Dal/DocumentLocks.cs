/*
 * Maps one row of the DocumentLocks table to an object with dirty tracking. Each property setter
 * raises a Changed flag, and loadData filters on the raised flags, copies the first matching row
 * in and clears the flags through cleanVars. save writes only touched columns, inserting while
 * isNew is true and otherwise updating the row whose key was held at the last load or save.
 */
using System;
using System.Data;

namespace EVVOZO.Dal
{
	public class DocumentLocks
	{
		private bool isNew;

		private int _documentID;
		private bool documentIDChanged;
		/// <summary>
		/// Key as of the last load or save. The update in save matches on it, so documentID itself
		/// can be changed and saved.
		/// </summary>
		private int _originalDocumentID;
		private string _lockReason;
		private bool lockReasonChanged;
		private DateTime? _updateDateTime;
		private bool updateDateTimeChanged;
		private int _userID;
		private bool userIDChanged;

		public int documentID { 
		    get { return _documentID; } 
		    set { _documentID = value; documentIDChanged = true;}
		 }
		public string lockReason { 
		    get { return _lockReason; } 
		    set { _lockReason = value; lockReasonChanged = true;}
		 }
		public DateTime? updateDateTime { 
		    get { return _updateDateTime; } 
		    set { _updateDateTime = value; updateDateTimeChanged = true;}
		 }
		public int userID { 
		    get { return _userID; } 
		    set { _userID = value; userIDChanged = true;}
		 }

		/// <summary>
		/// Setting the key through the property raises its flag, so loadData filters on documentID
		/// alone. isNew turns true only if no row comes back.
		/// </summary>
		public DocumentLocks(int documentID)
		{
			this.documentID = documentID;
			loadData();
		}
		public DocumentLocks() {
			isNew = true;
		}

		public void loadData()
		{
			string whereClause = generateWhereClause();

			string strSql = string.Format("select DocumentLocks.DocumentID,DocumentLocks.LockReason,DocumentLocks.UpdateDateTime,DocumentLocks.UserID from DocumentLocks where {0}", whereClause);

			DataSet ds = DB.getDataSet(strSql);
			// Copying goes through the setters and raises a flag for each non-null column, so
			// cleanVars must run next or the following save would write every loaded column back.
			assignClassVarsFromDataSet(ds);
			cleanVars();

		}

		public void delete()
		{
			string strSql = string.Format("delete from DocumentLocks where  documentID={0} ", documentID);

			DB.execute(strSql);
		}

		public void save()
		{
			if (isNew) {
				string strCols = "";
				string strValues = "";

				// Only touched columns are listed: a new object with documentID=3 and userID=12
				// set gives insert into DocumentLocks (documentID,userID) values (3,12).
				if (documentIDChanged) {
					strCols += "documentID,";
					strValues += string.Format("{0},", Convert.ToInt32(documentID));
				}
				if (lockReasonChanged) {
					strCols += "lockReason,";
					strValues += string.Format("{0},", DB.fixQuotes(lockReason));
				}
				if (updateDateTimeChanged) {
					strCols += "updateDateTime,";
					strValues += string.Format("{0},", DB.getDateFormat(updateDateTime));
				}
				if (userIDChanged) {
					strCols += "userID,";
					strValues += string.Format("{0},", Convert.ToInt32(userID));
				}

				strCols = strCols.Trim(',');
				strValues = strValues.Trim(',');

				string strSql =  string.Format("insert into DocumentLocks ({0}) values ({1}) ", strCols, strValues);
				DB.execute(strSql);
				cleanVars();
                // Later saves take the update branch, keyed on the key just written.
                isNew = false;
			}
			else {
				string strSet = "";

				if (documentIDChanged) {
					strSet += string.Format("documentID={0},", documentID);
				}

				if (lockReasonChanged) {
					strSet += string.Format("lockReason={0},", DB.fixQuotes(lockReason));
				}

				if (updateDateTimeChanged) {
					strSet += string.Format("updateDateTime={0},", DB.getDateFormat(updateDateTime));
				}

				if (userIDChanged) {
					strSet += string.Format("userID={0},", userID);
				}

				strSet = strSet.Trim(',');
				// Nothing changed, so no statement is sent.
				if (strSet.Length == 0) return;

				string strSql = string.Format("update DocumentLocks set {0} ", strSet);
				// Loaded with 7 and then set to 9, this runs update DocumentLocks set documentID=9
				// where documentID=7.
				string strWhere = string.Format("documentID={0} ", _originalDocumentID);
				DB.execute(strSql + "where " + strWhere);

				cleanVars();
			}
		}

		private void cleanVars() {
			_originalDocumentID = _documentID;
			documentIDChanged = false;
			lockReasonChanged = false;
			updateDateTimeChanged = false;
			userIDChanged = false;
		}

		private string generateWhereClause() {
			string whereClause = "";

			if (documentIDChanged) {
			   whereClause += string.Format("DocumentLocks.documentID={0} and ", documentID);
			}

			if (lockReasonChanged) {
			   whereClause += string.Format("DocumentLocks.lockReason={0} and ", DB.fixQuotes(lockReason));
			}

			if (updateDateTimeChanged) {
			   whereClause += string.Format("DocumentLocks.updateDateTime={0} and ", DB.getDateFormat(updateDateTime));
			}

			if (userIDChanged) {
			   whereClause += string.Format("DocumentLocks.userID={0} and ", userID);
			}

			// Every term ends in "and ", so dropping four characters leaves a trailing space. With
			// no flag raised the clause stays empty.
			if (whereClause.Length > 4) {
			   whereClause = whereClause.Substring(0,whereClause.Length - 4);
			}
			return whereClause;

		}

		/// <summary>
		/// Converts a column value by type name. For bool, "1" or "true" in any casing gives true
		/// and anything else false. For DateTime?, the zero-date literal gives null and other text
		/// goes through DateTime.Parse. Other names return the value as is, so the caller's cast
		/// must match the boxed type.
		/// </summary>
		private object assignVar(object fromValue, string expectedType)
		{
			object functionReturnValue = null;
			switch(expectedType) {
        	case "bool":
           		if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true") {
					functionReturnValue = true;
				}
				else {
					functionReturnValue = false;
				}
				break;
			case "DateTime?":
				if (fromValue.ToString() == "0/0/0000 0:00:00 AM") {
					functionReturnValue = null;
				}
				else {
					functionReturnValue = DateTime.Parse(fromValue.ToString());
				}
				break;
			default:
				functionReturnValue = fromValue;
				break;
			}
			return functionReturnValue;
		}

		private void assignClassVarsFromDataSet(DataSet ds) {
			// Only the first row is read, and a DBNull column leaves its property untouched. An
			// empty result sets isNew so the next save inserts.
			if (ds.Tables["ds"].Rows.Count > 0) {
				isNew = false;
				if (ds.Tables["ds"].Rows[0]["documentID"] != DBNull.Value) {
					documentID = (int)assignVar(ds.Tables["ds"].Rows[0]["documentID"], "int");
				}

				if (ds.Tables["ds"].Rows[0]["lockReason"] != DBNull.Value) {
					lockReason = (string)assignVar(ds.Tables["ds"].Rows[0]["lockReason"], "string");
				}

				if (ds.Tables["ds"].Rows[0]["updateDateTime"] != DBNull.Value) {
					updateDateTime = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["updateDateTime"], "DateTime?");
				}

				if (ds.Tables["ds"].Rows[0]["userID"] != DBNull.Value) {
					userID = (int)assignVar(ds.Tables["ds"].Rows[0]["userID"], "int");
				}

			}
			else {
				isNew = true;
			}
		}
	}
}

/*
 * Loads the users that hold a given permission code, either for a given group or with no group,
 * into the shared collectionItems list. It reads the same Changed flags and values as loadData to
 * build its tests. It joins Users to xUsersPermissions on UserID, with the permission code and
 * group test inside the join condition, and maps each row through assignVar as loadData does. It
 * takes no sort argument, and false boolean filters here get no NULL branch.
 */
using System;
using System.Data;
using EVVOZO.Bll;

namespace EVVOZO.Dal
{
	public partial class UsersCollection
    {
		/// <summary>
		/// permissionCode is escaped and quoted. groupID becomes either GroupID IS NULL when it is
		/// null, or an equality against its escaped text. For example, groupID 12 with
		/// permissionCode ABC adds PermissionCode = 'ABC' and GroupID = '12' to the join.
		/// </summary>
		public void loadDataByPermission(string permissionCode, string groupID)
		{
			string filter="";
			
			// Boolean filters here test equality only. So inactive set to false matches rows
			// holding 0 but not rows holding NULL, which loadData would include.
			if (alwaysApproverChanged)
			{
				filter += string.Format("alwaysApprover={0} and ", Convert.ToInt32(alwaysApprover));
			}
			
			
			if (alwaysReviewerChanged)
			{
				filter += string.Format("alwaysReviewer={0} and ", Convert.ToInt32(alwaysReviewer));
			}
			
			
			if (archivedChanged)
			{
				filter += string.Format("archived={0} and ", Convert.ToInt32(archived));
			}
			
			
			if (changePasswordAuthStringChanged)
			{
				// Text values are escaped and compared exactly; a null value is compared against
				// ''.
				filter += string.Format("changePasswordAuthString='{0}' and ", escapeSql(changePasswordAuthString));
			}
			
			
			if (customUniqueIDChanged)
			{
				filter += string.Format("customUniqueID='{0}' and ", escapeSql(customUniqueID));
			}
			
			
			if (dateFormatChanged)
			{
				filter += string.Format("dateFormat='{0}' and ", escapeSql(dateFormat));
			}
			
			
			// dateImported has the same null and DB.getDateFormat handling as in loadData.
			if (dateImportedChanged)
			{
				if (dateImported == null)
				{
					filter += "dateImported is null and ";
				}
				else
				{
					filter += string.Format("dateImported={0} and ", DB.getDateFormat(dateImported));
				}
			}
			
			
			if (defaultFilterChanged)
			{
				filter += string.Format("defaultFilter='{0}' and ", escapeSql(defaultFilter));
			}
			
			
			if (defaultSortChanged)
			{
				filter += string.Format("defaultSort='{0}' and ", escapeSql(defaultSort));
			}
			
			
			if (deletedChanged)
			{
				filter += string.Format("deleted={0} and ", Convert.ToInt32(deleted));
			}
			
			
			if (emailChanged)
			{
				filter += string.Format("email='{0}' and ", escapeSql(email));
			}
			
			
			if (failedLoginCtChanged)
			{
				filter += string.Format("failedLoginCt={0} and ", failedLoginCt);
			}
			
			
			if (failedLoginDateTimeChanged)
			{
				// As in loadData, this date is formatted with the current culture inside quotes,
				// and null gives an empty literal.
				filter += string.Format("failedLoginDateTime='{0}' and ", failedLoginDateTime);
			}
			
			
			if (firstNameChanged)
			{
				filter += string.Format("firstName='{0}' and ", escapeSql(firstName));
			}
			
			
			if (inactiveChanged)
			{
				filter += string.Format("inactive={0} and ", Convert.ToInt32(inactive));
			}
			
			
			if (isApproverChanged)
			{
				filter += string.Format("isApprover={0} and ", Convert.ToInt32(isApprover));
			}
			
			
			if (isDocumentOwnerChanged)
			{
				filter += string.Format("isDocumentOwner={0} and ", Convert.ToInt32(isDocumentOwner));
			}
			
			
			if (isLoggedInChanged)
			{
				filter += string.Format("isLoggedIn={0} and ", Convert.ToInt32(isLoggedIn));
			}
			
			
			if (isReviewerChanged)
			{
				filter += string.Format("isReviewer={0} and ", Convert.ToInt32(isReviewer));
			}
			
			
			if (languageCodeChanged)
			{
				filter += string.Format("languageCode='{0}' and ", escapeSql(languageCode));
			}
			
			
			if (lastNameChanged)
			{
				filter += string.Format("lastName='{0}' and ", escapeSql(lastName));
			}
			
			
			if (lastPasswordUpdatedChanged)
			{
				filter += string.Format("lastPasswordUpdated='{0}' and ", lastPasswordUpdated);
			}
			
			
			if (lockoutChanged)
			{
				filter += string.Format("lockout={0} and ", Convert.ToInt32(lockout));
			}
			
			
			if (loggedInSessionIDChanged)
			{
				filter += string.Format("loggedInSessionID='{0}' and ", escapeSql(loggedInSessionID));
			}
			
			
			if (loginDateTimeChanged)
			{
				filter += string.Format("loginDateTime='{0}' and ", loginDateTime);
			}
			
			
			if (manualInputChanged)
			{
				filter += string.Format("manualInput={0} and ", Convert.ToInt32(manualInput));
			}
			
			
			if (middleNameChanged)
			{
				filter += string.Format("middleName='{0}' and ", escapeSql(middleName));
			}
			
			
			if (pageAccessDateTimeChanged)
			{
				filter += string.Format("pageAccessDateTime='{0}' and ", pageAccessDateTime);
			}
			
			
			if (passwordChanged)
			{
				filter += string.Format("password='{0}' and ", escapeSql(password));
			}
			
			
			if (reminderEmailSentChanged)
			{
				filter += string.Format("reminderEmailSent='{0}' and ", reminderEmailSent);
			}
			
			
			if (timeFormatChanged)
			{
				filter += string.Format("timeFormat='{0}' and ", escapeSql(timeFormat));
			}
			
			
			if (timeZoneChanged)
			{
				filter += string.Format("timeZone='{0}' and ", escapeSql(timeZone));
			}
			
			
			if (titleChangedChanged)
			{
				filter += string.Format("titleChanged={0} and ", Convert.ToInt32(titleChanged));
			}
			
			
			// Qualified with Users because xUsersPermissions also has a UserID column, and an
			// unqualified name would be ambiguous once the tables are joined.
			if (userIDChanged)
			{
				filter += string.Format("Users.userID={0} and ", userID);
			}
			
			
			if (usernameChanged)
			{
				filter += string.Format("username='{0}' and ", escapeSql(username));
			}
			

            // Trimmed the same way as in loadData. The where clause then follows the join's on
            // conditions.
            if (filter.Length > 4)
            {
                filter = " where " + filter.Substring(0, filter.Length - 4);
            }
            // groupID is rewritten in place into the comparison text, because in standard SQL a
            // plain equality does not match NULL.
            if (groupID == null)
            {
                groupID = "IS NULL";
            }
            else
            {
                groupID = "= '" + escapeSql(groupID) + "'";
            }
            // PermissionCode and GroupID are unqualified, so each must exist in only one of the
            // two tables. UserID is selected as Users.UserID for the same ambiguity reason as in
            // the filter.
            string sql = string.Format(@"select AlwaysApprover,AlwaysReviewer,Archived,ChangePasswordAuthString,CustomUniqueID,DateFormat,DateImported,DefaultFilter,DefaultSort,Deleted,Email,FailedLoginCt,FailedLoginDateTime,FirstName,Inactive,IsApprover,IsDocumentOwner,IsLoggedIn,IsReviewer,LanguageCode,LastName,LastPasswordUpdated,Lockout,LoggedInSessionID,LoginDateTime,ManualInput,MiddleName,PageAccessDateTime,Password,ReminderEmailSent,TimeFormat,TimeZone,TitleChanged,Users.UserID,Username from Users 
										inner join xUsersPermissions xUP on xUP.UserID = Users.UserID
												and PermissionCode = '{0}' and GroupID {1} {2}",
                escapeSql(permissionCode), groupID, filter);

            // Read from the ds table as in loadData. A user who matches several permission rows
            // appears once per matching row.
            DataSet ds = DB.getDataSet(sql);
            foreach (DataRow dr in ds.Tables["ds"].Rows)
            {
                // The mapping below is column for column the same as in loadData, including the
                // DBNull skips and the exact-type casts.
                UsersEntity myUsers = new UsersEntity();

				if (dr["alwaysApprover"] != System.DBNull.Value)
				{
					myUsers.alwaysApprover = (bool)assignVar(dr["alwaysApprover"], "bool");
				}
				if (dr["alwaysReviewer"] != System.DBNull.Value)
				{
					myUsers.alwaysReviewer = (bool)assignVar(dr["alwaysReviewer"], "bool");
				}
				if (dr["archived"] != System.DBNull.Value)
				{
					myUsers.archived = (bool)assignVar(dr["archived"], "bool");
				}
				if (dr["changePasswordAuthString"] != System.DBNull.Value)
				{
					myUsers.changePasswordAuthString = (string)assignVar(dr["changePasswordAuthString"], "string");
				}
				if (dr["customUniqueID"] != System.DBNull.Value)
				{
					myUsers.customUniqueID = (string)assignVar(dr["customUniqueID"], "string");
				}
				if (dr["dateFormat"] != System.DBNull.Value)
				{
					myUsers.dateFormat = (string)assignVar(dr["dateFormat"], "string");
				}
				if (dr["dateImported"] != System.DBNull.Value)
				{
					myUsers.dateImported = (DateTime?)assignVar(dr["dateImported"], "DateTime?");
				}
				if (dr["defaultFilter"] != System.DBNull.Value)
				{
					myUsers.defaultFilter = (string)assignVar(dr["defaultFilter"], "string");
				}
				if (dr["defaultSort"] != System.DBNull.Value)
				{
					myUsers.defaultSort = (string)assignVar(dr["defaultSort"], "string");
				}
				if (dr["deleted"] != System.DBNull.Value)
				{
					myUsers.deleted = (bool)assignVar(dr["deleted"], "bool");
				}
				if (dr["email"] != System.DBNull.Value)
				{
					myUsers.email = (string)assignVar(dr["email"], "string");
				}
				if (dr["failedLoginCt"] != System.DBNull.Value)
				{
					// Unboxing requires a 32-bit integer cell.
					myUsers.failedLoginCt = (int)assignVar(dr["failedLoginCt"], "int");
				}
				if (dr["failedLoginDateTime"] != System.DBNull.Value)
				{
					myUsers.failedLoginDateTime = (DateTime?)assignVar(dr["failedLoginDateTime"], "DateTime?");
				}
				if (dr["firstName"] != System.DBNull.Value)
				{
					myUsers.firstName = (string)assignVar(dr["firstName"], "string");
				}
				if (dr["inactive"] != System.DBNull.Value)
				{
					myUsers.inactive = (bool)assignVar(dr["inactive"], "bool");
				}
				if (dr["isApprover"] != System.DBNull.Value)
				{
					myUsers.isApprover = (bool)assignVar(dr["isApprover"], "bool");
				}
				if (dr["isDocumentOwner"] != System.DBNull.Value)
				{
					myUsers.isDocumentOwner = (bool)assignVar(dr["isDocumentOwner"], "bool");
				}
				if (dr["isLoggedIn"] != System.DBNull.Value)
				{
					myUsers.isLoggedIn = (bool)assignVar(dr["isLoggedIn"], "bool");
				}
				if (dr["isReviewer"] != System.DBNull.Value)
				{
					myUsers.isReviewer = (bool)assignVar(dr["isReviewer"], "bool");
				}
				if (dr["languageCode"] != System.DBNull.Value)
				{
					myUsers.languageCode = (string)assignVar(dr["languageCode"], "string");
				}
				if (dr["lastName"] != System.DBNull.Value)
				{
					myUsers.lastName = (string)assignVar(dr["lastName"], "string");
				}
				if (dr["lastPasswordUpdated"] != System.DBNull.Value)
				{
					myUsers.lastPasswordUpdated = (DateTime?)assignVar(dr["lastPasswordUpdated"], "DateTime?");
				}
				if (dr["lockout"] != System.DBNull.Value)
				{
					myUsers.lockout = (bool)assignVar(dr["lockout"], "bool");
				}
				if (dr["loggedInSessionID"] != System.DBNull.Value)
				{
					myUsers.loggedInSessionID = (string)assignVar(dr["loggedInSessionID"], "string");
				}
				if (dr["loginDateTime"] != System.DBNull.Value)
				{
					myUsers.loginDateTime = (DateTime?)assignVar(dr["loginDateTime"], "DateTime?");
				}
				if (dr["manualInput"] != System.DBNull.Value)
				{
					myUsers.manualInput = (bool)assignVar(dr["manualInput"], "bool");
				}
				if (dr["middleName"] != System.DBNull.Value)
				{
					myUsers.middleName = (string)assignVar(dr["middleName"], "string");
				}
				if (dr["pageAccessDateTime"] != System.DBNull.Value)
				{
					myUsers.pageAccessDateTime = (DateTime?)assignVar(dr["pageAccessDateTime"], "DateTime?");
				}
				if (dr["password"] != System.DBNull.Value)
				{
					myUsers.password = (string)assignVar(dr["password"], "string");
				}
				if (dr["reminderEmailSent"] != System.DBNull.Value)
				{
					myUsers.reminderEmailSent = (DateTime?)assignVar(dr["reminderEmailSent"], "DateTime?");
				}
				if (dr["timeFormat"] != System.DBNull.Value)
				{
					myUsers.timeFormat = (string)assignVar(dr["timeFormat"], "string");
				}
				if (dr["timeZone"] != System.DBNull.Value)
				{
					myUsers.timeZone = (string)assignVar(dr["timeZone"], "string");
				}
				if (dr["titleChanged"] != System.DBNull.Value)
				{
					myUsers.titleChanged = (bool)assignVar(dr["titleChanged"], "bool");
				}
				if (dr["userID"] != System.DBNull.Value)
				{
					myUsers.userID = (int)assignVar(dr["userID"], "int");
				}
				if (dr["username"] != System.DBNull.Value)
				{
					myUsers.username = (string)assignVar(dr["username"], "string");
				}
                // Appended after any entries from earlier loads on this instance.
                collectionItems.Add(myUsers);
            }
        }
	}
}

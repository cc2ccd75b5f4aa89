/*
 * Loads one joined row from the xUsersGroupTypes and Users tables into two entity objects, using
 * query-by-example. A caller creates an instance, assigns the properties it wants to match, then
 * calls loadData. Each property setter writes into one of the two entities and raises a matching
 * change flag. loadData turns every raised flag into an equality clause of a WHERE filter, runs
 * the inner-join select through DB.getDataSet, and copies the first returned row back into the
 * entities through assignVar. The entities can then be read through the properties or taken whole
 * through the two get methods.
 */
using System;

using System.Data;
using EVVOZO.Bll;
namespace EVVOZO.Dal{
	/// <summary>
	/// Presents the columns of both tables as one flat set of properties named Table_column,
	/// matching the aliases in the select, so that one object drives both the filter and the
	/// result.
	/// </summary>
	public class xUsersGroupTypes_Users_UserID{

		/// <summary>
		/// One flag per property, all false after construction; only the property setters raise
		/// them, and no shown code clears them. Once set, a column stays in the filter for every
		/// later loadData call on the same instance.
		/// </summary>
		private bool xUsersGroupTypes_commentsChanged;
		private bool xUsersGroupTypes_groupTypeIDChanged;
		private bool xUsersGroupTypes_typeChanged;
		private bool xUsersGroupTypes_userIDChanged;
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
		/// Backing store for every property, created in the constructor. loadData writes straight
		/// into these entities rather than through the properties, so loading results never raises
		/// a change flag.
		/// </summary>
		private EVVOZO.Bll.xUsersGroupTypesEntity _xUsersGroupTypes;
		private EVVOZO.Bll.UsersEntity _Users;
		/// <summary>
		/// Every property follows this pattern: the getter reads the entity field, and the setter
		/// writes it and raises its flag. Assigning the value the field already holds still raises
		/// the flag and adds a filter clause.
		/// </summary>
		public string xUsersGroupTypes_comments{
			get{ return this._xUsersGroupTypes.comments; }
			set{ 
				this._xUsersGroupTypes.comments= value;
				this.xUsersGroupTypes_commentsChanged=true;
			}
		}
		/// <summary>
		/// For int properties, the value set here goes into the filter as a bare number; for
		/// example, 3 yields xUsersGroupTypes.groupTypeID=3.
		/// </summary>
		public int xUsersGroupTypes_groupTypeID{
			get{ return this._xUsersGroupTypes.groupTypeID; }
			set{ 
				this._xUsersGroupTypes.groupTypeID= value;
				this.xUsersGroupTypes_groupTypeIDChanged=true;
			}
		}
		public string xUsersGroupTypes_type{
			get{ return this._xUsersGroupTypes.type; }
			set{ 
				this._xUsersGroupTypes.type= value;
				this.xUsersGroupTypes_typeChanged=true;
			}
		}
		public int xUsersGroupTypes_userID{
			get{ return this._xUsersGroupTypes.userID; }
			set{ 
				this._xUsersGroupTypes.userID= value;
				this.xUsersGroupTypes_userIDChanged=true;
			}
		}
		/// <summary>
		/// For bool properties, setting false matches rows where the column is 0 or NULL, while
		/// setting true matches only rows where it is 1.
		/// </summary>
		public bool Users_alwaysApprover{
			get{ return this._Users.alwaysApprover; }
			set{ 
				this._Users.alwaysApprover= value;
				this.Users_alwaysApproverChanged=true;
			}
		}
		public bool Users_alwaysReviewer{
			get{ return this._Users.alwaysReviewer; }
			set{ 
				this._Users.alwaysReviewer= value;
				this.Users_alwaysReviewerChanged=true;
			}
		}
		public bool Users_archived{
			get{ return this._Users.archived; }
			set{ 
				this._Users.archived= value;
				this.Users_archivedChanged=true;
			}
		}
		public string Users_changePasswordAuthString{
			get{ return this._Users.changePasswordAuthString; }
			set{ 
				this._Users.changePasswordAuthString= value;
				this.Users_changePasswordAuthStringChanged=true;
			}
		}
		public string Users_customUniqueID{
			get{ return this._Users.customUniqueID; }
			set{ 
				this._Users.customUniqueID= value;
				this.Users_customUniqueIDChanged=true;
			}
		}
		public string Users_dateFormat{
			get{ return this._Users.dateFormat; }
			set{ 
				this._Users.dateFormat= value;
				this.Users_dateFormatChanged=true;
			}
		}
		/// <summary>
		/// Nullable dates go into the filter through DB.fixQuotes, as strings do. When loaded, a
		/// column holding the zero-date text comes back as null.
		/// </summary>
		public Nullable<DateTime> Users_dateImported{
			get{ return this._Users.dateImported; }
			set{ 
				this._Users.dateImported= value;
				this.Users_dateImportedChanged=true;
			}
		}
		public string Users_defaultFilter{
			get{ return this._Users.defaultFilter; }
			set{ 
				this._Users.defaultFilter= value;
				this.Users_defaultFilterChanged=true;
			}
		}
		public string Users_defaultSort{
			get{ return this._Users.defaultSort; }
			set{ 
				this._Users.defaultSort= value;
				this.Users_defaultSortChanged=true;
			}
		}
		public bool Users_deleted{
			get{ return this._Users.deleted; }
			set{ 
				this._Users.deleted= value;
				this.Users_deletedChanged=true;
			}
		}
		public string Users_email{
			get{ return this._Users.email; }
			set{ 
				this._Users.email= value;
				this.Users_emailChanged=true;
			}
		}
		/// <summary>
		/// An int like the other numeric properties, so it is filtered with an exact match and
		/// never with a range.
		/// </summary>
		public int Users_failedLoginCt{
			get{ return this._Users.failedLoginCt; }
			set{ 
				this._Users.failedLoginCt= value;
				this.Users_failedLoginCtChanged=true;
			}
		}
		public Nullable<DateTime> Users_failedLoginDateTime{
			get{ return this._Users.failedLoginDateTime; }
			set{ 
				this._Users.failedLoginDateTime= value;
				this.Users_failedLoginDateTimeChanged=true;
			}
		}
		public string Users_firstName{
			get{ return this._Users.firstName; }
			set{ 
				this._Users.firstName= value;
				this.Users_firstNameChanged=true;
			}
		}
		public bool Users_inactive{
			get{ return this._Users.inactive; }
			set{ 
				this._Users.inactive= value;
				this.Users_inactiveChanged=true;
			}
		}
		public bool Users_isApprover{
			get{ return this._Users.isApprover; }
			set{ 
				this._Users.isApprover= value;
				this.Users_isApproverChanged=true;
			}
		}
		public bool Users_isDocumentOwner{
			get{ return this._Users.isDocumentOwner; }
			set{ 
				this._Users.isDocumentOwner= value;
				this.Users_isDocumentOwnerChanged=true;
			}
		}
		public bool Users_isLoggedIn{
			get{ return this._Users.isLoggedIn; }
			set{ 
				this._Users.isLoggedIn= value;
				this.Users_isLoggedInChanged=true;
			}
		}
		public bool Users_isReviewer{
			get{ return this._Users.isReviewer; }
			set{ 
				this._Users.isReviewer= value;
				this.Users_isReviewerChanged=true;
			}
		}
		public string Users_languageCode{
			get{ return this._Users.languageCode; }
			set{ 
				this._Users.languageCode= value;
				this.Users_languageCodeChanged=true;
			}
		}
		public string Users_lastName{
			get{ return this._Users.lastName; }
			set{ 
				this._Users.lastName= value;
				this.Users_lastNameChanged=true;
			}
		}
		public Nullable<DateTime> Users_lastPasswordUpdated{
			get{ return this._Users.lastPasswordUpdated; }
			set{ 
				this._Users.lastPasswordUpdated= value;
				this.Users_lastPasswordUpdatedChanged=true;
			}
		}
		public bool Users_lockout{
			get{ return this._Users.lockout; }
			set{ 
				this._Users.lockout= value;
				this.Users_lockoutChanged=true;
			}
		}
		public string Users_loggedInSessionID{
			get{ return this._Users.loggedInSessionID; }
			set{ 
				this._Users.loggedInSessionID= value;
				this.Users_loggedInSessionIDChanged=true;
			}
		}
		public Nullable<DateTime> Users_loginDateTime{
			get{ return this._Users.loginDateTime; }
			set{ 
				this._Users.loginDateTime= value;
				this.Users_loginDateTimeChanged=true;
			}
		}
		public bool Users_manualInput{
			get{ return this._Users.manualInput; }
			set{ 
				this._Users.manualInput= value;
				this.Users_manualInputChanged=true;
			}
		}
		public string Users_middleName{
			get{ return this._Users.middleName; }
			set{ 
				this._Users.middleName= value;
				this.Users_middleNameChanged=true;
			}
		}
		public Nullable<DateTime> Users_pageAccessDateTime{
			get{ return this._Users.pageAccessDateTime; }
			set{ 
				this._Users.pageAccessDateTime= value;
				this.Users_pageAccessDateTimeChanged=true;
			}
		}
		public string Users_password{
			get{ return this._Users.password; }
			set{ 
				this._Users.password= value;
				this.Users_passwordChanged=true;
			}
		}
		public Nullable<DateTime> Users_reminderEmailSent{
			get{ return this._Users.reminderEmailSent; }
			set{ 
				this._Users.reminderEmailSent= value;
				this.Users_reminderEmailSentChanged=true;
			}
		}
		public string Users_timeFormat{
			get{ return this._Users.timeFormat; }
			set{ 
				this._Users.timeFormat= value;
				this.Users_timeFormatChanged=true;
			}
		}
		public string Users_timeZone{
			get{ return this._Users.timeZone; }
			set{ 
				this._Users.timeZone= value;
				this.Users_timeZoneChanged=true;
			}
		}
		/// <summary>
		/// Holds the Users.titleChanged column. Its flag is named Users_titleChangedChanged because
		/// the flag name is the property name plus Changed.
		/// </summary>
		public bool Users_titleChanged{
			get{ return this._Users.titleChanged; }
			set{ 
				this._Users.titleChanged= value;
				this.Users_titleChangedChanged=true;
			}
		}
		/// <summary>
		/// Users.userID, separate from xUsersGroupTypes_userID; both can be set, and each then adds
		/// its own clause, qualified by its own table.
		/// </summary>
		public int Users_userID{
			get{ return this._Users.userID; }
			set{ 
				this._Users.userID= value;
				this.Users_userIDChanged=true;
			}
		}
		/// <summary>
		/// The last property; the select lists columns in the same alphabetical order as these
		/// properties.
		/// </summary>
		public string Users_username{
			get{ return this._Users.username; }
			set{ 
				this._Users.username= value;
				this.Users_usernameChanged=true;
			}
		}
		/// <summary>
		/// Starts with empty entities and no flags raised, so calling loadData right away runs the
		/// select with no WHERE clause.
		/// </summary>
		public xUsersGroupTypes_Users_UserID(){
			_xUsersGroupTypes=new EVVOZO.Bll.xUsersGroupTypesEntity();
			_Users=new EVVOZO.Bll.UsersEntity();
		}
		/// <summary>
		/// Overload with no parameters that passes an empty string to loadData(string).
		/// </summary>
		public void loadData(){
			this.loadData("");
		}
		/// <summary>
		/// Converts one raw cell into the form the caller casts to. Only "bool" and "DateTime?" are
		/// converted; any other type name returns the value unchanged.
		/// </summary>
		private object assignVar(object fromValue, string expectedType){
			object toValue=null;
			switch(expectedType){
				case "bool":
					// A cell whose text is "1", or "true" in any case, gives true; any other text,
					// such as "0", "False" or "yes", gives false.
					if(fromValue.ToString()=="1" || fromValue.ToString().ToLower()=="true"){ toValue=true; }else{ toValue=false; }
					break;
				case "DateTime?":
					// Only this exact zero-date text maps to null. Any other text goes to
					// DateTime.Parse, which reads it with the current culture and throws
					// FormatException on text it cannot parse.
					if(fromValue.ToString()=="0/0/0000 0:00:00 AM"){ toValue=null; }else{ toValue=DateTime.Parse(fromValue.ToString()); }
					break;
				default:
					// Used for "string" and "int". Because the value is passed back as is, the
					// cast at the call site succeeds only when the cell's runtime type is exactly
					// string or int; a long or short cell would throw InvalidCastException.
					toValue=fromValue;
					break;
			}
			return toValue;
		}
		/// <summary>
		/// Builds the filter from the raised flags, runs the select, and fills the entities from
		/// the first row. If no row comes back, the entities keep whatever values they held before.
		/// </summary>
		public void loadData( string orderByField ){
			// Collects one fragment per raised flag, each ending in "and ". The order of fragments
			// follows the code below, not the order in which the properties were set.
			string whereFilter="";
			// String values are embedded through DB.fixQuotes rather than as query parameters, so
			// the text it returns forms the literal in the SQL.
			if(this.xUsersGroupTypes_commentsChanged){ whereFilter+=string.Format( "xUsersGroupTypes.comments={0} and ", DB.fixQuotes(_xUsersGroupTypes.comments)); }
			// Ints are formatted directly into the SQL, with no quoting.
			if(this.xUsersGroupTypes_groupTypeIDChanged){ whereFilter+=string.Format( "xUsersGroupTypes.groupTypeID={0} and ", _xUsersGroupTypes.groupTypeID); }
			if(this.xUsersGroupTypes_typeChanged){ whereFilter+=string.Format( "xUsersGroupTypes.type={0} and ", DB.fixQuotes(_xUsersGroupTypes.type)); }
			if(this.xUsersGroupTypes_userIDChanged){ whereFilter+=string.Format( "xUsersGroupTypes.userID={0} and ", _xUsersGroupTypes.userID); }
			// Convert.ToInt32 turns the bool into 1 or 0. false yields "(Users.alwaysApprover=0 or
			// Users.alwaysApprover is null) and ", and true yields "Users.alwaysApprover=1 and ".
			// The same two shapes repeat for every bool column below.
			if(this.Users_alwaysApproverChanged){  if(_Users.alwaysApprover==false){ whereFilter+=string.Format( "(Users.alwaysApprover={0} or Users.alwaysApprover is null) and ", Convert.ToInt32(_Users.alwaysApprover)); }else{ whereFilter+=string.Format( "Users.alwaysApprover={0} and ", Convert.ToInt32(_Users.alwaysApprover)); } }
			if(this.Users_alwaysReviewerChanged){  if(_Users.alwaysReviewer==false){ whereFilter+=string.Format( "(Users.alwaysReviewer={0} or Users.alwaysReviewer is null) and ", Convert.ToInt32(_Users.alwaysReviewer)); }else{ whereFilter+=string.Format( "Users.alwaysReviewer={0} and ", Convert.ToInt32(_Users.alwaysReviewer)); } }
			if(this.Users_archivedChanged){  if(_Users.archived==false){ whereFilter+=string.Format( "(Users.archived={0} or Users.archived is null) and ", Convert.ToInt32(_Users.archived)); }else{ whereFilter+=string.Format( "Users.archived={0} and ", Convert.ToInt32(_Users.archived)); } }
			if(this.Users_changePasswordAuthStringChanged){ whereFilter+=string.Format( "Users.changePasswordAuthString={0} and ", DB.fixQuotes(_Users.changePasswordAuthString)); }
			if(this.Users_customUniqueIDChanged){ whereFilter+=string.Format( "Users.customUniqueID={0} and ", DB.fixQuotes(_Users.customUniqueID)); }
			if(this.Users_dateFormatChanged){ whereFilter+=string.Format( "Users.dateFormat={0} and ", DB.fixQuotes(_Users.dateFormat)); }
			// The nullable date passes straight to DB.fixQuotes, so how a date, or a null, is
			// written into the SQL is decided there.
			if(this.Users_dateImportedChanged){ whereFilter+=string.Format( "Users.dateImported={0} and ", DB.fixQuotes(_Users.dateImported)); }
			if(this.Users_defaultFilterChanged){ whereFilter+=string.Format( "Users.defaultFilter={0} and ", DB.fixQuotes(_Users.defaultFilter)); }
			if(this.Users_defaultSortChanged){ whereFilter+=string.Format( "Users.defaultSort={0} and ", DB.fixQuotes(_Users.defaultSort)); }
			if(this.Users_deletedChanged){  if(_Users.deleted==false){ whereFilter+=string.Format( "(Users.deleted={0} or Users.deleted is null) and ", Convert.ToInt32(_Users.deleted)); }else{ whereFilter+=string.Format( "Users.deleted={0} and ", Convert.ToInt32(_Users.deleted)); } }
			if(this.Users_emailChanged){ whereFilter+=string.Format( "Users.email={0} and ", DB.fixQuotes(_Users.email)); }
			if(this.Users_failedLoginCtChanged){ whereFilter+=string.Format( "Users.failedLoginCt={0} and ", _Users.failedLoginCt); }
			if(this.Users_failedLoginDateTimeChanged){ whereFilter+=string.Format( "Users.failedLoginDateTime={0} and ", DB.fixQuotes(_Users.failedLoginDateTime)); }
			if(this.Users_firstNameChanged){ whereFilter+=string.Format( "Users.firstName={0} and ", DB.fixQuotes(_Users.firstName)); }
			if(this.Users_inactiveChanged){  if(_Users.inactive==false){ whereFilter+=string.Format( "(Users.inactive={0} or Users.inactive is null) and ", Convert.ToInt32(_Users.inactive)); }else{ whereFilter+=string.Format( "Users.inactive={0} and ", Convert.ToInt32(_Users.inactive)); } }
			if(this.Users_isApproverChanged){  if(_Users.isApprover==false){ whereFilter+=string.Format( "(Users.isApprover={0} or Users.isApprover is null) and ", Convert.ToInt32(_Users.isApprover)); }else{ whereFilter+=string.Format( "Users.isApprover={0} and ", Convert.ToInt32(_Users.isApprover)); } }
			if(this.Users_isDocumentOwnerChanged){  if(_Users.isDocumentOwner==false){ whereFilter+=string.Format( "(Users.isDocumentOwner={0} or Users.isDocumentOwner is null) and ", Convert.ToInt32(_Users.isDocumentOwner)); }else{ whereFilter+=string.Format( "Users.isDocumentOwner={0} and ", Convert.ToInt32(_Users.isDocumentOwner)); } }
			if(this.Users_isLoggedInChanged){  if(_Users.isLoggedIn==false){ whereFilter+=string.Format( "(Users.isLoggedIn={0} or Users.isLoggedIn is null) and ", Convert.ToInt32(_Users.isLoggedIn)); }else{ whereFilter+=string.Format( "Users.isLoggedIn={0} and ", Convert.ToInt32(_Users.isLoggedIn)); } }
			if(this.Users_isReviewerChanged){  if(_Users.isReviewer==false){ whereFilter+=string.Format( "(Users.isReviewer={0} or Users.isReviewer is null) and ", Convert.ToInt32(_Users.isReviewer)); }else{ whereFilter+=string.Format( "Users.isReviewer={0} and ", Convert.ToInt32(_Users.isReviewer)); } }
			if(this.Users_languageCodeChanged){ whereFilter+=string.Format( "Users.languageCode={0} and ", DB.fixQuotes(_Users.languageCode)); }
			if(this.Users_lastNameChanged){ whereFilter+=string.Format( "Users.lastName={0} and ", DB.fixQuotes(_Users.lastName)); }
			if(this.Users_lastPasswordUpdatedChanged){ whereFilter+=string.Format( "Users.lastPasswordUpdated={0} and ", DB.fixQuotes(_Users.lastPasswordUpdated)); }
			if(this.Users_lockoutChanged){  if(_Users.lockout==false){ whereFilter+=string.Format( "(Users.lockout={0} or Users.lockout is null) and ", Convert.ToInt32(_Users.lockout)); }else{ whereFilter+=string.Format( "Users.lockout={0} and ", Convert.ToInt32(_Users.lockout)); } }
			if(this.Users_loggedInSessionIDChanged){ whereFilter+=string.Format( "Users.loggedInSessionID={0} and ", DB.fixQuotes(_Users.loggedInSessionID)); }
			if(this.Users_loginDateTimeChanged){ whereFilter+=string.Format( "Users.loginDateTime={0} and ", DB.fixQuotes(_Users.loginDateTime)); }
			if(this.Users_manualInputChanged){  if(_Users.manualInput==false){ whereFilter+=string.Format( "(Users.manualInput={0} or Users.manualInput is null) and ", Convert.ToInt32(_Users.manualInput)); }else{ whereFilter+=string.Format( "Users.manualInput={0} and ", Convert.ToInt32(_Users.manualInput)); } }
			if(this.Users_middleNameChanged){ whereFilter+=string.Format( "Users.middleName={0} and ", DB.fixQuotes(_Users.middleName)); }
			if(this.Users_pageAccessDateTimeChanged){ whereFilter+=string.Format( "Users.pageAccessDateTime={0} and ", DB.fixQuotes(_Users.pageAccessDateTime)); }
			if(this.Users_passwordChanged){ whereFilter+=string.Format( "Users.password={0} and ", DB.fixQuotes(_Users.password)); }
			if(this.Users_reminderEmailSentChanged){ whereFilter+=string.Format( "Users.reminderEmailSent={0} and ", DB.fixQuotes(_Users.reminderEmailSent)); }
			if(this.Users_timeFormatChanged){ whereFilter+=string.Format( "Users.timeFormat={0} and ", DB.fixQuotes(_Users.timeFormat)); }
			if(this.Users_timeZoneChanged){ whereFilter+=string.Format( "Users.timeZone={0} and ", DB.fixQuotes(_Users.timeZone)); }
			if(this.Users_titleChangedChanged){  if(_Users.titleChanged==false){ whereFilter+=string.Format( "(Users.titleChanged={0} or Users.titleChanged is null) and ", Convert.ToInt32(_Users.titleChanged)); }else{ whereFilter+=string.Format( "Users.titleChanged={0} and ", Convert.ToInt32(_Users.titleChanged)); } }
			// An int, so it gets no quoting, like the other id columns.
			if(this.Users_userIDChanged){ whereFilter+=string.Format( "Users.userID={0} and ", _Users.userID); }
			if(this.Users_usernameChanged){ whereFilter+=string.Format( "Users.username={0} and ", DB.fixQuotes(_Users.username)); }
			// Every fragment is longer than four characters, so this test holds exactly when at
			// least one flag is raised. With none raised, whereFilter stays empty and the select
			// runs unfiltered.
			if(whereFilter.Length>4){
				// Removes the final "and " (4 characters). For example, "xUsersGroupTypes.userID=7
				// and " becomes " where xUsersGroupTypes.userID=7 ", and the trailing space is
				// harmless in the SQL.
				whereFilter=" where "+whereFilter.Substring(0,whereFilter.Length-4);
			}
			// The inner join keeps only group-type rows that have a matching user. Every column is
			// aliased Table_column so that the row readers below can find it by name. The select
			// has no ORDER BY, so when several rows match, the database decides which row comes
			// first.
			string sql=string.Format( "select xUsersGroupTypes.comments as xUsersGroupTypes_comments,xUsersGroupTypes.groupTypeID as xUsersGroupTypes_groupTypeID,xUsersGroupTypes.type as xUsersGroupTypes_type,xUsersGroupTypes.userID as xUsersGroupTypes_userID,Users.alwaysApprover as Users_alwaysApprover,Users.alwaysReviewer as Users_alwaysReviewer,Users.archived as Users_archived,Users.changePasswordAuthString as Users_changePasswordAuthString,Users.customUniqueID as Users_customUniqueID,Users.dateFormat as Users_dateFormat,Users.dateImported as Users_dateImported,Users.defaultFilter as Users_defaultFilter,Users.defaultSort as Users_defaultSort,Users.deleted as Users_deleted,Users.email as Users_email,Users.failedLoginCt as Users_failedLoginCt,Users.failedLoginDateTime as Users_failedLoginDateTime,Users.firstName as Users_firstName,Users.inactive as Users_inactive,Users.isApprover as Users_isApprover,Users.isDocumentOwner as Users_isDocumentOwner,Users.isLoggedIn as Users_isLoggedIn,Users.isReviewer as Users_isReviewer,Users.languageCode as Users_languageCode,Users.lastName as Users_lastName,Users.lastPasswordUpdated as Users_lastPasswordUpdated,Users.lockout as Users_lockout,Users.loggedInSessionID as Users_loggedInSessionID,Users.loginDateTime as Users_loginDateTime,Users.manualInput as Users_manualInput,Users.middleName as Users_middleName,Users.pageAccessDateTime as Users_pageAccessDateTime,Users.password as Users_password,Users.reminderEmailSent as Users_reminderEmailSent,Users.timeFormat as Users_timeFormat,Users.timeZone as Users_timeZone,Users.titleChanged as Users_titleChanged,Users.userID as Users_userID,Users.username as Users_username from xUsersGroupTypes inner join Users on xUsersGroupTypes.UserID = Users.UserID {0}", whereFilter);
			// The rows are read from a table named "ds" in the returned DataSet, so DB.getDataSet
			// must name its result table that way.
			DataSet ds=DB.getDataSet(sql);
			// Only row 0 is used; any further matching rows are ignored.
			if(ds.Tables["ds"].Rows.Count>0){
				// Each column is copied only when it is not DBNull, so a NULL column leaves the
				// entity field unchanged instead of resetting it. As a result, a field can keep a
				// value set before the load.
				if(ds.Tables["ds"].Rows[0]["xUsersGroupTypes_comments"]!=DBNull.Value){ _xUsersGroupTypes.comments=(string)this.assignVar(ds.Tables["ds"].Rows[0]["xUsersGroupTypes_comments"],"string");}
				// The (int) cast unboxes the object that assignVar returns, so the groupTypeID
				// column must reach the DataSet as a 32-bit int.
				if(ds.Tables["ds"].Rows[0]["xUsersGroupTypes_groupTypeID"]!=DBNull.Value){ _xUsersGroupTypes.groupTypeID=(int)this.assignVar(ds.Tables["ds"].Rows[0]["xUsersGroupTypes_groupTypeID"],"int");}
				if(ds.Tables["ds"].Rows[0]["xUsersGroupTypes_type"]!=DBNull.Value){ _xUsersGroupTypes.type=(string)this.assignVar(ds.Tables["ds"].Rows[0]["xUsersGroupTypes_type"],"string");}
				if(ds.Tables["ds"].Rows[0]["xUsersGroupTypes_userID"]!=DBNull.Value){ _xUsersGroupTypes.userID=(int)this.assignVar(ds.Tables["ds"].Rows[0]["xUsersGroupTypes_userID"],"int");}
				// A bool column arrives from assignVar already converted by the "1"/"true" text
				// rule, so both bit columns and text columns load correctly.
				if(ds.Tables["ds"].Rows[0]["Users_alwaysApprover"]!=DBNull.Value){ _Users.alwaysApprover=(bool)this.assignVar(ds.Tables["ds"].Rows[0]["Users_alwaysApprover"],"bool");}
				if(ds.Tables["ds"].Rows[0]["Users_alwaysReviewer"]!=DBNull.Value){ _Users.alwaysReviewer=(bool)this.assignVar(ds.Tables["ds"].Rows[0]["Users_alwaysReviewer"],"bool");}
				if(ds.Tables["ds"].Rows[0]["Users_archived"]!=DBNull.Value){ _Users.archived=(bool)this.assignVar(ds.Tables["ds"].Rows[0]["Users_archived"],"bool");}
				if(ds.Tables["ds"].Rows[0]["Users_changePasswordAuthString"]!=DBNull.Value){ _Users.changePasswordAuthString=(string)this.assignVar(ds.Tables["ds"].Rows[0]["Users_changePasswordAuthString"],"string");}
				if(ds.Tables["ds"].Rows[0]["Users_customUniqueID"]!=DBNull.Value){ _Users.customUniqueID=(string)this.assignVar(ds.Tables["ds"].Rows[0]["Users_customUniqueID"],"string");}
				if(ds.Tables["ds"].Rows[0]["Users_dateFormat"]!=DBNull.Value){ _Users.dateFormat=(string)this.assignVar(ds.Tables["ds"].Rows[0]["Users_dateFormat"],"string");}
				// Because DBNull was already filtered out, assignVar returns null here only for
				// the zero-date text; otherwise it returns a boxed DateTime, which the cast turns
				// into a DateTime?.
				if(ds.Tables["ds"].Rows[0]["Users_dateImported"]!=DBNull.Value){ _Users.dateImported=(DateTime?)this.assignVar(ds.Tables["ds"].Rows[0]["Users_dateImported"],"DateTime?");}
				if(ds.Tables["ds"].Rows[0]["Users_defaultFilter"]!=DBNull.Value){ _Users.defaultFilter=(string)this.assignVar(ds.Tables["ds"].Rows[0]["Users_defaultFilter"],"string");}
				if(ds.Tables["ds"].Rows[0]["Users_defaultSort"]!=DBNull.Value){ _Users.defaultSort=(string)this.assignVar(ds.Tables["ds"].Rows[0]["Users_defaultSort"],"string");}
				if(ds.Tables["ds"].Rows[0]["Users_deleted"]!=DBNull.Value){ _Users.deleted=(bool)this.assignVar(ds.Tables["ds"].Rows[0]["Users_deleted"],"bool");}
				if(ds.Tables["ds"].Rows[0]["Users_email"]!=DBNull.Value){ _Users.email=(string)this.assignVar(ds.Tables["ds"].Rows[0]["Users_email"],"string");}
				// failedLoginCt follows the same unboxing rule as the other int columns, so a
				// column wider or narrower than int would fail here.
				if(ds.Tables["ds"].Rows[0]["Users_failedLoginCt"]!=DBNull.Value){ _Users.failedLoginCt=(int)this.assignVar(ds.Tables["ds"].Rows[0]["Users_failedLoginCt"],"int");}
				if(ds.Tables["ds"].Rows[0]["Users_failedLoginDateTime"]!=DBNull.Value){ _Users.failedLoginDateTime=(DateTime?)this.assignVar(ds.Tables["ds"].Rows[0]["Users_failedLoginDateTime"],"DateTime?");}
				if(ds.Tables["ds"].Rows[0]["Users_firstName"]!=DBNull.Value){ _Users.firstName=(string)this.assignVar(ds.Tables["ds"].Rows[0]["Users_firstName"],"string");}
				if(ds.Tables["ds"].Rows[0]["Users_inactive"]!=DBNull.Value){ _Users.inactive=(bool)this.assignVar(ds.Tables["ds"].Rows[0]["Users_inactive"],"bool");}
				if(ds.Tables["ds"].Rows[0]["Users_isApprover"]!=DBNull.Value){ _Users.isApprover=(bool)this.assignVar(ds.Tables["ds"].Rows[0]["Users_isApprover"],"bool");}
				if(ds.Tables["ds"].Rows[0]["Users_isDocumentOwner"]!=DBNull.Value){ _Users.isDocumentOwner=(bool)this.assignVar(ds.Tables["ds"].Rows[0]["Users_isDocumentOwner"],"bool");}
				if(ds.Tables["ds"].Rows[0]["Users_isLoggedIn"]!=DBNull.Value){ _Users.isLoggedIn=(bool)this.assignVar(ds.Tables["ds"].Rows[0]["Users_isLoggedIn"],"bool");}
				if(ds.Tables["ds"].Rows[0]["Users_isReviewer"]!=DBNull.Value){ _Users.isReviewer=(bool)this.assignVar(ds.Tables["ds"].Rows[0]["Users_isReviewer"],"bool");}
				if(ds.Tables["ds"].Rows[0]["Users_languageCode"]!=DBNull.Value){ _Users.languageCode=(string)this.assignVar(ds.Tables["ds"].Rows[0]["Users_languageCode"],"string");}
				if(ds.Tables["ds"].Rows[0]["Users_lastName"]!=DBNull.Value){ _Users.lastName=(string)this.assignVar(ds.Tables["ds"].Rows[0]["Users_lastName"],"string");}
				if(ds.Tables["ds"].Rows[0]["Users_lastPasswordUpdated"]!=DBNull.Value){ _Users.lastPasswordUpdated=(DateTime?)this.assignVar(ds.Tables["ds"].Rows[0]["Users_lastPasswordUpdated"],"DateTime?");}
				if(ds.Tables["ds"].Rows[0]["Users_lockout"]!=DBNull.Value){ _Users.lockout=(bool)this.assignVar(ds.Tables["ds"].Rows[0]["Users_lockout"],"bool");}
				if(ds.Tables["ds"].Rows[0]["Users_loggedInSessionID"]!=DBNull.Value){ _Users.loggedInSessionID=(string)this.assignVar(ds.Tables["ds"].Rows[0]["Users_loggedInSessionID"],"string");}
				if(ds.Tables["ds"].Rows[0]["Users_loginDateTime"]!=DBNull.Value){ _Users.loginDateTime=(DateTime?)this.assignVar(ds.Tables["ds"].Rows[0]["Users_loginDateTime"],"DateTime?");}
				if(ds.Tables["ds"].Rows[0]["Users_manualInput"]!=DBNull.Value){ _Users.manualInput=(bool)this.assignVar(ds.Tables["ds"].Rows[0]["Users_manualInput"],"bool");}
				if(ds.Tables["ds"].Rows[0]["Users_middleName"]!=DBNull.Value){ _Users.middleName=(string)this.assignVar(ds.Tables["ds"].Rows[0]["Users_middleName"],"string");}
				if(ds.Tables["ds"].Rows[0]["Users_pageAccessDateTime"]!=DBNull.Value){ _Users.pageAccessDateTime=(DateTime?)this.assignVar(ds.Tables["ds"].Rows[0]["Users_pageAccessDateTime"],"DateTime?");}
				// The password column is copied as stored, with no conversion beyond the string
				// cast.
				if(ds.Tables["ds"].Rows[0]["Users_password"]!=DBNull.Value){ _Users.password=(string)this.assignVar(ds.Tables["ds"].Rows[0]["Users_password"],"string");}
				if(ds.Tables["ds"].Rows[0]["Users_reminderEmailSent"]!=DBNull.Value){ _Users.reminderEmailSent=(DateTime?)this.assignVar(ds.Tables["ds"].Rows[0]["Users_reminderEmailSent"],"DateTime?");}
				if(ds.Tables["ds"].Rows[0]["Users_timeFormat"]!=DBNull.Value){ _Users.timeFormat=(string)this.assignVar(ds.Tables["ds"].Rows[0]["Users_timeFormat"],"string");}
				if(ds.Tables["ds"].Rows[0]["Users_timeZone"]!=DBNull.Value){ _Users.timeZone=(string)this.assignVar(ds.Tables["ds"].Rows[0]["Users_timeZone"],"string");}
				if(ds.Tables["ds"].Rows[0]["Users_titleChanged"]!=DBNull.Value){ _Users.titleChanged=(bool)this.assignVar(ds.Tables["ds"].Rows[0]["Users_titleChanged"],"bool");}
				// Users.userID is loaded separately from xUsersGroupTypes.userID, even though the
				// join condition compares the two tables' UserID columns.
				if(ds.Tables["ds"].Rows[0]["Users_userID"]!=DBNull.Value){ _Users.userID=(int)this.assignVar(ds.Tables["ds"].Rows[0]["Users_userID"],"int");}
				if(ds.Tables["ds"].Rows[0]["Users_username"]!=DBNull.Value){ _Users.username=(string)this.assignVar(ds.Tables["ds"].Rows[0]["Users_username"],"string");}
			}
		}
		/// <summary>
		/// Returns the Users entity held by this object. Values set on the returned entity raise
		/// none of this class's flags, so they add nothing to the next filter.
		/// </summary>
		public UsersEntity getUsersObject(){ return _Users; }

		/// <summary>
		/// Same as getUsersObject, but for the group-type entity.
		/// </summary>
		public xUsersGroupTypesEntity getxUsersGroupTypesObject(){ return _xUsersGroupTypes; }
	}
}

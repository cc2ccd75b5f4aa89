/*
 * Loads one joined row of xGroupGroupTypes and Groups, matched on GroupID, into two entity
 * objects. Each property reads or writes a member of one entity and raises a Changed flag.
 * loadData turns the raised flags into an and-joined filter, runs the select and copies the first
 * row's non-null columns back into the entities. Values are copied straight into the entity
 * members, so loading leaves the flags as they were and a second call repeats the same filter.
 * Both entities are handed out by reference through the two get...Object methods.
 */
using System;
using System.Data;

namespace EVVOZO.Dal
{
	public class xGroupGroupTypes_Groups_GroupID
	{
		/// <summary>
		/// One flag per property, raised only by its setter and never cleared in this class. A
		/// raised flag adds that column to the filter in loadData.
		/// </summary>
		private bool xGroupGroupTypes_groupIDChanged;
		private bool xGroupGroupTypes_groupTypeIDChanged;
		private bool Groups_archivedChanged;
		private bool Groups_commentsChanged;
		private bool Groups_dateFormatChanged;
		private bool Groups_defaultSortChanged;
		private bool Groups_deletedChanged;
		private bool Groups_groupIDChanged;
		private bool Groups_groupNameChanged;
		private bool Groups_groupTypeIDChanged;
		private bool Groups_inactiveChanged;
		private bool Groups_languageCodeChanged;
		private bool Groups_listOrderChanged;
		private bool Groups_selectionTypeChanged;
		private bool Groups_timeFormatChanged;
		private bool Groups_timeZoneChanged;
		/// <summary>
		/// Created in the constructor and shared with callers of the getters. Writes made on them
		/// directly raise no flag and so never reach the filter.
		/// </summary>
		private EVVOZO.Bll.xGroupGroupTypesEntity _xGroupGroupTypes;
		private EVVOZO.Bll.GroupsEntity _Groups;

		/// <summary>
		/// Setting a property both stores the value and selects it as a filter. Reading one returns
		/// whatever the last load or set left there, or the entity's default when neither happened.
		/// </summary>
		public int xGroupGroupTypes_groupID { 
		    get { return _xGroupGroupTypes.groupID; } 
		    set { _xGroupGroupTypes.groupID = value; xGroupGroupTypes_groupIDChanged = true;}
		 }
		public int xGroupGroupTypes_groupTypeID { 
		    get { return _xGroupGroupTypes.groupTypeID; } 
		    set { _xGroupGroupTypes.groupTypeID = value; xGroupGroupTypes_groupTypeIDChanged = true;}
		 }
		public bool Groups_archived { 
		    get { return _Groups.archived; } 
		    set { _Groups.archived = value; Groups_archivedChanged = true;}
		 }
		public string Groups_comments { 
		    get { return _Groups.comments; } 
		    set { _Groups.comments = value; Groups_commentsChanged = true;}
		 }
		public string Groups_dateFormat { 
		    get { return _Groups.dateFormat; } 
		    set { _Groups.dateFormat = value; Groups_dateFormatChanged = true;}
		 }
		public string Groups_defaultSort { 
		    get { return _Groups.defaultSort; } 
		    set { _Groups.defaultSort = value; Groups_defaultSortChanged = true;}
		 }
		public bool Groups_deleted { 
		    get { return _Groups.deleted; } 
		    set { _Groups.deleted = value; Groups_deletedChanged = true;}
		 }
		public int Groups_groupID { 
		    get { return _Groups.groupID; } 
		    set { _Groups.groupID = value; Groups_groupIDChanged = true;}
		 }
		public string Groups_groupName { 
		    get { return _Groups.groupName; } 
		    set { _Groups.groupName = value; Groups_groupNameChanged = true;}
		 }
		public int Groups_groupTypeID { 
		    get { return _Groups.groupTypeID; } 
		    set { _Groups.groupTypeID = value; Groups_groupTypeIDChanged = true;}
		 }
		public bool Groups_inactive { 
		    get { return _Groups.inactive; } 
		    set { _Groups.inactive = value; Groups_inactiveChanged = true;}
		 }
		public string Groups_languageCode { 
		    get { return _Groups.languageCode; } 
		    set { _Groups.languageCode = value; Groups_languageCodeChanged = true;}
		 }
		public int Groups_listOrder { 
		    get { return _Groups.listOrder; } 
		    set { _Groups.listOrder = value; Groups_listOrderChanged = true;}
		 }
		public string Groups_selectionType { 
		    get { return _Groups.selectionType; } 
		    set { _Groups.selectionType = value; Groups_selectionTypeChanged = true;}
		 }
		public string Groups_timeFormat { 
		    get { return _Groups.timeFormat; } 
		    set { _Groups.timeFormat = value; Groups_timeFormatChanged = true;}
		 }
		public string Groups_timeZone { 
		    get { return _Groups.timeZone; } 
		    set { _Groups.timeZone = value; Groups_timeZoneChanged = true;}
		 }

		/// <summary>
		/// Both entities are created here so the property accessors never see a null entity.
		/// </summary>
		public xGroupGroupTypes_Groups_GroupID()
		{
			_xGroupGroupTypes = new EVVOZO.Bll.xGroupGroupTypesEntity();
			_Groups = new EVVOZO.Bll.GroupsEntity();
		}
		/// <summary>
		/// Delegates with an empty sort field.
		/// </summary>
		public void loadData()
		{
			loadData("");
		}
		/// <summary>
		/// Same conversion rules as elsewhere: bool accepts "1" or "true" in any casing, DateTime?
		/// maps the zero-date literal to null, and other names pass the object through for the
		/// caller's cast. No column in this query is read as DateTime?, so only the bool and
		/// default branches are reached.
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

		/// <summary>
		/// Terms are added in a fixed order, xGroupGroupTypes columns first and then Groups
		/// columns, so a given set of raised flags always produces the same SQL text.
		/// </summary>
		public void loadData(string orderByField)
		{
			string whereClause = "";
			if (xGroupGroupTypes_groupIDChanged) {
			   whereClause += string.Format("xGroupGroupTypes.groupID={0} and ", _xGroupGroupTypes.groupID);
			}

			if (xGroupGroupTypes_groupTypeIDChanged) {
			   whereClause += string.Format("xGroupGroupTypes.groupTypeID={0} and ", _xGroupGroupTypes.groupTypeID);
			}

			if (Groups_archivedChanged) {
	           // A false filter also matches null: Groups_archived=false gives (Groups.archived=0
	           // or Groups.archived is null), while true gives Groups.archived=1.
	           if (_Groups.archived == false) {
				  whereClause += string.Format("(Groups.archived={0} or Groups.archived is null) and ",  Convert.ToInt32(_Groups.archived));
			   }
			   else {
				  whereClause += string.Format("Groups.archived={0} and ", Convert.ToInt32(_Groups.archived));
			   }
			}
			if (Groups_commentsChanged) {
			   // String values pass through DB.fixQuotes before entering the SQL text, while int
			   // values are formatted directly.
			   whereClause += string.Format("Groups.comments={0} and ", DB.fixQuotes(_Groups.comments) );
			}
			if (Groups_dateFormatChanged) {
			   whereClause += string.Format("Groups.dateFormat={0} and ", DB.fixQuotes(_Groups.dateFormat) );
			}
			if (Groups_defaultSortChanged) {
			   whereClause += string.Format("Groups.defaultSort={0} and ", DB.fixQuotes(_Groups.defaultSort) );
			}
			if (Groups_deletedChanged) {
	           if (_Groups.deleted == false) {
				  whereClause += string.Format("(Groups.deleted={0} or Groups.deleted is null) and ",  Convert.ToInt32(_Groups.deleted));
			   }
			   else {
				  whereClause += string.Format("Groups.deleted={0} and ", Convert.ToInt32(_Groups.deleted));
			   }
			}
			// The join condition makes Groups.groupID equal xGroupGroupTypes.groupID in every
			// joined row, so raising either flag narrows to the same group.
			if (Groups_groupIDChanged) {
			   whereClause += string.Format("Groups.groupID={0} and ", _Groups.groupID);
			}
			if (Groups_groupNameChanged) {
			   whereClause += string.Format("Groups.groupName={0} and ", DB.fixQuotes(_Groups.groupName) );
			}
			if (Groups_groupTypeIDChanged) {
			   whereClause += string.Format("Groups.groupTypeID={0} and ", _Groups.groupTypeID);
			}
			if (Groups_inactiveChanged) {
	           if (_Groups.inactive == false) {
				  whereClause += string.Format("(Groups.inactive={0} or Groups.inactive is null) and ",  Convert.ToInt32(_Groups.inactive));
			   }
			   else {
				  whereClause += string.Format("Groups.inactive={0} and ", Convert.ToInt32(_Groups.inactive));
			   }
			}
			if (Groups_languageCodeChanged) {
			   whereClause += string.Format("Groups.languageCode={0} and ", DB.fixQuotes(_Groups.languageCode) );
			}
			if (Groups_listOrderChanged) {
			   whereClause += string.Format("Groups.listOrder={0} and ", _Groups.listOrder);
			}
			if (Groups_selectionTypeChanged) {
			   whereClause += string.Format("Groups.selectionType={0} and ", DB.fixQuotes(_Groups.selectionType) );
			}
			if (Groups_timeFormatChanged) {
			   whereClause += string.Format("Groups.timeFormat={0} and ", DB.fixQuotes(_Groups.timeFormat) );
			}
			if (Groups_timeZoneChanged) {
			   whereClause += string.Format("Groups.timeZone={0} and ", DB.fixQuotes(_Groups.timeZone) );
			}

			// Each term ends in "and ", so dropping four characters leaves a trailing space. For
			// example, only Groups_groupID=5 set gives where Groups.groupID=5. With no flag raised
			// no where clause is added and every joined row matches.
			if (whereClause.Length > 4) {
			   whereClause = " where " + whereClause.Substring(0,whereClause.Length - 4);
			}

			// Each column is aliased Table_column so the row can be read under the same names the
			// properties use.
			string strSql = string.Format("select xGroupGroupTypes.groupID as xGroupGroupTypes_groupID,xGroupGroupTypes.groupTypeID as xGroupGroupTypes_groupTypeID,Groups.archived as Groups_archived,Groups.comments as Groups_comments,Groups.dateFormat as Groups_dateFormat,Groups.defaultSort as Groups_defaultSort,Groups.deleted as Groups_deleted,Groups.groupID as Groups_groupID,Groups.groupName as Groups_groupName,Groups.groupTypeID as Groups_groupTypeID,Groups.inactive as Groups_inactive,Groups.languageCode as Groups_languageCode,Groups.listOrder as Groups_listOrder,Groups.selectionType as Groups_selectionType,Groups.timeFormat as Groups_timeFormat,Groups.timeZone as Groups_timeZone from xGroupGroupTypes inner join Groups on xGroupGroupTypes.GroupID = Groups.GroupID {0}", whereClause);
			DataSet ds = DB.getDataSet(strSql);
			// Only the first row is used and the query sets no order, so with several matches the
			// database decides which row lands here. An empty result leaves both entities
			// unchanged.
			if (ds.Tables["ds"].Rows.Count > 0) {
				if (ds.Tables["ds"].Rows[0]["xGroupGroupTypes_groupID"] != DBNull.Value) {
					// The (int) cast unboxes, so it works only when the column arrives as a boxed
					// Int32.
					_xGroupGroupTypes.groupID = (int)assignVar(ds.Tables["ds"].Rows[0]["xGroupGroupTypes_groupID"], "int");
				}

				if (ds.Tables["ds"].Rows[0]["xGroupGroupTypes_groupTypeID"] != DBNull.Value) {
					_xGroupGroupTypes.groupTypeID = (int)assignVar(ds.Tables["ds"].Rows[0]["xGroupGroupTypes_groupTypeID"], "int");
				}

				if (ds.Tables["ds"].Rows[0]["Groups_archived"] != DBNull.Value) {
					// A boxed bool reaches assignVar as the text "True", which lowercases to
					// "true"; a numeric 1 also yields true.
					_Groups.archived = (bool)assignVar(ds.Tables["ds"].Rows[0]["Groups_archived"], "bool");
				}

				if (ds.Tables["ds"].Rows[0]["Groups_comments"] != DBNull.Value) {
					// DBNull columns are skipped, so a null string column keeps the entity's
					// previous value instead of becoming null.
					_Groups.comments = (string)assignVar(ds.Tables["ds"].Rows[0]["Groups_comments"], "string");
				}

				if (ds.Tables["ds"].Rows[0]["Groups_dateFormat"] != DBNull.Value) {
					_Groups.dateFormat = (string)assignVar(ds.Tables["ds"].Rows[0]["Groups_dateFormat"], "string");
				}

				if (ds.Tables["ds"].Rows[0]["Groups_defaultSort"] != DBNull.Value) {
					_Groups.defaultSort = (string)assignVar(ds.Tables["ds"].Rows[0]["Groups_defaultSort"], "string");
				}

				if (ds.Tables["ds"].Rows[0]["Groups_deleted"] != DBNull.Value) {
					_Groups.deleted = (bool)assignVar(ds.Tables["ds"].Rows[0]["Groups_deleted"], "bool");
				}

				if (ds.Tables["ds"].Rows[0]["Groups_groupID"] != DBNull.Value) {
					_Groups.groupID = (int)assignVar(ds.Tables["ds"].Rows[0]["Groups_groupID"], "int");
				}

				if (ds.Tables["ds"].Rows[0]["Groups_groupName"] != DBNull.Value) {
					_Groups.groupName = (string)assignVar(ds.Tables["ds"].Rows[0]["Groups_groupName"], "string");
				}

				if (ds.Tables["ds"].Rows[0]["Groups_groupTypeID"] != DBNull.Value) {
					_Groups.groupTypeID = (int)assignVar(ds.Tables["ds"].Rows[0]["Groups_groupTypeID"], "int");
				}

				if (ds.Tables["ds"].Rows[0]["Groups_inactive"] != DBNull.Value) {
					_Groups.inactive = (bool)assignVar(ds.Tables["ds"].Rows[0]["Groups_inactive"], "bool");
				}

				if (ds.Tables["ds"].Rows[0]["Groups_languageCode"] != DBNull.Value) {
					_Groups.languageCode = (string)assignVar(ds.Tables["ds"].Rows[0]["Groups_languageCode"], "string");
				}

				if (ds.Tables["ds"].Rows[0]["Groups_listOrder"] != DBNull.Value) {
					_Groups.listOrder = (int)assignVar(ds.Tables["ds"].Rows[0]["Groups_listOrder"], "int");
				}

				if (ds.Tables["ds"].Rows[0]["Groups_selectionType"] != DBNull.Value) {
					_Groups.selectionType = (string)assignVar(ds.Tables["ds"].Rows[0]["Groups_selectionType"], "string");
				}

				if (ds.Tables["ds"].Rows[0]["Groups_timeFormat"] != DBNull.Value) {
					_Groups.timeFormat = (string)assignVar(ds.Tables["ds"].Rows[0]["Groups_timeFormat"], "string");
				}

				if (ds.Tables["ds"].Rows[0]["Groups_timeZone"] != DBNull.Value) {
					_Groups.timeZone = (string)assignVar(ds.Tables["ds"].Rows[0]["Groups_timeZone"], "string");
				}

			}
		}

		/// <summary>
		/// Returns the live entity, not a copy. After loadData it holds the first row's Groups
		/// columns.
		/// </summary>
		public EVVOZO.Bll.GroupsEntity getGroupsObject() {
	 	   return _Groups;
		}
		/// <summary>
		/// Same live reference, holding the xGroupGroupTypes columns.
		/// </summary>
		public EVVOZO.Bll.xGroupGroupTypesEntity getxGroupGroupTypesObject() {
	 	   return _xGroupGroupTypes;
		}
	}
}

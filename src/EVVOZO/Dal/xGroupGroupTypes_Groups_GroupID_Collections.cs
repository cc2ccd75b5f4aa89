/*
 * Loads every joined row of xGroupGroupTypes and Groups, matched on GroupID, into a list of
 * xGroupGroupTypes_Groups_GroupID objects. Properties set before the load raise Changed flags that
 * become an and-joined filter. loadData adds an order by clause only when the sort text passes a
 * character check. Each result row is copied into a fresh row object through its property setters
 * and appended to collectionItems, which getArrayList hands back by reference.
 */
using System;
using System.Data;
using System.Collections;
using System.Text.RegularExpressions;

namespace EVVOZO.Dal
{
	public class xGroupGroupTypes_Groups_GroupID_Collections
	{
		/// <summary>
		/// Raised only by the matching setter and never cleared. Each raised flag adds one term to
		/// the filter.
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
		/// Hold the filter values; the properties below read and write their members directly.
		/// </summary>
		private xGroupGroupTypes _xGroupGroupTypes;
		private Groups _Groups;

		/// <summary>
		/// Setting a property here only chooses a filter; no stored row is changed.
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
		/// Results accumulate across calls: loadData appends without clearing, so two loads with
		/// the same filter hold each row twice.
		/// </summary>
		ArrayList collectionItems = new ArrayList();
		/// <summary>
		/// Both holders are created here so the property accessors never touch a null object.
		/// </summary>
		public xGroupGroupTypes_Groups_GroupID_Collections()
		{
			_xGroupGroupTypes = new xGroupGroupTypes();
			_Groups = new Groups();
		}
		/// <summary>
		/// Loads with no ordering.
		/// </summary>
		public void loadData()
		{
			loadData("");
		}
		/// <summary>
		/// Turns a column value into the named type. For bool, "1" or "true" in any casing is true.
		/// For DateTime?, the zero-date literal is null. Any other name returns the object for the
		/// caller to cast.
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
		/// Builds the filter and then the optional sort, runs one query, and turns each returned
		/// row into its own object.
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
			// String values pass through DB.fixQuotes before entering the SQL text, while int
			// values are formatted directly.
			if (Groups_commentsChanged) {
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
			// joined row, so either flag narrows to the same group.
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

			// Dropping the trailing four characters removes the last "and ". With
			// xGroupGroupTypes_groupTypeID=2 alone this gives where
			// xGroupGroupTypes.groupTypeID=2, and with no flag every joined row is returned.
			if (whereClause.Length > 4) {
			   whereClause = " where " + whereClause.Substring(0,whereClause.Length - 4);
			}

			string orderClause = "";
			// The sort text is used only when it is non-empty and made solely of letters, digits,
			// underscore, dot, comma and space. "Groups.listOrder, Groups.groupName" passes and
			// yields order by Groups.listOrder, Groups.groupName. Text containing any other
			// character, such as a semicolon or parenthesis, is dropped and the rows come back in
			// whatever order the database chooses.
			if (!string.IsNullOrEmpty(orderByField) && Regex.IsMatch(orderByField, @"^[A-Za-z0-9_., ]+$")) {
				orderClause = "order by " + orderByField;
			}
			// Either clause may be empty. The Table_column aliases match the names read from each
			// row below.
			string strSql = string.Format("select xGroupGroupTypes.groupID as xGroupGroupTypes_groupID,xGroupGroupTypes.groupTypeID as xGroupGroupTypes_groupTypeID,Groups.archived as Groups_archived,Groups.comments as Groups_comments,Groups.dateFormat as Groups_dateFormat,Groups.defaultSort as Groups_defaultSort,Groups.deleted as Groups_deleted,Groups.groupID as Groups_groupID,Groups.groupName as Groups_groupName,Groups.groupTypeID as Groups_groupTypeID,Groups.inactive as Groups_inactive,Groups.languageCode as Groups_languageCode,Groups.listOrder as Groups_listOrder,Groups.selectionType as Groups_selectionType,Groups.timeFormat as Groups_timeFormat,Groups.timeZone as Groups_timeZone from xGroupGroupTypes inner join Groups on xGroupGroupTypes.GroupID = Groups.GroupID {0} {1}",
 whereClause, orderClause);
			DataSet ds = DB.getDataSet(strSql);
			
			// An empty result adds nothing to the list.
			foreach(DataRow dr in ds.Tables["ds"].Rows) {
				// Fields are filled through the public setters, so each returned object has the
				// Changed flag raised for every non-null column. Calling loadData on such an
				// object filters on all of them.
				xGroupGroupTypes_Groups_GroupID xGroupGroupTypes_Groups_GroupIDObj = new xGroupGroupTypes_Groups_GroupID();

				// DBNull columns are skipped, leaving the new object's entity default for that
				// property.
				if (dr["xGroupGroupTypes_groupID"] != DBNull.Value) {
					// The (int) cast unboxes, so it works only when the column arrives as a boxed
					// Int32.
					xGroupGroupTypes_Groups_GroupIDObj.xGroupGroupTypes_groupID = (int)assignVar(dr["xGroupGroupTypes_groupID"], "int");
				}

				if (dr["xGroupGroupTypes_groupTypeID"] != DBNull.Value) {
					xGroupGroupTypes_Groups_GroupIDObj.xGroupGroupTypes_groupTypeID = (int)assignVar(dr["xGroupGroupTypes_groupTypeID"], "int");
				}

				if (dr["Groups_archived"] != DBNull.Value) {
					// A boxed bool reaches assignVar as "True", which lowercases to "true"; a
					// numeric 1 also gives true.
					xGroupGroupTypes_Groups_GroupIDObj.Groups_archived = (bool)assignVar(dr["Groups_archived"], "bool");
				}

				if (dr["Groups_comments"] != DBNull.Value) {
					xGroupGroupTypes_Groups_GroupIDObj.Groups_comments = (string)assignVar(dr["Groups_comments"], "string");
				}

				if (dr["Groups_dateFormat"] != DBNull.Value) {
					xGroupGroupTypes_Groups_GroupIDObj.Groups_dateFormat = (string)assignVar(dr["Groups_dateFormat"], "string");
				}

				if (dr["Groups_defaultSort"] != DBNull.Value) {
					xGroupGroupTypes_Groups_GroupIDObj.Groups_defaultSort = (string)assignVar(dr["Groups_defaultSort"], "string");
				}

				if (dr["Groups_deleted"] != DBNull.Value) {
					xGroupGroupTypes_Groups_GroupIDObj.Groups_deleted = (bool)assignVar(dr["Groups_deleted"], "bool");
				}

				if (dr["Groups_groupID"] != DBNull.Value) {
					xGroupGroupTypes_Groups_GroupIDObj.Groups_groupID = (int)assignVar(dr["Groups_groupID"], "int");
				}

				if (dr["Groups_groupName"] != DBNull.Value) {
					xGroupGroupTypes_Groups_GroupIDObj.Groups_groupName = (string)assignVar(dr["Groups_groupName"], "string");
				}

				if (dr["Groups_groupTypeID"] != DBNull.Value) {
					xGroupGroupTypes_Groups_GroupIDObj.Groups_groupTypeID = (int)assignVar(dr["Groups_groupTypeID"], "int");
				}

				if (dr["Groups_inactive"] != DBNull.Value) {
					xGroupGroupTypes_Groups_GroupIDObj.Groups_inactive = (bool)assignVar(dr["Groups_inactive"], "bool");
				}

				if (dr["Groups_languageCode"] != DBNull.Value) {
					xGroupGroupTypes_Groups_GroupIDObj.Groups_languageCode = (string)assignVar(dr["Groups_languageCode"], "string");
				}

				if (dr["Groups_listOrder"] != DBNull.Value) {
					xGroupGroupTypes_Groups_GroupIDObj.Groups_listOrder = (int)assignVar(dr["Groups_listOrder"], "int");
				}

				if (dr["Groups_selectionType"] != DBNull.Value) {
					xGroupGroupTypes_Groups_GroupIDObj.Groups_selectionType = (string)assignVar(dr["Groups_selectionType"], "string");
				}

				if (dr["Groups_timeFormat"] != DBNull.Value) {
					xGroupGroupTypes_Groups_GroupIDObj.Groups_timeFormat = (string)assignVar(dr["Groups_timeFormat"], "string");
				}

				if (dr["Groups_timeZone"] != DBNull.Value) {
					xGroupGroupTypes_Groups_GroupIDObj.Groups_timeZone = (string)assignVar(dr["Groups_timeZone"], "string");
				}

				// Objects are appended in the order the query returned the rows.
				collectionItems.Add(xGroupGroupTypes_Groups_GroupIDObj);
			}
		}

		/// <summary>
		/// Returns the internal list itself, so changes the caller makes show up in later reads,
		/// and later loads keep appending to the same list.
		/// </summary>
		public ArrayList getArrayList() {
			return collectionItems;
		}
	}
}

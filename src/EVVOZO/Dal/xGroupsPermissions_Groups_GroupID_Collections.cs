/*
 * Loads rows from an inner join of xGroupsPermissions and Groups into a list of
 * xGroupsPermissions_Groups_GroupID objects, filtered by whichever properties the caller has set.
 * Each property setter writes into one of two inner objects and raises a matching changed flag.
 * loadData turns every raised flag into an equality condition, runs the select with an optional
 * order by, and copies each non-null column into a new row object. The expected order is to set
 * the filter properties, call loadData, then read the results with getArrayList.
 */
using System;
using System.Data;
using System.Collections;
using MySql.Data.MySqlClient;

namespace EVVOZO.Dal
{
	public class xGroupsPermissions_Groups_GroupID_Collections
	{
		/// <summary>
		/// One flag per property, set to true by its setter and never reset. loadData filters only
		/// on flagged properties, so a property left at its default value does not restrict the
		/// query.
		/// </summary>
		private bool xGroupsPermissions_groupIDChanged=false;
		private bool xGroupsPermissions_permissionCodeChanged=false;
		private bool Groups_archivedChanged=false;
		private bool Groups_commentsChanged=false;
		private bool Groups_dateFormatChanged=false;
		private bool Groups_defaultSortChanged=false;
		private bool Groups_deletedChanged=false;
		private bool Groups_groupIDChanged=false;
		private bool Groups_groupNameChanged=false;
		private bool Groups_groupTypeIDChanged=false;
		private bool Groups_inactiveChanged=false;
		private bool Groups_languageCodeChanged=false;
		private bool Groups_listOrderChanged=false;
		private bool Groups_selectionTypeChanged=false;
		private bool Groups_timeFormatChanged=false;
		private bool Groups_timeZoneChanged=false;


		/// <summary>
		/// Holds the filter values written by the setters. Their defaults come from the
		/// xGroupsPermissions and Groups constructors.
		/// </summary>
		private xGroupsPermissions _xGroupsPermissions;
		private Groups _Groups;
		/// <summary>
		/// Each property reads and writes the matching field of _xGroupsPermissions or _Groups, and
		/// its setter raises the flag that adds the field to the where clause.
		/// </summary>
		public int xGroupsPermissions_groupID
		{
			get { return _xGroupsPermissions.groupID;}
			set {_xGroupsPermissions.groupID = value; xGroupsPermissions_groupIDChanged =true; }
		}
		public String xGroupsPermissions_permissionCode
		{
			get { return _xGroupsPermissions.permissionCode;}
			set {_xGroupsPermissions.permissionCode = value; xGroupsPermissions_permissionCodeChanged =true; }
		}
		public bool Groups_archived
		{
			get { return _Groups.archived;}
			set {_Groups.archived = value; Groups_archivedChanged =true; }
		}
		public String Groups_comments
		{
			get { return _Groups.comments;}
			set {_Groups.comments = value; Groups_commentsChanged =true; }
		}
		public String Groups_dateFormat
		{
			get { return _Groups.dateFormat;}
			set {_Groups.dateFormat = value; Groups_dateFormatChanged =true; }
		}
		public String Groups_defaultSort
		{
			get { return _Groups.defaultSort;}
			set {_Groups.defaultSort = value; Groups_defaultSortChanged =true; }
		}
		public bool Groups_deleted
		{
			get { return _Groups.deleted;}
			set {_Groups.deleted = value; Groups_deletedChanged =true; }
		}
		public int Groups_groupID
		{
			get { return _Groups.groupID;}
			set {_Groups.groupID = value; Groups_groupIDChanged =true; }
		}
		public String Groups_groupName
		{
			get { return _Groups.groupName;}
			set {_Groups.groupName = value; Groups_groupNameChanged =true; }
		}
		public int Groups_groupTypeID
		{
			get { return _Groups.groupTypeID;}
			set {_Groups.groupTypeID = value; Groups_groupTypeIDChanged =true; }
		}
		public bool Groups_inactive
		{
			get { return _Groups.inactive;}
			set {_Groups.inactive = value; Groups_inactiveChanged =true; }
		}
		public String Groups_languageCode
		{
			get { return _Groups.languageCode;}
			set {_Groups.languageCode = value; Groups_languageCodeChanged =true; }
		}
		public int Groups_listOrder
		{
			get { return _Groups.listOrder;}
			set {_Groups.listOrder = value; Groups_listOrderChanged =true; }
		}
		public String Groups_selectionType
		{
			get { return _Groups.selectionType;}
			set {_Groups.selectionType = value; Groups_selectionTypeChanged =true; }
		}
		public String Groups_timeFormat
		{
			get { return _Groups.timeFormat;}
			set {_Groups.timeFormat = value; Groups_timeFormatChanged =true; }
		}
		public String Groups_timeZone
		{
			get { return _Groups.timeZone;}
			set {_Groups.timeZone = value; Groups_timeZoneChanged =true; }
		}
		
		/// <summary>
		/// Receives one xGroupsPermissions_Groups_GroupID per result row. It is never cleared, so
		/// calling loadData twice appends the second result after the first.
		/// </summary>
		private ArrayList collectionItems=new ArrayList();
		
		/// <summary>
		/// Creates both inner objects so that the property getters and setters have something to
		/// read and write before any filter is set.
		/// </summary>
		public xGroupsPermissions_Groups_GroupID_Collections()
		{
			_xGroupsPermissions=new xGroupsPermissions();
			_Groups=new Groups();
		}
		/// <summary>
		/// Without an order field, the order by clause stays empty.
		/// </summary>
		public void loadData()
		{
			loadData("");
		}
		
		/// <summary>
		/// Converts a raw column value to the form named by expectedType. The caller casts the
		/// result, so the returned object must match that cast.
		/// </summary>
		private Object assignVar (Object fromValue, string expectedType)
		{

			Object toValue = null;

			switch (expectedType)
			{
				// Any other text becomes false. For example, "1", "TRUE" and "true" give true,
				// while "0", "False" and "yes" give false.
				case "bool" :
					if (fromValue.ToString()=="1" || fromValue.ToString().ToLower()=="true")
						toValue = true;
					else
						toValue = false;

					break;

				// This exact string is treated as "no date" and yields null. Any other text goes
				// to DateTime.Parse, which throws if the text cannot be parsed.
				case "DateTime?" :
					if (fromValue.ToString() == "0/0/0000 0:00:00 AM") {
						toValue = null;
					} else {
						toValue = DateTime.Parse(fromValue.ToString());
					}
					break;

				// "int" and "string" reach this branch and return the value unchanged. The (int)
				// cast in loadData is an unboxing, so it only succeeds if the column value is
				// already a boxed int.
				default :
					toValue = fromValue;
					break;
			}

			return toValue;

		}

		/// <summary>
		/// Builds the where clause from the changed flags, joining the conditions with "and".
		/// String values are passed through DB.fixQuotes, while numeric values are concatenated
		/// directly.
		/// </summary>
		public void loadData(string orderByField)
		{
			string where="";
			if (xGroupsPermissions_groupIDChanged)
				where+="xGroupsPermissions.groupID="+_xGroupsPermissions.groupID+" and ";

			if (xGroupsPermissions_permissionCodeChanged)
				where+="xGroupsPermissions.permissionCode="+DB.fixQuotes(_xGroupsPermissions.permissionCode)+" and ";

			// A false filter also matches rows where the column is null, so the null case is
			// counted as false. A true filter needs the column to equal 1. The deleted and
			// inactive filters below follow the same rule.
			if (Groups_archivedChanged) {
				if (_Groups.archived)
					where+="Groups.archived="+Convert.ToInt32(_Groups.archived)+" and ";
				else
					where+="(Groups.archived="+Convert.ToInt32(_Groups.archived)+" or Groups.archived is null) and ";
			}

			if (Groups_commentsChanged)
				where+="Groups.comments="+DB.fixQuotes(_Groups.comments)+" and ";

			if (Groups_dateFormatChanged)
				where+="Groups.dateFormat="+DB.fixQuotes(_Groups.dateFormat)+" and ";

			if (Groups_defaultSortChanged)
				where+="Groups.defaultSort="+DB.fixQuotes(_Groups.defaultSort)+" and ";

			if (Groups_deletedChanged) {
				if (_Groups.deleted)
					where+="Groups.deleted="+Convert.ToInt32(_Groups.deleted)+" and ";
				else
					where+="(Groups.deleted="+Convert.ToInt32(_Groups.deleted)+" or Groups.deleted is null) and ";
			}

			if (Groups_groupIDChanged)
				where+="Groups.groupID="+_Groups.groupID+" and ";

			if (Groups_groupNameChanged)
				where+="Groups.groupName="+DB.fixQuotes(_Groups.groupName)+" and ";

			if (Groups_groupTypeIDChanged)
				where+="Groups.groupTypeID="+_Groups.groupTypeID+" and ";

			if (Groups_inactiveChanged) {
				if (_Groups.inactive)
					where+="Groups.inactive="+Convert.ToInt32(_Groups.inactive)+" and ";
				else
					where+="(Groups.inactive="+Convert.ToInt32(_Groups.inactive)+" or Groups.inactive is null) and ";
			}

			if (Groups_languageCodeChanged)
				where+="Groups.languageCode="+DB.fixQuotes(_Groups.languageCode)+" and ";

			if (Groups_listOrderChanged)
				where+="Groups.listOrder="+_Groups.listOrder+" and ";

			if (Groups_selectionTypeChanged)
				where+="Groups.selectionType="+DB.fixQuotes(_Groups.selectionType)+" and ";

			if (Groups_timeFormatChanged)
				where+="Groups.timeFormat="+DB.fixQuotes(_Groups.timeFormat)+" and ";

			if (Groups_timeZoneChanged)
				where+="Groups.timeZone="+DB.fixQuotes(_Groups.timeZone)+" and ";

			// Every condition ends in " and ", so dropping the last four characters removes "and "
			// and leaves a trailing space. For example, with groupID set to 5, the clause becomes
			// " where xGroupsPermissions.groupID=5 ". An empty string, with no flags set, gets no
			// where clause at all.
			if (where.Length > 4)
				where=" where "+where.Substring(0,where.Length-4);

			string orderBy="";
			// orderByField is inserted into the SQL unchanged, so it must be a valid column
			// expression such as "Groups.listOrder".
			if (orderByField!="") orderBy="order by " + orderByField;

			// Each column is aliased as table_column, and these aliases are the names read from
			// each DataRow below. Renaming one here requires renaming it there too.
			string sqlStatement ="select xGroupsPermissions.groupID as xGroupsPermissions_groupID,xGroupsPermissions.permissionCode as xGroupsPermissions_permissionCode,Groups.archived as Groups_archived,Groups.comments as Groups_comments,Groups.dateFormat as Groups_dateFormat,Groups.defaultSort as Groups_defaultSort,Groups.deleted as Groups_deleted,Groups.groupID as Groups_groupID,Groups.groupName as Groups_groupName,Groups.groupTypeID as Groups_groupTypeID,Groups.inactive as Groups_inactive,Groups.languageCode as Groups_languageCode,Groups.listOrder as Groups_listOrder,Groups.selectionType as Groups_selectionType,Groups.timeFormat as Groups_timeFormat,Groups.timeZone as Groups_timeZone from xGroupsPermissions inner join Groups on xGroupsPermissions.GroupID = Groups.GroupID " + where+" "+orderBy;
			// The rows are read from the table named "ds" in the returned DataSet.
			DataSet objDataSet=DB.getDataSet(sqlStatement);
			foreach (DataRow r in objDataSet.Tables["ds"].Rows)
			{
				xGroupsPermissions_Groups_GroupID myxGroupsPermissions_Groups_GroupID = new xGroupsPermissions_Groups_GroupID();
				// A column that is DBNull is skipped, so the row object keeps its default value
				// for that property. Also, assignVar is never handed a DBNull.
				if (r["xGroupsPermissions_groupID"]!= System.DBNull.Value)
					myxGroupsPermissions_Groups_GroupID.xGroupsPermissions_groupID = (int)assignVar(r["xGroupsPermissions_groupID"],"int");
				if (r["xGroupsPermissions_permissionCode"]!= System.DBNull.Value)
					myxGroupsPermissions_Groups_GroupID.xGroupsPermissions_permissionCode = (string)assignVar(r["xGroupsPermissions_permissionCode"],"string");
				if (r["Groups_archived"]!= System.DBNull.Value)
					myxGroupsPermissions_Groups_GroupID.Groups_archived = (bool)assignVar(r["Groups_archived"],"bool");
				if (r["Groups_comments"]!= System.DBNull.Value)
					myxGroupsPermissions_Groups_GroupID.Groups_comments = (string)assignVar(r["Groups_comments"],"string");
				if (r["Groups_dateFormat"]!= System.DBNull.Value)
					myxGroupsPermissions_Groups_GroupID.Groups_dateFormat = (string)assignVar(r["Groups_dateFormat"],"string");
				if (r["Groups_defaultSort"]!= System.DBNull.Value)
					myxGroupsPermissions_Groups_GroupID.Groups_defaultSort = (string)assignVar(r["Groups_defaultSort"],"string");
				if (r["Groups_deleted"]!= System.DBNull.Value)
					myxGroupsPermissions_Groups_GroupID.Groups_deleted = (bool)assignVar(r["Groups_deleted"],"bool");
				if (r["Groups_groupID"]!= System.DBNull.Value)
					myxGroupsPermissions_Groups_GroupID.Groups_groupID = (int)assignVar(r["Groups_groupID"],"int");
				if (r["Groups_groupName"]!= System.DBNull.Value)
					myxGroupsPermissions_Groups_GroupID.Groups_groupName = (string)assignVar(r["Groups_groupName"],"string");
				if (r["Groups_groupTypeID"]!= System.DBNull.Value)
					myxGroupsPermissions_Groups_GroupID.Groups_groupTypeID = (int)assignVar(r["Groups_groupTypeID"],"int");
				if (r["Groups_inactive"]!= System.DBNull.Value)
					myxGroupsPermissions_Groups_GroupID.Groups_inactive = (bool)assignVar(r["Groups_inactive"],"bool");
				if (r["Groups_languageCode"]!= System.DBNull.Value)
					myxGroupsPermissions_Groups_GroupID.Groups_languageCode = (string)assignVar(r["Groups_languageCode"],"string");
				if (r["Groups_listOrder"]!= System.DBNull.Value)
					myxGroupsPermissions_Groups_GroupID.Groups_listOrder = (int)assignVar(r["Groups_listOrder"],"int");
				if (r["Groups_selectionType"]!= System.DBNull.Value)
					myxGroupsPermissions_Groups_GroupID.Groups_selectionType = (string)assignVar(r["Groups_selectionType"],"string");
				if (r["Groups_timeFormat"]!= System.DBNull.Value)
					myxGroupsPermissions_Groups_GroupID.Groups_timeFormat = (string)assignVar(r["Groups_timeFormat"],"string");
				if (r["Groups_timeZone"]!= System.DBNull.Value)
					myxGroupsPermissions_Groups_GroupID.Groups_timeZone = (string)assignVar(r["Groups_timeZone"],"string");
				// Row objects are added in the order the query returns them, which follows
				// orderByField when one is given.
				collectionItems.Add(myxGroupsPermissions_Groups_GroupID);
			}
		}
		/// <summary>
		/// Returns the live list rather than a copy, so changes made by the caller affect later
		/// reads, and a later loadData appends to what the caller already holds.
		/// </summary>
		public System.Collections.ArrayList getArrayList()
		{
			return collectionItems;
		}
		
	}
}

/*
 * Reads one row of xDocumentsGroups inner-joined to GroupTypes on GroupTypeID. Its properties
 * forward to two owned entity objects while raising flags kept in this class. loadData turns those
 * flags into a where clause, runs the join and writes the first row's columns straight into the
 * two entities. Nothing here lowers the flags, so a field set once stays in every later filter;
 * callers reach the loaded data through the properties or the two getter methods.
 */
using System;
using System.Data;
namespace EVVOZO.Dal{
public class xDocumentsGroups_GroupTypes_GroupTypeID{
	/// <summary>
	/// Like every flag here, it is raised by the setter and read only by loadData to add a filter
	/// condition.
	/// </summary>
	bool xDocumentsGroups_commentsChanged=false;
	public string xDocumentsGroups_comments{
		get{
			return _xDocumentsGroups.comments;
		}
		set{
			_xDocumentsGroups.comments=value;
			xDocumentsGroups_commentsChanged=true;
		}
	}
	bool xDocumentsGroups_documentIDChanged=false;
	public int xDocumentsGroups_documentID{
		get{
			return _xDocumentsGroups.documentID;
		}
		set{
			_xDocumentsGroups.documentID=value;
			xDocumentsGroups_documentIDChanged=true;
		}
	}
	bool xDocumentsGroups_groupIDChanged=false;
	public int xDocumentsGroups_groupID{
		get{
			return _xDocumentsGroups.groupID;
		}
		set{
			_xDocumentsGroups.groupID=value;
			xDocumentsGroups_groupIDChanged=true;
		}
	}
	bool xDocumentsGroups_groupTypeIDChanged=false;
	public int xDocumentsGroups_groupTypeID{
		get{
			return _xDocumentsGroups.groupTypeID;
		}
		set{
			_xDocumentsGroups.groupTypeID=value;
			xDocumentsGroups_groupTypeIDChanged=true;
		}
	}
	bool xDocumentsGroups_isStickyChanged=false;
	/// <summary>
	/// In loadData a false value filters on 0 or NULL, and a true value on 1 only.
	/// </summary>
	public bool xDocumentsGroups_isSticky{
		get{
			return _xDocumentsGroups.isSticky;
		}
		set{
			_xDocumentsGroups.isSticky=value;
			xDocumentsGroups_isStickyChanged=true;
		}
	}
	bool xDocumentsGroups_processLevelChanged=false;
	public int xDocumentsGroups_processLevel{
		get{
			return _xDocumentsGroups.processLevel;
		}
		set{
			_xDocumentsGroups.processLevel=value;
			xDocumentsGroups_processLevelChanged=true;
		}
	}
	bool xDocumentsGroups_typeChanged=false;
	public string xDocumentsGroups_type{
		get{
			return _xDocumentsGroups.type;
		}
		set{
			_xDocumentsGroups.type=value;
			xDocumentsGroups_typeChanged=true;
		}
	}
	bool GroupTypes_groupNameChanged=false;
	public string GroupTypes_groupName{
		get{
			return _GroupTypes.groupName;
		}
		set{
			_GroupTypes.groupName=value;
			GroupTypes_groupNameChanged=true;
		}
	}
	bool GroupTypes_groupTypeIDChanged=false;
	public int GroupTypes_groupTypeID{
		get{
			return _GroupTypes.groupTypeID;
		}
		set{
			_GroupTypes.groupTypeID=value;
			GroupTypes_groupTypeIDChanged=true;
		}
	}
	/// <summary>
	/// Created in the constructor and never replaced, so the getters hand out the same instances
	/// that loads fill.
	/// </summary>
	EVVOZO.Bll.xDocumentsGroupsEntity _xDocumentsGroups;
	EVVOZO.Bll.GroupTypesEntity _GroupTypes;
	public xDocumentsGroups_GroupTypes_GroupTypeID(){
		_xDocumentsGroups=new EVVOZO.Bll.xDocumentsGroupsEntity();
		_GroupTypes=new EVVOZO.Bll.GroupTypesEntity();
	}
	/// <summary>
	/// Fills in the values of this object instance using the joining of tables in the relation object. 
	/// </summary>
	public void loadData(){
		// An empty string means no order by clause is added.
		loadData("");
	}
	/// <summary>
	/// bool accepts 1 or true in any case, and DateTime? maps 0/0/0000 0:00:00 AM to null. Other
	/// type names return the value unchanged, so the int and string casts below need the column to
	/// arrive as exactly those types.
	/// </summary>
	private object assignVar(object fromValue, string expectedType)
	{
		object retVal = null;
		switch (expectedType){
			case "bool":
				if(fromValue.ToString()=="1" || fromValue.ToString().ToLower()=="true") {
					retVal=true;
				}else{
					retVal=false;
				}
		break;
		case "DateTime?":
			if ( fromValue.ToString() == "0/0/0000 0:00:00 AM" )
				retVal = null;
			else
				retVal=DateTime.Parse(fromValue.ToString());
		break;
		default:
			retVal=fromValue;
			break;
	}
	return retVal;
	}
	/// <summary>
	/// Fills in the values of this object instance using the joining of tables in the relation object. 
	/// </summary>
	/// <param name="orderByField">Order by field and direction ('lastName desc')</param>
	public void loadData(string orderByField){
		// Each flagged field adds a test ending in 'and '; ints go in as numbers and strings go
		// through DB.fixQuotes.
		string whereClause="";
		if(xDocumentsGroups_commentsChanged){
			whereClause+=string.Format("xDocumentsGroups.comments={0} and ",DB.fixQuotes(_xDocumentsGroups.comments));
		}
		if(xDocumentsGroups_documentIDChanged){
			whereClause+=string.Format("xDocumentsGroups.documentID={0} and ",_xDocumentsGroups.documentID);
		}
		if(xDocumentsGroups_groupIDChanged){
			whereClause+=string.Format("xDocumentsGroups.groupID={0} and ",_xDocumentsGroups.groupID);
		}
		if(xDocumentsGroups_groupTypeIDChanged){
			whereClause+=string.Format("xDocumentsGroups.groupTypeID={0} and ",_xDocumentsGroups.groupTypeID);
		}
		if(xDocumentsGroups_isStickyChanged){
			// Convert.ToInt32 turns the bool into 0 or 1. For false, NULL also counts, so rows
			// with no value match the non-sticky filter.
			if(!_xDocumentsGroups.isSticky){
				whereClause+=string.Format("(xDocumentsGroups.isSticky={0} or xDocumentsGroups.isSticky is null) and ",Convert.ToInt32(_xDocumentsGroups.isSticky));
			}else{
				whereClause+=string.Format("xDocumentsGroups.isSticky={0} and ",Convert.ToInt32(_xDocumentsGroups.isSticky));
			}
		}
		if(xDocumentsGroups_processLevelChanged){
			whereClause+=string.Format("xDocumentsGroups.processLevel={0} and ",_xDocumentsGroups.processLevel);
		}
		if(xDocumentsGroups_typeChanged){
			whereClause+=string.Format("xDocumentsGroups.type={0} and ",DB.fixQuotes(_xDocumentsGroups.type));
		}
		if(GroupTypes_groupNameChanged){
			whereClause+=string.Format("GroupTypes.groupName={0} and ",DB.fixQuotes(_GroupTypes.groupName));
		}
		if(GroupTypes_groupTypeIDChanged){
			whereClause+=string.Format("GroupTypes.groupTypeID={0} and ",_GroupTypes.groupTypeID);
		}
		// The last four characters are the final 'and '. The where keyword is added only when some
		// flag was raised; otherwise the query returns every joined row.
		if ( whereClause.Length > 4 )
			whereClause=" where "+whereClause.Substring(0,whereClause.Length-4);
		string sql=string.Format("select xDocumentsGroups.comments as xDocumentsGroups_comments,xDocumentsGroups.documentID as xDocumentsGroups_documentID,xDocumentsGroups.groupID as xDocumentsGroups_groupID,xDocumentsGroups.groupTypeID as xDocumentsGroups_groupTypeID,xDocumentsGroups.isSticky as xDocumentsGroups_isSticky,xDocumentsGroups.processLevel as xDocumentsGroups_processLevel,xDocumentsGroups.type as xDocumentsGroups_type,GroupTypes.groupName as GroupTypes_groupName,GroupTypes.groupTypeID as GroupTypes_groupTypeID from xDocumentsGroups inner join GroupTypes on xDocumentsGroups.GroupTypeID = GroupTypes.GroupTypeID {0}",whereClause);
		// orderByField is appended as given after order by. Since only the first row is read, it
		// decides which match is loaded; for example, 'processLevel desc' loads the row with the
		// highest processLevel.
		if ( !string.IsNullOrEmpty(orderByField) )
			sql+=" order by "+orderByField;
		DataSet ds=DB.getDataSet(sql);
		// Only row 0 is copied; with no rows, the entities keep their earlier values.
		if(ds.Tables["ds"].Rows.Count>0){
			// Assigning the entity properties directly, rather than through this class's setters,
			// leaves this class's flags as they were, so a load adds no filters of its own.
			if (ds.Tables["ds"].Rows[0]["xDocumentsGroups_comments"] != System.DBNull.Value){
				_xDocumentsGroups.comments=(string)assignVar(ds.Tables["ds"].Rows[0]["xDocumentsGroups_comments"],"string");
			}
			if (ds.Tables["ds"].Rows[0]["xDocumentsGroups_documentID"] != System.DBNull.Value){
				_xDocumentsGroups.documentID=(int)assignVar(ds.Tables["ds"].Rows[0]["xDocumentsGroups_documentID"],"int");
			}
			if (ds.Tables["ds"].Rows[0]["xDocumentsGroups_groupID"] != System.DBNull.Value){
				_xDocumentsGroups.groupID=(int)assignVar(ds.Tables["ds"].Rows[0]["xDocumentsGroups_groupID"],"int");
			}
			if (ds.Tables["ds"].Rows[0]["xDocumentsGroups_groupTypeID"] != System.DBNull.Value){
				_xDocumentsGroups.groupTypeID=(int)assignVar(ds.Tables["ds"].Rows[0]["xDocumentsGroups_groupTypeID"],"int");
			}
			if (ds.Tables["ds"].Rows[0]["xDocumentsGroups_isSticky"] != System.DBNull.Value){
				_xDocumentsGroups.isSticky=(bool)assignVar(ds.Tables["ds"].Rows[0]["xDocumentsGroups_isSticky"],"bool");
			}
			if (ds.Tables["ds"].Rows[0]["xDocumentsGroups_processLevel"] != System.DBNull.Value){
				_xDocumentsGroups.processLevel=(int)assignVar(ds.Tables["ds"].Rows[0]["xDocumentsGroups_processLevel"],"int");
			}
			if (ds.Tables["ds"].Rows[0]["xDocumentsGroups_type"] != System.DBNull.Value){
				_xDocumentsGroups.type=(string)assignVar(ds.Tables["ds"].Rows[0]["xDocumentsGroups_type"],"string");
			}
			if (ds.Tables["ds"].Rows[0]["GroupTypes_groupName"] != System.DBNull.Value){
				_GroupTypes.groupName=(string)assignVar(ds.Tables["ds"].Rows[0]["GroupTypes_groupName"],"string");
			}
			if (ds.Tables["ds"].Rows[0]["GroupTypes_groupTypeID"] != System.DBNull.Value){
				_GroupTypes.groupTypeID=(int)assignVar(ds.Tables["ds"].Rows[0]["GroupTypes_groupTypeID"],"int");
			}
		}
	}
	
	/// <summary>
	/// Returns the owned instance itself, so changes made through it also show in this object's
	/// properties.
	/// </summary>
	public EVVOZO.Bll.GroupTypesEntity getGroupTypesObject(){
		return _GroupTypes;
	}
	
	public EVVOZO.Bll.xDocumentsGroupsEntity getxDocumentsGroupsObject(){
		return _xDocumentsGroups;
	}
}
}

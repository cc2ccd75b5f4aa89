/*
 * Runs the same xDocumentsGroups-to-GroupTypes join as the single-row class but turns every
 * returned row into its own xDocumentsGroups_GroupTypes_GroupTypeID object. Filter fields are set
 * through its properties, which write into two owned data-layer objects and raise flags here.
 * loadData builds the where clause from those flags, checks any order by text against
 * orderByPattern, and appends each result to collectionItems, which getArrayList hands out.
 */
using System;
using System.Collections;
using System.Data;
using System.Text.RegularExpressions;
namespace EVVOZO.Dal{
public class xDocumentsGroups_GroupTypes_GroupTypeID_Collections{
	/// <summary>
	/// Filter flags are raised by setters and never lowered, so each field that is set stays in the
	/// where clause of every later load.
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
	/// Accepts a comma-separated list of column names, each optionally prefixed by one table name
	/// and a dot and optionally followed by asc or desc, in any letter case and with spaces around.
	/// For example, 'GroupTypes.groupName desc, processLevel' matches, while text containing
	/// quotes, parentheses, semicolons or a second dot does not.
	/// </summary>
	private static readonly Regex orderByPattern=new Regex(
		@"^\s*[A-Za-z_][A-Za-z0-9_]*(\.[A-Za-z_][A-Za-z0-9_]*)?(\s+(asc|desc))?(\s*,\s*[A-Za-z_][A-Za-z0-9_]*(\.[A-Za-z_][A-Za-z0-9_]*)?(\s+(asc|desc))?)*\s*$",
		RegexOptions.IgnoreCase);

	/// <summary>
	/// Never cleared, so a second loadData call appends its rows after those of the first.
	/// </summary>
	ArrayList collectionItems=new ArrayList();
	/// <summary>
	/// Unlike in the single-row class, these are data-layer objects; they only hold filter values
	/// and receive no query results.
	/// </summary>
	xDocumentsGroups _xDocumentsGroups;
	GroupTypes _GroupTypes;
	public xDocumentsGroups_GroupTypes_GroupTypeID_Collections(){
		_xDocumentsGroups=new xDocumentsGroups();
		_GroupTypes=new GroupTypes();
	}
	/// <summary>
	/// Fills in the values of this object instance using the joining of tables in the collection object. 
	/// </summary>
	public void loadData(){
		// An empty string skips both the pattern check and the order by clause.
		loadData("");
	}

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
	/// Fills in the values of this object instance using the joining of tables in the collection object. 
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
			// After Convert.ToInt32 maps the bool, false filters on 0 or NULL and true filters on
			// 1 only.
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
		// Dropping the last four characters removes the final 'and '. With no flags there is no
		// where clause, and every joined row comes back.
		if ( whereClause.Length > 4 )
			whereClause=" where "+whereClause.Substring(0,whereClause.Length-4);
		string orderByClause="";
		if ( orderByField!=""){
			// Null passes the comparison with the empty string above and lands here, so null
			// throws the same ArgumentException as text the pattern rejects.
			if ( orderByField==null || !orderByPattern.IsMatch(orderByField) )
				throw new ArgumentException("Invalid order by field.","orderByField");
			orderByClause="order by "+orderByField;
		}
		string sql=string.Format("select xDocumentsGroups.comments as xDocumentsGroups_comments,xDocumentsGroups.documentID as xDocumentsGroups_documentID,xDocumentsGroups.groupID as xDocumentsGroups_groupID,xDocumentsGroups.groupTypeID as xDocumentsGroups_groupTypeID,xDocumentsGroups.isSticky as xDocumentsGroups_isSticky,xDocumentsGroups.processLevel as xDocumentsGroups_processLevel,xDocumentsGroups.type as xDocumentsGroups_type,GroupTypes.groupName as GroupTypes_groupName,GroupTypes.groupTypeID as GroupTypes_groupTypeID from xDocumentsGroups inner join GroupTypes on xDocumentsGroups.GroupTypeID = GroupTypes.GroupTypeID {0} {1}",whereClause,orderByClause);
		DataSet ds=DB.getDataSet(sql);
		// Each row gets a fresh result object filled through its public setters, so every non-null
		// column also raises that object's flag; calling loadData on a result would then filter on
		// all of them.
		foreach(DataRow dr in ds.Tables["ds"].Rows){
			xDocumentsGroups_GroupTypes_GroupTypeID outObj=new xDocumentsGroups_GroupTypes_GroupTypeID();
			// A DBNull column is skipped, leaving that property as the new entity had it and its
			// flag lowered.
			if (dr["xDocumentsGroups_comments"] != System.DBNull.Value){
				outObj.xDocumentsGroups_comments=(string)assignVar(dr["xDocumentsGroups_comments"],"string");
			}
			if (dr["xDocumentsGroups_documentID"] != System.DBNull.Value){
				outObj.xDocumentsGroups_documentID=(int)assignVar(dr["xDocumentsGroups_documentID"],"int");
			}
			if (dr["xDocumentsGroups_groupID"] != System.DBNull.Value){
				outObj.xDocumentsGroups_groupID=(int)assignVar(dr["xDocumentsGroups_groupID"],"int");
			}
			if (dr["xDocumentsGroups_groupTypeID"] != System.DBNull.Value){
				outObj.xDocumentsGroups_groupTypeID=(int)assignVar(dr["xDocumentsGroups_groupTypeID"],"int");
			}
			if (dr["xDocumentsGroups_isSticky"] != System.DBNull.Value){
				outObj.xDocumentsGroups_isSticky=(bool)assignVar(dr["xDocumentsGroups_isSticky"],"bool");
			}
			if (dr["xDocumentsGroups_processLevel"] != System.DBNull.Value){
				outObj.xDocumentsGroups_processLevel=(int)assignVar(dr["xDocumentsGroups_processLevel"],"int");
			}
			if (dr["xDocumentsGroups_type"] != System.DBNull.Value){
				outObj.xDocumentsGroups_type=(string)assignVar(dr["xDocumentsGroups_type"],"string");
			}
			if (dr["GroupTypes_groupName"] != System.DBNull.Value){
				outObj.GroupTypes_groupName=(string)assignVar(dr["GroupTypes_groupName"],"string");
			}
			if (dr["GroupTypes_groupTypeID"] != System.DBNull.Value){
				outObj.GroupTypes_groupTypeID=(int)assignVar(dr["GroupTypes_groupTypeID"],"int");
			}
		// The object is added even when every column was DBNull.
		collectionItems.Add(outObj);
		}
	}

	/// <summary>
	/// Returns the live list, not a copy; its items are xDocumentsGroups_GroupTypes_GroupTypeID
	/// objects in query order.
	/// </summary>
	public ArrayList getArrayList(){
		return collectionItems;
	}
}
}

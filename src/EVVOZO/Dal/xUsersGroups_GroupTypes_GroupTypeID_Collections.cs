/*
 * Runs the same joined xUsersGroups/GroupTypes query as the single-record loader but keeps every
 * matching row, with an optional ORDER BY. Properties set on this object become equality filters
 * through the same changed-flag mechanism. For each result row, loadData builds a new
 * xUsersGroups_GroupTypes_GroupTypeID and appends it to an ArrayList, which callers read through
 * getArrayList after loading. Because the items are filled through their public setters, each item
 * has the flag set for every non-null column it received.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using EVVOZO.Bll;
using System.Collections;
using System.Data;
using System.Text.RegularExpressions;
namespace EVVOZO.Dal{
public class xUsersGroups_GroupTypes_GroupTypeID_Collections{
/// <summary>
/// Like its siblings, this flag is only ever set to true, by the setter below, and marks the column
/// as a filter for loadData.
/// </summary>
private bool xUsersGroups_commentsChanged=false;
public string xUsersGroups_comments{
get{
return _xUsersGroups.comments; }
set{  
   _xUsersGroups.comments=value;
xUsersGroups_commentsChanged=true;
}} 

private bool xUsersGroups_groupIDChanged=false;
public int xUsersGroups_groupID{
get{
return _xUsersGroups.groupID; }
set{  
   _xUsersGroups.groupID=value;
xUsersGroups_groupIDChanged=true;
}} 

private bool xUsersGroups_groupTypeIDChanged=false;
public int xUsersGroups_groupTypeID{
get{
return _xUsersGroups.groupTypeID; }
set{  
   _xUsersGroups.groupTypeID=value;
xUsersGroups_groupTypeIDChanged=true;
}} 

private bool xUsersGroups_occuredDateTimeChanged=false;
public DateTime? xUsersGroups_occuredDateTime{
get{
return _xUsersGroups.occuredDateTime; }
set{  
   _xUsersGroups.occuredDateTime=value;
xUsersGroups_occuredDateTimeChanged=true;
}} 

private bool xUsersGroups_typeChanged=false;
public string xUsersGroups_type{
get{
return _xUsersGroups.type; }
set{  
   _xUsersGroups.type=value;
xUsersGroups_typeChanged=true;
}} 

private bool xUsersGroups_userIDChanged=false;
public int xUsersGroups_userID{
get{
return _xUsersGroups.userID; }
set{  
   _xUsersGroups.userID=value;
xUsersGroups_userIDChanged=true;
}} 

private bool GroupTypes_groupNameChanged=false;
public string GroupTypes_groupName{
get{
return _GroupTypes.groupName; }
set{  
   _GroupTypes.groupName=value;
GroupTypes_groupNameChanged=true;
}} 

private bool GroupTypes_groupTypeIDChanged=false;
public int GroupTypes_groupTypeID{
get{
return _GroupTypes.groupTypeID; }
set{  
   _GroupTypes.groupTypeID=value;
GroupTypes_groupTypeIDChanged=true;
}} 

private xUsersGroups _xUsersGroups;
private GroupTypes _GroupTypes;
/// <summary>
/// Repeated calls to loadData append to this list without emptying it first, so the rows from
/// earlier calls stay in it.
/// </summary>
private ArrayList collectionItems=new ArrayList();
public xUsersGroups_GroupTypes_GroupTypeID_Collections(){_xUsersGroups=new xUsersGroups();_GroupTypes=new GroupTypes();
}
public  void loadData(){
loadData("");
}
public  void loadData(String orderByField){
string searchQuery="";
if(xUsersGroups_commentsChanged){searchQuery+=String.Format("xUsersGroups.comments={0} and ",DB.fixQuotes(_xUsersGroups.comments));}
if(xUsersGroups_groupIDChanged){searchQuery+=String.Format("xUsersGroups.groupID={0} and ",_xUsersGroups.groupID);}
if(xUsersGroups_groupTypeIDChanged){searchQuery+=String.Format("xUsersGroups.groupTypeID={0} and ",_xUsersGroups.groupTypeID);}
if(xUsersGroups_occuredDateTimeChanged){searchQuery+=String.Format("xUsersGroups.occuredDateTime={0} and ",DB.fixQuotes(_xUsersGroups.occuredDateTime));}
if(xUsersGroups_typeChanged){searchQuery+=String.Format("xUsersGroups.type={0} and ",DB.fixQuotes(_xUsersGroups.type));}
if(xUsersGroups_userIDChanged){searchQuery+=String.Format("xUsersGroups.userID={0} and ",_xUsersGroups.userID);}
if(GroupTypes_groupNameChanged){searchQuery+=String.Format("GroupTypes.groupName={0} and ",DB.fixQuotes(_GroupTypes.groupName));}
if(GroupTypes_groupTypeIDChanged){searchQuery+=String.Format("GroupTypes.groupTypeID={0} and ",_GroupTypes.groupTypeID);}
// Removes the final "and " (four characters). For example, "GroupTypes.groupTypeID=3 and " becomes
// " where GroupTypes.groupTypeID=3 ".
if(searchQuery.Length>4){searchQuery=" where "+searchQuery.Substring(0,searchQuery.Length-4);} 
string orderByQuery="";
// An ordering that fails the check is dropped silently rather than reported. A null argument
// passes the first test but fails isSafeOrderBy, so the query is left unordered.
if(orderByField!="" && isSafeOrderBy(orderByField)){orderByQuery="order by "+orderByField;} 
string myQuery=String.Format(@"select xUsersGroups.comments as xUsersGroups_comments,xUsersGroups.groupID as xUsersGroups_groupID,xUsersGroups.groupTypeID as xUsersGroups_groupTypeID,xUsersGroups.occuredDateTime as xUsersGroups_occuredDateTime,xUsersGroups.type as xUsersGroups_type,xUsersGroups.userID as xUsersGroups_userID,GroupTypes.groupName as GroupTypes_groupName,GroupTypes.groupTypeID as GroupTypes_groupTypeID from xUsersGroups inner join GroupTypes on xUsersGroups.GroupTypeID = GroupTypes.GroupTypeID {0} {1}",searchQuery,orderByQuery);
DataSet searchResults=DB.getDataSet(myQuery);
// Setting the item's fields through its properties, rather than its entities, flags each assigned
// column. A later loadData on that item would therefore filter on all of them.
foreach (DataRow row in searchResults.Tables["ds"].Rows){xUsersGroups_GroupTypes_GroupTypeID tempItem=new xUsersGroups_GroupTypes_GroupTypeID();
// A null column leaves the new item's default value in place.
if(row["xUsersGroups_comments"]!=DBNull.Value){tempItem.xUsersGroups_comments=(String)assignVar(row["xUsersGroups_comments"],"String");}
if(row["xUsersGroups_groupID"]!=DBNull.Value){tempItem.xUsersGroups_groupID=(int)assignVar(row["xUsersGroups_groupID"],"int");}
if(row["xUsersGroups_groupTypeID"]!=DBNull.Value){tempItem.xUsersGroups_groupTypeID=(int)assignVar(row["xUsersGroups_groupTypeID"],"int");}
if(row["xUsersGroups_occuredDateTime"]!=DBNull.Value){tempItem.xUsersGroups_occuredDateTime=(DateTime?)assignVar(row["xUsersGroups_occuredDateTime"],"DateTime?");}
if(row["xUsersGroups_type"]!=DBNull.Value){tempItem.xUsersGroups_type=(String)assignVar(row["xUsersGroups_type"],"String");}
if(row["xUsersGroups_userID"]!=DBNull.Value){tempItem.xUsersGroups_userID=(int)assignVar(row["xUsersGroups_userID"],"int");}
if(row["GroupTypes_groupName"]!=DBNull.Value){tempItem.GroupTypes_groupName=(String)assignVar(row["GroupTypes_groupName"],"String");}
if(row["GroupTypes_groupTypeID"]!=DBNull.Value){tempItem.GroupTypes_groupTypeID=(int)assignVar(row["GroupTypes_groupTypeID"],"int");}
collectionItems.Add(tempItem);
}
}
private static bool isSafeOrderBy(String orderByField){
return orderByField!=null && Regex.IsMatch(orderByField,@"^[A-Za-z0-9_.,\s]+$");
}
private Object assignVar(Object fromValue,String expectedType){
Object ret=null;
switch(expectedType){
case "bool":if(fromValue.ToString()=="1" || fromValue.ToString().ToLower()=="true"){ret=true;}else{ret=false;};break;
// The exact literal maps to null. Other values are parsed with DateTime.Parse under the current
// culture.
case "DateTime?":if(fromValue.ToString()=="0/0/0000 0:00:00 AM"){ret=null;}else{ret=DateTime.Parse(fromValue.ToString());};break;
default:ret=fromValue;break;
}
return ret;
}
/// <summary>
/// Returns the internal list itself, so changes the caller makes to it are seen by this object.
/// </summary>
public ArrayList getArrayList(){
return this.collectionItems;
}}}

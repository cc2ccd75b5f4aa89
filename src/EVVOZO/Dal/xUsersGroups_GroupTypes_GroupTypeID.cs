/*
 * Looks up one joined xUsersGroups/GroupTypes record, using as equality filters the properties
 * that were set before the lookup. Each property setter writes through to one of two backing
 * entity objects and raises a private changed flag. loadData turns the flagged fields into a where
 * clause, runs the join through DB.getDataSet, and copies the first row's non-null columns back
 * into the same entities. The expected order is: set filter properties, call loadData, then read
 * the properties or the entity objects. loadData writes the entity fields directly, so the flags
 * stay as the caller left them and a repeated call filters on the same fields.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using EVVOZO.Bll;
using System.Data;
namespace EVVOZO.Dal{
public class xUsersGroups_GroupTypes_GroupTypeID{
/// <summary>
/// Each flag like this one is set only by its setter and never cleared; it decides whether the
/// matching column becomes a filter in loadData.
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

private xUsersGroupsEntity _xUsersGroups;
private GroupTypesEntity _GroupTypes;
/// <summary>
/// Both entities start as fresh instances, so properties read before loadData, or columns that come
/// back null, show whatever defaults those entity types give.
/// </summary>
public xUsersGroups_GroupTypes_GroupTypeID(){_xUsersGroups=new xUsersGroupsEntity();_GroupTypes=new GroupTypesEntity();
}
public  void loadData(){
loadData("");
}
/// <summary>
/// The orderByField argument is accepted but is never used in the query built here.
/// </summary>
public  void loadData(String orderByField){
string searchQuery="";
// The text and date filters are passed through DB.fixQuotes, while the integer filters are
// formatted straight into the SQL.
if(xUsersGroups_commentsChanged){searchQuery+=String.Format("xUsersGroups.comments={0} and ",DB.fixQuotes(_xUsersGroups.comments));}
if(xUsersGroups_groupIDChanged){searchQuery+=String.Format("xUsersGroups.groupID={0} and ",_xUsersGroups.groupID);}
if(xUsersGroups_groupTypeIDChanged){searchQuery+=String.Format("xUsersGroups.groupTypeID={0} and ",_xUsersGroups.groupTypeID);}
if(xUsersGroups_occuredDateTimeChanged){searchQuery+=String.Format("xUsersGroups.occuredDateTime={0} and ",DB.fixQuotes(_xUsersGroups.occuredDateTime));}
if(xUsersGroups_typeChanged){searchQuery+=String.Format("xUsersGroups.type={0} and ",DB.fixQuotes(_xUsersGroups.type));}
if(xUsersGroups_userIDChanged){searchQuery+=String.Format("xUsersGroups.userID={0} and ",_xUsersGroups.userID);}
if(GroupTypes_groupNameChanged){searchQuery+=String.Format("GroupTypes.groupName={0} and ",DB.fixQuotes(_GroupTypes.groupName));}
if(GroupTypes_groupTypeIDChanged){searchQuery+=String.Format("GroupTypes.groupTypeID={0} and ",_GroupTypes.groupTypeID);}
// Each clause ends in "and ", which is four characters, so cutting the last four leaves the
// trailing space. For example, "xUsersGroups.groupID=5 and " becomes " where
// xUsersGroups.groupID=5 ". With no flags set, the query has no where clause and matches every
// joined row.
if(searchQuery.Length>4){searchQuery=" where "+searchQuery.Substring(0,searchQuery.Length-4);} 
string myQuery=String.Format(@"select xUsersGroups.comments as xUsersGroups_comments,xUsersGroups.groupID as xUsersGroups_groupID,xUsersGroups.groupTypeID as xUsersGroups_groupTypeID,xUsersGroups.occuredDateTime as xUsersGroups_occuredDateTime,xUsersGroups.type as xUsersGroups_type,xUsersGroups.userID as xUsersGroups_userID,GroupTypes.groupName as GroupTypes_groupName,GroupTypes.groupTypeID as GroupTypes_groupTypeID from xUsersGroups inner join GroupTypes on xUsersGroups.GroupTypeID = GroupTypes.GroupTypeID {0}",searchQuery);
DataSet searchResults=DB.getDataSet(myQuery);
// Only the first returned row is used, and any further matches are ignored. With zero rows the
// entities keep their current values and no error is raised.
if(searchResults.Tables["ds"].Rows.Count>0){
// DBNull columns are skipped, so a null column leaves the previous field value in place rather
// than clearing it.
if(searchResults.Tables["ds"].Rows[0]["xUsersGroups_comments"]!=DBNull.Value){_xUsersGroups.comments=(String)assignVar(searchResults.Tables["ds"].Rows[0]["xUsersGroups_comments"],"String");}
if(searchResults.Tables["ds"].Rows[0]["xUsersGroups_groupID"]!=DBNull.Value){_xUsersGroups.groupID=(int)assignVar(searchResults.Tables["ds"].Rows[0]["xUsersGroups_groupID"],"int");}
if(searchResults.Tables["ds"].Rows[0]["xUsersGroups_groupTypeID"]!=DBNull.Value){_xUsersGroups.groupTypeID=(int)assignVar(searchResults.Tables["ds"].Rows[0]["xUsersGroups_groupTypeID"],"int");}
if(searchResults.Tables["ds"].Rows[0]["xUsersGroups_occuredDateTime"]!=DBNull.Value){_xUsersGroups.occuredDateTime=(DateTime?)assignVar(searchResults.Tables["ds"].Rows[0]["xUsersGroups_occuredDateTime"],"DateTime?");}
if(searchResults.Tables["ds"].Rows[0]["xUsersGroups_type"]!=DBNull.Value){_xUsersGroups.type=(String)assignVar(searchResults.Tables["ds"].Rows[0]["xUsersGroups_type"],"String");}
if(searchResults.Tables["ds"].Rows[0]["xUsersGroups_userID"]!=DBNull.Value){_xUsersGroups.userID=(int)assignVar(searchResults.Tables["ds"].Rows[0]["xUsersGroups_userID"],"int");}
if(searchResults.Tables["ds"].Rows[0]["GroupTypes_groupName"]!=DBNull.Value){_GroupTypes.groupName=(String)assignVar(searchResults.Tables["ds"].Rows[0]["GroupTypes_groupName"],"String");}
if(searchResults.Tables["ds"].Rows[0]["GroupTypes_groupTypeID"]!=DBNull.Value){_GroupTypes.groupTypeID=(int)assignVar(searchResults.Tables["ds"].Rows[0]["GroupTypes_groupTypeID"],"int");}
}
}
/// <summary>
/// Only "bool" and "DateTime?" are converted. Any other type name returns the value unchanged, so a
/// cast such as (int) at the call site needs the column to be boxed as exactly that type, or an
/// InvalidCastException follows.
/// </summary>
private Object assignVar(Object fromValue,String expectedType){
Object ret=null;
switch(expectedType){
case "bool":if(fromValue.ToString()=="1" || fromValue.ToString().ToLower()=="true"){ret=true;}else{ret=false;};break;
case "DateTime?":if(fromValue.ToString()=="0/0/0000 0:00:00 AM"){ret=null;}else{ret=DateTime.Parse(fromValue.ToString());};break;
default:ret=fromValue;break;
}
return ret;
}
/// <summary>
/// Returns the live instance, not a copy. Edits made through it change this object's values but set
/// no changed flags, so they don't become filters.
/// </summary>
public GroupTypesEntity getGroupTypesObject(){
return _GroupTypes;
}
public xUsersGroupsEntity getxUsersGroupsObject(){
return _xUsersGroups;
}
}}
